// Stand-in for NGUI's UIPanel: the rect that its widgets are drawn in, with its depth, alpha and
// clip region (a rectangle, moved by its clip offset, outside which nothing shows). Nothing is
// drawn.
using UnityEngine;

public class UIPanel : UIRect
{
    float mAlpha = 1f;

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth { get; set; }

    /// <summary>Centre x, y and size z, w of the clip rectangle, in the panel's space.</summary>
    public Vector4 baseClipRegion { get; set; } = new Vector4(0f, 0f, 300f, 200f);

    public Vector2 clipOffset { get; set; }

    /// <summary>The clip rectangle where it is now: the base region moved by the clip offset.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            Vector4 r = baseClipRegion;
            Vector2 o = clipOffset;
            return new Vector4(r.x + o.x, r.y + o.y, r.z, r.w);
        }
    }

    /// <summary>Asks for the panel's geometry to be built again; nothing is drawn, so nothing waits.</summary>
    public void SetDirty() { }

    /// <summary>Orders the panel's widgets by depth for drawing; nothing is drawn, so none wait.</summary>
    public void SortWidgets() { }

    /// <summary>How far content spanning min..max (panel space) must move to sit inside the clip
    /// rectangle: content smaller than it is brought wholly in, content larger covers it.</summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 r = finalClipRegion;
        return new Vector3(ConstrainAxis(min.x, max.x, r.x - r.z * 0.5f, r.x + r.z * 0.5f),
            ConstrainAxis(min.y, max.y, r.y - r.w * 0.5f, r.y + r.w * 0.5f), 0f);
    }

    static float ConstrainAxis(float min, float max, float areaMin, float areaMax)
    {
        bool fits = max - min <= areaMax - areaMin;
        if (fits ? min < areaMin : min > areaMin) return areaMin - min;
        if (fits ? max > areaMax : max < areaMax) return areaMax - max;
        return 0f;
    }

    /// <summary>The panel that a transform's widgets belong to: the nearest one up its parents.</summary>
    public static UIPanel Find(Transform trans)
    {
        return NGUITools.FindInParents<UIPanel>(trans);
    }
}
