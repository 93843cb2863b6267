// Stand-in for NGUI's EventDelegate: a callback held in a list of a widget (a button's onClick,
// a toggle's onChange, a tween's onFinished), run by Execute; a oneShot one is removed once run.
// As in the kit, a callback of a behaviour's method is kept as its target and method name, so that a copy of the
// widget (Instantiate) calls the same method (on the copy of the target, when the target was copied with it).
// A method of arguments takes the values of its parameters (set in the inspector): each an object, e.g. a list row of
// the button, or the value of that object's field or property of the parameter's name, e.g. a toggle's value; with
// none set, each its type's empty value.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
    public delegate void Callback();

    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;
    [SerializeField] Parameter[] mParameters;
    Callback mCallback;

    public bool oneShot;

    /// <summary>An argument of the method, set in the inspector: the object, or its field or property of that name.</summary>
    [System.Serializable]
    public class Parameter
    {
        public Object obj;
        public string field;

        public object value
        {
            get
            {
                if (obj == null || string.IsNullOrEmpty(@field)) return obj;
                System.Reflection.PropertyInfo property = obj.GetType().GetProperty(@field);
                return property != null ? property.GetValue(obj) : obj.GetType().GetField(@field).GetValue(obj);
            }
        }
    }

    public EventDelegate() { }

    /// <summary>The target's method of that name, called with the parameters' values.</summary>
    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    public Parameter[] parameters
    {
        get { return mParameters ?? (mParameters = new Parameter[0]); }
        set { mParameters = value; }
    }

    public EventDelegate(Callback call)
    {
        mCallback = call;
        mTarget = call != null ? call.Target as MonoBehaviour : null;
        mMethodName = mTarget != null ? call.Method.Name : null;
    }

    public bool Execute()
    {
        if (mCallback == null && mTarget != null && parameters.Length > 0)
        {
            object[] args = System.Array.ConvertAll(parameters, p => p.value);
            mTarget.GetType().GetMethod(mMethodName, System.Array.ConvertAll(args, a => a.GetType())).Invoke(mTarget, args);
            return true;
        }
        if (mCallback == null && mTarget != null && !string.IsNullOrEmpty(mMethodName))
        {
            mCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, mMethodName, false, false);
            if (mCallback == null)
            {
                // As in the kit, a method's parameters that the inspector leaves unset pass their type's empty value (0, false).
                System.Reflection.MethodInfo method = mTarget.GetType().GetMethod(mMethodName,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
                method.Invoke(mTarget, new object[method.GetParameters().Length]);
                return true;
            }
        }
        if (mCallback == null) return false;
        mCallback();
        return true;
    }

    public override bool Equals(object obj)
    {
        if (obj is Callback) return mCallback == (Callback)obj;
        EventDelegate del = obj as EventDelegate;
        return del != null && mCallback == del.mCallback;
    }

    public override int GetHashCode()
    {
        return mCallback != null ? mCallback.GetHashCode() : 0;
    }

    /// <summary>Runs each callback of the list in order; a oneShot one leaves the list first.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        for (int i = 0; i < list.Count; )
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                list.RemoveAt(i);
                continue;
            }
            if (del.oneShot) list.RemoveAt(i);
            else ++i;
            del.Execute();
        }
    }

    /// <summary>Runs the list with the sender as its kind's current one (UIButton.current...)
    /// while it runs.</summary>
    public static void Execute<T>(List<EventDelegate> list, ref T current, T sender)
    {
        T prev = current;
        current = sender;
        try
        {
            Execute(list);
        }
        finally
        {
            current = prev;
        }
    }

    /// <summary>Adds the callback unless the list holds it already; returns its entry.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        if (list == null) return null;
        foreach (EventDelegate del in list)
            if (del != null && del.Equals(callback)) return del;
        EventDelegate ed = new EventDelegate(callback);
        list.Add(ed);
        return ed;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null || ev == null) return;
        foreach (EventDelegate del in list)
        {
            if (del != null && del.Equals(ev))
            {
                del.oneShot = ev.oneShot;
                return;
            }
        }
        list.Add(ev);
    }
}
