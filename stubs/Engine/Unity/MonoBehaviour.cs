// Stand-in for Unity's Behaviour and MonoBehaviour (enabled, coroutines) and the script attributes the game uses.
using System;
using System.Collections;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            // Turning a script off sends no OnDisable here, while Unity calls OnDisable when an
            // enabled behaviour on an active object is disabled.
            set
            {
                if (on == value)
                    return;
                on = value;
                MonoBehaviour b = this as MonoBehaviour;
                if (value && b != null && b.didAwake && Alive && owner.activeInHierarchy)
                    Runtime.Message(b, "OnEnable");
            }
        }

        public bool isActiveAndEnabled { get { return on && Alive && owner.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool didAwake, didStart;

        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine); }

        // Calls the method of that name on this script (a void one is just called).
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            if (!Alive || !owner.activeInHierarchy) {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            object result;
            if (!Runtime.Deliver(this, methodName, value, out result)) {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = result as IEnumerator;
            return routine == null ? null : Coroutines.Start(this, routine);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
