// Stand-in for NGUI's UIToggle: a checkbox or a tab. A click flips it; turning one of a group on
// turns the others of the group off; each change of value runs onChange once with
// UIToggle.current set. It starts with the value startsActive and shows its active sprite while on.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    static readonly List<UIToggle> mList = new List<UIToggle>();

    public static UIToggle current;

    public int group;
    public UIWidget activeSprite;
    public bool startsActive;
    public bool optionCanBeNone;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set { Set(value); }
    }

    void OnEnable()
    {
        if (!mList.Contains(this)) mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }

    void Start()
    {
        if (mStarted) return;
        mStarted = true;
        mIsActive = !startsActive;
        Set(startsActive);
    }

    void OnClick()
    {
        if (!enabled) return;
        TryGetComponent(out Collider col);
        if (col != null && !col.enabled) return;
        // The one that is on in a group stays on when clicked, unless the group may have none on.
        if (group != 0 && value && !optionCanBeNone) return;
        value = !value;
    }

    /// <summary>Sets the value. Before the toggle has started this only sets the value it starts with.</summary>
    public void Set(bool state, bool notify = true)
    {
        if (!mStarted)
        {
            startsActive = state;
            ShowActive(state);
            return;
        }
        if (mIsActive == state) return;
        if (state && group != 0)
        {
            foreach (UIToggle t in mList.ToArray())
                if (t != this && t.group == group) t.Set(false, notify);
        }
        mIsActive = state;
        ShowActive(state);
        if (!notify) return;
        EventDelegate.Execute(onChange, ref current, this);
    }

    void ShowActive(bool state)
    {
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
    }
}
