// Stand-in for Unity's Transform and RectTransform: parent, children, Find; world position = parent + local, no rotation maths.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        Vector3 local;
        Vector3 scale = Vector3.one;
        Quaternion rot = Quaternion.identity;

        internal Transform() { }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (ReferenceEquals(parent, parentTransform))
                return;
            for (Transform t = parent; t != null; t = t.parentTransform) {
                if (ReferenceEquals(t, this)) {
                    Debug.LogError("Cannot make " + name + " a child of itself");
                    return;
                }
            }
            GameObject go = gameObject;
            Vector3 world = position;
            bool was = go.activeInHierarchy;
            bool scene = root.gameObject.inScene;
            if (parentTransform != null)
                parentTransform.children.Remove(this);
            else
                Runtime.roots.Remove(go);
            parentTransform = parent;
            if (parent != null) {
                parent.children.Add(this);
            } else {
                go.inScene = scene;
                if (scene)
                    Runtime.roots.Add(go);
            }
            if (worldPositionStays)
                position = world;
            bool now = go.activeInHierarchy;
            if (!was && now)
                Runtime.Activated(go);
            else if (was && !now)
                Runtime.Deactivated();
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.parentTransform != null)
                    t = t.parentTransform;
                return t;
            }
        }

        public int childCount { get { return children.Count; } }

        // "a/b": a direct child named a, then its child b; inactive children included.
        public Transform Find(string name)
        {
            return Walk(this, name.Split('/'), 0);
        }

        static Transform Walk(Transform t, string[] parts, int i)
        {
            if (i == parts.Length)
                return t;
            foreach (Transform child in t.children) {
                if (child.name == parts[i]) {
                    Transform found = Walk(child, parts, i + 1);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

        public Vector3 localPosition { get { return local; } set { local = value; } }

        public Vector3 position
        {
            // Parent scale is ignored as well as rotation here, whereas Unity applies the parent's
            // rotation and scale to the local position.
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 localScale { get { return scale; } set { scale = value; } }

        public Quaternion rotation { get { return rot; } set { rot = value.Normalized(); } }
        public Vector3 eulerAngles { get { return rot.eulerAngles; } }

        public void Rotate(float xAngle, float yAngle, float zAngle) { rot = rot * Quaternion.Euler(xAngle, yAngle, zAngle); }

        /// <summary>
        /// The translation is added to the local position as given, whereas Unity by default moves
        /// along the object's own axes, turning the translation by its rotation.
        /// </summary>
        public void Translate(Vector3 translation) { local = local + translation; }
    }

    // Anchors collapsed to one point and the pivot in the middle: anchoredPosition is the local x/y
    // and the offsets are the corners around it.
    public sealed class RectTransform : Transform
    {
        Vector2 size = new Vector2(100, 100);

        internal RectTransform() { }

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Vector2 sizeDelta { get { return size; } set { size = value; } }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - size * 0.5f; }
            set { SetCorners(value, offsetMax); }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + size * 0.5f; }
            set { SetCorners(offsetMin, value); }
        }

        void SetCorners(Vector2 min, Vector2 max)
        {
            size = max - min;
            anchoredPosition = (min + max) * 0.5f;
        }

        public Rect rect { get { return new Rect(-size.x / 2, -size.y / 2, size.x, size.y); } }
    }
}
