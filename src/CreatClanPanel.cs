/*
 * Drives the clan creation panel. Opening it fills the static labels and refreshes the badge count
 * and VIP state. CreatClan checks the typed name and the player's VIP level, then _creatClan
 * verifies the trimmed name and sends the create request. The buy buttons open the shared shop pad
 * with a callback that refreshes the matching label after a purchase. _leagueCreatRadioIdx decides
 * whether creating spends a bag item.
 */
using UnityEngine;
using System;

public class CreatClanPanel : MonoBehaviour
{

    bool _isFirstOpenLeagueCreat = true;
    bool _isInitLeagueCreat = true;
    /// <summary>
    /// Read only by _creatClan. 1 spends a "crtclan" bag item after a confirm dialog. 0 calls
    /// create_clan with 0 in place of an item template id and shows no dialog. Any other value
    /// sends nothing but still deactivates this object.
    /// </summary>
    UInt32 _leagueCreatRadioIdx = 1;

    public UIInput _clanName;

    public UILabel Count;//显示创建徽章数量
    public UILabel Vipdesc;//显示是否是vip

    public GameObject buyVIPbtn; //购买Vip

    //以下UILabel显示默认值

    public UILabel uilab1;
    public UILabel uilab2;
    public UILabel uilab3;
    public UILabel uilab4;
    public UILabel uilab5;
    public UILabel uilab6;
    public UILabel uilab7;


    public void OpenLeagueCreat()
    {
        ShowPad(true);

        // Reset here so every open starts on the item-spending path, whatever was chosen before.
        _leagueCreatRadioIdx = 1;

        uilab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab101");
        uilab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab102");
        uilab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab103");
        uilab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab104");
        // uilab4 and uilab5 read the same language key, so they always show the same text.
        uilab5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab104");
        uilab6.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab105");
        uilab7.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab106");
    }

    public void ShowPad(bool isShow)
    {

        if (isShow)
        {
            // Both refreshes run before the panel is activated, so it first appears with current
            // values.
            refreshCrtCount();
            refreshVip();
            GUIManager.ClanPanel._CreatClanPanel.SetActive(true);
        }
        else
        {
            GUIManager.ClanPanel._CreatClanPanel.SetActive(false);
        }
    }

    void refreshVip()
    {
        //这里显示是否是Vip
        UInt32 vip;

        vip = PlayerManager.characterInfo.vip;

        // Any VIP level above 0 counts, and the buy-VIP button shows only for players at level 0.
        if (vip > 0)
        {
            Vipdesc.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab107");
            buyVIPbtn.SetActive(false);
        }
        else
        {
            Vipdesc.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab108");
            buyVIPbtn.SetActive(true);
        }

    }


    void refreshCrtCount()
    {
        //这里显示购买创建徽章

        cfg_var_base nfo = UIUtility.GetMarketSellItemByProp("crtclan");
        string color = string.Empty;
        int havecrtcount = PlayerManager.bagPacks.GetItemCount(nfo.GetInt("id"));
        // One badge is enough. For example, 0 held gives "[F90808]0/1" and 3 held give
        // "[5bff2f]3/1".
        if (havecrtcount >= 1)
        {
            color = "[5bff2f]";
        }
        else
        {
            color = "[F90808]";
        }
        Count.text = color + havecrtcount + "/1";
    }

    public void FastBuy()
    {
        _buyCrtclan();
    }


    void _BuyClanCreatItemCallBack()
    {
        _creatClan();
    }

    void _buyCrtclan()
    {
        // Without a market entry for the "crtclan" property, the shop pad is not opened.
        cfg_var_base nfo = UIUtility.GetMarketSellItemByProp("crtclan");
        if (nfo != null)
        {
            int crtclanID = nfo.GetInt("id");

            TempShop tempShop = new TempShop();
            tempShop.buyType = "shop";
            tempShop.tpid = (UInt32)crtclanID;
            tempShop.npcid = 0;
            tempShop.mktp = 1;
            tempShop.buydata = null;
            tempShop.gift_cid = -1;
            tempShop.cnt = 1;
            // After a purchase the pad calls refreshCrtCount, so the count label updates without
            // reopening the panel.
            tempShop.buyCallback = refreshCrtCount;
            UIToolTipManager.Instance.ShowShopSecondPad(true, tempShop);
        }
    }


