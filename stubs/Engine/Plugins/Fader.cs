// Stand-in for the screen Fader script (fades the whole screen to and from black): FadeIn (to black),
// FadeOut (back to clear), Pause and StartCoroutine(owner, routine) queue steps that run one after
// another on a single object kept across scenes; StopAllFadings drops what is queued.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fader : MonoBehaviour
{
    static Fader instance;

    readonly Queue<IEnumerator> steps = new Queue<IEnumerator>();
    bool running;
    int chain;      // bumped by StopAllFadings, which ends the running chain
    float alpha;    // 0 clear, 1 black

    public static Fader Instance
    {
        get
        {
            if (instance == null) {
                GameObject go = new GameObject("Fader");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<Fader>();
            }
            return instance;
        }
    }

    public Fader FadeIn(float time)
    {
        return Queue(Fade(1f, time));
    }

    public Fader FadeOut(float time)
    {
        return Queue(Fade(0f, time));
    }

    public Fader Pause(float time)
    {
        return Queue(Wait(time));
    }

    // Runs routine on owner and waits for its end (or for owner to be destroyed).
    public Fader StartCoroutine(MonoBehaviour owner, IEnumerator routine)
    {
        return Queue(RunOn(owner, routine));
    }

    public void StopAllFadings()
    {
        chain++;
        steps.Clear();
        running = false;
    }

    Fader Queue(IEnumerator step)
    {
        steps.Enqueue(step);
        if (!running) {
            running = true;
            StartCoroutine(Run(chain));
        }
        return this;
    }

    IEnumerator Run(int id)
    {
        while (id == chain && steps.Count > 0) {
            IEnumerator step = steps.Dequeue();
            while (id == chain && step.MoveNext())
                yield return step.Current;
        }
        if (id == chain)
            running = false;
    }

    IEnumerator Fade(float target, float time)
    {
        float start = alpha;
        for (float t = 0f; t < time; t += Time.deltaTime) {
            alpha = start + (target - start) * (t / time);
            yield return null;
        }
        alpha = target;
    }

    static IEnumerator Wait(float time)
    {
        yield return new WaitForSeconds(time);
    }

    static IEnumerator RunOn(MonoBehaviour owner, IEnumerator routine)
    {
        bool ended = false;
        owner.StartCoroutine(Track(routine, () => ended = true));
        while (!ended && owner != null)
            yield return null;
    }

    static IEnumerator Track(IEnumerator routine, Action onEnd)
    {
        yield return routine;
        onEnd();
    }

    internal static void Reset()
    {
        instance = null;
    }
}
