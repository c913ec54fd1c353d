// Stand-in for the Unity engine (not Unity's code): messages found by name on a script, private
// ones included (Awake, Update, Invoke, animation events, SendMessage). An exception in a script is
// logged and the frame goes on, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class Messages
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                list.AddRange(t.GetMethods(All | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod
                        && !list.Any(o => o.GetBaseDefinition() == m.GetBaseDefinition())));
            return cache[(type, name)] = list.ToArray();
        }

        internal static void Call(MonoBehaviour b, string name)
        {
            MethodInfo m = Find(b.GetType(), name).FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m == null)
            {
                if (Find(b.GetType(), name).Length == 0 && !IsEngineMessage(name))
                    Debug.LogError($"Trying to Invoke method: {b.GetType().Name}.{name} couldn't be called.");
                return;
            }
            Invoke(b, m, null);
        }

        static bool IsEngineMessage(string name) =>
            name is "Awake" or "Start" or "Update" or "LateUpdate" or "OnEnable" or "OnDisable" or "OnDestroy" or "OnGUI";

        static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
        {
            try
            {
                object result = m.Invoke(b, args);
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
        }

        internal static void Send(GameObject g, string name, object value, bool hasValue)
        {
            if (!g.activeInHierarchy) return;
            int received = 0;
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo[] methods = Find(b.GetType(), name);
                if (methods.Length == 0) continue;
                received++;
                MethodInfo one = methods.FirstOrDefault(m => m.GetParameters().Length == 1);
                MethodInfo none = methods.FirstOrDefault(m => m.GetParameters().Length == 0);
                if (hasValue && one != null) Invoke(b, one, new[] { Convert(value, one.GetParameters()[0].ParameterType) });
                else if (none != null) Invoke(b, none, null);
                else Debug.LogError($"Failed to call function {name} of class {b.GetType().Name}\n" +
                    $"Calling function {name} with no parameters but the function requires 1.");
            }
            if (received == 0) Debug.LogError($"SendMessage {name} has no receiver!");
        }

        static object Convert(object value, Type to)
        {
            if (value == null || to.IsInstanceOfType(value)) return value;
            if (value is IConvertible && (to.IsPrimitive || to == typeof(decimal)))
                return System.Convert.ChangeType(value, to);
            return value;
        }
    }
}
