using System;
using System.Collections.Generic;

/// <summary>
/// Hands a result to the handlers added under its key. Keys are enum values, so the same name in
/// two enums, such as each plugin's EVENT.SaveGameResult, makes two keys.
/// </summary>
public class EventManager
{
    private static Dictionary<Enum, Delegate> listeners = new Dictionary<Enum, Delegate>();

    public static void AddListener<T1, T2>(Enum key, Action<T1, T2> handler)
    {
        Add(key, handler);
    }

    public static void AddListener<T1, T2, T3>(Enum key, Action<T1, T2, T3> handler)
    {
        Add(key, handler);
    }

    public static void Broadcast<T1, T2>(Enum key, T1 arg1, T2 arg2)
    {
        if (listeners.TryGetValue(key, out Delegate handler))
        {
            ((Action<T1, T2>)handler)(arg1, arg2);
        }
    }

    public static void Broadcast<T1, T2, T3>(Enum key, T1 arg1, T2 arg2, T3 arg3)
    {
        if (listeners.TryGetValue(key, out Delegate handler))
        {
            ((Action<T1, T2, T3>)handler)(arg1, arg2, arg3);
        }
    }

    private static void Add(Enum key, Delegate handler)
    {
        listeners.TryGetValue(key, out Delegate existing);
        listeners[key] = Delegate.Combine(existing, handler);
    }
}
