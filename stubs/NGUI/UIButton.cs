// Stand-in for NGUI's UIButton: a click on it (the OnClick message) runs its onClick list with
// UIButton.current set, unless it is disabled. Its normal state shows normalSprite.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    string mNormalSprite;

    /// <summary>Takes clicks: the component is on and its collider, if any, too.</summary>
    public bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            TryGetComponent(out Collider col);
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            TryGetComponent(out Collider col);
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public string normalSprite
    {
        get
        {
            if (mNormalSprite == null)
            {
                target.TryGetComponent(out UISprite sp);
                if (sp != null) mNormalSprite = sp.spriteName;
            }
            return mNormalSprite;
        }
        set
        {
            mNormalSprite = value;
            if (mState == State.Normal) ShowNormalSprite();
        }
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        if (mState == State.Normal) ShowNormalSprite();
    }

    void ShowNormalSprite()
    {
        target.TryGetComponent(out UISprite sp);
        if (sp != null && mNormalSprite != null) sp.spriteName = mNormalSprite;
    }

    void OnClick()
    {
        if (!isEnabled) return;
        EventDelegate.Execute(onClick, ref current, this);
    }
}
