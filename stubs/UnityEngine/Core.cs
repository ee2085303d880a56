// Stand-in for UnityEngine.Object, Component, Behaviour, MonoBehaviour, GameObject and Resources (Unity engine, not rebuilt):
// scene objects with their component lists and lookups; EngineHost drives Awake/Start/Update, Invoke and Destroy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;
        string objName;

        public virtual string name { get => objName; set => objName = value; }

        /// <summary>Like Unity: a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            if (a is null) return b is null || b.destroyed;
            if (b is null) return a.destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object x ? this == x : o is null && destroyed;
        public override int GetHashCode() => id;
        public override string ToString() => $"{name} ({GetType().Name})";

        /// <summary>Takes effect at the end of the frame (at once when called outside a frame or scene build).</summary>
        public static void Destroy(Object obj) => EngineHost.Destroy(obj);
        public static void DontDestroyOnLoad(Object target) => EngineHost.Keep(target);

        /// <summary>The first of FindObjectsOfType, or null.</summary>
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        /// <summary>Components of type T on objects active in hierarchy, in hierarchy order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            EngineHost.Hierarchy(true).SelectMany(g => g.comps).OfType<T>().Where(c => !c.destroyed).ToArray();
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public override string name { get => go.name; set => go.name = value; }
        internal virtual bool NeedsRect => false;

        public T GetComponent<T>() => go.GetComponent<T>();
        public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Calls the named method (private too) once game time has advanced by time seconds, while the object exists.</summary>
        public void Invoke(string methodName, float time) => EngineHost.AddInvoke(this, methodName, time);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool active = true, kept;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            comps.Add(new Transform { go = this });
            EngineHost.objects.Add(this);
        }
        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform => (Transform)comps[0];
        public string tag { get; set; } = "Untagged";
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parentT == null || transform.parentT.go.activeInHierarchy);

        /// <summary>Activating runs Awake on components that were added while the object was inactive.</summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) EngineHost.Wake(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>RectTransform replaces the Transform; Graphic and Canvas bring a RectTransform; Awake runs now when active.</summary>
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform)) UseRectTransform();
                return transform;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            if (c.NeedsRect) UseRectTransform();
            comps.Add(c);
            if (c is MonoBehaviour mb)
            {
                EngineHost.behaviours.Add(mb);
                if (activeInHierarchy) EngineHost.Awake(mb);
            }
            return c;
        }

        void UseRectTransform()
        {
            var old = transform;
            if (old is RectTransform) return;
            var rt = new RectTransform { go = this, parentT = old.parentT, localRotation = old.localRotation, localScale = old.localScale };
            if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = rt;
            foreach (var ch in old.children) { ch.parentT = rt; rt.children.Add(ch); }
            comps[0] = rt;
            rt.localPosition = old.localPosition;
            old.destroyed = true;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => comps.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        /// <summary>Self first, then the children depth first; inactive children are searched too.</summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>(true).FirstOrDefault();

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) =>
            EngineHost.Walk(this, !includeInactive).SelectMany(g => g.comps).Where(c => !c.destroyed).OfType<T>().ToArray();

        /// <summary>Self first, then each parent up to the root.</summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parentT)
            {
                var c = t.go.GetComponent(typeof(T));
                if (c != null) return (T)(object)c;
            }
            return default;
        }

        /// <summary>Active objects with the tag, in hierarchy order; empty when none.</summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            EngineHost.Hierarchy(true).Where(g => g.tag == tag).ToArray();
    }

    public static class Resources
    {
        /// <summary>Objects of the type, inactive ones too, as an array of that type (so callers can cast with as T[]).</summary>
        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            var found = EngineHost.objects.Where(g => !g.destroyed)
                .SelectMany(g => g.comps.Cast<Object>().Prepend(g))
                .Where(o => !o.destroyed && type.IsInstanceOfType(o)).ToList();
            var arr = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) arr.SetValue(found[i], i);
            return (Object[])arr;
        }
    }
}
