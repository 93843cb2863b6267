// Stand-in for NGUI's UIAtlas and UISpriteData: a texture's material and the named sprites cut
// from it. An atlas with a replacement answers with the replacement's.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteData
{
    public string name;
    public int x;
    public int y;
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    Material mMaterial;
    readonly List<UISpriteData> mSprites = new List<UISpriteData>();

    public UIAtlas replacement;

    public Material spriteMaterial
    {
        get { return replacement != null ? replacement.spriteMaterial : mMaterial; }
        set
        {
            if (replacement != null) replacement.spriteMaterial = value;
            else mMaterial = value;
        }
    }

    public List<UISpriteData> spriteList
    {
        get { return replacement != null ? replacement.spriteList : mSprites; }
    }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData sp in spriteList)
            if (sp.name == name) return sp;
        return null;
    }
}
