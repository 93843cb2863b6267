/*
 * Drives three ForgePanel tabs: soul upgrade, soul recovery and star transfer. For the soul tabs,
 * clicking an item in one of the two lists fills the detail panel from the item's fh level and its
 * group's fh_lvl table; the action buttons check level and the player's fhpt before calling eqp_fh
 * or eqp_fh_recover. Change notifications then call back into WhenSoluLevelChange and
 * UpdateSoluValue to redraw. Star transfer is a small state machine on curTransIdx: 0 means
 * nothing chosen, 1 means a source is in slot 0, and 2 means a target is also in slot 1. Removing
 * a slot moves that state back.
 */
using System.Collections.Generic;
using UnityEngine;
using Cross;

public partial class ForgePanel : PadBase
{

    /// <summary>
    /// Blanks the pet panel: no item, empty name, zero counts, and the attribute and requirement
    /// groups hidden.
    /// </summary>
    private void SetPetChangePanelDefault()
    {
        petGuiBagItem.SetValue(null);
        petName.text = string.Empty;
        // 80 is the width the name background gets when no name is shown; the filled panels size
        // it from the label instead.
        petName.transform.GetChild(0).GetComponent<UISprite>().width = 80;

        tfPetNeed.transform.GetChild(0).GetChild(2).GetComponent<UILabel>().text = "0";
        tfPetNeed.transform.GetChild(1).GetChild(2).GetComponent<UILabel>().text = "0";

        petLvl.transform.GetChild(0).GetComponent<UILabel>().text = "0";
        tfPetAtts.gameObject.SetActive(false);
        tfPetNeed.gameObject.SetActive(false);

        labPetCoinNum.text = "0";
        labPetRateNum.text = SystemManager.database.GetLanguagePark("newpanel","forge13") + " 0%";
    }

    public void WhenPetChange(uint id)
    {
        // Refreshes only when the changed item is the one on display, so other items' changes
        // leave the panel alone.
        if (petGuiBagItem.bagItem.info.id == id)
        {
            SetPetPanelByBageItem(petGuiBagItem.bagItem);
        }
    }

