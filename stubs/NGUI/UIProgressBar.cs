// Stand-in for NGUI's UIProgressBar, UISlider and UIScrollBar: a value from 0 to 1 shown as the
// filled part of the foreground widget; a change of value runs onChange with
// UIProgressBar.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public static UIProgressBar current;

    public UIWidget foregroundWidget;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        set
        {
            value = Mathf.Clamp01(value);
            if (mValue == value) return;
            mValue = value;
            ForceUpdate();
            EventDelegate.Execute(onChange, ref current, this);
        }
    }

    /// <summary>Shows the value on the foreground now.</summary>
    public virtual void ForceUpdate()
    {
        UIBasicSprite sp = foregroundWidget as UIBasicSprite;
        if (sp != null) sp.fillAmount = mValue;
    }
}

public class UISlider : UIProgressBar
{
}

public class UIScrollBar : UIProgressBar
{
}
