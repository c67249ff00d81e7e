// Stand-in for Unity's coroutines: YieldInstruction, WaitForSeconds, WaitForEndOfFrame, Coroutine, AsyncOperation and their scheduler.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal object wait;       // what it last yielded
        internal int frame;         // the frame it last yielded in
        internal float until;       // for WaitForSeconds
        internal bool done;
        internal Coroutine waiter;  // a coroutine that yielded this one

        internal Coroutine() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }

    // Yield null or a number: the next frame; WaitForSeconds: game time; WaitForEndOfFrame: the end
    // of this frame; WWW/AsyncOperation: until done; IEnumerator/Coroutine: until it ends (the waiter
    // goes on at once). Coroutines stop when their object is destroyed or deactivated.
    internal static class Coroutines
    {
        static readonly List<Coroutine> all = new List<Coroutine>();

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) {
                Debug.LogError("StartCoroutine: the routine is null");
                return null;
            }
            if (!Valid(owner)) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            all.Add(c);
            Resume(c);
            return c;
        }

        static bool Valid(MonoBehaviour owner) { return owner && owner.gameObject.activeInHierarchy; }

        static void Resume(Coroutine c)
        {
            while (!c.done) {
                if (!Valid(c.owner)) {
                    c.done = true;
                    return;
                }
                bool more;
                try {
                    more = c.routine.MoveNext();
                } catch (Exception e) {
                    Debug.LogError(e);
                    more = false;
                }
                if (c.done)
                    return;     // stopped from inside
                if (!more) {
                    Finish(c);
                    return;
                }
                object y = c.routine.Current;
                c.frame = Runtime.frameNo;
                if (y is WaitForSeconds)
                    c.until = Time.time + ((WaitForSeconds)y).seconds;
                else if (y is IEnumerator)
                    y = c.owner.StartCoroutine((IEnumerator)y);
                c.wait = y;
                Coroutine child = y as Coroutine;
                if (child == null)
                    return;
                if (!child.done) {
                    child.waiter = c;
                    return;
                }
            }
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            Coroutine w = c.waiter;
            c.waiter = null;
            if (w != null && ReferenceEquals(w.wait, c))
                Resume(w);
        }

        static bool Ready(Coroutine c, bool endOfFrame)
        {
            object y = c.wait;
            if (y is WaitForEndOfFrame)
                return endOfFrame;
            if (endOfFrame || y is Coroutine)
                return false;
            if (y is WWW)
                return ((WWW)y).isDone;
            if (y is AsyncOperation)
                return ((AsyncOperation)y).isDone;
            if (c.frame >= Runtime.frameNo)
                return false;
            return !(y is WaitForSeconds) || Time.time >= c.until - 1e-4f;
        }

        // Resumes every coroutine that is due (those started during the step wait for later).
        internal static void Step(bool endOfFrame)
        {
            int n = all.Count;
            for (int i = 0; i < n; i++) {
                Coroutine c = all[i];
                if (!c.done && Ready(c, endOfFrame))
                    Resume(c);
            }
            all.RemoveAll(c => c.done);
        }

        internal static void Stop(Predicate<Coroutine> which)
        {
            foreach (Coroutine c in all)
                if (which(c))
                    c.done = true;
        }

        // After objects were deactivated or destroyed.
        internal static void StopInvalid() { Stop(c => !Valid(c.owner)); }

        internal static void Clear() { all.Clear(); }
    }
}
