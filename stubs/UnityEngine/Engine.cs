// A stand-in for Unity: input, time, logging, preferences and the other static services that the scripts call.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// Only Escape is defined in this stub, unlike Unity's KeyCode, which names every key.
        /// </summary>
        Escape
    }

    public static class Input
    {
        internal static List<KeyCode> held = new List<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        // a key is held for one frame only, the frame it goes down in
        public static bool GetKeyDown(KeyCode key)
        {
            return held.Contains(key);
        }
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        public static float time
        {
            get { return (float)Host.now; }
        }

        public static float deltaTime
        {
            get { return Host.step; }
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble stays below 1, so this stub never returns max, while Unity's float Range
            // can return max itself.
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("error: " + message);
        }
    }

    public static class Application
    {
        public static string last_url;

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void OpenURL(string url)
        {
            // No page opens in this stub: the address is only stored and logged, while Unity hands
            // it to the system to open.
            last_url = url;
            Debug.Log("open " + url);
        }
    }

    // kept in memory
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The required type is ignored in this stub, so AddComponent adds nothing more, unlike
        /// Unity, which adds the named component when it is missing.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
