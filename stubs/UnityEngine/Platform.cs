// Stand-in for the Unity engine (not Unity's code): the device and OS side. Input, Application and
// Screen answer what the host (a test or the example) sets, as a device would; PlayerPrefs lives in
// memory; Debug hands each line to Application.logMessageReceived; Resources.Load gives a blank
// placeholder named by its path, since the game's art is not in the repository.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Write(message, LogType.Log);
        public static void LogError(object message) => Write(message, LogType.Error);
        public static void LogException(Exception e) => Write(e.GetType().Name + ": " + e.Message, LogType.Exception, e.StackTrace);
        static void Write(object message, LogType type, string stack = "") =>
            Application.RaiseLog(message?.ToString() ?? "Null", stack ?? "", type);
    }

    public enum SystemLanguage { English, Spanish, German, French, Italian, Unknown }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string persistentDataPath { get; set; } = System.IO.Path.GetTempPath();

        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void RaiseLog(string text, string stack, LogType type) => logMessageReceived?.Invoke(text, stack, type);
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum KeyCode { None = 0, X = 120, Joystick1Button2 = 352 }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> buttons = new HashSet<string>(), buttonsLastFrame = new HashSet<string>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<string> namedKeys = new HashSet<string>();

        static Input() { Engine.FrameStarted += () => { buttonsLastFrame.Clear(); buttonsLastFrame.UnionWith(held); held.Clear(); held.UnionWith(buttons); }; }
        static readonly HashSet<string> held = new HashSet<string>();

        /// <summary>Host side: the joysticks the OS reports.</summary>
        public static string[] joystickNames = new string[0];
        /// <summary>Host side: an axis (or a button mapped as an axis) held at a value; 0 releases it.</summary>
        public static void SetAxis(string name, float value) => axes[name] = value;
        /// <summary>Host side: a button held down or released (seen from the next frame on).</summary>
        public static void SetButton(string name, bool down) { if (down) buttons.Add(name); else buttons.Remove(name); }
        /// <summary>Host side: a key held down or released.</summary>
        public static void SetKey(KeyCode key, bool down) { if (down) keys.Add(key); else keys.Remove(key); }
        public static void SetKey(string name, bool down) { if (down) namedKeys.Add(name); else namedKeys.Remove(name); }
        /// <summary>Host side: nothing is pressed.</summary>
        public static void ResetInputs() { axes.Clear(); buttons.Clear(); held.Clear(); buttonsLastFrame.Clear(); keys.Clear(); namedKeys.Clear(); joystickNames = new string[0]; }

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName ?? "", out float v) ? v : 0f;
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !buttonsLastFrame.Contains(buttonName);
        public static bool GetKey(KeyCode key) => keys.Contains(key);
        public static bool GetKey(string name) => namedKeys.Contains(name);
        public static string[] GetJoystickNames() => joystickNames;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();
    }

    public static class Resources
    {
        public static Object Load(string path) => new RuntimeAnimatorController { name = path };
    }

    public class RuntimeAnimatorController : Object { }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    public static class GUI
    {
        static readonly HashSet<string> clicked = new HashSet<string>();
        /// <summary>Host side: the player clicks the on-screen GUI button with this label during the next OnGUI.</summary>
        public static void Click(string label) => clicked.Add(label);
        public static bool Button(Rect position, string text) => clicked.Contains(text);
        internal static void EndFrame() => clicked.Clear();
    }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }
}
