// Stand-in for the EasyTouch touch-input plug-in (the ETC joystick and EasyTouch's touch events).
// There is no touch screen here: listeners are kept, and only a host raises the joystick's events (Invoke), as a
// finger on the stick would.
using System;
using UnityEngine;

public class Gesture
{
}

public class EasyTouch
{
    public delegate void GestureHandler(Gesture gesture);

    public static event GestureHandler On_OverUIElement;

    public static event GestureHandler On_UIElementTouchUp;
}

public abstract class ETCBase : MonoBehaviour
{
    public enum RectAnchor
    {
    }

    /// <summary>Whether the control takes touches.</summary>
    public bool activated = true;
}

public class ETCJoystick : ETCBase
{
    public ETCEvent onTouchStart = new ETCEvent();
    public ETCEvent onMoveStart = new ETCEvent();
    public ETCEvent<Vector2> onMove = new ETCEvent<Vector2>();
    public ETCEvent onMoveEnd = new ETCEvent();
    public ETCEvent onTouchUp = new ETCEvent();
}

/// <summary>A joystick event's listeners.</summary>
public class ETCEvent
{
    Action listeners;

    public void AddListener(Action call)
    {
        listeners += call;
    }

    public void RemoveListener(Action call)
    {
        listeners -= call;
    }

    public void Invoke()
    {
        if (listeners != null) listeners();
    }
}

/// <summary>A joystick event's listeners, which take the event's value.</summary>
public class ETCEvent<T>
{
    Action<T> listeners;

    public void AddListener(Action<T> call)
    {
        listeners += call;
    }

    public void RemoveListener(Action<T> call)
    {
        listeners -= call;
    }

    public void Invoke(T value)
    {
        if (listeners != null) listeners(value);
    }
}
