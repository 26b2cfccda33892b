// The engine's own loop, which the stand-in of the engine runs for the host program: the objects of
// the loaded scene, the script lifecycle (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate,
// OnDisable), coroutines and invocations, trigger messages, scene loading through the builders the
// host registers, prefabs and Instantiate's copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Component> pending = new List<Component>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, int> buildIndex = new Dictionary<string, int>();
        static int deferring;
        static float fixedClock;
        internal static string pendingLevel;

        /// <summary>When set, an exception in a script is printed and the frame goes on, as in the engine; else it is thrown.</summary>
        public static bool logErrors;

        /// <summary>Registers the builder of a scene at its build index.</summary>
        public static void RegisterScene(string name, int index, Action build)
        {
            scenes[name] = build;
            buildIndex[name] = index;
        }

        public static string SceneName(int index) { return buildIndex.FirstOrDefault(p => p.Value == index).Key; }

        internal static int SceneIndex(string name) { return buildIndex[name]; }

        internal static bool HasScene(string name) { return name != null && scenes.ContainsKey(name); }

        /// <summary>Makes a prefab: built away from the scene, it is never updated and survives every load.</summary>
        public static GameObject Prefab(string resourceName, Func<GameObject> build)
        {
            deferring++;
            var before = objects.Count;
            var go = build();
            deferring--;
            var made = objects.Skip(before).ToList();
            objects.RemoveRange(before, made.Count);
            pending.RemoveAll(c => made.Contains(c.gameObject));
            if (resourceName != null) prefabs[resourceName] = go;
            return go;
        }

        /// <summary>Empties the engine: no objects, no scenes, game time at zero.</summary>
        public static void Reset()
        {
            foreach (var g in objects) g.destroyed = true;
            objects.Clear(); awoken.Clear(); started.Clear(); pending.Clear(); touching.Clear();
            destroyQueue.Clear(); loads.Clear(); prefabs.Clear(); scenes.Clear(); buildIndex.Clear();
            pendingLevel = null; fixedClock = 0f; deferring = 0;
            Time.time = 0f; Time.deltaTime = 0f; Time.timeScale = 1f; Time.frameCount = 0;
            Application.loadedLevel = -1; Application.loadedLevelName = null;
            Input.Clear();
            UICamera.hoveredObject = null;
        }

        /// <summary>The objects of the scene that have no parent, in the order they were made.</summary>
        public static GameObject[] RootObjects() { return Objects().Where(g => g.transform.parent == null).ToArray(); }

        internal static List<GameObject> Objects() { return objects.Where(g => !g.destroyed).ToList(); }

        internal static void Register(GameObject g) { objects.Add(g); }

        internal static void Added(Component c)
        {
            if (deferring > 0) { pending.Add(c); return; }
            Wake(c);
        }

        static void Wake(Component c)
        {
            if (c.destroyed || !c.gameObject.activeInHierarchy) return;
            if (awoken.Add(c)) Call(c, "Awake");
            if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
        }

        internal static void Activated(GameObject g)
        {
            foreach (var c in g.components.ToList())
                if (deferring > 0) pending.Add(c); else Wake(c);
        }

        internal static void Deactivated(GameObject g)
        {
            foreach (var c in g.components.ToList())
            {
                if (c is MonoBehaviour m) m.StopAllCoroutines();
                if (c is Behaviour b && b.enabled && awoken.Contains(c)) Call(c, "OnDisable");
            }
        }

        /// <summary>Runs one frame of dt seconds of real time.</summary>
        public static void Frame(float dt)
        {
            Time.frameCount++;
            // There is no cap like Unity's Time.maximumDeltaTime, so a 1 s frame with
            // fixedDeltaTime 0.02 runs FixedUpdate and the trigger pass about 50 times before
            // Update.
            Time.deltaTime = dt * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var c in Live<Behaviour>())
                if (awoken.Contains(c) && started.Add(c)) Call(c, "Start");
            fixedClock += Time.deltaTime;
            while (Time.fixedDeltaTime > 0f && fixedClock >= Time.fixedDeltaTime)
            {
                fixedClock -= Time.fixedDeltaTime;
                foreach (var c in Live<Behaviour>()) Call(c, "FixedUpdate");
                Triggers();
            }
            foreach (var c in Live<Behaviour>()) if (started.Contains(c)) Call(c, "Update");
            foreach (var g in Objects())
                if (g.activeInHierarchy)
                    foreach (var m in g.components.OfType<MonoBehaviour>().ToList()) Guard(m.Tick);
            foreach (var c in Live<Behaviour>()) if (started.Contains(c)) Call(c, "LateUpdate");
            foreach (var op in loads.ToList()) op.Advance();
            FlushDestroyed();
            Input.EndFrame();
            if (pendingLevel != null) LoadNow();
        }

        static List<T> Live<T>() where T : Behaviour
        {
            return Objects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<T>()).Where(b => b.enabled && !b.destroyed).ToList();
        }

        static void FlushDestroyed()
        {
            foreach (var o in destroyQueue.ToList())
            {
                if (o is GameObject g) Remove(g);
                else if (o is Component c && c.gameObject != null)
                {
                    if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Call(c, "OnDisable");
                    c.gameObject.components.Remove(c);
                    c.destroyed = true;
                }
            }
            destroyQueue.Clear();
        }

        /// <summary>
        /// No OnDestroy message is sent to the removed scripts here, unlike Unity, which sends it
        /// to each destroyed script that had woken.
        /// </summary>
        static void Remove(GameObject g)
        {
            if (g.activeInHierarchy) g.SetActive(false);
            foreach (var t in g.transform.Descendants())
            {
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
            }
            g.transform.parent?.children.Remove(g.transform);
        }

        /// <summary>Loads the scene asked for: every object but the kept ones goes, then the scene's builder runs.</summary>
        internal static void LoadNow()
        {
            var name = pendingLevel;
            pendingLevel = null;
            foreach (var g in Objects().Where(g => g.transform.parent == null && !g.keepOnLoad)) Remove(g);
            objects.RemoveAll(g => g.destroyed);
            Application.loadedLevelName = name;
            Application.loadedLevel = SceneIndex(name);
            Build(scenes[name]);
        }

        /// <summary>Runs a builder; Awake and OnEnable come once it is done, as when a scene is read in.</summary>
        public static void Build(Action build)
        {
            deferring++;
            try { build(); } finally { deferring--; }
            if (deferring > 0) return;
            var woken = pending.ToList();
            pending.Clear();
            foreach (var c in woken) Wake(c);
        }

        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            deferring++;
            var copy = CloneTree(original, null, map);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            deferring--;
            copy.name = original.name + "(Clone)";
            var copies = new HashSet<Object>(map.Values);
            var woken = pending.Where(copies.Contains).ToList();
            pending.RemoveAll(woken.Contains);
            if (deferring == 0) foreach (var c in woken) Wake(c); else pending.AddRange(woken);
            return copy;
        }

        static GameObject CloneTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(from.name) { tag = from.tag };
            if (!from.activeSelf) g.SetActive(false);
            var t = g.transform;
            t.SetParent(parent, false);
            t.localPosition = from.transform.localPosition;
            t.localRotation = from.transform.localRotation;
            t.localScale = from.transform.localScale;
            map[from] = g;
            map[from.transform] = t;
            foreach (var c in from.components.Skip(1))
            {
                var n = g.AddComponent(c.GetType());
                if (c is Behaviour b && !b.enabled) ((Behaviour)n).enabled = false;
                map[c] = n;
            }
            foreach (var child in from.transform.children.ToList()) CloneTree(child.gameObject, t, map);
            return g;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            // Only public, writable instance fields are copied. Unity's Instantiate also copies
            // private fields marked SerializeField, which the clone here keeps at their initial
            // values.
            for (var type = from.GetType(); type != null && type.Assembly == typeof(Engine).Assembly && !IsEngineBase(type); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour);
        }

        static object CopyValue(object v, Dictionary<Object, Object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
            if (v is Array a)
            {
                var copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), map), i);
                return copy;
            }
            if (v is IList list && v.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(v.GetType());
                foreach (var item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (v.GetType().IsDefined(typeof(SerializableAttribute), false) && v.GetType().GetConstructor(Type.EmptyTypes) != null && !(v is Delegate))
            {
                var copy = Activator.CreateInstance(v.GetType());
                CopyFields(v, copy, map);
                return copy;
            }
            // Any other reference, such as a Dictionary, is shared by the original and the clone.
            // Unity does not serialize it, so there the clone gets its own from the field
            // initializer.
            return v;
        }

        /// <summary>Sends OnTriggerEnter, OnTriggerStay and OnTriggerExit to both objects of each pair of
        /// colliders, one of them a trigger, whose bounds start, keep on or stop overlapping.</summary>
        static void Triggers()
        {
            // No Rigidbody is needed on either collider here, unlike Unity, where trigger messages
            // come only when one of the pair has one.
            var colliders = Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var a = colliders[i];
                    var b = colliders[j];
                    if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b)) now.Add((a, b));
                }
            foreach (var p in now) Touch(p, touching.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in touching.Where(p => !now.Contains(p)).ToList()) Touch(p, "OnTriggerExit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static void Touch((Collider a, Collider b) p, string message)
        {
            if (p.a) foreach (var c in p.a.gameObject.components.ToList()) Call(c, message, p.b);
            if (p.b) foreach (var c in p.b.gameObject.components.ToList()) Call(c, message, p.a);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == name && m.GetParameters().Length <= 1).OrderBy(m => m.GetParameters().Length).FirstOrDefault();
            return methods[(type, name)] = found;
        }

        /// <summary>Calls a script's message method by name, as the engine does; an IEnumerator result runs as a coroutine.</summary>
        internal static void Call(Component c, string name, object arg = null)
        {
            var m = FindMethod(c.GetType(), name);
            if (m == null || arg == null && m.GetParameters().Length > 0) return;
            Guard(() =>
            {
                object result;
                try { result = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
            });
        }

        static void Guard(Action action)
        {
            if (!logErrors) { action(); return; }
            try { action(); }
            catch (Exception e) { Console.WriteLine("Exception: " + e.Message + "\n" + e.StackTrace); }
        }
    }
}
