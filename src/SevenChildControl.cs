/*
 * Fills one reward row of the UI from a SevenChildTarget: title, button text, enabled state, click
 * callback, colour scheme, expiry notice and reward icons. SetTarget is the entry point and
 * applies these in a fixed order, so SetExpireTimeGift runs after SetBtnEnable and, when ExpireObj
 * is assigned, an expired row hides the button whatever its enabled state. Reward icons are the
 * GuiBagItem children of ItemList, looked up once and cached. They are filled from the keyed Items
 * dictionary or, when that is null, from the MarketItems list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SevenChildControl : MonoBehaviour {
    public UILabel TitleLabel;
    public Transform ItemList;
    public UIButton ClickButton;
    public UILabel BtnLabel;
    /// <summary>
    /// Filled lazily by InitGuiItems on first use, in the order GetComponentsInChildren returns the
    /// children; later calls reuse the same array.
    /// </summary>
    private GuiBagItem[] GuiItems;
    public GameObject ExpireObj;  // 限时礼包的过期提示

    Color btnGreen = new Color(1, 1, 1);
    Color btnYellow = new Color(251f/255f, 247f/255f, 246f/255f);
    Color btnGreenEff = new Color(19f/255f, 128f/255f, 50f/255f);
    Color btnYellowEff = new Color(142f/255f, 79f/255f, 35f/255f);

    public void SetTarget(SevenChildTarget target)
    {
        if(target != null)
        {
            SetTitleLabel(target.Titie);
            SetBtnEnable(target.ShowGreyBtn);
            SetBtnLabel(target.BtnStr);
            SetButtonClickAct(target.ClickAct);
            SetExpireTimeGift(target.ExpireTimeGift);
            SetGetAwardBtn(target.CanGet);
            if(target.Items != null)
                SetItem(target.Items);
            else
                SetMarketItem(target.MarketItems.items);
        }
    }

    private void SetButtonClickAct(EventDelegate.Callback act)
    {
        // Clearing first means a reused row swaps its callback instead of stacking a second one
        // that would also fire on click.
        ClickButton.onClick.Clear();
        EventDelegate.Add(ClickButton.onClick, act);
    }

    private void SetTitleLabel(string str)
    {
        if (TitleLabel != null)
        {
            TitleLabel.text = str;
        }
    }

    private void SetItem(Dictionary<uint, msg_ugoal_item> itemInfos)
    {
        InitGuiItems();
        // Every slot is hidden first, so slots left visible by an earlier, longer reward list do
        // not keep showing stale rewards.
        for(uint j = 0; j < GuiItems.Length; j++)
        {
            GuiItems[j].gameObject.SetActive(false);
        }
        // Entries fill slots from index 0 in the dictionary's enumeration order, so itemInfos must
        // hold no more entries than GuiItems has slots.
        int i = 0;
        foreach (var key in itemInfos.Keys)
        {
            GuiItems[i].gameObject.SetActive(true);
            GuiItems[i].SetValue((int)itemInfos[key].tpid);
            GuiItems[i].ShowSpecialNum(itemInfos[key].cnt.ToString());
            i++;
        }
    }

    private void SetMarketItem(List<msg_ugoal_item> itemInfos)
    {
        InitGuiItems();

        for (int i = 0; i < GuiItems.Length; i++)
        {
            // A slot is shown only when the list has an entry at its index; with 5 slots and 3
            // items, slots 0 to 2 are filled and 3 to 4 are hidden.
            bool active = i < itemInfos.Count;
            GuiItems[i].gameObject.SetActive(active);
            if (active == true)
            {
                GuiItems[i].SetValue((int)itemInfos[i].tpid);
                GuiItems[i].ShowSpecialNum(itemInfos[i].cnt.ToString());
            }
        }
    }
    // 按钮屏蔽
    private void SetBtnEnable(bool showGrey)
    {
        // Setting isEnabled to false makes the NGUI button draw its disabled state and ignore
        // clicks.
        var btn = ClickButton.gameObject.GetComponent<UIButton>();
        if (btn != null)
        {
            btn.isEnabled = !showGrey;
        }
    }
    // 按钮文字
    private void SetBtnLabel(string str)
    {
        if (BtnLabel != null)
        {
            BtnLabel.text = str;
        }
    }

    private void InitGuiItems()
    {
        if (GuiItems == null)
        {
            GuiItems = ItemList.GetComponentsInChildren<GuiBagItem>();
        }
    }

    public void SetExpireTimeGift(bool flag)
    {
        // The expiry notice and the button are shown alternately: a true flag shows the notice and
        // hides the button. Nothing changes when ExpireObj is unassigned.
        if(ExpireObj != null)
        {
            ExpireObj.SetActive(flag);
            ClickButton.gameObject.SetActive(!flag);
        }
    }

    public void SetGetAwardBtn(bool canGet)
    {
        if (canGet)
        {
            // Both the button's normal sprite and the sprite currently drawn are set, so the new
            // look shows at once and stays after hover or press states end.
            ClickButton.GetComponent<UIButton>().normalSprite = "大按钮--绿色";
            ClickButton.GetComponent<UISprite>().spriteName = "大按钮--绿色";

            BtnLabel.color = btnGreen;
            BtnLabel.effectColor = btnGreenEff;
        }
        else
        {
            ClickButton.GetComponent<UIButton>().normalSprite = "大按钮-黄色";
            ClickButton.GetComponent<UISprite>().spriteName = "大按钮-黄色";

            BtnLabel.color = btnYellow;
            BtnLabel.effectColor = btnYellowEff;
        }
    }

}
