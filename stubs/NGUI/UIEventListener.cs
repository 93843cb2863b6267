// Stand-in for NGUI's UIEventListener: turns the UI messages an object gets (OnClick, OnPress,
// OnHover, OnDrag) into delegates that take the object, while its collider (if any) is on.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);

    public object parameter;

    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public BoolDelegate onHover;
    public VectorDelegate onDrag;

    bool isColliderEnabled
    {
        get
        {
            TryGetComponent(out Collider col);
            return col == null || col.enabled;
        }
    }

    void OnClick()
    {
        if (isColliderEnabled && onClick != null) onClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (isColliderEnabled && onPress != null) onPress(gameObject, isPressed);
    }

    void OnHover(bool isOver)
    {
        if (isColliderEnabled && onHover != null) onHover(gameObject, isOver);
    }

    void OnDrag(Vector2 delta)
    {
        if (onDrag != null) onDrag(gameObject, delta);
    }

    /// <summary>The object's listener, added when it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
