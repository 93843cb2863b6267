/*
 * Switches two effect objects between an "in" state and an "out" state. It also puts the Animation
 * component into loop mode and cross-fades it to the "Pose" clip, and it raises the OutAnimEnd
 * callback when one is assigned.
 */
using NL;
using System;
using UnityEngine;
using XLua;

[CSharpCallLua]
public class SelectCharEvent : MonoBehaviour
{
    [SerializeField]
    private GameObject effinObj;
    [SerializeField]
    private GameObject effoutObj;
    private Animation anim;
    public Action OutAnimEnd;

    private void Start()
    {
        // Start only logs these problems. Both effect objects and the Animation component must be
        // present before any trigger runs.
        if (effinObj == null || effoutObj == null)
        {
            Debug.LogError("the eff objs should not be none.");
        }
        anim = GetComponent<Animation>();
        if (anim == null)
        {
            Debug.LogError("the gameobject don't have animation component.");
        }
    }

    private void TriggerJumpInEffect()
    {
        effinObj.SetActive(true);
        effoutObj.SetActive(false);
    }

    private void TriggerChangeToPoseAnimation()
    {
        anim.wrapMode = WrapMode.Loop;
        anim.CrossFade("Pose");
    }

    private void TriggerJumpOutEffect()
    {
        effinObj.SetActive(false);
        effoutObj.SetActive(true);
    }

    private void TriggerOutAnimEnd()
    {
        // The null check lets this trigger run even when no callback has been assigned.
        if (OutAnimEnd != null)
        {
            OutAnimEnd();
        }
    }

    private void TriggerPoseEffect()
    {
        // do nothing now
    }
}
