/*
 * Scales a scroll item by its distance from a fixed world x centre and sets its widgets' depths
 * from that scale. When a mask panel is set, it also switches the mask between three depths. Awake
 * caches every child widget's starting depth. Update recomputes only when x has changed. Unlike
 * the banded version, depths are always offset by the current scale, with no reset branch.
 */
using UnityEngine;
using System.Collections.Generic;
#pragma warning disable 0618

public class ScrollViewPositionToolsNew : MonoBehaviour {
    private Transform thisTrs;
    private float CurrentX;
    public float CurrentXCenter = -7.814f;
    public float ScaleRate = 0.4f;
    private Vector3 Vec3 = Vector3.one;
    public float MaxBound = 2f;
    private UIWidget[] currentWidgets;
    private List<int> CurrentDepth;
    public UIPanel mask;
    void Awake()
    {
        thisTrs = this.transform;

        CurrentDepth = new List<int>();
       

        currentWidgets = this.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < currentWidgets.Length; i++)
        {
            CurrentDepth.Add(currentWidgets[i].depth);
        }
    }
    void Update()
    {
        if (CurrentX != thisTrs.position.x)
        {
            CurrentX = thisTrs.position.x;
            // Scale falls linearly with distance from CurrentXCenter: at the centre it is 2 * 0.4
            // = 0.8 with the defaults, and it reaches zero once the distance reaches MaxBound
            // and stays at zero beyond it.
            this.thisTrs.localScale = Vec3 * Mathf.Max(0f, MaxBound - Mathf.Abs(CurrentX - CurrentXCenter)) * ScaleRate;
            if (mask!=null)
            {
                var scale = this.thisTrs.localScale;
                // With the defaults the scale peaks at 0.8, so this branch is reached only when
                // MaxBound or ScaleRate is raised in the inspector.
                if (scale.x > 0.9f)
                {
                    // The mask's parent must exist. If it carries a TemCardCtr, the mask gets
                    // depth 104 when isshow is true and 103 otherwise; without one it gets 104.
                    if(mask.transform.parent.GetComponent<TemCardCtr>() != null)
                    {
                        if (mask.transform.parent.GetComponent<TemCardCtr>().isshow)
                        {
                            mask.depth = 104;
                        }
                        else
                        {
                            mask.depth = 103;
                        }
                    }
                    else
                    {
                        mask.depth = 104;
                    }
                    
                }
                else {
                    mask.depth = 102;
                }
            }
                if (currentWidgets != null)
                    {
                        for (int i = 0; i < currentWidgets.Length; i++)
                        {
                            // A scale of 0 leaves the original depths; a scale of 0.8 adds 240.
                            currentWidgets[i].depth = (int)(CurrentDepth[i] + thisTrs.localScale.x * 300);
                        }
                    }
                }
    }
}
