// Stand-in for NGUI's UISprite: a widget showing one sprite of an atlas by name. Nothing is drawn;
// it holds the atlas and the sprite's name.
using UnityEngine;

public class UISprite : UIBasicSprite
{
    public UIAtlas atlas { get; set; }

    public string spriteName { get; set; }

    public UISpriteData GetAtlasSprite()
    {
        return atlas != null && !string.IsNullOrEmpty(spriteName) ? atlas.GetSprite(spriteName) : null;
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (type != Type.Simple && type != Type.Filled) return;
        UISpriteData sp = GetAtlasSprite();
        if (sp != null) SetDimensions(sp.width, sp.height);
    }
}
