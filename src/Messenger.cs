using System;
using System.Collections.Generic;

public delegate void Callback<T>(T arg1);

/// <summary>
/// Named events. Listeners are added through Messenger&lt;T&gt; with the argument type they take;
/// SmartBroadcast calls the listeners of a name with an object of that type.
/// </summary>
public static class Messenger
{
    internal static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

    public static void SmartBroadcast(string eventType, object arg)
    {
        Delegate d;
        if (eventTable.TryGetValue(eventType, out d))
            d.DynamicInvoke(arg);
    }
}

public static class Messenger<T>
{
    public static void AddListener(string eventType, Callback<T> handler)
    {
        Delegate d;
        Messenger.eventTable.TryGetValue(eventType, out d);
        Messenger.eventTable[eventType] = Delegate.Combine(d, handler);
    }

    public static void RemoveListener(string eventType, Callback<T> handler)
    {
        Delegate d;
        if (!Messenger.eventTable.TryGetValue(eventType, out d))
            return;
        d = Delegate.Remove(d, handler);
        if (d == null)
            Messenger.eventTable.Remove(eventType);
        else
            Messenger.eventTable[eventType] = d;
    }
}
