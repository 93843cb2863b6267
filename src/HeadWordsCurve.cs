/*
 * Groups five serializable animation curves for offset, alpha and scale. The offset and scale
 * curves default to a linear ramp from 0 at time 0 to 1 at time 1.
 */
using System;
using UnityEngine;

[Serializable]
public class HeadWordsCurve
{
    public AnimationCurve offsetCurve_x = new AnimationCurve(new Keyframe(0,0),new Keyframe(1,1));
    public AnimationCurve offsetCurve_y = new AnimationCurve(new Keyframe(0,0),new Keyframe(1,1));
    public AnimationCurve offsetCurve_z = new AnimationCurve(new Keyframe(0,0),new Keyframe(1,1));
    /// <summary>
    /// Both default keys sit at time 1 with value 1, so this curve evaluates to 1 at every time
    /// until edited.
    /// </summary>
    public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe(1,1),new Keyframe(1,1));
    public AnimationCurve scaleCurve = new AnimationCurve(new Keyframe(0,0),new Keyframe(1,1));
}
