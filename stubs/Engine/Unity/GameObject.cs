// Stand-in for Unity's GameObject and Component: the object tree, active state, components, SendMessage, GameObject.Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Only RequireReceiver exists here; Unity also offers DontRequireReceiver, which suppresses
    /// the missing-receiver error.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver }

    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal RectTransform rectTransform;
        internal bool active = true;
        internal bool inScene;      // a root that belongs to the scene (prefab templates do not)
        internal bool keepOnLoad;   // DontDestroyOnLoad

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            rectTransform = new RectTransform();
            rectTransform.owner = this;
            components.Add(rectTransform);
            if (inScene)
                Runtime.AddRoot(this);
        }

        public Transform transform { get { return rectTransform; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!active || destroyed)
                    return false;
                Transform p = rectTransform.parentTransform;
                return p != null ? p.gameObject.activeInHierarchy : inScene;
            }
        }

        public void SetActive(bool value)
        {
            if (value == active)
                return;
            bool was = activeInHierarchy;
            active = value;
            bool now = activeInHierarchy;
            if (!was && now)
                Runtime.Activated(this);
            else if (was && !now)
                Runtime.Deactivated();
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
                if (c is T)
                    found.Add((T)(object)c);
            return found.ToArray();
        }

        // Depth first, this object included, on active objects only (like Unity).
        public T GetComponentInChildren<T>()
        {
            T[] all = GetComponentsInChildren<T>(false);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            CollectInChildren(this, includeInactive, found);
            return found.ToArray();
        }

        static void CollectInChildren<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy)
                return;
            found.AddRange(go.GetComponents<T>());
            foreach (Transform child in go.rectTransform.children)
                CollectInChildren(child.gameObject, includeInactive, found);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
                return rectTransform;   // every transform is already a RectTransform
            // Only each attribute's first required type is added here; Unity also adds the second
            // and third types that a RequireComponent can name.
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (r.m_Type0 != null && GetComponent(r.m_Type0) == null)
                    AddComponent(r.m_Type0);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.owner = this;
            components.Add(c);
            Runtime.live.Add(c);
            if (activeInHierarchy)
                Runtime.Wake(c as MonoBehaviour, true);
            return c;
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

        // Calls the method of that name (any access level) on every script of this active object; an
        // IEnumerator method is started as a coroutine. No argument conversion.
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy)
                return;
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && Runtime.Deliver((MonoBehaviour)c, methodName, value))
                    received = true;
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // "a/b/c" over active objects: the first name matches any object (only roots with a leading
        // "/"), each next one a direct child.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            bool rooted = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split('/');
            foreach (GameObject root in Runtime.roots) {
                Transform t = Search(root.transform, parts, rooted);
                if (t != null)
                    return t.gameObject;
            }
            return null;
        }

        static Transform Search(Transform t, string[] parts, bool rootOnly)
        {
            if (!t.gameObject.activeInHierarchy)
                return null;
            Transform found = t.name == parts[0] ? Walk(t, parts, 1) : null;
            if (found != null || rootOnly)
                return found;
            foreach (Transform child in t.children) {
                found = Search(child, parts, false);
                if (found != null)
                    return found;
            }
            return null;
        }

        static Transform Walk(Transform t, string[] parts, int i)
        {
            if (i == parts.Length)
                return t;
            foreach (Transform child in t.children) {
                if (child.gameObject.activeSelf && child.name == parts[i]) {
                    Transform found = Walk(child, parts, i + 1);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner.transform; } }

        public override string name
        {
            get { return owner == null ? null : owner.name; }
            set { if (owner != null) owner.name = value; }
        }

        internal override bool Alive { get { return !destroyed && owner != null; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
    }
}
