// Stand-in for NGUI's UIButtonColor: a button's state (normal, hover, pressed, disabled) shown
// as the colour of its target widget.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    protected State mState = State.Normal;
    Color mDefaultColor = Color.white;
    bool mInitDone;

    protected GameObject target { get { return tweenTarget != null ? tweenTarget : gameObject; } }

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    /// <summary>Takes the state and turns the target widget to its colour, at once or over the
    /// duration. The colour it had before the first change is the normal one.</summary>
    public virtual void SetState(State state, bool instant)
    {
        target.TryGetComponent(out UIWidget w);
        if (!mInitDone)
        {
            mInitDone = true;
            if (w != null) mDefaultColor = w.color;
        }
        if (mState == state) return;
        mState = state;
        if (w == null) return;
        Color c = state == State.Hover ? hover : state == State.Pressed ? pressed : state == State.Disabled ? disabledColor : mDefaultColor;
        if (instant || duration <= 0f) w.color = c;
        else TweenColor.Begin(w.gameObject, duration, c);
    }
}
