// Stand-in for NGUI's UIDragScrollView: an object whose presses and drags move a scroll view
// (the one set, else the nearest one up its parents).
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    UIScrollView target { get { return scrollView != null ? scrollView : NGUITools.FindInParents<UIScrollView>(gameObject); } }

    void OnPress(bool pressed)
    {
        UIScrollView sv = target;
        if (enabled && sv != null) sv.Press(pressed);
    }

    void OnDrag(Vector2 delta)
    {
        UIScrollView sv = target;
        if (enabled && sv != null) sv.Drag(delta);
    }
}
