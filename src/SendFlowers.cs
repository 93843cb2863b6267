/*
 * Drives the flower-gifting panel: OpenFlowerPanel fills a popup with colour-tagged names of the
 * given item ids, and PopuplistChange maps the selected entry back to an item id in curTpid.
 * SetItemCout then sets the amount from the bag count and the unit price from the item's "yb"
 * config value. The add, minus and max handlers change number and keep the cost label at number
 * times price. OnClickSend passes curTpid, number, the auto-buy flag and the mate's id to the
 * marry data. The background texture is loaded on enable and unloaded on disable.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 赠送花
/// UI:FlowSend
/// </summary>
public class SendFlowers : MonoBehaviour
{
	public GuiBagItem NeedItem;
    public UILabel LoverName;
    public UILabel CurItemName;//当前名字
    public UILabel Number;//数量
    public UIToggle Autobuy;//自动购买
    public UIPopupList PopupList;
    public UITexture bg;
    //显示价格
    public UILabel Yb;
    public UILabel AutoName;
    public UILabel butName;

    /// <summary>
    /// Mirrors the Autobuy toggle; init forces it to true on every open, and OnClickAutobuy keeps
    /// it in sync afterwards.
    /// </summary>
    bool _autoBuy;
    int number;
    /// <summary>
    /// Unit price from the item's "yb" config entry, or 0 when that entry is absent; cached so the
    /// add and minus handlers need no config lookup.
    /// </summary>
    int price;

    /// <summary>
    /// Item id of the selected flower; it keeps its previous value when no list entry matches the
    /// popup text.
    /// </summary>
    int curTpid;

    List<UInt32> flowers ;
    /// <summary>
    /// 打开panel
    /// </summary>
    /// <param name="flowerid"></param>
    public void OpenFlowerPanel(List<UInt32> flowerid,string name)
    {
        // With a null list or an empty name nothing is reset and the panel is not shown.
        if(flowerid != null && !string.IsNullOrEmpty(name))
        {
            init();
            SetLoverName(name);
            // Must be stored before PopuplistChange runs, because that method scans this list.
            flowers = flowerid;
            PopupList.items = new List<string>();
            for (int i = 0; i < flowerid.Count; i++)
            {
                string color = UIUtility.GetItemColorbyQual(CfgDatabase.svrItemConfig.get_item_conf(flowers[i]).GetInt("qual"), false);
                string itemname = color + SystemManager.database.GetLanguagePark("itemname", flowerid[i].ToString());
                // The first entry becomes the initial selection.
                if(i==0)
                {
                    PopupList.value = itemname;
                }
                PopupList.items.Add(itemname);
            }
            PopuplistChange();
        }
    }
    void init()
    {
        Autobuy.value = true;
        this.gameObject.SetActive(true);
        _autoBuy = Autobuy.value;
        number = 1;
        AutoName.text = SystemManager.database.GetLanguagePark("marry","autoname");
        butName.text = SystemManager.database.GetLanguagePark("marry", "zengsong");
    }
    /// <summary>
    /// 设置对象名字
    /// </summary>
    /// <param name="txt"></param>
	public void SetLoverName(String txt)
	{
        LoverName.text = txt;
	}
	/// <summary>
	/// 是否自动消耗元宝
	/// </summary>
	public void OnClickAutobuy()
	{
		if (Autobuy != null)
		{
            _autoBuy = Autobuy.value;
		}
	}
    /// <summary>
    /// 选择花的种类
    /// </summary>
    public void PopuplistChange()
    {
        CurItemName.text = PopupList.value;
        for(int i=0;i<flowers.Count;i++)
        {
            string itemname = SystemManager.database.GetLanguagePark("itemname", flowers[i].ToString());
            // The shown value is compared after dropping its first eight characters, so it matches
            // only when the colour prefix added in OpenFlowerPanel is exactly eight characters
            // long; with several matches the last one wins.
            if(PopupList.value.Substring(8, PopupList.value.Length - 8) == itemname)
            {
                curTpid = (int)flowers[i];
            }
        }
        NeedItem.SetValue(curTpid);
        SetItemCout();
    }
	/// <summary>
	/// 设置数量
	/// </summary>
    public void SetItemCout()
    {
        int itemcount = PlayerManager.bagPacks.GetItemCount(curTpid);
        // Defaults to the whole bag stack, or 1 when none is held; for example, 3 in the bag at
        // price 20 shows the need text followed by 60.
        number = itemcount <= 0 ? 1 : itemcount;
        Number.text = number.ToString();
        var itemconf = CfgDatabase.svrItemConfig.get_item_conf((UInt32)curTpid);
        if (itemconf.ContainsKey("yb"))
        {
            price = itemconf.GetInt("yb");
        }
        else
        {
            price = 0;
        }
        Yb.text = SystemManager.database.GetLanguagePark("newpanel", "need") + (number * price);
    }
    /// <summary>
    /// 赠送
    /// </summary>
	public void OnClickSend()
	{
        GameDataManager.marryData.SendFlowers((UInt32)curTpid, (UInt32)number, _autoBuy,PlayerManager.characterInfo.mate_cid);
	}
    /// <summary>
    /// 加
    /// </summary>
    public void OnClickAdd()
    {
        number++;
        Number.text = number.ToString();
        Yb.text = SystemManager.database.GetLanguagePark("newpanel", "need") + (number * price);
    }
    /// <summary>
    /// 减
    /// </summary>
    public void OnClickMinus()
    {
        // Keeps the amount at a floor of 1.
        if (number > 1)
		{
            number--;
            Number.text = number.ToString();
            Yb.text = SystemManager.database.GetLanguagePark("newpanel", "need") + (number * price);
		}
    }
    /// <summary>
    /// 最大
    /// </summary>
    public void OnClickMax()
    {
        if(_autoBuy)
        {
            var itemconf = CfgDatabase.svrItemConfig.get_item_conf((UInt32)curTpid);
            if (itemconf.ContainsKey("yb"))
            {
                // Integer division gives how many the player's yb can buy, with a minimum of 1;
                // for example, 250 yb at 30 each gives 8. The cost label uses the cached price
                // field.
                number = Math.Max(1, (int)PlayerManager.characterInfo.yb / itemconf.GetInt("yb"));
                Number.text = number.ToString();
                Yb.text = SystemManager.database.GetLanguagePark("newpanel", "need") + (number * price);
            }
        }
        else
        {
            // Without auto-buy the maximum is the bag count, so the amount is reset to it.
            SetItemCout();
        }
    }
    public void OnClickClose()
    {
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// 初始化
    /// </summary>
    public void OnEnable()
    {
        // Paired with the unload in OnDisable.
        LuaHelper.LoadTexture("axbj", _setTexture);
    }

    public void OnDisable()
    {
        LuaHelper.UnloadObject("axbj", false);
    }

    void _setTexture(Texture2D texture)
    {
        // A failed load keeps the previous background.
        if (texture != null)
        {
            bg.mainTexture = texture;
        }
    }
}
