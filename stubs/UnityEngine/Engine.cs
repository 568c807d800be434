// Stand-in for the game engine's player (UnityEngine): the scene and its frame loop, input, screen,
// the recording GUI, time, application and log. Engine is the stand-in's own handle for the start
// and the tests, which build a scene, feed input and run its frames.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static bool pointerBefore, escapeBefore;

        // The live scene objects, children included.
        public static IReadOnlyList<GameObject> Objects => objects;

        public static bool QuitCalled { get; internal set; }

        // Unloads the scene: its objects are destroyed.
        public static void Clear()
        {
            foreach (GameObject o in objects) o.destroyed = true;
            objects.Clear();
            scripts.Clear();
            QuitCalled = false;
            Input.pointer = Input.escape = pointerBefore = escapeBefore = false;
            GUI.drawn.Clear();
        }

        // Takes an object and its children out of the scene, to serve as a template (a prefab).
        public static void Prefab(GameObject template) => Remove(template, false);

        internal static void Remove(GameObject go, bool destroy)
        {
            if (destroy) go.transform.parent?.children.Remove(go.transform);
            Take(go, destroy);
        }

        static void Take(GameObject go, bool destroy)
        {
            go.destroyed |= destroy;
            objects.Remove(go);
            scripts.RemoveAll(s => ReferenceEquals(s.gameObject, go));
            foreach (Transform c in go.transform.children) Take(c.gameObject, destroy);
        }

        // One frame: Start once before the first Update, then Update, then OnGUI, on every live script.
        public static void Frame()
        {
            Input.down = Input.pointer && !pointerBefore;
            Input.up = !Input.pointer && pointerBefore;
            pointerBefore = Input.pointer;
            Input.escapeDown = Input.escape && !escapeBefore;
            escapeBefore = Input.escape;
            GUI.drawn.Clear();
            foreach (MonoBehaviour s in scripts.ToArray())
            {
                if (s.started || !scripts.Contains(s)) continue;
                s.started = true;
                Call(s, "Start");
            }
            foreach (MonoBehaviour s in scripts.ToArray()) if (scripts.Contains(s)) Call(s, "Update");
            foreach (MonoBehaviour s in scripts.ToArray()) if (scripts.Contains(s)) Call(s, "OnGUI");
        }

        static void Call(MonoBehaviour s, string method)
        {
            MethodInfo m = s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            try { m?.Invoke(s, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException); }
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // Set by the start: where the pointer is (pixels, y from the bottom), whether it is down,
        // whether Escape is held.
        public static Vector3 mousePosition;
        public static bool pointer, escape;
        internal static bool down, up, escapeDown;

        public static bool GetButtonDown(string button) => down;
        public static bool GetButtonUp(string button) => up;
        public static bool GetKeyDown(KeyCode key) => escapeDown;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 800, height = 480;
        public static int sleepTimeout;
    }

    // Records what each frame draws, in order.
    public static class GUI
    {
        public static GUISkin skin;
        public static readonly List<string> drawn = new List<string>();

        public static void Label(Rect position, string text) => drawn.Add("Label " + position + " \"" + text + "\"");

        public static void DrawTexture(Rect position, Texture image) => drawn.Add("DrawTexture " + position + " " + image?.name);

        // True on the frame the pointer goes up inside it.
        public static bool Button(Rect position, string text)
        {
            drawn.Add("Button " + position + " \"" + text + "\"");
            return Input.up && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public enum SystemLanguage { English, German, Russian, Unknown }

    public static class Application
    {
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "de": return SystemLanguage.German;
                    case "ru": return SystemLanguage.Russian;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        public static string dataPath => Directory.GetCurrentDirectory();

        public static void Quit() => Engine.QuitCalled = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
