// Stand-in for NGUI's TweenScale, TweenPosition, TweenRotation, TweenAlpha and TweenColor: tweens
// of an object's local scale, local position, local rotation, and the alpha or colour of its
// widget (alpha: of its widget or panel). Begin sets the start to the value now and the end to
// the one given and plays; with no duration the end is set at once.
using UnityEngine;

/// <summary>A tween of one value from "from" to "to".</summary>
public abstract class TweenValue<V> : UITweener
{
    public V from;
    public V to;

    public abstract V value { get; set; }

    protected abstract V Lerp(V a, V b, float t);

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Lerp(from, to, factor);
    }

    protected static T Begin<T>(GameObject go, float duration, V end) where T : TweenValue<V>
    {
        T comp = Begin<T>(go, duration);
        comp.from = comp.value;
        comp.to = end;
        if (duration <= 0f) comp.Finish();
        return comp;
    }
}

public class TweenScale : TweenValue<Vector3>
{
    /// <summary>Lays the table holding the object out again as the scale changes.</summary>
    public bool updateTable;

    public Transform cachedTransform { get { return transform; } }

    public override Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        return Vector3.Lerp(a, b, t);
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        base.OnUpdate(factor, isFinished);
        if (!updateTable) return;
        UITable table = NGUITools.FindInParents<UITable>(gameObject);
        if (table != null) table.repositionNow = true;
    }

    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        return Begin<TweenScale>(go, duration, scale);
    }
}

public class TweenPosition : TweenValue<Vector3>
{
    public override Vector3 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }

    protected override Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        return Vector3.Lerp(a, b, t);
    }

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        return Begin<TweenPosition>(go, duration, pos);
    }
}

/// <summary>from and to are Euler angles.</summary>
public class TweenRotation : TweenValue<Vector3>
{
    public override Vector3 value
    {
        get { return transform.localEulerAngles; }
        set { transform.localRotation = Quaternion.Euler(value); }
    }

    protected override Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        return Vector3.Lerp(a, b, t);
    }
}

public class TweenAlpha : TweenValue<float>
{
    public override float value
    {
        get
        {
            UIRect rect = target;
            return rect != null ? rect.alpha : 1f;
        }
        set
        {
            UIRect rect = target;
            if (rect != null) rect.alpha = value;
        }
    }

    UIRect target
    {
        get
        {
            if (TryGetComponent(out UIWidget w)) return w;
            TryGetComponent(out UIPanel p);
            return p;
        }
    }

    protected override float Lerp(float a, float b, float t)
    {
        return Mathf.Lerp(a, b, t);
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        return Begin<TweenAlpha>(go, duration, alpha);
    }
}

public class TweenColor : TweenValue<Color>
{
    public override Color value
    {
        get
        {
            TryGetComponent(out UIWidget w);
            return w != null ? w.color : Color.white;
        }
        set
        {
            TryGetComponent(out UIWidget w);
            if (w != null) w.color = value;
        }
    }

    protected override Color Lerp(Color a, Color b, float t)
    {
        return Color.Lerp(a, b, t);
    }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        return Begin<TweenColor>(go, duration, color);
    }
}
