/*
 * Tracks one asset bundle load request: its name, the loaded object, and the done and destroyed
 * flags set by SetDone and Destroy. Each member first checks its static xLua hotfix delegate; when
 * one is set, the member runs that delegate instead of its own body.
 */
using UnityEngine;

using System;

public class ABInfo
{
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public ABInfo() {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }

        // This runs even after a hotfix delegate, because the constructor does not return early,
        // so abName ends up as the empty string.
        abName = string.Empty; 
    }
    public string abName; //ab资源名
    public UnityEngine.Object objInst;
    private bool done;
    public bool disableInstantiate;
    public bool isPublicObj;
    private bool destroy;

    private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_get_IsDone;
    public bool IsDone
    {
        get {
            if (__Hotfix0_get_IsDone != null)
            {
                return __Hotfix0_get_IsDone.Invoke(this);
            }

            return done; 
        }
    }

    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SetDone;
    public void SetDone()
    {
        if (__Hotfix0_SetDone != null)
        {
            __Hotfix0_SetDone.Invoke(this);
            return ;
        }

        done = true;
    }

    private static XLua.__Gen_Hotfix_Delegate25 __Hotfix0_IsDestroy;
    public bool IsDestroy()
    {
        if (__Hotfix0_IsDestroy != null)
        {
            return __Hotfix0_IsDestroy.Invoke(this);
        }

        return destroy;
    }

    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Destroy;
    public void Destroy()
    {
        if (__Hotfix0_Destroy != null)
        {
            __Hotfix0_Destroy.Invoke(this);
            return ;
        }

        // Public objects keep objInst after Destroy; only non-public ones drop the reference.
        destroy = true;
        if(isPublicObj == false)
        {
            objInst = null;
        }
    }
}
