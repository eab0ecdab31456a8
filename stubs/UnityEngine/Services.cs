// Stand-in for the Unity engine: input, time, the application, the console, saved preferences and
// JSON. Settings (environment variables, named in the README): UNITY_PLAYERPREFS (the file that
// keeps PlayerPrefs), UNITY_DEVELOPMENT_BUILD=1 (a development build), UNITY_DEVICE_ID (the
// device's id).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum KeyCode { None, Escape }

    public enum RuntimePlatform { LinuxPlayer, Android }

    // Set by the host for each frame: the mouse (the touch) and the keys.
    public static class Input
    {
        static bool mouseDown, mouseUp;
        static KeyCode keyDown;
        public static Vector3 mousePosition { get; set; }

        public static void MouseDown(Vector3 position) { mousePosition = position; mouseDown = true; }
        public static void MouseUp(Vector3 position) { mousePosition = position; mouseUp = true; }
        public static void KeyDown(KeyCode key) { keyDown = key; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        public static bool GetKeyDown(KeyCode key) { return key == keyDown; }

        internal static void EndFrame()
        {
            mouseDown = mouseUp = false;
            keyDown = KeyCode.None;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 second, unlike Unity, where it is the measured time of the last frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60; } }
        public static float time { get; internal set; }
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        // The phone's browser: the address is printed.
        public static void OpenURL(string url) { Console.WriteLine("open: " + url); }

        public static void Quit() { Host.quit = true; }
    }

    public static class Debug
    {
        public static bool isDebugBuild { get { return Environment.GetEnvironmentVariable("UNITY_DEVELOPMENT_BUILD") == "1"; } }

        public static void Log(object message) { Console.WriteLine("log: " + message); }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.GetEnvironmentVariable("UNITY_DEVICE_ID") ?? Environment.MachineName; }
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath
        {
            get
            {
                return Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity", "playerprefs.json");
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                    values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }
        public static void SetString(string key, string value) { Values[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    // Public fields only, as in the engine.
    public static class JsonUtility
    {
        /// <summary>
        /// Public properties are included and private [SerializeField] fields are not, unlike
        /// Unity's JsonUtility.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, options); }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Class)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type is ignored. AddComponent adds no required component here, unlike Unity.
        /// </summary>
        public RequireComponent(Type requiredComponent) { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public abstract class PropertyAttribute : Attribute { }
}
