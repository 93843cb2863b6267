// Stand-in for NGUI's UIWidget: a rectangle of the screen that holds its colour, alpha, size,
// depth and pivot. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    protected Color mColor = Color.white;
    protected Pivot mPivot = Pivot.Center;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth;

    public bool autoResizeBoxCollider;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    /// <summary>The point of the rectangle that sits on the transform's position; changing it
    /// keeps the rectangle where it is.</summary>
    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot == value) return;
            Vector2 before = pivotOffset;
            mPivot = value;
            Vector2 after = pivotOffset;
            Vector3 pos = transform.localPosition;
            Vector3 scale = transform.localScale;
            pos.x += (after.x - before.x) * mWidth * scale.x;
            pos.y += (after.y - before.y) * mHeight * scale.y;
            transform.localPosition = pos;
        }
    }

    /// <summary>The pivot as a fraction of the size, (0,0) bottom left to (1,1) top right.</summary>
    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    /// <summary>Bottom left, top left, top right, bottom right, in the widget's own space.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * mWidth, y0 = -po.y * mHeight;
            float x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new Vector3[] { new Vector3(x0, y0, 0f), new Vector3(x0, y1, 0f), new Vector3(x1, y1, 0f), new Vector3(x1, y0, 0f) };
        }
    }

    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] c = localCorners;
            for (int i = 0; i < 4; ++i) c[i] = transform.TransformPoint(c[i]);
            return c;
        }
    }

    public void SetDimensions(int w, int h)
    {
        if (mWidth == w && mHeight == h) return;
        mWidth = w;
        mHeight = h;
        if (autoResizeBoxCollider) ResizeCollider();
    }

    public void ResizeCollider()
    {
        if (TryGetComponent(out BoxCollider box)) NGUITools.UpdateWidgetCollider(gameObject);
    }

    /// <summary>Puts the widget on whole pixels at scale one; a sprite or texture also takes
    /// its image's size.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        transform.localPosition = pos;
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(Mathf.Sign(scale.x), Mathf.Sign(scale.y), 1f);
    }

    protected override void OnAnchor()
    {
        Vector2 po = pivotOffset;
        Vector3 pos = transform.localPosition;
        float left = pos.x - po.x * mWidth, bottom = pos.y - po.y * mHeight;
        float right = left + mWidth, top = bottom + mHeight;
        if (leftAnchor.target != null) left = AnchorEdge(leftAnchor, true);
        if (rightAnchor.target != null) right = AnchorEdge(rightAnchor, true);
        if (bottomAnchor.target != null) bottom = AnchorEdge(bottomAnchor, false);
        if (topAnchor.target != null) top = AnchorEdge(topAnchor, false);
        SetDimensions(Mathf.RoundToInt(right - left), Mathf.RoundToInt(top - bottom));
        pos.x = left + po.x * mWidth;
        pos.y = bottom + po.y * mHeight;
        transform.localPosition = pos;
    }
}
