// Stand-in for NGUI's UITweener: takes a value from its start to its end over its duration on the
// frame loop (once, in a loop, or back and forth), eased by its method and shaped by its curve
// when one is set; a tween played once runs onFinished with UITweener.current set when it ends.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
    public enum Style { Once, Loop, PingPong }

    public static UITweener current;

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public AnimationCurve animationCurve;
    public float delay;
    public float duration = 1f;
    public bool ignoreTimeScale = true;
    public int tweenGroup;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    bool mStarted;
    float mWaited;
    float mFactor;
    float mDirection = 1f;

    /// <summary>How far along it is, 0 at the start to 1 at the end.</summary>
    public float tweenFactor { get { return mFactor; } }

    public AnimationOrTween.Direction direction { get { return mDirection < 0f ? AnimationOrTween.Direction.Reverse : AnimationOrTween.Direction.Forward; } }

    float amountPerDelta { get { return duration > 0f ? mDirection / duration : mDirection * 1000f; } }

    protected virtual void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mStarted)
        {
            mStarted = true;
            mWaited = 0f;
        }
        if (mWaited < delay)
        {
            mWaited += delta;
            if (mWaited < delay) return;
            delta = mWaited - delay;
        }
        mFactor += amountPerDelta * delta;
        if (style == Style.Loop)
        {
            if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
            else if (mFactor < 0f) mFactor += Mathf.Ceil(-mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                mDirection = -mDirection;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                mDirection = -mDirection;
            }
        }
        bool done = style == Style.Once && (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f);
        if (!done)
        {
            Sample(mFactor, false);
            return;
        }
        mFactor = Mathf.Clamp01(mFactor);
        Sample(mFactor, true);
        enabled = false;
        EventDelegate.Execute(onFinished, ref current, this);
    }

    /// <summary>Sets the value for a point of the tween, eased by the method and the curve.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        if (method == Method.EaseIn) val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
        else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
        else if (method == Method.EaseInOut) val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
        if (animationCurve != null) val = animationCurve.Evaluate(val);
        OnUpdate(val, isFinished);
    }

    protected abstract void OnUpdate(float factor, bool isFinished);

    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        enabled = true;
    }

    public void PlayForward()
    {
        Play(true);
    }

    public void PlayReverse()
    {
        Play(false);
    }

    /// <summary>Goes back to where playing in its direction starts: the start going forward, the end in reverse.</summary>
    public void ResetToBeginning()
    {
        mStarted = false;
        mFactor = mDirection < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>Sets the end value at once and stops, without running onFinished.</summary>
    protected void Finish()
    {
        mFactor = 1f;
        Sample(1f, true);
        enabled = false;
    }

    /// <summary>Makes the list hold only this callback entry.</summary>
    public void SetOnFinished(EventDelegate del)
    {
        onFinished.Clear();
        EventDelegate.Add(onFinished, del);
    }

    /// <summary>The object's tween of the type, added when it has none, set up to play once forward
    /// from the start over the duration.</summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.mStarted = false;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.duration = duration;
        comp.style = Style.Once;
        comp.enabled = true;
        return comp;
    }
}
