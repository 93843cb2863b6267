// Stand-in for NGUI's UIInput: a text field. Its value shows in its label; a change of value runs
// onChange, its submit (the OnSubmit message: Enter) onSubmit, each with UIInput.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : UIWidgetContainer
{
    public static UIInput current;

    public UILabel label;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();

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

    void OnSubmit()
    {
        EventDelegate.Execute(onSubmit, ref current, this);
    }
}
