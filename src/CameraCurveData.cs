/*
 * Holds camera animation curves, one per axis, each set with its id, total time and delay; the
 * component keeps them in an array.
 */
using UnityEngine;

[System.Serializable]
public class CameraCurve {
    public int curveID;

    public AnimationCurve xAnimCurve;
    public AnimationCurve yAnimCurve;
    public AnimationCurve zAnimCurve;

    public float totalTm;
    public float delay;
}

public class CameraCurveData : MonoBehaviour {
    public CameraCurve[] cameraCurves;
}
