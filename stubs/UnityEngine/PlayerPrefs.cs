// Stand-in for Unity's PlayerPrefs (UnityEngine): real persistence in a text file, one key a line
// as key<TAB>int|string<TAB>value. The file is PlayerPrefs.tsv in the working folder unless the
// environment variable PLAYERPREFS_PATH names another. It is written on every change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, KeyValuePair<string, string>> values;

        static string path
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "PlayerPrefs.tsv"; }
        }

        // Reads the file; the engine calls it on Reset, before the game runs.
        internal static void Load()
        {
            values = new Dictionary<string, KeyValuePair<string, string>>();
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 3)
                    {
                        values[parts[0]] = new KeyValuePair<string, string>(parts[1], parts[2]);
                    }
                }
            }
        }

        static void Save()
        {
            File.WriteAllLines(path, values.Select(v => v.Key + "\t" + v.Value.Key + "\t" + v.Value.Value));
        }

        static string Get(string key, string type)
        {
            return values.TryGetValue(key, out KeyValuePair<string, string> value) && value.Key == type ? value.Value : null;
        }

        static void Set(string key, string type, string value)
        {
            values[key] = new KeyValuePair<string, string>(type, value);
            Save();
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            string value = Get(key, "int");
            return value == null ? defaultValue : int.Parse(value);
        }

        public static string GetString(string key)
        {
            return Get(key, "string") ?? "";
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "int", value.ToString());
        }

        public static void SetString(string key, string value)
        {
            Set(key, "string", value);
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
            Save();
        }
    }
}
