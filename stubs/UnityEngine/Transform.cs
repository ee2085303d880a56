// Stand-in for UnityEngine.Transform and RectTransform (Unity engine, not rebuilt): the object tree and positions.
// UI sits on a Screen Space Overlay canvas: a root Canvas covers the screen, world space is screen pixels, origin bottom-left.
namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();
        Vector3 localPos;

        internal Transform() { }

        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        public virtual Vector3 localPosition { get => localPos; set => localPos = value; }

        public Transform parent => parentT;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p) => SetParent(p, true);

        /// <summary>Appends as last child; with worldPositionStays the world position, rotation and scale are kept.</summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentT) return;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                var ps = MathParent?.lossyScale ?? Vector3.one;
                localScale = new Vector3(ws.x / ps.x, ws.y / ps.y, ws.z / ps.z);
            }
            EngineHost.Wake(go);
        }

        /// <summary>The parent whose space this one is placed in (none for a root canvas, which covers the screen).</summary>
        internal virtual Transform MathParent => parentT;

        public Vector3 position
        {
            get => MathParent == null ? localPosition : MathParent.TransformPoint(localPosition);
            set => localPosition = MathParent == null ? value : MathParent.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => MathParent == null ? localRotation : MathParent.rotation * localRotation;
            set => localRotation = MathParent == null ? value : Quaternion.Inverse(MathParent.rotation) * value;
        }

        internal Vector3 lossyScale => MathParent == null ? localScale : Vector3.Scale(MathParent.lossyScale, localScale);

        public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        internal Vector3 TransformPoint(Vector3 p)
        {
            var l = localPosition + localRotation * Vector3.Scale(localScale, p);
            return MathParent == null ? l : MathParent.TransformPoint(l);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            var l = MathParent == null ? p : MathParent.InverseTransformPoint(p);
            var d = Quaternion.Inverse(localRotation) * (l - localPosition);
            var s = localScale;
            return new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
        }
    }

    /// <summary>
    /// Stores anchors, pivot, sizeDelta and anchoredPosition like Unity; localPosition and rect follow from them and
    /// the parent's rect. A RectTransform with a Canvas and no Canvas above it is the screen: rect = Screen size.
    /// </summary>
    public sealed class RectTransform : Transform
    {
        Vector2 size = new Vector2(100, 100);
        float z;

        internal RectTransform() { }

        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get => IsScreenCanvas ? ScreenSize : size; set => size = value; }

        static Vector2 ScreenSize => new Vector2(Screen.width, Screen.height);

        internal bool IsScreenCanvas
        {
            get
            {
                if (go.GetComponent<Canvas>() == null) return false;
                for (var p = parentT; p != null; p = p.parentT)
                    if (p.go.GetComponent<Canvas>() != null) return false;
                return true;
            }
        }

        internal override Transform MathParent => IsScreenCanvas ? null : parentT;

        Rect ParentRect => parentT is RectTransform p ? p.rect : default;

        /// <summary>Local rect around the pivot: size = parent size * (anchorMax - anchorMin) + sizeDelta.</summary>
        public Rect rect
        {
            get
            {
                Vector2 s;
                if (IsScreenCanvas) s = ScreenSize;
                else
                {
                    var pr = ParentRect;
                    s = new Vector2(pr.width * (anchorMax.x - anchorMin.x) + size.x, pr.height * (anchorMax.y - anchorMin.y) + size.y);
                }
                return new Rect(-pivot.x * s.x, -pivot.y * s.y, s.x, s.y);
            }
        }

        /// <summary>The point in the parent's space that anchoredPosition is measured from.</summary>
        Vector2 AnchorRef
        {
            get
            {
                var r = ParentRect;
                return new Vector2(r.x + r.width * (anchorMin.x + (anchorMax.x - anchorMin.x) * pivot.x),
                                   r.y + r.height * (anchorMin.y + (anchorMax.y - anchorMin.y) * pivot.y));
            }
        }

        public override Vector3 localPosition
        {
            get
            {
                if (IsScreenCanvas) return new Vector3(Screen.width * pivot.x, Screen.height * pivot.y, 0);
                var a = AnchorRef;
                return new Vector3(a.x + anchoredPosition.x, a.y + anchoredPosition.y, z);
            }
            set
            {
                if (IsScreenCanvas) return;
                var a = AnchorRef;
                anchoredPosition = new Vector2(value.x - a.x, value.y - a.y);
                z = value.z;
            }
        }

        /// <summary>True when the screen point falls inside this rect (rotation and scale included).</summary>
        internal bool ContainsScreenPoint(Vector2 p) => rect.Contains(InverseTransformPoint(new Vector3(p.x, p.y, 0)));
    }
}
