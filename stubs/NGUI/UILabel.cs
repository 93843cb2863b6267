// Stand-in for NGUI's UILabel: a widget showing text. Nothing is drawn: its text, font and the
// settings of its look are held and given back, and the text is what the screen shows.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";

    public UIFont bitmapFont;
    public Font trueTypeFont;
    public int fontSize = 16;
    public FontStyle fontStyle = FontStyle.Normal;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Automatic;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = Vector2.one;
    public bool applyGradient;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Overflow overflowMethod = Overflow.ShrinkContent;
    public bool supportEncoding = true;
    public int spacingX;
    public int spacingY;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    /// <summary>The link under a world point. With no glyphs laid out, a label on which the point
    /// falls gives its link when its text has only one; else none.</summary>
    public string GetUrlAtPosition(Vector3 worldPos)
    {
        if (!supportEncoding) return null;
        Vector3 p = transform.InverseTransformPoint(worldPos);
        Vector3[] c = localCorners;
        if (p.x < c[0].x || p.x > c[2].x || p.y < c[0].y || p.y > c[2].y) return null;
        var urls = NGUIText.Urls(mText);
        return urls.Count == 1 ? urls[0] : null;
    }
}
