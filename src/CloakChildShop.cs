/*
 * Fills one shop entry with the item, cost and requirement text described by a Variant, and turns
 * a click on it into the matching exchange check. SetData takes the item id from the first present
 * key among itemid, tpid and item_id and shows it in the bag slot. It then uses the convert flags
 * to pick Cloakpage or Lottypage and fill the cost and requirement labels. The Variant is kept in
 * _curdata, which onMouseClkBuy later reads to route to cloarConvert, Convert, ActiveConvert or
 * _buyItemBack; each hands _curdata to UIToolTipManager.SetExChange once its checks pass, so
 * SetData must run before a click does anything.
 */
using UnityEngine;
using Cross;

public class CloakChildShop : MonoBehaviour {
    public UILabel ItemName;
    public UILabel NeeditemCnt;
    public UILabel NeedLevel;
    public UISprite NeedItemSprite;
    public GuiBagItem guibagitem;
    public GameObject Cloakpage;
    public GameObject Lottypage;

    public UILabel LottyNum;

    /// <summary>
    /// Set by SetData and null until then, which makes IsEmpty true and makes onMouseClkBuy and
    /// _buyItemBack return at once. SetData also writes recipeObj into this Variant, and the click
    /// handlers depend on that key.
    /// </summary>
    private Variant _curdata = null;

    public UILabel ItemNum;

    /// <summary>
    /// 按钮标签字符串换语话里用的
    /// </summary>
    public UILabel BtnLab;
    /// <summary>
    /// Exchange button label on Lottypage; setLab looks up both button labels whenever either one
    /// is unassigned.
    /// </summary>
    public UILabel BtnLab2;

    bool _isComposeCallBack = false;

    public bool IsEmpty {
        get {
            return _curdata == null;
        }
    }

