// Stand-in for NGUI's UIFont: a font for labels, either a dynamic (TrueType) font or a bitmap
// font whose glyphs sit in an atlas. A font with a replacement answers with the replacement's.
using UnityEngine;

/// <summary>A bitmap font's glyph table. Nothing is drawn here, so it holds no glyphs; a font
/// has one only where its asset gave it one.</summary>
public class BMFont
{
}

public class UIFont : MonoBehaviour
{
    Material mMaterial;
    Font mDynamicFont;
    UIAtlas mAtlas;
    BMFont mFont;

    public UIFont replacement;

    public BMFont bmFont
    {
        get { return replacement != null ? replacement.bmFont : mFont; }
    }

    public Font dynamicFont
    {
        get { return replacement != null ? replacement.dynamicFont : mDynamicFont; }
        set
        {
            if (replacement != null) replacement.dynamicFont = value;
            else mDynamicFont = value;
        }
    }

    public bool isDynamic { get { return dynamicFont != null; } }

    public UIAtlas atlas
    {
        get { return replacement != null ? replacement.atlas : mAtlas; }
        set
        {
            if (replacement != null) replacement.atlas = value;
            else mAtlas = value;
        }
    }

    /// <summary>The material glyphs are drawn with: the dynamic font's, else the atlas's, else its own.</summary>
    public Material material
    {
        get
        {
            if (replacement != null) return replacement.material;
            if (mDynamicFont != null) return mDynamicFont.material;
            if (mAtlas != null) return mAtlas.spriteMaterial;
            return mMaterial;
        }
    }
}
