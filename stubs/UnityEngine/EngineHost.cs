// Stand-in for Unity's player loop, Time and SceneManager (Unity engine, not rebuilt): EngineHost is the host's handle
// on the engine: scenes built in code, one fixed-step frame at a time, taps, keys and a text screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Game time in seconds: EngineHost.Step per frame.</summary>
        public static float time => (float)EngineHost.now;
        public static float deltaTime => EngineHost.Step;
    }

    public static class EngineHost
    {
        public const float Step = 1f / 30f;
        public static bool QuitRequested;
        /// <summary>Name of the scene last loaded.</summary>
        public static string SceneName { get; private set; }
        /// <summary>Exceptions thrown by Awake/Start/Update/Invoke/web callbacks; logged and the frame goes on, as in Unity.</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static double now;
        static int frames, busy;
        static long invokeSeq;
        static string pendingScene;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<(MonoBehaviour b, string method, double due, long seq)> invokes = new List<(MonoBehaviour, string, double, long)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>
        /// One frame: time advances by Step; input for this frame; web requests sent earlier complete; Start for behaviours
        /// not started yet; Update for active and enabled behaviours in creation order; due Invokes; Destroys; a scene load
        /// asked for during the frame.
        /// </summary>
        public static void Frame()
        {
            busy++;
            try
            {
                frames++;
                now = frames * (double)Step;
                Input.NextFrame();
                Networking.UnityWebRequest.CompletePending();
                var snap = behaviours.ToArray();
                foreach (var b in snap)
                    if (!b.started && Live(b)) { b.started = true; Call(b, "Start"); }
                foreach (var b in snap)
                    if (b.started && Live(b)) Call(b, "Update");
                var due = invokes.Where(i => i.due <= now + 1e-6).OrderBy(i => i.due).ThenBy(i => i.seq).ToList();
                foreach (var i in due)
                {
                    invokes.Remove(i);
                    if (!i.b.destroyed) Call(i.b, i.method);
                }
            }
            finally { busy--; }
            FlushDestroy();
            if (pendingScene != null) DoLoad(pendingScene);
        }

        /// <summary>Frames until that much game time has passed.</summary>
        public static void Run(float seconds)
        {
            double end = now + seconds - 1e-6;
            while (now < end) Frame();
        }

        /// <summary>A touch at the screen point: phase Began in the next frame, Ended in the frame after.</summary>
        public static void Tap(Vector2 screenPos) => Input.QueueTap(screenPos);
        /// <summary>Input.GetKey(key) is true during the next frame only.</summary>
        public static void PressKey(KeyCode key) => Input.QueueKey(key);
        public static void SetScreen(int width, int height, float dpi) => Screen.Set(width, height, dpi);

        /// <summary>First object with that name in hierarchy order, active ones first, then inactive ones; null if none.</summary>
        public static GameObject Find(string name) =>
            Hierarchy(true).FirstOrDefault(g => g.name == name) ?? Hierarchy(false).FirstOrDefault(g => g.name == name);

        /// <summary>
        /// The text screen: each active object in hierarchy order, indented by depth, with its Text in quotes, its Image
        /// sprite in angle brackets (alpha when below 1), [button] and [toggle on|off].
        /// </summary>
        public static string Show()
        {
            var sb = new StringBuilder(FormattableString.Invariant($"== {SceneName ?? "(no scene)"} t={now:0.00}s ==\n"));
            foreach (var r in Roots()) ShowNode(sb, r, 0);
            return sb.ToString();
        }

        static void ShowNode(StringBuilder sb, GameObject g, int depth)
        {
            if (!g.active) return;
            sb.Append(' ', depth * 2).Append(g.name);
            if (g.GetComponent<UI.Text>() is UI.Text t && t.enabled && !string.IsNullOrEmpty(t.text))
                sb.Append(" \"").Append(t.text.Replace("\n", "\\n")).Append('"').Append(Alpha(t.color));
            if (g.GetComponent<UI.Image>() is UI.Image im && im.enabled && im.sprite != null)
                sb.Append(" <").Append(im.sprite.name).Append(Alpha(im.color)).Append('>');
            if (g.GetComponent<UI.Button>() != null) sb.Append(" [button]");
            if (g.GetComponent<UI.Toggle>() is UI.Toggle tg) sb.Append(tg.isOn ? " [toggle on]" : " [toggle off]");
            sb.Append('\n');
            foreach (var c in g.transform.children.ToList()) ShowNode(sb, c.go, depth + 1);
        }

        static string Alpha(Color c) => c.a < 0.995f ? FormattableString.Invariant($" a{c.a:0.##}") : "";

        /// <summary>For tests and new runs: every object goes (kept ones too), scenes, queues and time are cleared, PlayerPrefs reloaded.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToList()) DestroyNow(g);
            objects.Clear(); behaviours.Clear(); invokes.Clear(); toDestroy.Clear(); scenes.Clear(); Exceptions.Clear();
            pendingScene = null; SceneName = null; busy = 0; frames = 0; now = 0; QuitRequested = false;
            Input.Clear();
            Networking.UnityWebRequest.DropPending();
            PlayerPrefs.Load();
        }

        // ---- engine internals ----

        static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.go.activeInHierarchy;

        internal static IEnumerable<GameObject> Roots() => objects.Where(g => g.transform.parentT == null).ToList();

        /// <summary>Depth-first, parents before children, roots in creation order.</summary>
        internal static IEnumerable<GameObject> Hierarchy(bool activeOnly) => Roots().SelectMany(r => Walk(r, activeOnly));

        internal static IEnumerable<GameObject> Walk(GameObject g, bool activeOnly)
        {
            if (activeOnly && !g.activeInHierarchy) yield break;
            yield return g;
            foreach (var c in g.transform.children.ToList())
                foreach (var x in Walk(c.go, activeOnly)) yield return x;
        }

        internal static void Awake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        /// <summary>Awake for every behaviour that is now active in hierarchy and has not had it.</summary>
        internal static void Wake(GameObject g)
        {
            if (g.destroyed || !g.activeInHierarchy) return;
            foreach (var mb in g.comps.OfType<MonoBehaviour>().ToList())
                if (!mb.destroyed && g.activeInHierarchy) Awake(mb);
            foreach (var c in g.transform.children.ToList()) Wake(c.go);
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(type, name)] = m;
        }

        static void Call(MonoBehaviour b, string name)
        {
            var m = Method(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, null); }
            catch (TargetInvocationException e) { Report(e.InnerException ?? e); }
        }

        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Debug.LogException(e);
        }

        internal static void AddInvoke(MonoBehaviour b, string method, float time)
        {
            if (Method(b.GetType(), method) == null)
            {
                Debug.LogError($"Trying to Invoke method: {b.GetType().Name}.{method} couldn't be called.");
                return;
            }
            invokes.Add((b, method, now + time, invokeSeq++));
        }

        internal static void Destroy(Object o)
        {
            if (o is null || o.destroyed) return;
            if (busy > 0) { if (!toDestroy.Contains(o)) toDestroy.Add(o); }
            else DestroyNow(o);
        }

        static void FlushDestroy()
        {
            while (toDestroy.Count > 0)
            {
                var o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var c in g.transform.children.ToList()) DestroyNow(c.go);
                g.transform.parentT?.children.Remove(g.transform);
                foreach (var c in g.comps) Drop(c);
                objects.Remove(g);
                g.destroyed = true;
            }
            else if (o is Transform) Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
            else if (o is Component c) { c.go.comps.Remove(c); Drop(c); }
            else o.destroyed = true;
        }

        static void Drop(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                invokes.RemoveAll(i => i.b == (object)mb);
            }
        }

        internal static void Keep(Object target)
        {
            var g = target as GameObject ?? (target as Component)?.go;
            if (g is null) return;
            var t = g.transform;
            while (t.parentT != null) t = t.parentT;
            t.go.kept = true;
        }

        /// <summary>At the end of the current frame (or scene build); at once when called outside.</summary>
        internal static void LoadScene(string name)
        {
            if (name == null || !scenes.ContainsKey(name))
            {
                Debug.LogError($"Scene '{name}' couldn't be loaded because it has not been registered with EngineHost.RegisterScene.");
                return;
            }
            pendingScene = name;
            if (busy == 0) DoLoad(name);
        }

        static void DoLoad(string name)
        {
            while (name != null)
            {
                pendingScene = null;
                foreach (var g in Roots().Where(g => !g.kept).ToList()) DestroyNow(g);
                SceneName = name;
                busy++;
                try { scenes[name](); }
                finally { busy--; }
                FlushDestroy();
                name = pendingScene;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces the scene's objects (all but DontDestroyOnLoad ones) with those the host registered under the name.</summary>
        public static void LoadScene(string sceneName) => EngineHost.LoadScene(sceneName);
    }
}
