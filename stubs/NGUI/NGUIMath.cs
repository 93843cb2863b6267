// Stand-in for NGUI's NGUIMath: the bounds of the widgets under an object, in another object's
// space, and where a pivot sits in a rectangle.
using UnityEngine;

public static class NGUIMath
{
    public static Bounds CalculateRelativeWidgetBounds(Transform trans)
    {
        return CalculateRelativeWidgetBounds(trans, trans);
    }

    /// <summary>The box around the enabled widgets of the active objects at and below content,
    /// in relativeTo's space; empty at the origin when there are none.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        Vector3 min = Vector3.zero, max = Vector3.zero;
        if (relativeTo != null && content != null)
        {
            foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
            {
                if (!w.enabled) continue;
                foreach (Vector3 corner in w.worldCorners)
                {
                    Vector3 p = relativeTo.InverseTransformPoint(corner);
                    min = any ? Vector3.Min(min, p) : p;
                    max = any ? Vector3.Max(max, p) : p;
                    any = true;
                }
            }
        }
        return new Bounds((min + max) * 0.5f, max - min);
    }

    /// <summary>The pivot as a fraction of the size: (0,0) bottom left to (1,1) top right.</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv)
    {
        int i = (int)pv;
        return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
    }
}
