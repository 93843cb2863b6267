// Stand-in for NGUI's UIPlayTween and AnimationOrTween.Direction: plays the tweens of a target
// object (of one tween group, its children's too when asked) forward or in reverse; once all the tweens that it played
// have ended, runs onFinished with UIPlayTween.current set.
using System.Collections.Generic;
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public class UIPlayTween : MonoBehaviour
{
    public static UIPlayTween current;

    public GameObject tweenTarget;
    public int tweenGroup;
    public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
    public bool resetOnPlay;
    public bool includeChildren;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    // The tweens of the last play that have not ended yet.
    int mActive;

    /// <summary>Plays the tweens in the play direction (forward), against it (not forward), or,
    /// when the direction is Toggle, each against the way it went last.</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        if (playDirection == AnimationOrTween.Direction.Reverse) forward = !forward;
        mActive = 0;
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            if (playDirection == AnimationOrTween.Direction.Toggle) tw.Play(tw.direction == AnimationOrTween.Direction.Reverse);
            else tw.Play(forward);
            if (resetOnPlay) tw.ResetToBeginning();
            mActive++;
            EventDelegate.Add(tw.onFinished, new EventDelegate(OnFinished) { oneShot = true });
        }
    }

    void OnFinished()
    {
        if (--mActive == 0) EventDelegate.Execute(onFinished, ref current, this);
    }
}
