// Stand-in for the Unity engine (not Unity's code): objects, GameObjects, components and the
// hierarchy's bookkeeping (activation, lookup, destruction, copies), as the scripts call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        /// <summary>
        /// A component's name here is a copy of its GameObject's name taken when it is attached, so
        /// renaming the GameObject later leaves its components' names behind; in Unity a
        /// component's name is always its GameObject's name.
        /// </summary>
        public string name { get => objectName; set => objectName = value; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the bare name, unlike Unity, whose ToString adds the object's type in parentheses
        /// after it.
        /// </summary>
        public override string ToString() => name;

        public static void Destroy(Object obj) => Engine.ScheduleDestroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.ScheduleDestroy(obj, t);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copy = Instantiate(original);
            Transform t = copy is GameObject g ? g.transform : ((Component)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original is GameObject g ? g : ((Component)(Object)original).gameObject;
            GameObject clone = Cloning.Copy(source);
            if (original is GameObject) return (T)(Object)clone;
            int index = source.components.IndexOf((Component)(Object)original);
            return (T)(Object)clone.components[index];
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components are searched, so asking for GameObject finds nothing here, unlike
            // Unity, which returns the active GameObjects.
            var found = Engine.AllObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            Array typed = Array.CreateInstance(type, found.Length);
            Array.Copy(found, typed, found.Length);
            return (Object[])typed;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        Transform ownTransform;
        bool selfActive = true;

        /// <summary>
        /// Any string is accepted as a tag, unlike Unity, which throws when a tag is not defined in
        /// the project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            ownTransform = new Transform();
            Attach(ownTransform);
            Engine.Register(this);
        }

        public Transform transform => ownTransform;
        public GameObject gameObject => this;
        public bool activeSelf => selfActive;
        public bool activeInHierarchy =>
            !destroyed && selfActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal void SetActiveSilently(bool value) { selfActive = value; }

        public void SetActive(bool value)
        {
            if (selfActive == value) return;
            selfActive = value;
            Engine.Refresh(this);
        }

        void Attach(Component c) { c.owner = this; c.name = name; components.Add(c); }

        // A UI element's transform is a RectTransform, as in the editor.
        internal RectTransform UseRectTransform()
        {
            if (ownTransform is RectTransform rt) return rt;
            rt = new RectTransform();
            rt.owner = this;
            rt.name = name;
            rt.TakeOver(ownTransform);
            components[components.IndexOf(ownTransform)] = rt;
            ownTransform = rt;
            return rt;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return UseRectTransform();
            var c = (Component)Activator.CreateInstance(type, true);
            if (c is UI.Graphic || c is UI.Selectable) UseRectTransform();
            Attach(c);
            Engine.Refresh(this);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public void SendMessage(string methodName) => Messages.Send(this, methodName, null, false);
        public void SendMessage(string methodName, object value) => Messages.Send(this, methodName, value, true);

        public static GameObject Find(string name)
        {
            if (name.Contains('/'))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in Engine.AllObjects().Where(g => g.transform.parent == null && g.name == parts[0]))
                {
                    Transform t = root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (parts.Length == 1) t = root.transform;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        /// <summary>
        /// An undefined tag gives an empty array here, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.AllObjects().Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;
        public Transform transform => owner.transform;
        public string tag { get => owner.tag; set => owner.tag = value; }

        public T GetComponent<T>() => owner.GetComponent<T>();
        public void SendMessage(string methodName) => owner.SendMessage(methodName);
        public void SendMessage(string methodName, object value) => owner.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get => isEnabled;
            set { if (isEnabled == value) return; isEnabled = value; if (owner != null) Engine.Refresh(owner); }
        }
        public bool isActiveAndEnabled => isEnabled && owner != null && owner.activeInHierarchy && !destroyed;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, liveEnabled;

        public void Invoke(string methodName, float time) => Engine.ScheduleInvoke(this, methodName, time);
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public static void print(object message) => Debug.Log(message);
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Copies a GameObject with its children and its components' fields; references inside the copied
    // hierarchy are pointed at their copies, as Instantiate does in the engine.
    static class Cloning
    {
        internal static GameObject Copy(GameObject source)
        {
            var map = new Dictionary<Object, Object>();
            GameObject clone = CopyTree(source, null, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            Engine.Refresh(clone);
            return clone;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag };
            clone.SetActiveSilently(source.activeSelf);
            if (source.transform is RectTransform rt) clone.UseRectTransform().sizeDelta = rt.sizeDelta;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.CopyFrom(source.transform);
            if (parent != null) clone.transform.SetParentKeepLocal(parent);
            else clone.transform.SetParentKeepLocal(null);
            foreach (Component c in source.components.Where(c => !(c is Transform)))
            {
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.owner = clone;
                copy.name = clone.name;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.Children.ToList())
                CopyTree(child.gameObject, clone.transform, map);
            return clone;
        }

        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // The engine's own components keep all their state; a script keeps its serialized fields
            // (public or [SerializeField]), the others start from their initial values.
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == typeof(Object).Assembly || f.IsPublic || f.IsDefined(typeof(SerializeField)))
                        f.SetValue(to, Remap(f.GetValue(from), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is Array a && a.GetType().GetElementType() != null && !a.GetType().GetElementType().IsValueType)
            {
                var copy = (Array)a.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            // A dictionary field is copied with its entries, unlike Unity, which does not
            // serialize dictionaries, so there the clone keeps the field's initial value.
            if (value is IDictionary dict) return Activator.CreateInstance(value.GetType(), dict);
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            // Any other reference, such as a value-type array or a serializable plain class
            // instance, is shared by original and copy, unlike Unity, which gives the clone its
            // own copy of serialized arrays and classes.
            return value;
        }
    }
}
