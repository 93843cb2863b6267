// Stand-in for NGUI's UIBasicSprite: what sprites and textures share (how the image fills the
// rectangle, and the filled part).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    protected float mFillAmount = 1f;

    public Type type { get; set; }

    /// <summary>The filled part, 0 to 1.</summary>
    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }
}