    /// <summary>
    /// Refreshes the static captions through setLab first, then stores _data before reading it. The
    /// id defaults to 0 and the count to 1 when their keys are absent; for example, a Variant
    /// holding only tpid=5 shows item 5 with count 1.
    /// </summary>
    public void SetData(Variant _data, bool movePos=true) {
        setLab();
        _curdata = _data;


        uint itemid = 0;
        uint itemnum = 1;
        if (_data.ContainsKey("itemid")) {
            itemid = _data["itemid"]._uint;
        } else if (_data.ContainsKey("tpid")) {
            itemid = _data["tpid"]._uint;
        } else if(_data.ContainsKey("item_id")){
            itemid = _data["item_id"]._uint;
        }

        if (_data.ContainsKey("cnt")) {
            itemnum = _data["cnt"]._uint;
        }

        guibagitem.SetValue((int)itemid);
        guibagitem.ShowSpecialNum(itemnum.ToString());

        // A missing config is only logged here; the name shown below uses the id stored in this
        // config rather than itemid.
        cfg_var_base _itemData = CfgDatabase.svrItemConfig.get_item_conf(itemid);

        if (_itemData == null) {
            Debug.LogError("lost  " + itemid);
        }

        cfg_var_base config = _itemData;
        string needCountMaxTet = string.Empty;//所需要的该道具最大数量的描述

        // NGUI color tag placed in front of the item name.
        string color = "[e67f10]";

        setItemName(color + SystemManager.database.GetLanguagePark("itemname", config.GetInt("id").ToString()));
        // Cloak exchange shows Cloakpage and the recipe's cost. This flag is tested apart from the
        // chain that starts at chater, so a cloak entry can also receive the chater requirement
        // text below.
        if (_data.ContainsKey("isCloakConvert") && _data["isCloakConvert"]._bool) {
            CloakModel(movePos);
            cfg_item_itm_merge_grp _compose = CfgDatabase.svrItemConfig.getComposeItemData(_data["recipe"]._uint);
            // Stores the recipe id under recipeObj; cloarConvert and Convert do nothing unless
            // this key is present.
            _data["recipeObj"] = (Variant)_data["recipe"]._uint;
            if (_compose != null) {
                // Only the first cost item of the recipe is shown here, and only it is checked on
                // click.
                cfg_item_cost_itm _costItemInfo = _compose.cost_itm[0];

                int _existNum = PlayerManager.bagPacks.GetItemCount(_costItemInfo.itmid);
                // Item 304 selects one cost sprite, and every other cost item selects the other.
                if(_costItemInfo.itmid == 304) {
                    NeedItemSprite.spriteName = "星星";
                } else {
                    NeedItemSprite.spriteName = "元宝";
                }
                // After the sprite swap, MakePixelPerfect resizes the sprite to its native size.
                NeedItemSprite.MakePixelPerfect();
                // ItemNum shows how many of the cost item the bag holds, and NeeditemCnt shows how
                // many are required.
                setItemNum(_existNum.ToString());
                if (_costItemInfo.cnt > _existNum) {
                    setNeeditemCnt(string.Empty + _costItemInfo.cnt);
                } else {
                    setNeeditemCnt(string.Empty + _costItemInfo.cnt);
                }
            }
        }
        // Only one branch of this chain runs, and chater is tested first. The chater value forms
        // the language key, and lvlmisComplete picks the prefix; a false or missing flag gets the
        // second prefix.
        if (_data.ContainsKey("chater")) {
            needCountMaxTet = SystemManager.database.GetLanguagePark("cloak", "need_town_lvl_" + _data["chater"]._str);
            if (_data.ContainsKey("lvlmisComplete") && _data["lvlmisComplete"]._bool) {
                setNeedLevel("[75400D]" + needCountMaxTet);
            } else {
                setNeedLevel("[d61414]" + needCountMaxTet);
            }
        } else if (_data.ContainsKey("isLotexptConvert") && _data["isLotexptConvert"]._bool) {
            LottyModel(movePos);
            int _lotexpt = PlayerManager.characterInfo.lotexpt;
            setLottyNum(_data["lotexpt"]._str);
        } else if (_data.ContainsKey("isTmgxptConvert") && _data["isTmgxptConvert"]._bool) {
            // 登天阶积分
            LottyModel(movePos);
            int _lotexpt = PlayerManager.characterInfo.lotexpt;
            setLottyNum(_data["tmgx_pt"]._str);
        } else if (_data.ContainsKey("isActConvert") && _data["isActConvert"]._bool) {
            LottyModel(movePos);
            cfg_item_itm_merge_grp _compose = CfgDatabase.svrItemConfig.getComposeItemData(_data["recipe"]._uint);
            _data["recipeObj"] = (Variant)_data["recipe"]._uint;
            if (_compose != null) {
                cfg_item_cost_itm _costItemInfo = _compose.cost_itm[0];
                int _existNum = PlayerManager.bagPacks.GetItemCount(_costItemInfo.itmid);
                setItemNum(_existNum.ToString());
                if (_costItemInfo.cnt > _existNum) {
                    setLottyNum("[d61414]" + _costItemInfo.cnt);
                } else {
                    setLottyNum(string.Empty + _costItemInfo.cnt);
                }
            }
        } else if (_data.ContainsKey("isActiveConvert") && _data["isActiveConvert"]._bool) {
            CloakModel(movePos);

            // The cast reads itemid directly, so this branch needs the itemid key even though the
            // id lookup above also accepts tpid or item_id.
            cfg_general_dmispt_itm_conf _cfgActive = CfgDatabase.svrGeneralConfig.GetActiveShopConf((int)_data["itemid"]);
            if (_cfgActive == null) {
                Debug.LogError("No data found. itemid:" + (string)_data["itemid"]);
                // Returning here keeps the name and bag slot already set above, and _curdata stays
                // assigned.
                return;
            }

            int _needDmispt = _cfgActive.dmispt;// 需要的身价点数
            // A cost of zero leaves the cost sprite and cost labels untouched.
            if (_needDmispt != 0) {
                int _currentDmispt = PlayerManager.characterInfo.dmispt;// 现有的身价点数

                NeedItemSprite.spriteName = "星星";
                NeedItemSprite.MakePixelPerfect();
                setItemNum(_currentDmispt.ToString());
                if (_needDmispt > _currentDmispt) {// 身价点不足
                    setNeeditemCnt(string.Empty + _needDmispt);
                } else {
                    setNeeditemCnt(string.Empty + _needDmispt);
                }
            }

            // Fills the language template with need_days, then picks the prefix by comparing login
            // days: with need 7 and 7 days logged, the first prefix is used.
            needCountMaxTet = DebugTrace.Printf(SystemManager.database.GetLanguagePark("activeshop", "convert4"), _cfgActive.need_days.ToString());
            if (PlayerManager.characterInfo.add_login_days >= _cfgActive.need_days) {
                setNeedLevel("[75400D]" + needCountMaxTet);
            } else {
                setNeedLevel("[d61414]" + needCountMaxTet);
            }
        }
    }

