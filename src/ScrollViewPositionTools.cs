/*
 * Scales a scroll item by its world x position and pushes its child widgets' depths up as it
 * grows, so the item nearest the middle draws on top. Start caches the centre and half-width of
 * the LeftBound to RightRound band and each widget's original depth. Update does nothing unless x
 * has changed. Outside the band, it restores the base scale and the original depths.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 0618

public class ScrollViewPositionTools : MonoBehaviour {
    private Transform thisTrs;
    private float CurrentX;
    public float LeftBound = -0.8f;
    public float RightRound = 0.8f;
    public float ScaleRate = 0.4f;
    private Vector3 Vec3 = Vector3.one* 0.7f;//场景中最小尺寸
    private float CurrentXCenter;
    private float HalfBound;
    private float RateChange;
    private UIWidget[] currentWidgets;
    private List<int> CurrentDepth;
    void Start()
    {
        thisTrs = this.transform;

        CurrentDepth = new List<int>();

        // With the defaults, the centre is 0, HalfBound is 0.8 and RateChange is 0.8 / 0.4 = 2.
        CurrentXCenter = (RightRound + LeftBound) / 2;
        HalfBound = Mathf.Abs(RightRound - CurrentXCenter);
        RateChange = HalfBound/ScaleRate;

        currentWidgets = this.GetComponentsInChildren<UIWidget>();
        for (int i=0;i<currentWidgets.Length;i++)
        {
            CurrentDepth.Add(currentWidgets[i].depth);
        }
    }
	void Update () {
        if (CurrentX != thisTrs.position.x)
        {
            CurrentX = thisTrs.position.x;

            if ((CurrentX > LeftBound) && (CurrentX<RightRound)) {
                // The scale grows from 0.7 at the band edges to 0.7 * (1 + 0.8 / 2) = 0.98 at the
                // centre with the defaults.
                this.thisTrs.localScale = Vec3*(1+ (HalfBound - Mathf.Abs(CurrentX - CurrentXCenter))/ RateChange);
                if (currentWidgets != null)
                {
                    for (int i = 0; i < currentWidgets.Length; i++)
                    {
                        // The depth offset is the scale times 300, truncated. At the centre, 0.98
                        // adds 294, so CurrentDepth must keep the same order as currentWidgets.
                        currentWidgets[i].depth =(int)( CurrentDepth[i] + thisTrs.localScale.x * 300);
                    }
                }
            }
            else
            {
                this.thisTrs.localScale = Vec3;                 
                if (currentWidgets != null)
                {
                    for (int i = 0; i < currentWidgets.Length; i++)
                    {
                        currentWidgets[i].depth = CurrentDepth[i];
                    }
                }
            }
        }
	}    
}
