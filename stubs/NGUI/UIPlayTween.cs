// Stand-in for NGUI's UIPlayTween and AnimationOrTween.Direction: plays the tweens of a target
// object (of one tween group, its children's too when asked) forward or in reverse.
using UnityEngine;

namespace AnimationOrTween
{
    public enum Direction { Reverse = -1, Toggle = 0, Forward = 1 }
}

public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup;
    public AnimationOrTween.Direction playDirection = AnimationOrTween.Direction.Forward;
    public bool resetOnPlay;
    public bool includeChildren;

    /// <summary>Plays the tweens in the play direction (forward), against it (not forward), or,
    /// when the direction is Toggle, each against the way it went last.</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
        if (playDirection == AnimationOrTween.Direction.Reverse) forward = !forward;
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            if (playDirection == AnimationOrTween.Direction.Toggle) tw.Play(tw.direction == AnimationOrTween.Direction.Reverse);
            else tw.Play(forward);
            if (resetOnPlay) tw.ResetToBeginning();
        }
    }
}