    public void _buyVIP()
    {
        // Fixed shop template id bought as the VIP item. refreshVip is the callback, so the VIP
        // label and buy button update after buying.
        int itemid = 80;

        TempShop tempShop = new TempShop();
        tempShop.buyType = "shop";
        tempShop.tpid = (UInt32)itemid;
        tempShop.npcid = 0;
        tempShop.mktp = 1;
        tempShop.buydata = null;
        tempShop.gift_cid = -1;
        tempShop.cnt = 1;
        tempShop.buyCallback = refreshVip;
        UIToolTipManager.Instance.ShowShopSecondPad(true, tempShop);
    }

    public void hide()
    {
        gameObject.SetActive(false);

    }

    string GetClanName()
    {
        if (_clanName != null)
        {
            return _clanName.value;
        }
        return null;
    }

    public void CreatClan()
    {

        // A name equal to the placeholder text from the "creatclan" "1" key does nothing and shows
        // no tip.
        if (_clanName.value != SystemManager.database.GetLanguagePark("creatclan","1"))
        {
            // A name that the shield filter would change is rejected with a message box before any
            // other check runs.
            if (SystemManager.database.ShieldString(_clanName.value) != _clanName.value)
            {
                string tips = SystemManager.database.GetLanguagePark("privatemsg", "notcreat");
                UIToolTipManager.Instance.ShowPopTipMessage(tips, PopTipMsgType.SYSMSG_TYPE_MSGBOX);

            }
            else
            {
                // Counts the characters of the untrimmed text. 14 passes, but a 15-character name
                // shows the "creatclan" "2" tip.
                if (_clanName.value.Length > 14)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("creatclan", "2"), PopTipMsgType.SYSMSG_TYPE_RB1);
                }
                else
                {
                    string name = _clanName.value;

                    if (SystemManager.database.ShieldString(_clanName.value) != _clanName.value)
                    {
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("creatclan", "3"), PopTipMsgType.SYSMSG_TYPE_RB1);
                    }
                    else
                    {

                        UInt32 vip = PlayerManager.characterInfo.vip;

                        // Only VIP players reach _creatClan. Others get the "notvip" message box
                        // and nothing is sent.
                        if (vip > 0)
                        {
                            _creatClan();
                            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
                        }
                        else
                        {
                            string text = SystemManager.database.GetLanguagePark("ui_text", "notvip");
                            UIToolTipManager.Instance.ShowPopTipMessage(text, PopTipMsgType.SYSMSG_TYPE_MSGBOX);
                        }
                    }
                }
            }
        }  
        
    }

    void _creatClan()
    {
        string name = GetClanName();
        // Trimming happens only here, after CreatClan's checks ran on the untrimmed text.
        name = name.Trim();
        UInt32 maxsize = 1;

        // On failure two tips show, a brief one and a message box with the text for
        // Const.CLANNAME_PUT_ERROR, and the panel stays open.
        if (!UIUtility.verify(name, Const.MAX_CLAN_NAME_LENGTH, maxsize))
        {
            string tips = SystemManager.database.GetLanguagePark("privatemsg", "notcreat");
            string text = SystemManager.database.GetLanguagePark("clientError", Const.CLANNAME_PUT_ERROR.ToString());
            UIToolTipManager.Instance.ShowPopTipMessage(tips, PopTipMsgType.SYSMSG_TYPE_RB1);
            UIToolTipManager.Instance.ShowPopTipMessage(text, PopTipMsgType.SYSMSG_TYPE_MSGBOX);
            return;

        }
        if (_leagueCreatRadioIdx == 1)
        {
            // Needs a held bag item with the "crtclan" feature. Without one, a middle tip shows
            // and nothing is sent.
            BagItem item = GameDataManager.itemData.get_item_by_Features("crtclan", 0, string.Empty, 0);
            if (item == null)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("creatclan", "4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            // The name is inserted into the "creatclan" "5" dialog text. create_clan runs only
            // when the dialog invokes the lambda, using the item's template id and the captured
            // name.
            UIToolTipManager.Instance.ShowDialogTip(string.Format(SystemManager.database.GetLanguagePark("creatclan", "5"), name), () => { GameDataManager.clanData.create_clan(item.info.tpid, name, string.Empty); });
        }
        else if (_leagueCreatRadioIdx == 0)
        {
            GameDataManager.clanData.create_clan(0, name, string.Empty);
        }

        // This runs right after the dialog is shown, so the panel is hidden while the confirm
        // dialog is still waiting.
        this.gameObject.SetActive(false);
    }

}
