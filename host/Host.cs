using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Object = UnityEngine.Object;

/// <summary>
/// Does Unity's part for the game: opens the sign-in scene, runs frames of 1/30 s and delivers
/// clicks, the back key and trigger contacts, as the typed commands ask.
/// </summary>
public static class Host
{
    public const float Step = 1f / 30f;

    public static void Start()
    {
        Engine.Reset();
        Application.platform = RuntimePlatform.Android;
        Scenes.Register();
        Engine.Open(Scenes.SignIn);
    }

    /// <summary>
    /// Runs one command line; returns false when the host should end.
    /// </summary>
    public static bool Execute(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        if (words[0] == "quit")
        {
            return false;
        }
        try
        {
            switch (words[0])
            {
                case "look":
                    Look();
                    break;
                case "wait":
                    Wait(double.Parse(words[1], CultureInfo.InvariantCulture));
                    break;
                case "click":
                    Click(words[1], words[2]);
                    break;
                case "key":
                    Key(words[1]);
                    break;
                case "touch":
                    Touch(words[1], words[2]);
                    break;
                case "get":
                    Console.WriteLine(Get(words[1], words[2]));
                    break;
                case "ads":
                    Ads(words[1], words[2] == "on");
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    break;
            }
        }
        catch (Exception e)
        {
            Engine.Report(e);
        }
        return !Application.quitRequested;
    }

    public static void Look()
    {
        Console.WriteLine("scene " + Engine.sceneName);
        List<string> others = new List<string>();
        foreach (GameObject obj in Engine.all.Where(o => o.activeSelf))
        {
            UILabel label = obj.GetComponent<UILabel>();
            UIProgressBar bar = obj.GetComponent<UIProgressBar>();
            AudioSource[] sources = obj.GetComponents<AudioSource>();
            if (label != null)
            {
                Console.WriteLine(obj.name + ": \"" + label.text + "\"");
            }
            else if (bar != null)
            {
                Console.WriteLine(obj.name + ": " + bar.value.ToString("0.00", CultureInfo.InvariantCulture));
            }
            else if (sources.Length > 0)
            {
                foreach (AudioSource source in sources)
                {
                    Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: clip {1}, volume {2}, mute {3}, pitch {4:0.0000}",
                        obj.name, source.clip == null ? "none" : source.clip.name, source.volume, source.mute, source.pitch));
                }
            }
            else
            {
                others.Add(obj.name);
            }
        }
        Console.WriteLine("active: " + string.Join(", ", others));
    }

    public static void Wait(double seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Step) && !Application.quitRequested; i++)
        {
            Engine.Frame(Step);
        }
    }

    /// <summary>
    /// Calls a public method with no arguments on the live component of that type, as an NGUI
    /// button does, then runs one frame.
    /// </summary>
    public static void Click(string component, string method)
    {
        Component target = Live(component);
        MethodInfo info = target.GetType().GetMethod(method, Type.EmptyTypes);
        if (info == null)
        {
            throw new MissingMethodException(component, method);
        }
        try
        {
            info.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            Engine.Report(e.InnerException);
        }
        Engine.Frame(Step);
    }

    public static void Key(string key)
    {
        Engine.Press((KeyCode)Enum.Parse(typeof(KeyCode), key));
        Engine.Frame(Step);
    }

    /// <summary>
    /// The active object named obj gets OnTriggerEnter from the oldest live object of that name; a
    /// "(Clone)" that is not there is first made from its prefab at the obstacle spawner.
    /// </summary>
    public static void Touch(string obj, string name)
    {
        GameObject target = GameObject.Find(obj);
        if (target == null)
        {
            throw new ArgumentException("no active object " + obj);
        }
        GameObject other = Engine.all.FirstOrDefault(o => o.name == name);
        if (other == null && name.EndsWith("(Clone)"))
        {
            ObstacleSpawner spawner = Object.FindObjectOfType<ObstacleSpawner>();
            Vector3 position = spawner == null ? new Vector3() : spawner.transform.position;
            other = (GameObject)Object.Instantiate(Resources.Load(name.Substring(0, name.Length - "(Clone)".Length)), position, Quaternion.identity);
        }
        if (other == null)
        {
            throw new ArgumentException("no live object " + name);
        }
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
        foreach (Component component in target.GetComponents<Component>())
        {
            Engine.Call(component, "OnTriggerEnter", collider);
        }
        Engine.Frame(Step);
    }

    /// <summary>
    /// Reads a field or property at any visibility, static ones too, of the live component of
    /// that type.
    /// </summary>
    public static string Get(string component, string member)
    {
        const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type type = TypeNamed(component); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(member, any);
            PropertyInfo property = type.GetProperty(member, any);
            if (field != null || property != null)
            {
                bool isStatic = field != null ? field.IsStatic : property.GetGetMethod(true).IsStatic;
                object instance = isStatic ? null : Live(component);
                object value = field != null ? field.GetValue(instance) : property.GetValue(instance);
                Object unityObject = value as Object;
                return (object)unityObject != null ? unityObject.name : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
        throw new MissingMemberException(component, member);
    }

    public static void Ads(string network, bool on)
    {
        if (network == "unity")
        {
            Advertisement.networkOn = on;
        }
        else if (network == "vungle")
        {
            Vungle.networkOn = on;
        }
        else
        {
            throw new ArgumentException("no ad network " + network);
        }
    }

    static Component Live(string component)
    {
        Type type = TypeNamed(component);
        Component found = Engine.all.Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
        if (found == null)
        {
            throw new ArgumentException("no live " + component);
        }
        return found;
    }

    static Type TypeNamed(string name)
    {
        Type type = new[] { typeof(GM).Assembly, typeof(Engine).Assembly }.SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name);
        if (type == null)
        {
            throw new ArgumentException("no component " + name);
        }
        return type;
    }
}
