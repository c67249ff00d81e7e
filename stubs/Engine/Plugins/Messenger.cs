// Stand-in for the community Messenger script (events by name between scripts): listeners are kept
// by event name and Broadcast calls those whose argument type matches; Cleanup forgets them all.
using System;
using System.Collections.Generic;

public delegate void Callback();
public delegate void Callback<T>(T arg1);

public static class Messenger
{
    static readonly Dictionary<string, Delegate> listeners = new Dictionary<string, Delegate>();

    public static void AddListener<T>(string eventType, Callback<T> handler)
    {
        Delegate existing;
        listeners.TryGetValue(eventType, out existing);
        if (existing != null && !(existing is Callback<T>))
            throw new InvalidOperationException("Messenger: listeners of " + eventType + " take " + existing.GetType() + ", not " + typeof(Callback<T>));
        listeners[eventType] = Delegate.Combine(existing, handler);
    }

    public static void Broadcast<T>(string eventType, T arg1)
    {
        Delegate d;
        if (listeners.TryGetValue(eventType, out d)) {
            Callback<T> callback = d as Callback<T>;
            if (callback != null)
                callback(arg1);
        }
    }

    public static void Cleanup()
    {
        listeners.Clear();
    }
}
