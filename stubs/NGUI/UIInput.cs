// Stand-in for NGUI's UIInput: a text field. Its value shows in its label; a change of value runs
// onChange with UIInput.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : UIWidgetContainer
{
    public static UIInput current;

    public UILabel label;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            EventDelegate.Execute(onChange, ref current, this);
        }
    }
}
