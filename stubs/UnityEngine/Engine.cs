// Stand-in for the Unity 4 player loop (the engine is not here). This one class is what the host
// needs beyond Unity's own API: it registers scene builders, loads scenes, runs frames and keeps the
// objects, behaviours, coroutines, invokes and pending destroys of the running scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int readyFrame;
        internal float readyTime;
        internal Coroutine waitFor;
        internal AsyncOperation waitLoad;
    }

    public static class Engine
    {
        public const float FrameStep = 1f / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        class Invocation { public MonoBehaviour target; public string method; public float time, rate; }
        static List<Invocation> invokes = new List<Invocation>();
        static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static bool loading;
        internal static string pendingLoad;
        internal static bool inFixedUpdate;
        static float fixedAccumulator;

        public static Action<string> Output = Console.WriteLine;
        public static int FrameCount { get; private set; }
        public static int Loads { get; private set; }
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action builder) { scenes[name] = builder; }
        internal static bool HasScene(string name) { return scenes.ContainsKey(name); }

        /// <summary>Every object of the running scene with this name, in the order they were made.</summary>
        public static List<GameObject> FindAll(string name)
        {
            return objects.FindAll(go => go.name == name && go.InScene);
        }

        /// <summary>A new object outside the scene, to be instantiated later (a prefab).</summary>
        public static GameObject Prefab(string name) { return new GameObject(name, true); }

        /// <summary>Unloads the running scene (but for objects kept on load) and builds the named one.</summary>
        public static void LoadScene(string name)
        {
            pendingLoad = null;
            Loads++;
            foreach (GameObject go in objects.ToArray())
                if (!go.transform.root.gameObject.keepOnLoad) DestroyNow(go);
            coroutines.RemoveAll(c => c.owner.destroyed);
            invokes.RemoveAll(i => i.target.destroyed);
            destroys.RemoveAll(d => d.Key.destroyed);
            Physics.ResetContacts();
            Time.levelLoadTime = Time.time;
            Output("[scene] " + name);
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            AwakePending();
        }

        /// <summary>Runs one frame of the player loop.</summary>
        public static void Frame()
        {
            FrameCount++;
            Time.Advance();
            ForEachLive(b => !b.started && b.enabled, b => { b.started = true; Call(b, "Start", null); });
            fixedAccumulator += Time.deltaTime;
            while (Time.timeScale > 0 && fixedAccumulator >= Time.fixedDeltaTime)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                inFixedUpdate = true;
                try { ForEachLive(b => b.started && b.enabled, b => Call(b, "FixedUpdate", null)); }
                finally { inFixedUpdate = false; }
                Physics.Fall(Time.fixedDeltaTime);
            }
            ForEachLive(b => b.started && b.enabled, b => Call(b, "Update", null));
            RunCoroutines();
            RunInvokes();
            ForEachLive(b => b.started && b.enabled, b => Call(b, "OnGUI", null));
            RunDestroys();
            if (Time.timeScale > 0) Physics.Contacts();
            RunDestroys();
            Input.EndFrame();
            if (pendingLoad != null) LoadScene(pendingLoad);
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameStep); n > 0 && !QuitRequested; n--) Frame();
        }

        static void ForEachLive(Func<MonoBehaviour, bool> when, Action<MonoBehaviour> act)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (b.awoken && !b.destroyed && b.gameObject.activeInHierarchy && b.gameObject.InScene && when(b)) act(b);
        }

        internal static void AwakePending()
        {
            if (loading) return;
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.awoken && !b.destroyed && b.gameObject.InScene && b.gameObject.activeInHierarchy)
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
        }

        // ---- messages ----
        static Dictionary<string, MethodInfo> methodCache = new Dictionary<string, MethodInfo>();

        static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (methodCache.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
            methodCache[key] = m;
            return m;
        }

        /// <summary>Calls a message method found by name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Call(MonoBehaviour b, string name, object arg)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return false;
            try
            {
                object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { LogException(e); }
            return true;
        }

        internal static void LogException(Exception e)
        {
            Output(e.GetType().Name + ": " + e.Message + FirstFrame(e));
        }
        static string FirstFrame(Exception e)
        {
            var st = new System.Diagnostics.StackTrace(e, false);
            foreach (var f in st.GetFrames() ?? new System.Diagnostics.StackFrame[0])
            {
                MethodBase m = f.GetMethod();
                if (m != null && m.DeclaringType != null && m.DeclaringType.Assembly != typeof(Engine).Assembly)
                    return " (at " + m.DeclaringType.Name + "." + m.Name + ")";
            }
            return "";
        }

        // ---- coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            Step(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.waitFor = null; c.waitLoad = null; c.readyTime = 0;
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { LogException(e); more = false; }
            if (!more) { c.done = true; return; }
            object y = c.routine.Current;
            c.readyFrame = FrameCount + 1;
            if (y is WaitForSeconds) c.readyTime = Time.time + ((WaitForSeconds)y).seconds;
            else if (y is Coroutine) c.waitFor = (Coroutine)y;
            else if (y is AsyncOperation) c.waitLoad = (AsyncOperation)y;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
                bool ready = FrameCount >= c.readyFrame && Time.time >= c.readyTime
                    && (c.waitFor == null || c.waitFor.done) && (c.waitLoad == null || c.waitLoad.isDone);
                if (ready) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
        }

        // ---- invokes ----
        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            invokes.Add(new Invocation { target = target, method = method, time = Time.time + time, rate = rate });
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.target.destroyed) { invokes.Remove(i); continue; }
                if (Time.time < i.time || !i.target.gameObject.activeInHierarchy) continue;
                Call(i.target, i.method, null);
                i.time += Math.Max(i.rate, Time.deltaTime);
            }
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            foreach (var d in destroys.ToArray())
                if (Time.time >= d.Value || d.Key.destroyed) { destroys.Remove(d); DestroyNow(d.Key); }
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if (go == null)
            {
                Component c = (Component)obj;
                // Destroying a Transform here destroys its whole GameObject, unlike Unity, which
                // refuses to destroy a Transform component and logs an error.
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour) behaviours.Remove((MonoBehaviour)c);
                return;
            }
            foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour) behaviours.Remove((MonoBehaviour)c);
            }
            if (go.transform.parent != null) go.transform.SetParentKeepLocal(null);
            objects.Remove(go);
        }

        // ---- instantiate ----
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, null, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) { copy.transform.localPosition = position.Value; copy.transform.localRotation = rotation.Value; }
            // references inside the tree point at the clone
            foreach (Object o in map.Values)
            {
                MonoBehaviour b = o as MonoBehaviour;
                if (b == null) continue;
                for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Object v = f.GetValue(b) as Object;
                        Object mapped;
                        if (!ReferenceEquals(v, null) && map.TryGetValue(v, out mapped)) f.SetValue(b, mapped);
                    }
            }
            AwakePending();
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name, false);
            copy.components.Clear();
            copy.tag = source.tag;
            copy.SetActiveSilently(source.activeSelf);
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.destroyed) continue;
                Component cc = c.CloneFor(copy);
                copy.components.Add(cc);
                if (cc is MonoBehaviour) behaviours.Add((MonoBehaviour)cc);
                map[c] = cc;
            }
            if (parent != null) copy.transform.SetParentKeepLocal(parent);
            foreach (Transform child in source.transform.children.ToArray())
                if (!child.destroyed) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }
    }
}