    /// <summary>
    /// Runs on every SetData call. It writes the captions on the parent labels of NeedLevel and
    /// ItemNum and on both exchange buttons. Each button label is found as the first child of that
    /// page's exchangeBtn, and both are reassigned whenever either one is null.
    /// </summary>
    private void setLab() {
        NeedLevel.transform.parent.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab2");
        ItemNum.transform.parent.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("cloakchildshop", "cloakchildshoplab1");

        if (BtnLab == null || BtnLab2 == null) {
            BtnLab = Cloakpage.transform.FindChild("exchangeBtn").GetChild(0).GetComponent<UILabel>();
            BtnLab2 = Lottypage.transform.FindChild("exchangeBtn").GetChild(0).GetComponent<UILabel>();
        }

        BtnLab.text = SystemManager.database.GetLanguagePark("ui_text", "clanshop_tile_0");
        BtnLab2.text = SystemManager.database.GetLanguagePark("ui_text", "clanshop_tile_0");
    }

    /// <summary>
    /// Each setter skips a null label, so a layout that leaves a label unassigned simply gets no
    /// text there.
    /// </summary>
    private void setItemName(string txt) {
        if (ItemName != null)
            ItemName.text = txt;
    }
    private void setNeeditemCnt(string number) {
        if (NeeditemCnt != null)
            NeeditemCnt.text = number;
    }
    private void setNeedLevel(string txt) {
        if (NeedLevel != null)
            NeedLevel.text = txt;
    }

    private void setItemNum(string txt) {
        if (ItemNum != null)
            ItemNum.text = txt;
    }

    /// <summary>
    /// Null-guarded form of the guibagitem.SetValue call that SetData makes directly.
    /// </summary>
    private void setItem(int id) {
        if (guibagitem != null)
            guibagitem.SetValue(id);
    }

    private void setLottyNum(string number) {
        if (LottyNum != null)
            LottyNum.text = number;
    }

    /// <summary>
    /// After either of these two methods runs, exactly one of the two pages is active.
    /// </summary>
    private void CloakModel(bool movePos = true) {
        Cloakpage.SetActive(true);
        Lottypage.SetActive(false);
    }
    private void LottyModel(bool movePos = true) {
        Cloakpage.SetActive(false);
        Lottypage.SetActive(true);
    }

    #region 按钮点击
    /// <summary>
    /// Tests the flags in the same order SetData does, and the first true flag wins. The click
    /// sound plays even when no flag matches, but not when _curdata is null.
    /// </summary>
    public void onMouseClkBuy() {
        if (_curdata == null)
            return;

        if (_curdata.ContainsKey("isCloakConvert") && _curdata["isCloakConvert"]._bool) {
            cloarConvert(_curdata);
        } else if (_curdata.ContainsKey("isLotexptConvert") && _curdata["isLotexptConvert"]._bool) {
            _buyItemBack();
        } else if (_curdata.ContainsKey("isTmgxptConvert") && _curdata["isTmgxptConvert"]._bool) {
            _buyItemBack();
        } else if (_curdata.ContainsKey("isActConvert") && _curdata["isActConvert"]._bool) {
            Convert(_curdata);
        } else if (_curdata.ContainsKey("isActiveConvert") && _curdata["isActiveConvert"]._bool) {
            ActiveConvert(_curdata);// 活动兑换
        }

        GameManager.audioManager.PlayAndCacheSoundWithName("jm_ty_1", null, 0, Vector3.zero);

    }

    /// <summary>
    /// Opens the exchange dialog with no cost check on this side.
    /// </summary>
    public void _buyItemBack() {
        if (_curdata == null)
            return;

        UIToolTipManager.Instance.SetExChange(true, _curdata);
    }
    #endregion

