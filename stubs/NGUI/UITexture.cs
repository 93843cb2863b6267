// Stand-in for NGUI's UITexture: a widget showing a whole texture. Nothing is drawn; it holds the
// texture.
using UnityEngine;

public class UITexture : UIBasicSprite
{
    public Texture mainTexture { get; set; }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        if (mainTexture != null && (type == Type.Simple || type == Type.Filled)) SetDimensions(mainTexture.width, mainTexture.height);
    }
}
