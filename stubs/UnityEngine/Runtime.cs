// Stand-in for Unity's runtime services (UnityEngine): Time, Application, Input, Debug and
// Resources. Messages, quits and opened links are printed, as the host is a console program.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;

        // Both are set by Engine.Frame: the frame's real step, and that times timeScale.
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }

        // Set by Quit; the host ends when it sees it.
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            quitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        // Keys pressed for the current frame: each goes down and up within it.
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return pressed.Contains(key);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

        // A name with no registered prefab gets a blank placeholder of that name: the art is missing.
        public static Object Load(string path)
        {
            if (!prefabs.TryGetValue(path, out GameObject prefab))
            {
                prefab = prefabs[path] = new GameObject(path, false);
            }
            return prefab;
        }
    }
}
