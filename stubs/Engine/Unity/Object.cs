// Stand-in for Unity's Object: names, Unity's null, Destroy, DontDestroyOnLoad and Instantiate (deep copy of the object tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        int id = ++lastId;
        string objectName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // A destroyed object, or a component made with `new` that never got an object, is Unity's null.
        internal virtual bool Alive { get { return !destroyed; } }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || !o.Alive; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && IsNull(this);
        }

        public override int GetHashCode() { return id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Runtime.QueueDestroy(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component)
                go = ((Component)target).gameObject;
            // This marks the root of the target's hierarchy even when the target is a child,
            // whereas Unity's DontDestroyOnLoad works only on root objects and warns otherwise.
            if (go != null)
                go.transform.root.gameObject.keepOnLoad = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static Object Instantiate(Object original)
        {
            if (IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            Component comp = original as Component;
            GameObject source = comp != null ? comp.gameObject : original as GameObject;
            if (source == null) {
                // In this shallow copy, arrays and lists held in fields are shared with the
                // original, while Unity's copy of serialized fields gives the clone its own.
                Object copy = (Object)original.MemberwiseClone();
                copy.id = ++lastId;
                copy.objectName = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = CloneTree(source);
            GameObject clone = (GameObject)map[source];
            clone.name = source.name + "(Clone)";
            Runtime.AddRoot(clone);
            Runtime.Activated(clone);
            return map[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object copy = Instantiate(original);
            Transform t = copy is GameObject ? ((GameObject)copy).transform : copy is Component ? ((Component)copy).transform : null;
            if (t != null) {
                t.position = position;
                t.rotation = rotation;
            }
            return copy;
        }

        // Copies every object and component of the tree field by field, then points the copies'
        // references to objects of the tree (also in arrays and lists) at their copies.
        static Dictionary<Object, Object> CloneTree(GameObject source)
        {
            List<Object> originals = new List<Object>();
            Collect(source, originals);
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            foreach (Object o in originals) {
                // MemberwiseClone copies every field, private and non-serialized ones too, whereas
                // Unity's Instantiate copies only serialized fields and leaves the rest at their
                // initial values.
                Object copy = (Object)o.MemberwiseClone();
                copy.id = ++lastId;
                map[o] = copy;
            }
            foreach (Object copy in map.Values) {
                foreach (FieldInfo f in Fields(copy.GetType()))
                    f.SetValue(copy, Remap(f.GetValue(copy), map));
                MonoBehaviour b = copy as MonoBehaviour;
                if (b != null)
                    b.didAwake = b.didStart = false;
            }
            GameObject clone = (GameObject)map[source];
            clone.transform.parentTransform = null;
            clone.keepOnLoad = false;
            foreach (Object copy in map.Values)
                if (copy is Component && !(copy is Transform))
                    Runtime.live.Add((Component)copy);
            return map;
        }

        static void Collect(GameObject go, List<Object> into)
        {
            into.Add(go);
            into.AddRange(go.components);
            foreach (Transform child in go.transform.children)
                Collect(child.gameObject, into);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (o != null) {
                Object copy;
                return map.TryGetValue(o, out copy) ? copy : o;
            }
            Array array = value as Array;
            if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
                Array a = (Array)array.Clone();
                for (int i = 0; i < a.Length; i++)
                    a.SetValue(Remap(a.GetValue(i), map), i);
                return a;
            }
            IList list = value as IList;
            Type type = value == null ? null : value.GetType();
            if (list != null && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)
                && typeof(Object).IsAssignableFrom(type.GetGenericArguments()[0])) {
                IList l = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                    l.Add(Remap(item, map));
                return l;
            }
            // Any other reference, such as an int array or a list of strings, stays shared between
            // original and clone, whereas Unity gives a serialized array or list of the clone its
            // own copy.
            return value;
        }

        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        static List<FieldInfo> Fields(Type type)
        {
            List<FieldInfo> fields;
            if (!fieldCache.TryGetValue(type, out fields)) {
                fields = new List<FieldInfo>();
                for (Type t = type; t != typeof(Object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.FieldType.IsValueType)
                            fields.Add(f);
                fieldCache[type] = fields;
            }
            return fields;
        }

        sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