    //打开神装栏
    private void InitPanelEquipmentAttSoul()
    {
        // Resets the detail panel before the lists are rebuilt, so nothing from a previously
        // selected item stays on screen.
        SetEquipmentAttSoulPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge15");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge17");
        InitBagItem();
        // The list handlers are chosen from currentPage, so currentPage must already name this tab
        // when this runs.
        PutEquipmentAttSoulInBag();
    }

    public void SetEquipmentAttSoulPanelByBageItem(BagItem bi)
    {
        soulItem.SetValue(bi);
        soulItem.posType = PositionType.None;
        soulItemName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]"; ;

        // Keeps the name's background sprite 10 pixels wider than the coloured name label.
        soulItemName.transform.GetChild(0).GetComponent<UISprite>().width = soulItemName.width + 10;
        // needMaterials is emptied here and refilled at the end from the smithy list with key 6,
        // so repeated clicks do not pile up entries.
        needMaterials.Clear();


        int curLvl = (int)bi.info.fh;
        // curLvlData is the fh level table for the item's eqp_fh_grp; the loops below read keys 1
        // through Count, so the table is expected to be keyed from 1 with no gaps.
        cfg_item_fh_lvl_dict curLvlData = CfgDatabase.svrItemConfig.GetfhSoulLvlByGrp(bi.GetBaseItemTempValueInt("eqp_fh_grp")).fh_lvl;

        var soullist = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(bi.GetBaseItemTempValueInt("pos"), curLvl);

        // maxlvl is the highest lvl in the table, not its entry count. It stays 0 for an empty
        // table.
        int maxlvl = 0;
        for (int i = 1; i <= curLvlData.Count; i++)
        {
            if (curLvlData[i].lvl > maxlvl)
            {
                maxlvl = curLvlData[i].lvl;
            }
        }
        // At or above the cap the slider is full. When maxlvl is 0 this branch is always taken, so
        // the division below never divides by zero.
        if (curLvl>=maxlvl)
        {
            labAttSoulLevelFrom.text = curLvl.ToString();
            sliderCurrentSoulValue.value = 1;
        }
        else
        {
            labAttSoulLevelFrom.text = curLvl.ToString();
            // Example: curLvl 3 with maxlvl 10 gives a slider value of 0.3.
            sliderCurrentSoulValue.value = (float)curLvl / maxlvl;
        }
        labSoulAttFrom.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", soullist[0]["name"]._str), new string[] { soullist[0]["value"]._int32.ToString() });
        // A nextvalue of 0 means there is no next step, so the "to" label is hidden; its text is
        // still set to the forge46 string.
        if (soullist[0]["nextvalue"]._int==0)
        {
            labSoulAttTo.gameObject.SetActive(false);
            labSoulAttTo.text = SystemManager.database.GetLanguagePark("newpanel", "forge46");
        }
        else
        {
            labSoulAttTo.gameObject.SetActive(true);
            labSoulAttTo.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", soullist[0]["name"]._str), new string[] { soullist[0]["nextvalue"]._int32.ToString() });
        }
        // Clamping means that at the cap the lookup for curLvl + 1 below finds no entry, so the
        // cost stays at the green "0" set just below.
        if (curLvl>=maxlvl)
        {
            curLvl = maxlvl;
        }

        labSoulCost.color = Color.green;
        labSoulCost.text = "0";
        // Looks for the entry of the next level and shows its fhpt cost, red when the player holds
        // less. Example: at level 4, if entry lvl 5 costs 200 and the player has 150, the label
        // shows "200" in red.
        for (int i = 1; i <= curLvlData.Count; i++)
        {
            if (curLvlData[i].lvl == curLvl + 1)
            {
                if (PlayerManager.characterInfo.fhpt >= curLvlData[i].fhpt)
                {
                    labSoulCost.color = Color.green;
                    labSoulCost.text = curLvlData[i].fhpt.ToString();
                }
                else
                {
                    labSoulCost.color = Color.red;
                    labSoulCost.text = curLvlData[i].fhpt.ToString();
                }
                break;
            }
        }
        labSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();

        List<cfg_client_general_tp_item>  items= CfgDatabase.clientGeneralConfig.GetSmithyUIItms(6);
        for (int i = 0; i < items.Count; i++)
        {
            needMaterials.Add(items[i].itm);
        }

    }

    //左侧的点击装备
    public void OnClickEquipmentAttSoulBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
        {
            return;
        }
        // Clears every list highlight first, so only the clicked slot stays selected.
        clerSelect();
        gbi.SetSelected(true);
        SetEquipmentAttSoulPanelByBageItem(gbi.bagItem);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false,true);
        
    }

    //右侧的点击装备
    public void OnClickEquipmentAttSoulBagItems2(GuiBagItem gbi)
    {
    }

    //神装栏强化
    public void OnClickBtnAttSoul()
    {
        // forge9 is shown when nothing is selected yet.
        if (this.soulItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        BagItem bi = this.soulItem.bagItem;
        int curLvl = (int)bi.info.fh;
        cfg_item_fh_lvl_dict curLvlData = CfgDatabase.svrItemConfig.GetfhSoulLvlByGrp(bi.GetBaseItemTempValueInt("eqp_fh_grp")).fh_lvl;
        int maxlvl = 0;
        int needled = 0;
        // One pass finds both the fhpt cost of level curLvl + 1 (needled) and the highest level.
        // If no entry has curLvl + 1, needled stays 0 and the points check always passes.
        for (int i = 1; i <= curLvlData.Count; i++)
        {
            if (curLvlData[i].lvl == curLvl + 1)
            {
                needled = curLvlData[i].fhpt;
            }

            if (curLvlData[i].lvl > maxlvl)
            {
                maxlvl = curLvlData[i].lvl;
            }
        }
        // The cap check comes before the points check, so a maxed item reports forge10 and never
        // the points message.
        if (curLvl>=maxlvl)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge10"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        if (PlayerManager.characterInfo.fhpt < needled)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge47"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
        // The request goes out with only the item id; the panel is redrawn later through
        // WhenSoluLevelChange, not here.
        this.eqp_fh(bi.info.id);
    }

    public void WhenSoluLevelChange(uint id,bool isEquiped=true)
    {
        // Only the tab that is open redraws its detail panel, and only when it still shows the
        // item whose level changed.
        if (currentPage == "BtnEquipmentAttSoul")
        {
            if (this.soulItem.bagItem.info.id == id)
            {
                SetEquipmentAttSoulPanelByBageItem(this.soulItem.bagItem);
            }
        }
        else if (currentPage == "BtnEecoverySoul")
        {
            if (this.recoveryItem.bagItem.info.id == id)
            {
                SetRecoverySoulPanelByBageItem(this.recoveryItem.bagItem);
            }
        }
        // isEquiped picks the list to update: gbisBagItem1 holds equipped items and gbisBagItem3
        // holds bag items, as PutEquipmentAttSoulInBag fills them. At most one slot is refreshed
        // because ids are matched one to one.
        if (isEquiped)
        {
            for (int i = 0; i < gbisBagItem1.Length; i++)
            {
                if (gbisBagItem1[i].bagItem != null && gbisBagItem1[i].bagItem.info.id == id)
                {
                    gbisBagItem1[i].UpdateBagItemShow();
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < gbisBagItem3.Length; i++)
            {
                if (gbisBagItem3[i].bagItem != null && gbisBagItem3[i].bagItem.info.id == id)
                {
                    gbisBagItem3[i].UpdateBagItemShow();
                    break;
                }
            }
        }
    }

    public void UpdateSoluValue()
    {
        // Changes nothing while the panel is hidden or another tab is open.
        if (base.gameObject.activeInHierarchy && currentPage == "BtnEquipmentAttSoul")
        {
            labSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();
            // Reads the cost back from the label, which always holds an integer here because only
            // this file's setters write it ("0" or an fhpt value). Only the colour is recomputed;
            // the cost itself stays as shown.
            if (PlayerManager.characterInfo.fhpt>=int.Parse(labSoulCost.text))
            {
                labSoulCost.color = Color.green;
            }
            else
            {
                labSoulCost.color = Color.red;
            }
        }
        else if (base.gameObject.activeInHierarchy && currentPage == "BtnEecoverySoul")
        {
            labReSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();
        }
    }

    //放置当前背包可放入的物品
    private void PutEquipmentAttSoulInBag()
    {
        //装备栏
        int i = 0;
        // Fills up to 30 slots from equipped items and then up to 30 from the bag, each into its
        // own array, restarting the index at 0. Items whose pos is 15 or lower are skipped in both
        // lists.
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            if (item.Value.GetBaseItemTempValueInt("pos") <= 15)
            {
                continue;
            }

            gbisBagItem1[i].gameObject.SetActive(true);
            gbisBagItem1[i].SetValue(item.Value);
            // Children 9 to 12 of each slot are the quality-coloured name, the exptip2 caption,
            // the GetCombpt value and the flvl formatted by ConvertToSpecNum.
            gbisBagItem1[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[i].bagItem.info.tpid.ToString()) + "[-]"; ;
            gbisBagItem1[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[i].bagItem.info) + string.Empty;
            gbisBagItem1[i].transform.GetChild(12).GetComponent<UILabel>().text = (UIUtility.ConvertToSpecNum(gbisBagItem1[i].bagItem.info.flvl.ToString(), "g"));
            // Both soul tabs share this filler, so the click handler is picked from currentPage;
            // on any other page the slot keeps whatever handler it had before.
            if (currentPage == "BtnEquipmentAttSoul")
            {
                gbisBagItem1[i].ActionOnClick = OnClickEquipmentAttSoulBagItems1;
            }
            else if (currentPage == "BtnEecoverySoul")
            {
                gbisBagItem1[i].ActionOnClick = OnClickEecoverySoulBagItems1;
            }


            i++;
            // Stops at 30, so any further qualifying items are not shown.
            if (i >= 30) break;
        }
        //背包栏
        i = 0;

        foreach (var bagitem in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            // From the bag, only items whose template type is 1 qualify, and they must also pass
            // the same pos filter as equipped items.
            if (bagitem.Value.GetBaseItemTempValueInt("type") != 1)
            {
                continue;
            }
            if (bagitem.Value.GetBaseItemTempValueInt("pos") <= 15)
            {
                continue;
            }
           
            gbisBagItem3[i].gameObject.SetActive(true);
            gbisBagItem3[i].SetValue(bagitem.Value);
            gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]"; ;
            gbisBagItem3[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + string.Empty;
            gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = (UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g"));
            if (currentPage == "BtnEquipmentAttSoul")
            {
                gbisBagItem3[i].ActionOnClick = OnClickEquipmentAttSoulBagItems1;
            }
            else if (currentPage == "BtnEecoverySoul")
            {
                gbisBagItem3[i].ActionOnClick = OnClickEecoverySoulBagItems1;
            }

            i++;
            if (i >= 30) break;
        }
    }

    public void OnClickFHItem()
    {
        int i = 0;
        List<cfg_client_general_item> fh_buyitem=CfgDatabase.clientGeneralConfig.Getfh_buyitem();


        for (int j = 0; j < fh_buyitem.Count; j++)
        {
            var fhitem=fh_buyitem[j];
            uint tpid=(uint)fhitem.tpid;
            uint count=PlayerManager.bagPacks.pkg_get_item_count_bytpid(tpid);
            // i moves with j, so this branch runs once, on the last pass. It opens the shop dialog
            // for the first configured tpid, not the current one. An empty list opens nothing.
            if (i == fh_buyitem.Count - 1)
            {
                TempShop itemTp = new TempShop();
                itemTp.tpid = (uint)fh_buyitem[0].tpid;
                itemTp.mktp = 1;
                itemTp.gift_cid = -1;
                itemTp.buyType = "shop";
                UIToolTipManager.Instance.ShowShopSecondPad(true, itemTp);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
            }
            i++;
        }
    }

    private void SetEquipmentAttSoulPanelDefault()
    {
        soulItem.SetValue(null);
        soulItemName.text = string.Empty;
        soulItemName.transform.GetChild(0).GetComponent<UISprite>().width = 80;
        labAttSoulLevelFrom.text = "0";
        sliderCurrentSoulValue.value=0;
        labSoulAttFrom.text = string.Empty;
        labSoulAttTo.text = string.Empty;
        labSoulAttTo.gameObject.SetActive(false);
        labSoulCost.text = "0";
        // The owned count is read live from characterInfo, even in the default state.
        labSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();
    }

    #region 神器回收
    private void InitPanelEecoverySoul()
    {
        SetRecoverSoulPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge15");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge17");
        InitBagItem();
        // Reuses the soul tab's list filler; currentPage must be "BtnEecoverySoul" so the slots
        // get the recovery click handler.
        PutEquipmentAttSoulInBag();//复用附魂系统放置道具进入背包方法
    }

    public void OnClickEecoverySoulBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null)
        {
            return;
        }
        clerSelect();
        gbi.SetSelected(true);
        SetRecoverySoulPanelByBageItem(gbi.bagItem);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnClickRecoverySoulBagItems2(GuiBagItem gbi)
    {
        // The second list's click only passes the item info to sister_helper_notice with false; it
        // does not change the selection.
        PlayerManager.bagPacks.sister_helper_notice(gbi.bagItem.info, false);
    }

    public void OnClickButtonRecoverySoul()
    {
        if (this.recoveryItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        BagItem bi = this.recoveryItem.bagItem;
        int curLvl = (int)bi.info.fh;
        // An item at fh level 0 has nothing to recover, so it is rejected with forge49 before any
        // request is sent.
        if (curLvl == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge49"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
        this.eqp_fh_recover(bi.info.id);
    }

    public void SetRecoverySoulPanelByBageItem(BagItem bi)
    {

        recoveryItem.SetValue(bi);
        recoveryItem.posType = PositionType.None;
        recoveryName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]"; ;

        recoveryName.transform.GetChild(0).GetComponent<UISprite>().width = recoveryName.width + 10;
        needMaterials.Clear();


        int curLvl = (int)bi.info.fh;
        cfg_item_fh_lvl_dict curLvlData = CfgDatabase.svrItemConfig.GetfhSoulLvlByGrp(bi.GetBaseItemTempValueInt("eqp_fh_grp")).fh_lvl;

        // Reads the attribute row at the current level; the panel uses only row 0 and its name,
        // value and nextvalue fields.
        var soullist = CfgDatabase.svrItemConfig.GetfhSoulAttInfo(bi.GetBaseItemTempValueInt("pos"), curLvl);

        int maxlvl = 0;
        for (int i = 1; i <= curLvlData.Count; i++)
        {
            if (curLvlData[i].lvl > maxlvl)
            {
                maxlvl = curLvlData[i].lvl;
            }
        }
        if (curLvl >= maxlvl)
        {
            labReSoulLevelFrom.text = curLvl.ToString();
        }
        else
        {
            labReSoulLevelFrom.text = curLvl.ToString();
        }
        labReSoulAttFrom.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", soullist[0]["name"]._str), new string[] { soullist[0]["value"]._int32.ToString() });
        // The "to" side always shows the same attribute at 0, the value after recovery.
        labReSoulAttTo.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", soullist[0]["name"]._str), new string[] { "0" });
        // The fhpt returned is looked up by level alone, so items of different groups at the same
        // fh level show the same amount.
        labReSoulNum.text = CfgDatabase.svrItemConfig.GetfhSoulRecyleFhptByLv(curLvl).ToString();
        labReSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();

        List<cfg_client_general_tp_item> items = CfgDatabase.clientGeneralConfig.GetSmithyUIItms(6);
        for (int i = 0; i < items.Count; i++)
        {
            needMaterials.Add(items[i].itm);
        }

    }

    private void SetRecoverSoulPanelDefault()
    {
        recoveryItem.SetValue(null);
        recoveryName.text = string.Empty;
        recoveryName.transform.GetChild(0).GetComponent<UISprite>().width = 80;
        // The level label and the slider-like values are not reset here, only the name,
        // attributes, return amount and owned count.
        labReSoulAttFrom.text = string.Empty;
        labReSoulAttTo.text = string.Empty;
        labReSoulNum.text = "0";
        labReSoulOwn.text = PlayerManager.characterInfo.fhpt.ToString();
    }

    #endregion

    #region 强化显示

    public void ShowRightPanel(bool isShow)
    {
        RightPanel.SetActive(isShow);
    }

    public void RefreshStrengthenLv()
    {

        newStrengthen.RefreshData();

    }

    /// <summary>
    /// Opens the pad with argument 5 when showStars is true, otherwise with 0.
    /// </summary>
    public void ShowStrengthen(bool showStars)
    {
        if (showStars)
        {
            ShowPad(true, 5);
        } 
        else
        {
            ShowPad(true, 0);
        } 
    }

    #endregion

    /// <summary>
    /// Rebuilds the transfer lists and then reapplies the highlight for transSelect1 and
    /// transSelect2. SetStarTransSelect runs last, so the highlight lands on the freshly filled
    /// slots.
    /// </summary>
    public void refreshPanelStarTrans()
    {
        InitBagItem();
        PutTransEquipmentInBag();
        RefreshTransItemExist();
        SetStarTransSelect();
    }

    public void ResetStarTrans()
    {
        transItemName[0].text = string.Empty;
        transItemName[1].text = string.Empty;
        transAtt[0].text = string.Empty;
        transAtt[1].text = string.Empty;

        // Returns the machine to state 0, clearing both selections and both slots. Any new choice
        // must start with a source again.
        curTransIdx = 0;
        transSelect1 = null;
        transSelect2 = null;
        transItems[0].SetValue(null);
        transItems[1].SetValue(null);
    }

    public void OnClickStarTransBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) return;
        // Only states 0 and 1 accept a click; once both slots are filled, trans_lab1 is shown
        // until one is removed.
        if (curTransIdx <= 1)
        {
            LimitTransSelect(gbi);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    private void LimitTransSelect(GuiBagItem gbi)
    {
        // The source must already carry an flvl above 0.
        if (curTransIdx == 0)//第一次的时候只能选已强化的
        {
            if (gbi.bagItem.info.flvl == 0)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            transSelect1 = gbi;
            SetStarTransSelect();
            SetStarTransByBageItem(gbi, curTransIdx);
        }
        else if (curTransIdx == 1)
        {
            // The target must share the source's pos and differ in tpid, and its flvl must be
            // lower than the source's. Example: a source at 8 accepts a target at 5 but rejects 8
            // with trans_lab4.
            if (transSelect1.bagItem.GetBaseItemTempValueInt("pos") != gbi.bagItem.GetBaseItemTempValueInt("pos"))//位置不相同
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab3"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            if (transSelect1.bagItem.info.tpid == gbi.bagItem.info.tpid)//相同装备
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab9"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }

            if (transSelect1.bagItem.info.flvl <= gbi.bagItem.info.flvl)//强化等级不能低于目标等级
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            transSelect2 = gbi;
            SetStarTransSelect();
            SetStarTransByBageItem(gbi, curTransIdx);
        }
        // Reached only when a selection was accepted; every rejection returns earlier, so the
        // state does not advance.
        curTransIdx++;
    }

    public void OnClickStarTransBagItems2(GuiBagItem gbi)
    {
    }

    private void SetStarTransSelect()
    {
        // clerSelect drops every highlight, then the current selections are marked again, so
        // removed choices lose their mark.
        clerSelect();
        if (transSelect1 != null) transSelect1.SetSelected(true);
        if (transSelect2 != null) transSelect2.SetSelected(true);
    }
    public void SetStarTransByBageItem(GuiBagItem gbi, int index)
    {
        BagItem bi = gbi.bagItem;
        // Also records the selection, so callers outside LimitTransSelect keep transSelect1 or
        // transSelect2 in step with the slot.
        if (index == 0) transSelect1 = gbi;
        else transSelect2 = gbi;

        transItems[index].SetValue(bi);
        transItems[index].posType = PositionType.None;
        transItems[index].ActionOnClick = OnTransItemClick;

        transItemName[index].text = UIUtility.GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]"; ;
        // Caps the name label at 145 pixels, and its background sprite follows at label width +
        // 10.
        transItemName[index].width = transItemName[index].width <= 145 ? transItemName[index].width : 145;
        transItemName[index].transform.GetChild(0).GetComponent<UISprite>().width = transItemName[index].width + 10;

        // Only the source slot fills the attribute text; the target slot shows just its icon and
        // name.
        if (index == 0)
        {
            SetStarTransText(bi.info.tpid, bi.info.flvl, bi);
        }
    }

    public void SetStarTransText(uint tpid, uint tempLevel, BagItem bi)
    {
        // Items without an eqp_forge_grp leave the attribute labels unchanged.
        if (!bi.ContainsBaseItemTempValue("eqp_forge_grp")) return;
        cfg_item_eqp_forge_grp lvlByGrp = CfgDatabase.svrItemConfig.GetForgeLvlByGrp(bi.GetBaseItemTempValueInt("eqp_forge_grp"));
        cfg_item_forge_lvl_dict lvlArr = lvlByGrp.forge_lvl;
        bool maxLvl = false;
        // Level 13 or higher is clamped to 13 and then lowered to 12, so lvlArr is read at most at
        // key 13. Example: flvl 15 becomes 12 and reads entry 13, while flvl 5 reads entry 6.
        if (tempLevel >= 13)
        {
            tempLevel = 13u;
            maxLvl = true;
        }
        if (tempLevel == 13) tempLevel -= 1;
        List<cfg_item_frgitm> fmConsumes = lvlArr[(int)tempLevel + 1].frgitm;
        List<int> attValues = new List<int>();
        List<string> attDatas = new List<string>();
        // Takes the first forge_att group of the equip template and computes each attribute's
        // bonus at tempLevel, after the clamp above.
        if (bi.ContainsBaseItemTempValue("forge_att"))
        {
            var fAtts = ((object)bi.baseItemTemp as cfg_item_equip).forge_att[0];
            for (int i = 0; i < fAtts.datas.Count; i++)
            {
                string attData = fAtts.datas[i].tpStr;
                attDatas.Add(attData);
                attValues.Add(UIUtility.GetForgeAttLvlAdd(attData, (int)tempLevel));
            }
        }
        // Only two attribute labels exist; a third attribute is ignored, and missing ones are
        // blanked.
        for (int i = 0; i < 2; i++)
        {
            if (attValues.Count > i) transAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", attDatas[i]), new string[] { attValues[i].ToString() });
            else transAtt[i].text = string.Empty;
        }
    }

    private void OnTransItemClick(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) return;
        // Removal goes through a confirm dialog naming the item; OnTransItemDClick runs only when
        // it is confirmed.
        UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab6"), new string[] { SystemManager.database.GetLanguagePark("itemname", gbi.bagItem.info.tpid.ToString()) }), () =>
        {
            OnTransItemDClick(gbi);
        }, null, true);
    }

    private void OnTransItemDClick(GuiBagItem gbi)
    {
        uint tid = gbi.bagItem.info.id;
        // Nothing is removed in state 0, when no slot holds an item.
        if (curTransIdx == 0 || tid == 0) return;
        // Removing the source also clears the target, because a target is only valid against its
        // source; any other id is treated as slot 1.
        if (tid == transItems[0].bagItem.info.id)
        {
            transItemName[0].text = string.Empty;
            transItemName[1].text = string.Empty;
            RemoveTransItem(0);
        }
        else
        {
            transItemName[1].text = string.Empty;
            RemoveTransItem(1);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    private void RemoveTransItem(int index)
    {
        if (index == 0)
        {
            ResetStarTrans();
        }
        else
        {
            // Dropping only the target returns the machine to state 1, so the next accepted list
            // click fills slot 1 again.
            curTransIdx = 1;
            transSelect2 = null;
            transItems[index].SetValue(null);
        }
        SetStarTransSelect();
    }

}
