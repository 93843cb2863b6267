// Stand-in for NGUI's UIScrollView: content (its children) moved within its panel's clip region.
// The view is moved by moving the panel's object and shifting its clip offset back, so the clip
// region stays put on screen while the content moves. Dragging comes from UIDragScrollView; a
// drag's delta is taken in UI units.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }

    public Movement movement = Movement.Horizontal;
    public float scrollWheelFactor = 0.25f;
    public bool restrictWithinPanel = true;

    bool mPressed;
    bool mDragStarted;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }

    public bool isDragging { get { return mPressed && mDragStarted; } }

    public bool canMoveHorizontally { get { return movement != Movement.Vertical; } }
    public bool canMoveVertically { get { return movement != Movement.Horizontal; } }

    /// <summary>The bounds of the content, in the panel's space.</summary>
    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

    /// <summary>Shows the part of the content at x, y: 0 its left or top edge, 1 its right or bottom
    /// edge. Content smaller than the view keeps its left or top edge at the view's.</summary>
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector4 clip = p.finalClipRegion;
        float cx = clip.x, cy = clip.y;
        if (canMoveHorizontally)
        {
            float left = b.size.x > clip.z ? Mathf.Lerp(b.min.x, b.max.x - clip.z, x) : b.min.x;
            cx = left + clip.z * 0.5f;
        }
        if (canMoveVertically)
        {
            float top = b.size.y > clip.w ? Mathf.Lerp(b.max.y, b.min.y + clip.w, y) : b.max.y;
            cy = top - clip.w * 0.5f;
        }
        MoveRelative(new Vector3(clip.x - cx, clip.y - cy, 0f));
    }

    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, false);
    }

    /// <summary>A turn of the wheel: moves the content by a part (scrollWheelFactor) of the view
    /// per unit, then keeps it within the view.</summary>
    public void Scroll(float delta)
    {
        UIPanel p = panel;
        if (!enabled || p == null || delta == 0f) return;
        Vector4 clip = p.finalClipRegion;
        MoveRelative(canMoveVertically
            ? new Vector3(0f, -delta * scrollWheelFactor * clip.w, 0f)
            : new Vector3(delta * scrollWheelFactor * clip.z, 0f, 0f));
        RestrictWithinBounds();
    }

    public void Press(bool pressed)
    {
        mPressed = pressed;
        if (pressed) return;
        mDragStarted = false;
        if (restrictWithinPanel) RestrictWithinBounds();
    }

    public void Drag(Vector2 delta)
    {
        if (!mPressed || !enabled) return;
        mDragStarted = true;
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
    }

    /// <summary>Moves the content by the amount, the clip region staying where it is.</summary>
    public void MoveRelative(Vector3 relative)
    {
        UIPanel p = panel;
        transform.localPosition += relative;
        if (p == null) return;
        Vector2 co = p.clipOffset;
        p.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
    }

    void RestrictWithinBounds()
    {
        UIPanel p = panel;
        if (p == null) return;
        Bounds b = bounds;
        Vector3 co = p.CalculateConstrainOffset(b.min, b.max);
        if (!canMoveHorizontally) co.x = 0f;
        if (!canMoveVertically) co.y = 0f;
        if (co.x != 0f || co.y != 0f) MoveRelative(co);
    }
}
