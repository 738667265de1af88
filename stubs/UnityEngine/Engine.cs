// Stand-in for the Unity player: its frame loop (Start, Update, coroutines, OnGUI, found by reflection as Unity does),
// level loading, and the small services the scripts call (time, keys, GUI clicks, prefs, resources, random, log, URLs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static (float x, float y)? click;
        internal static string pendingLevel;
        static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

        public static void LoadLevel(string level)
        {
            GameObject.scene.RemoveAll(g => !g.kept);
            coroutines.RemoveAll(c => !c.owner.gameObject.kept);
            levels[level]();
        }

        public static void Frame(float deltaTime)
        {
            // Taken as given, even a long frame; Unity caps deltaTime at Time.maximumDeltaTime, a
            // third of a second by default.
            Time.deltaTime = deltaTime;
            var routines = coroutines.ToArray();
            foreach (var script in Scripts(false))
            {
                script.started = true;
                if (Call(script, "Start") is IEnumerator routine) script.StartCoroutine(routine);
            }
            foreach (var script in Scripts(true)) Call(script, "Update");
            foreach (var c in routines)
                if (!(c.routine.Current is WWW www && !www.isDone) && !c.routine.MoveNext()) coroutines.Remove(c);
            // OnGUI runs once a frame here; Unity calls it once per GUI event, layout and repaint
            // included.
            foreach (var script in Scripts(true)) Call(script, "OnGUI");
            keys.Clear();
            click = null;
            if (pendingLevel != null)
            {
                var level = pendingLevel;
                pendingLevel = null;
                LoadLevel(level);
            }
        }

        static MonoBehaviour[] Scripts(bool started) =>
            Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.enabled && s.started == started).ToArray();

        internal static object Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext()) coroutines.Add((owner, routine));
        }
    }

    public enum KeyCode { Escape = 27 }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class GUI
    {
        public static bool Button(Rect position, Texture image, GUIStyle style) => Engine.click is { } c && position.Contains(c.x, c.y);
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Kept in memory only, so values vanish when the process ends; Unity's PlayerPrefs are
        /// saved to disk.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        public static int GetInt(string key) => ints.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Resources
    {
        public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static Object Load(string path) => assets.GetValueOrDefault(path);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }
}
