// Stand-in for NGUI's UIRect: the base of widgets and panels (alpha, the cached transform and
// game object, anchors of the four edges).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    /// <summary>Where one edge sits: a point between the target's two sides plus pixels.</summary>
    public class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;

        public AnchorPoint() { }
        public AnchorPoint(float relative) { this.relative = relative; }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint(1f);
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint(1f);

    public abstract float alpha { get; set; }

    /// <summary>The nearest rect up the parents.</summary>
    public UIRect parent
    {
        get { return transform.parent != null ? NGUITools.FindInParents<UIRect>(transform.parent) : null; }
    }

    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }

    /// <summary>Moves the anchored edges to their targets.</summary>
    public void UpdateAnchors()
    {
        if (leftAnchor.target != null || rightAnchor.target != null || bottomAnchor.target != null || topAnchor.target != null)
            OnAnchor();
    }

    protected virtual void OnAnchor() { }

    /// <summary>The anchor's point on its target, in the space of this rect's parent.</summary>
    protected float AnchorEdge(AnchorPoint a, bool horizontal)
    {
        Transform parent = transform.parent;
        a.target.TryGetComponent(out UIWidget w);
        Vector3 lo = a.target.position, hi = lo;
        if (w != null)
        {
            Vector3[] c = w.worldCorners;
            lo = c[0];
            hi = c[2];
        }
        if (parent != null)
        {
            lo = parent.InverseTransformPoint(lo);
            hi = parent.InverseTransformPoint(hi);
        }
        return horizontal ? Mathf.Lerp(lo.x, hi.x, a.relative) + a.absolute : Mathf.Lerp(lo.y, hi.y, a.relative) + a.absolute;
    }
}
