// Stand-in for UnityEngine Input/Touch/KeyCode/Screen and UnityEngine.EventSystems (Unity engine, not rebuilt): touches and
// keys come from EngineHost.Tap/PressKey; EventSystem.RaycastAll hits active objects with an enabled Image under a point.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Escape = 27 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    public static class Input
    {
        static readonly Queue<Vector2> taps = new Queue<Vector2>();
        static Touch? touch;
        static HashSet<KeyCode> keys = new HashSet<KeyCode>(), nextKeys = new HashSet<KeyCode>();
        /// <summary>Where the last touch was (the pointer position when no touch is down).</summary>
        internal static Vector2 pointer;

        public static int touchCount => touch.HasValue ? 1 : 0;

        public static Touch GetTouch(int index)
        {
            if (index != 0 || !touch.HasValue) throw new System.ArgumentException("Index out of bounds.");
            return touch.Value;
        }

        public static bool GetKey(KeyCode key) => keys.Contains(key);

        internal static void QueueTap(Vector2 p) => taps.Enqueue(p);
        internal static void QueueKey(KeyCode k) => nextKeys.Add(k);

        /// <summary>Each tap: Began for one frame, Ended the next, then the next queued tap.</summary>
        internal static void NextFrame()
        {
            keys = nextKeys;
            nextKeys = new HashSet<KeyCode>();
            if (touch?.phase == TouchPhase.Began) touch = touch.Value with { phase = TouchPhase.Ended };
            else if (taps.Count > 0)
            {
                pointer = taps.Dequeue();
                touch = new Touch { position = pointer, phase = TouchPhase.Began, fingerId = 0 };
            }
            else touch = null;
        }

        internal static void Clear()
        {
            taps.Clear(); keys.Clear(); nextKeys.Clear(); touch = null; pointer = default;
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        public static float dpi { get; private set; } = 420;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        internal static void Set(int w, int h, float d) { width = w; height = h; dpi = d; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public Vector2 position { get; set; }
    }

    public struct RaycastResult
    {
        public GameObject gameObject { get; set; }
    }

    /// <summary>Always there while the engine runs (not a scene object).</summary>
    public class EventSystem
    {
        static EventSystem instance;
        public static EventSystem current => instance ??= new EventSystem();

        /// <summary>Clears results, then adds each active object with an enabled raycast-target Image containing the point, top-most (last in hierarchy order) first.</summary>
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (var g in EngineHost.Hierarchy(true).Reverse())
                if (g.GetComponent<UI.Image>() is UI.Image im && im.enabled && im.raycastTarget
                    && g.transform is RectTransform rt && rt.ContainsScreenPoint(eventData.position))
                    raycastResults.Add(new RaycastResult { gameObject = g });
        }

        /// <summary>True when a raycast at the pointer (the current or last touch) hits something.</summary>
        public bool IsPointerOverGameObject() => IsPointerOverGameObject(-1);

        public bool IsPointerOverGameObject(int pointerId)
        {
            var hits = new List<RaycastResult>();
            RaycastAll(new PointerEventData(this) { position = Input.pointer }, hits);
            return hits.Count > 0;
        }
    }
}