    #region 展示
    /// <summary>
    /// Acts only when SetData has stored recipeObj. If the level requirement is unfinished
    /// (lvlmisComplete false and chater present), it shows a warning whose callback opens
    /// pad_CopyMap. Otherwise it compares the bag count of the first cost item with the required
    /// count.
    /// </summary>
    protected void cloarConvert(Variant data) {
        if (data == null)
            return;
        string txt;
        if (data.ContainsKey("recipeObj")) {
            if (data.ContainsKey("lvlmisComplete") && !data["lvlmisComplete"]._bool && data.ContainsKey("chater")) {
                txt = SystemManager.database.GetLanguagePark("cloak", "waring_text_" + data["chater"]._str);
                UIToolTipManager.Instance.ShowDialogTip(txt, () => {
                    GUIManager.pad_CopyMap.ShowPad(true);
                }, null, true);
                return;
            }

            cfg_item_itm_merge_grp _compose = CfgDatabase.svrItemConfig.getComposeItemData((uint)data["recipeObj"]);
            cfg_item_cost_itm _costItemInfo = _compose.cost_itm[0];
            int itemId = _costItemInfo.itmid;
            int haveNum = PlayerManager.bagPacks.GetItemCount(itemId);
            string itemName = SystemManager.database.GetLanguagePark("itemname", itemId.ToString());
            var itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)_costItemInfo.itmid);
            string color = "[e67f10]";
            // When too few are held, for example 3 of 5, it shows a warning filled with the color
            // tag and the item name, again with the pad_CopyMap callback; otherwise it falls
            // through to the exchange.
            if (haveNum < _costItemInfo.cnt) {
                txt = SystemManager.database.GetLanguagePark("compose", "cloak_conver_twaring_text");
                txt = DebugTrace.Printf(txt, color, itemName);
                UIToolTipManager.Instance.ShowDialogTip(txt, () => {
                    GUIManager.pad_CopyMap.ShowPad(true);
                }, null, true);
                return;
            }
            // Passes _curdata, which is the same Variant that onMouseClkBuy passed in as data.
            UIToolTipManager.Instance.SetExChange(true, _curdata);
        }
    }

    /// <summary>
    /// 活动兑换展示
    /// </summary>
    protected void ActiveConvert(Variant data) {
        if (data == null)
            return;
        string txt;
        int _currentDmispt = PlayerManager.characterInfo.dmispt;

        cfg_general_dmispt_itm_conf _cfgActive = CfgDatabase.svrGeneralConfig.GetActiveShopConf((int)data["itemid"]);
        if (_cfgActive == null) {
            return;
        }

        int _needDmispt = _cfgActive.dmispt;
        if (PlayerManager.characterInfo.add_login_days < _cfgActive.need_days) {// 天数不符合
            txt = DebugTrace.Printf(SystemManager.database.GetLanguagePark("activeshop", "convert6"), PlayerManager.characterInfo.add_login_days.ToString());
            UIToolTipManager.Instance.ShowDialogTip(txt);
            return;
        }

        if (_currentDmispt < _needDmispt) {// 身价点不足
            txt = SystemManager.database.GetLanguagePark("activeshop", "convert5");
            UIToolTipManager.Instance.ShowDialogTip(txt);
            return;
        }
        UIToolTipManager.Instance.SetExChange(true, _curdata);
    }

    /// <summary>
    /// Works like cloarConvert without the level check. A shortfall shows a MIDMSG pop tip instead
    /// of a dialog, and enough held opens the exchange.
    /// </summary>
    protected void Convert(Variant data) {
        if (data == null)
            return;
        string txt;
        if (data.ContainsKey("recipeObj")) {
            cfg_item_itm_merge_grp _compose = CfgDatabase.svrItemConfig.getComposeItemData((uint)data["recipeObj"]);
            cfg_item_cost_itm _costItemInfo = _compose.cost_itm[0];
            int itemId = _costItemInfo.itmid;
            int haveNum = PlayerManager.bagPacks.GetItemCount(itemId);
            string itemName = SystemManager.database.GetLanguagePark("itemname", itemId.ToString());
            var itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)_costItemInfo.itmid);
            string _itemColor = UIUtility.GetItemColorbyQual(itemConf.GetInt("qual"), false);
            if (haveNum < _costItemInfo.cnt) {
                txt = SystemManager.database.GetLanguagePark("active", "charge_return15");
                UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            UIToolTipManager.Instance.SetExChange(true, _curdata);
        }
    }
    #endregion
}
