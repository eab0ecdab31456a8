// Stand-in for the Unity engine: the player loop. The host program (example/) registers a builder
// for each scene, loads the first one and calls Frame; Awake, Start, Update, coroutines, animators
// and audio run here in the order the engine runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building;
        internal static string activeScene = "";
        internal static string pendingScene;

        public static bool quit { get; internal set; }

        public static void AddScene(string name, Action build) { scenes[name] = build; }

        public static IEnumerable<Transform> Roots { get { return roots.ToList(); } }

        // Loads a scene now: the old scene's objects go, except those kept by DontDestroyOnLoad.
        public static void Load(string scene)
        {
            foreach (Transform root in roots.ToList().Where(r => !r.gameObject.keep))
            {
                roots.Remove(root);
                Destroy(root);
            }
            activeScene = scene;
            building = true;
            scenes[scene]();
            building = false;
            foreach (Behaviour b in Behaviours()) Awake(b);
        }

        static void Destroy(Transform t)
        {
            foreach (Component c in t.gameObject.components) c.destroyed = true;
            t.gameObject.destroyed = true;
            foreach (Transform child in t.children) Destroy(child);
        }

        // Behaviours of active objects, in hierarchy order.
        static List<Behaviour> Behaviours()
        {
            var list = new List<Behaviour>();
            void Walk(Transform t)
            {
                if (!t.gameObject.activeSelf) return;
                list.AddRange(t.gameObject.components.OfType<Behaviour>());
                foreach (Transform child in t.children.ToList()) Walk(child);
            }
            foreach (Transform root in roots.ToList()) Walk(root);
            return list;
        }

        internal static IEnumerable<T> Active<T>() where T : Behaviour
        {
            return Behaviours().OfType<T>().Where(b => b.enabled);
        }

        internal static void Awake(Component c)
        {
            if (c is Behaviour b && !b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        // An object that becomes active wakes its behaviours, and its animators start over.
        internal static void Enabled(GameObject go)
        {
            if (building) return;
            void Walk(Transform t)
            {
                if (!t.gameObject.activeSelf) return;
                foreach (Component c in t.gameObject.components.ToList())
                {
                    Awake(c);
                    if (c is Animator a) a.Restart();
                }
                foreach (Transform child in t.children.ToList()) Walk(child);
            }
            Walk(go.transform);
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            List<Behaviour> list = Behaviours();
            foreach (Behaviour b in list.Where(b => b.enabled && !b.started && !b.destroyed && b.gameObject.activeInHierarchy).ToList())
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (Behaviour b in list)
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "Update");
            RunCoroutines();
            foreach (Behaviour b in Behaviours())
            {
                if (b is Animator a && a.enabled) a.Tick(Time.deltaTime);
                if (b is AudioSource s) s.Tick(Time.deltaTime);
            }
            Input.EndFrame();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = found;
        }

        // An exception in a script is logged and the game goes on, as in the engine.
        static void Call(Behaviour b, string name)
        {
            MethodInfo method = FindMethod(b.GetType(), name);
            if (method == null) return;
            try { method.Invoke(b, null); }
            catch (TargetInvocationException e) { Report(e.InnerException); }
        }

        public static void Report(Exception e)
        {
            Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            var c = new Coroutine { owner = owner, methodName = methodName };
            c.stack.Push(routine);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!coroutines.Contains(c)) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (Time.time + 1e-4f >= c.resumeAt) Step(c);
            }
        }

        // Runs a coroutine up to its next yield: null or any other value waits a frame,
        // WaitForSeconds waits that long, a nested IEnumerator runs first.
        static void Step(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                bool more;
                try { more = c.stack.Peek().MoveNext(); }
                catch (Exception e) { Report(e); coroutines.Remove(c); return; }
                if (!more) { c.stack.Pop(); continue; }
                object current = c.stack.Peek().Current;
                if (current is IEnumerator nested) { c.stack.Push(nested); continue; }
                c.resumeAt = current is WaitForSeconds w ? Time.time + w.seconds : Time.time + Time.deltaTime;
                return;
            }
            coroutines.Remove(c);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // Takes effect after the frame, as in the engine.
        public static void LoadScene(string sceneName) { Host.pendingScene = sceneName; }
        public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
    }
}
