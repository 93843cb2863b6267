// Stand-in for NGUI's UIPopupList: a drop-down list of strings. Show (re)opens it as a child object
// holding one label per item; a click on an item picks it and closes the list. A change of value
// runs onChange with UIPopupList.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : UIWidgetContainer
{
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public Font trueTypeFont;
    public bool isLocalized;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mSelectedItem;
    GameObject mChild;

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            EventDelegate.Execute(onChange, ref current, this);
        }
    }

    public bool isOpen { get { return mChild != null; } }

    public void AddItem(string text)
    {
        items.Add(text);
    }

    public void Clear()
    {
        items.Clear();
    }

    /// <summary>Opens the list: a child "Drop-down List" with a label for each item, one under another.</summary>
    public void Show()
    {
        Close();
        if (items.Count == 0) return;
        mChild = NGUITools.AddChild(gameObject);
        mChild.name = "Drop-down List";
        for (int i = 0; i < items.Count; ++i)
        {
            string item = items[i];
            UILabel lbl = NGUITools.AddWidget<UILabel>(mChild);
            lbl.name = item;
            lbl.text = isLocalized ? Localization.Get(item) : item;
            lbl.trueTypeFont = trueTypeFont;
            lbl.pivot = UIWidget.Pivot.TopLeft;
            lbl.cachedTransform.localPosition = new Vector3(0f, -i * lbl.height, 0f);
            NGUITools.AddWidgetCollider(lbl.gameObject);
            UIEventListener.Get(lbl.gameObject).onClick = delegate(GameObject go)
            {
                Close();
                value = item;
            };
        }
    }

    public void Close()
    {
        if (mChild == null) return;
        NGUITools.Destroy(mChild);
        mChild = null;
    }
}
