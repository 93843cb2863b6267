/*
 * Shows one drawn reward card. setBagItem stores the item id in tpid and fills the bag item,
 * setLableIcon picks a badge, and the change button asks Pad_Destiny to open its change panel for
 * this card.
 */
using UnityEngine;

public class CardAwdItem : MonoBehaviour
{
    public GuiBagItem bagItem;
    public UISprite lableIcon;
    public GameObject changeBtn;
    public UILabel changeLabel;
    private int _index;
    private int _tpid;

    void Start()
    {
        UIEventListener.Get(changeBtn).onClick = ClickBtn;
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

    public int index { get { return _index; } }
    public int tpid { get { return _tpid; } }

    public void setBagItem(int itemid)
    {
        _tpid = itemid;
        if (bagItem != null)
        {
            bagItem.SetValue(itemid);
        }
        changeLabel.text = SystemManager.database.GetLanguagePark("tianmingpanel", "tianminglab3");
    }

    /// <summary>
    /// Here index is a duplicate count: above 4 gives the first sprite, 3 or 4 the second, and 2 or
    /// fewer clears the sprite.
    /// </summary>
    public void setLableIcon(int index)
    {
        string iconName = string.Empty;
        if (index > 4) iconName = "X3倍标签";
        else if (index > 2) iconName = "X2倍标签";
        if (lableIcon != null) lableIcon.spriteName = iconName;
    }

    void ClickBtn(GameObject go)
    {
        GUIManager.pad_Destiny.ShowChangeitem(true, this);
    }
}
