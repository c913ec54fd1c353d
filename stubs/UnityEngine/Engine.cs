// Stand-in for the Unity engine (not Unity's code): the player loop. The host (a test or the example)
// builds a scene's GameObjects and calls Engine.Frame(deltaTime) to run one frame, as the engine would:
// Start before a behaviour's first Update, then Update, due Invokes and coroutines, LateUpdate, OnGUI,
// and the destruction of what was destroyed or left behind by a scene load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
        internal static event Action FrameStarted;
        internal static bool sceneUnloadPending;
        static bool building;

        internal static void Register(GameObject g) => objects.Add(g);
        internal static IEnumerable<GameObject> AllObjects() => objects.Where(g => !g.destroyed).ToList();

        /// <summary>Runs one frame of deltaTime seconds (scaled by Time.timeScale).</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            FrameStarted?.Invoke();

            foreach (MonoBehaviour b in Live()) if (!b.started && b.isActiveAndEnabled) { b.started = true; Messages.Call(b, "Start"); }
            foreach (MonoBehaviour b in Live()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "Update");
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour b in Live()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "LateUpdate");
            foreach (MonoBehaviour b in Live()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "OnGUI");
            GUI.EndFrame();
            RunDestroys();
            if (sceneUnloadPending) UnloadScene();
        }

        /// <summary>Runs frames of deltaTime seconds until `seconds` have passed.</summary>
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Frame(deltaTime);
        }

        /// <summary>Starts afresh: no objects, no pending work, time at zero, time scale 1.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.Where(g => !g.destroyed && g.transform.parent == null).ToList()) DestroyNow(g);
            objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
            sceneUnloadPending = false;
            SceneManagement.SceneManager.active = default;
            Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
        }

        /// <summary>Builds a scene as the engine loads one: the objects and the fields that `build` sets
        /// all stand before any Awake or OnEnable runs.</summary>
        public static void BuildScene(Action build)
        {
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (GameObject g in objects.Where(g => !g.destroyed && g.transform.parent == null).ToList()) Refresh(g);
        }

        /// <summary>Fills each reference field of a script that the scene left empty with a new object
        /// named after the field and carrying that component (arrays and lists with `count` of them),
        /// as a scene built in the editor would have them wired.</summary>
        public static void Wire(Component script, int count = 8)
        {
            foreach (System.Reflection.FieldInfo f in script.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) continue;
                Type t = f.FieldType, element = t.IsArray ? t.GetElementType() : t.IsGenericType ? t.GetGenericArguments()[0] : t;
                if (element.Assembly != typeof(Object).Assembly) continue; // the project's own scripts are wired by the host
                object value = f.GetValue(script);
                if (typeof(Object).IsAssignableFrom(t) && (value == null || (Object)value == null)) f.SetValue(script, NewAsset(t, f.Name));
                else if (t.IsArray && value == null && typeof(Object).IsAssignableFrom(t.GetElementType()))
                {
                    Array a = Array.CreateInstance(t.GetElementType(), count);
                    for (int i = 0; i < count; i++) a.SetValue(NewAsset(t.GetElementType(), f.Name + i), i);
                    f.SetValue(script, a);
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && typeof(Object).IsAssignableFrom(t.GetGenericArguments()[0])
                    && (value == null || ((IList)value).Count == 0))
                {
                    var list = (IList)Activator.CreateInstance(t);
                    for (int i = 0; i < count; i++) list.Add(NewAsset(t.GetGenericArguments()[0], f.Name + i));
                    f.SetValue(script, list);
                }
            }
        }

        static Object NewAsset(Type t, string name)
        {
            if (t == typeof(GameObject)) return new GameObject(name);
            if (t == typeof(Transform)) return new GameObject(name).transform;
            if (typeof(Component).IsAssignableFrom(t)) return new GameObject(name).AddComponent(t);
            var asset = (Object)Activator.CreateInstance(t, true);
            asset.name = name;
            return asset;
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(g => !g.destroyed).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList();

        // Awake and OnEnable for what has become active, OnDisable for what no longer is.
        internal static void Refresh(GameObject g)
        {
            if (g.destroyed || building) return;
            bool active = g.activeInHierarchy;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (b.destroyed) continue;
                if (active && !b.awoken) { b.awoken = true; Messages.Call(b, "Awake"); }
                bool live = b.isActiveAndEnabled;
                if (live && !b.liveEnabled) { b.liveEnabled = true; Messages.Call(b, "OnEnable"); }
                else if (!live && b.liveEnabled) { b.liveEnabled = false; Messages.Call(b, "OnDisable"); }
            }
            foreach (Transform child in g.transform) Refresh(child.gameObject);
        }

        internal static void ScheduleInvoke(MonoBehaviour owner, string method, float delay) =>
            invokes.Add((owner, method, Time.time + delay));

        static void RunInvokes()
        {
            foreach (var due in invokes.Where(i => i.at <= Time.time + 1e-5f).ToList())
            {
                invokes.Remove(due);
                if (!due.owner.destroyed) Messages.Call(due.owner, due.method);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) { coroutines.Remove(c); return; }
            c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (c.resumeAt <= Time.time + 1e-5f) Step(c);
            }
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            if (target is null || target.destroyed) return;
            destroys.Add((target, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (var due in destroys.Where(d => d.at <= Time.time + 1e-5f).ToList())
            {
                destroys.Remove(due);
                DestroyNow(due.target);
            }
        }

        static void DestroyNow(Object target)
        {
            if (target.destroyed) return;
            if (target is GameObject g)
            {
                foreach (Transform child in g.transform) DestroyNow(child.gameObject);
                foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Remove(b);
                g.transform.SetParentKeepLocal(null);
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
                objects.Remove(g);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour b) Remove(b);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        static void Remove(MonoBehaviour b)
        {
            if (b.liveEnabled) { b.liveEnabled = false; Messages.Call(b, "OnDisable"); }
            if (b.awoken) Messages.Call(b, "OnDestroy");
            b.destroyed = true;
            invokes.RemoveAll(i => i.owner == (object)b);
            coroutines.RemoveAll(c => c.owner == (object)b);
        }

        // A scene load ends the frame by destroying the scene that was running.
        static void UnloadScene()
        {
            sceneUnloadPending = false;
            foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) DestroyNow(g);
            destroys.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }
}
