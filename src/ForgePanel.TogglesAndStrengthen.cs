/*
 * Runs the forge window's tab switching, help text, collapsible list headers and the equipment
 * strengthening page. A tab toggle hides every sub-panel, records the tab name in currentPage and
 * starts that page's setup; OnClickBtnRemark later uses currentPage to pick the help text. On the
 * strengthening page, PutStrengthenEquipmentInBag fills the equipped list and the bag list with
 * clickable slots. A click routes through SetStrengthenPanelByBageItem into SetStrengthenText,
 * which reads the item's forge-group config to show levels, stars, attributes, materials, gold and
 * success rate. OnClickStrengthen re-checks the same config against the player's gold and items
 * before calling eqp_forge with the next level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 熔炉主界面，管理各个子界面
/// </summary>
public partial class ForgePanel : PadBase
{
    /// <summary>
    /// Handler for the group 204 tab toggles. The value check matters because a toggle group fires
    /// for the toggle being switched off as well, so only the newly checked toggle acts. The tab
    /// name is stored in currentPage before any page setup runs, and the shared bag list scroll is
    /// reset on every switch.
    /// </summary>
    public void SwitchToggle()
    {
        if (UIToggle.current.value && UIToggle.current.group == 204)
        {
            // All eight sub-panels are hidden first, so exactly one stays visible when the name
            // matches a branch below, and none does when it matches no branch.
            PanelStrengthen.SetActive(false);
            PanelStars.SetActive(false);
            PanelStarTrans.SetActive(false);
            PanelInlay.SetActive(false);
            PanelAttached.SetActive(false);
            PanelPetChange.SetActive(false);
            PanelEquipmentAttSoul.SetActive(false);
            PanelEecoverySoul.SetActive(false);
            currentPage = UIToggle.current.name;
            tfList1BagItems.GetComponent<UIScrollView>().ResetPosition();
            if (UIToggle.current.name == "BtnNewStrengthen")
            {
                PanelStrengthen.SetActive(true);
            }
            else if (UIToggle.current.name == "BtnStars")
            {
                PanelStars.SetActive(true);
                InitPanelStrengthen();
            }
            else if (UIToggle.current.name == "BtnStarTrans")
            {
                PanelStarTrans.SetActive(true);
                refreshPanelStarTrans();
            }
            else if (UIToggle.current.name == "BtnInlay")
            {
                PanelInlay.SetActive(true);
                InitPanelInlay();
            }
            else if (UIToggle.current.name == "BtnAttached")
            {
                PanelAttached.SetActive(true);
                InitPanelAttached();
            }
            else if (UIToggle.current.name == "BtnPetChange")
            {
                PanelPetChange.SetActive(true);
                InitPanelPetChange();
            }
            else if (UIToggle.current.name == "BtnEquipmentAttSoul")
            {
                PanelEquipmentAttSoul.SetActive(true);
                InitPanelEquipmentAttSoul();
            }
            else if (UIToggle.current.name == "BtnEecoverySoul")
            {
                PanelEecoverySoul.SetActive(true);
                InitPanelEecoverySoul();
            }
            this.firstOpen = false;
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }
    void initTween()
    {
        if (!firstOpen)
        {

        }
    }

    public void OnClickClose()
    {
        ShowPad(false);
    }


    void ShowTween1()
    {
        OnTween1Clicked();
    }

    /// <summary>
    /// Called when the first header tween ends. It nudges and resets the scroll view so its content
    /// is laid out again, then negates tfTween1's Y scale, so the 1 / -1 sign of that scale records
    /// which state the section is in.
    /// </summary>
    public void OnTween1Finished()
    {
        usv1.Scroll(0.001f);
        usv1.ResetPosition();
        tfTween1.localScale = new Vector3(1, -1 * tfTween1.localScale.y, 1);
        return;
    }


    /// <summary>
    /// Handler for the group 21 toggles. "body" shows TweenGo1 and hides TweenGo2, "bag" does the
    /// reverse, and any other name changes nothing.
    /// </summary>
    public void ChangeToggle()
    {
        if (UIToggle.current.value && UIToggle.current.group == 21)
        {
            //主角部分
            if (UIToggle.current.name == "body")
            {
                TweenGo1.gameObject.SetActive(true);
                TweenGo2.gameObject.SetActive(false);
               
			}//背包部分
            else if (UIToggle.current.name == "bag")
            {
                TweenGo2.gameObject.SetActive(true);
                TweenGo1.gameObject.SetActive(false);
			
            }
        }
    }
    public void OnClick1Show()
    {
       
    }

    
    public void OnClick2Show()
    {
       

    }
   

    /// <summary>
    /// Uses the Y scales of tfTween1 and tfTween2 (1 or -1) as open/closed markers and plays the
    /// second title tween only when the two differ. For example, (1, -1) and (-1, 1) play it, while
    /// (1, 1) and (-1, -1) do nothing.
    /// </summary>
    public void OnTween1Clicked()
    {
        if (tfTween1.localScale.y == 1 )
        {
            if (tfTween2.localScale.y == -1)
            {
                tfTitleTween2.GetComponent<UIPlayTween>().Play(true);
            }
        }
        else if(tfTween2.localScale.y == 1)
        {
            tfTitleTween2.GetComponent<UIPlayTween>().Play(true);
        }
    }
    /// <summary>
    /// Mirror of OnTween1Clicked with the roles swapped: the first title tween plays only when the
    /// two Y scales differ.
    /// </summary>
    public void OnTween2Clicked()
    {
        if (tfTween2.localScale.y == 1)
        {
            if (tfTween1.localScale.y == -1)
            {
                tfTitleTween1.GetComponent<UIPlayTween>().Play(true);
            }
        }
        else if(tfTween1.localScale.y == 1)
        {
            tfTitleTween1.GetComponent<UIPlayTween>().Play(true);
        }
    }
    /// <summary>
    /// Chooses the help text from currentPage, the tab name stored by SwitchToggle. Each tab maps
    /// to its own "smithytips" key. An unmatched page leaves the content as the initial empty
    /// string.
    /// </summary>
    public void OnClickBtnRemark()
    {
        string titleOfPanel = string.Empty;
        string contentOfPanel = string.Empty;

        if (currentPage == "BtnNewStrengthen")
        {
            titleOfPanel = "强化";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_0_1");
        }
        else if (currentPage == "BtnStars")
        {
            titleOfPanel = "炼星";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_0");
        }
        else if (currentPage == "BtnStarTrans")
        {
            titleOfPanel = "炼星转移";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_9");
        }
        else if (currentPage == "BtnInlay")
        {
            titleOfPanel = "镶嵌";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_1");
        }
        else if (currentPage == "BtnAttached")
        {
            titleOfPanel = "赋属";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_2");
        }
        else if (currentPage == "BtnPetChange")
        {
            titleOfPanel = "灵兽转职";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_3");
        }
        else if (currentPage == "BtnEquipmentAttSoul")
        {
            titleOfPanel = "装备附魂";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_5");
        }
        else if (currentPage == "BtnEecoverySoul")
        {
            titleOfPanel = "魂力回收";
            contentOfPanel = SystemManager.database.GetLanguagePark("smithytips", "tips_6");

        }

        UIToolTipManager.Instance.ShowHelpTip(contentOfPanel);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Opens the window if it is hidden, then runs OpenSaleOperate as a coroutine on this
    /// component.
    /// </summary>
    public void ShowSale(BagItem item)
    {
        if (!IsShow())
        {
            ShowPad(true);
        }
        StartCoroutine(OpenSaleOperate(item));
    }

    /// <summary>
    /// When the item is non-null it plays the sell sound once and ends at the yield break. A null
    /// item ends the coroutine without any sound.
    /// </summary>
    IEnumerator OpenSaleOperate(BagItem item)
    {
        while (item != null)
        {
            GameManager.audioManager.PlayAndCacheSoundWithName("sell_equip");
            yield break;
        }
    }

    /// <summary>
    /// Selects every list-1 slot whose item id equals the given item's id, after clearing all
    /// selections, then loads that item into the strengthening panel. A null item is ignored before
    /// any state changes.
    /// </summary>
    public void OnClickBodyItems(BagItem gbi)
    {
        if (gbi == null)
            return;
        clerSelect();
        if (gbisBagItem1 != null)
        {
            for (int i = 0; i < gbisBagItem1.Length; i++)
            {
                if (gbisBagItem1[i].bagItem != null && gbisBagItem1[i].bagItem.info.id == gbi.info.id)
                {
                    gbisBagItem1[i].SetSelected(true);
                }
            }
        }

        SetStrengthenPanelByBageItem(gbi);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 一键强化
    /// </summary>
    public void OnClickChainStrengthen()
    {
        // Delegates to the bag panel's link tips. This class keeps no state for the chain action.
        GUIManager.BagPanel.BagLinkTips.OnClickChainStrengthen();
    }

    /// <summary>
    /// 一键镶嵌
    /// </summary>
    public void OnClickChainInlay()
    {
        GUIManager.BagPanel.BagLinkTips.OnClickChainInlay();
    }

    /// <summary>
    /// 一键附魂
    /// </summary>
    public void OnClickChainSoul()
    {
        GUIManager.BagPanel.BagLinkTips.OnClickChainSoul();
    }

    /// <summary>
    /// 强化页面赋值
    /// </summary>
    void InitBagItem()
    {
        // Hides every slot in both lists, along with child 12, the forge-level label, so slots
        // left unfilled by PutStrengthenEquipmentInBag stay hidden.
        for (int i = 0; i < gbisBagItem1.Length; i++)
        {
            gbisBagItem1[i].gameObject.SetActive(false);
            gbisBagItem1[i].transform.GetChild(12).gameObject.SetActive(false);
        }
        for (int i = 0; i < gbisBagItem3.Length; i++)
        {
            gbisBagItem3[i].gameObject.SetActive(false);
            gbisBagItem3[i].transform.GetChild(12).gameObject.SetActive(false);
        }
    }
    //强化Panel赋值
    void InitPanelStrengthen()
    {
        // Resets the centre panel before the lists are rebuilt, so no item from an earlier visit
        // stays selected. The lists are then cleared and filled again.
        SetStrengthenPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge6");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge8");
        InitBagItem();
        PutStrengthenEquipmentInBag();
    }
    /// <summary>
    /// 清除选中数据
    /// </summary>
    void clerSelect()
    {
        for (int i = 0; i < gbisBagItem1.Length; i++)
        {
            gbisBagItem1[i].SetSelected(false);
        }
        for (int i = 0; i < gbisBagItem3.Length; i++)
        {
            gbisBagItem3[i].SetSelected(false);
        }
    }

    /// <summary>
    /// 背包里的装备被点击
    /// </summary>
    /// <param name="gbi"></param>
    public void OnClickStrengthenBagItems1(GuiBagItem gbi)
    {
        // Slots without an item are ignored. Otherwise only the clicked slot stays selected across
        // both lists.
        if (gbi.bagItem == null)
            return;
        clerSelect();//d先清除选中状态

        gbi.SetSelected(true);

        SetStrengthenPanelByBageItem(gbi.bagItem);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 打开强化材料的查看界面
    /// </summary>
    /// <param name="gbi"></param>
    public void OnClickStrengthenBagItems2(GuiBagItem gbi)
    {
        // Acts only while the equipment soul tab is the current page. On every other page the
        // click does nothing.
        if (currentPage == "BtnEquipmentAttSoul")
        {
            PlayerManager.bagPacks.sister_helper_notice(gbi.bagItem.info, false);
        }
    }

    /// <summary>
    /// 强化
    /// </summary>
    public void OnClickStrengthen()
    {
        // Checks run in this order: an item must be selected, its forge level must be below 13,
        // and it must have a forge group. Then the gold and every material must cover the next
        // level's cost. Each failure except the missing group shows a pop-up message and stops.
        if (strengItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"),
                PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        if (strengItem.bagItem.info.flvl >= 13)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge10"),
                PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        if (!strengItem.bagItem.ContainsBaseItemTempValue("eqp_forge_grp"))
        {
            return;
        }
        cfg_item_eqp_forge_grp cfg_eqp_forge_grp = CfgDatabase.svrItemConfig.GetForgeLvlByGrp(strengItem.bagItem.GetBaseItemTempValueInt("eqp_forge_grp"));
        cfg_item_forge_lvl_dict dict_forge_lvl = cfg_eqp_forge_grp.forge_lvl;
        uint itemLevel = strengItem.bagItem.info.flvl;
        // When the forge level equals the number of config entries, the level is stepped back by
        // one, so the lookup below reads the last entry instead of one past the end. For example,
        // with 12 entries and level 12, entry 12 is read.
        if (itemLevel == (uint)dict_forge_lvl.Count)
        {
            itemLevel--;
        }
        int needGold = dict_forge_lvl[(int)(itemLevel + 1)].gold;
        if (needGold > PlayerManager.characterInfo.gold)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge11"),
                PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        List<cfg_item_frgitm> frgitms = dict_forge_lvl[(int)(itemLevel + 1)].frgitm;
        for (int i = 0; i < frgitms.Count; i++)
        {
            // Compares each material's cost with the count the player holds in the bag. The first
            // shortfall names that item in the message and stops the loop.
            if (frgitms[i].cost_cnt > (long)PlayerManager.bagPacks.GetItemCount(frgitms[i].itm))
            {
                string itemName = SystemManager.database.GetLanguagePark("itemname", frgitms[i].itm + string.Empty);
                UIToolTipManager.Instance.ShowPopTipMessage(itemName + SystemManager.database.GetLanguagePark("newpanel", "forge12"),
                    PopTipMsgType.SYSMSG_TYPE_RB1);
                return;
            }
        }
        eqp_forge(strengItem.bagItem.info.id, strengItem.bagItem.info.flvl + 1);//强化发送的参数为强化后的等级
        ForgeEffect.gameObject.SetActive(true);
        ForgeEffect.ResetToBeginning();
        ForgeEffect.Play();
        // Cancelling the pending hide first means repeated clicks restart the one-second timer.
        // Without it, an earlier call could hide an effect that has only just restarted.
        CancelInvoke("SetForgeEffectFalse");
        Invoke("SetForgeEffectFalse", 1f);
        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
    }

    void SetForgeEffectFalse()
    {
        ForgeEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化选定的强化装备
    /// </summary>
    /// <param name="bi"></param>
    public void SetStrengthenPanelByBageItem(BagItem bi)
    {
        // The slot's position type is set to None after the item is assigned. The quality colour
        // prefix and the closing "[-]" wrap the localized name in NGUI colour markup.
        strengItem.SetValue(bi);
        strengItem.posType = PositionType.None;//设置物品的位置
        strengItemName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]";//名字设置颜色
        // The background sprite is resized from the label's width after the text is set, so it
        // follows the new name length with 10 units of padding.
        strengItemName.transform.GetChild(0).GetComponent<UISprite>().width = strengItemName.width + 10;
        SetStrengthenText(bi.info.tpid, bi.info.flvl, bi);
    }
    //设置强化中间星级等信息
    public void SetStrengthenText(uint tpid, uint tempLevel, BagItem bi)
    {
        // A template id of 0 resets the panel to its defaults instead of reading any config.
        if (tpid == 0)
        {
            SetStrengthenPanelDefault();
            return;
        }
        goStrenLevelUp.SetActive(true);
        goStrenStars.SetActive(true);
        goStrenAttChange.SetActive(true);
        goStrenNeed.SetActive(true);
        if (!bi.ContainsBaseItemTempValue("eqp_forge_grp"))
        {
            return;
        }
        cfg_item_eqp_forge_grp cfg_eqp_forge_grp = CfgDatabase.svrItemConfig.GetForgeLvlByGrp(bi.GetBaseItemTempValueInt("eqp_forge_grp"));
        cfg_item_forge_lvl_dict dict_forge_lvl = cfg_eqp_forge_grp.forge_lvl;

        //当等级达到13级时取值为当前等级减1
        bool isStrengthed = false;
        // Levels of 13 or more are capped at 13 and marked as maxed, then stepped down to 12 so
        // the config lookup below reads entry 13, the last step. For example, level 5 reads entry
        // 6 and shows 5 → 6 with 5 stars, while level 15 reads entry 13 and shows 13 → 13 with all
        // 13 stars lit.
        if (tempLevel >= 13)
        {
            tempLevel = 13;
            isStrengthed = true;
        }
        if (tempLevel == 13)
        {
            tempLevel--;
        }
        int needGold = dict_forge_lvl[(int)(tempLevel + 1)].gold;
        int rate = dict_forge_lvl[(int)(tempLevel + 1)].rate;
        List<cfg_item_frgitm> frgitms = dict_forge_lvl[(int)(tempLevel + 1)].frgitm;

        List<int> tempAtt = new List<int>();//存升级前的装备属性
        List<int> tempAfterLevelupAtt = new List<int>();//升级后的装备属性
        List<String> attStr = new List<string>();
        // Attribute values come from the first forge_att entry of the equipment template. Each
        // attribute is computed at the current level and at the next level, so the two lists line
        // up index by index with attStr.
        if (bi.ContainsBaseItemTempValue("forge_att"))
        {
            cfg_item_forge_att cfg_forge_att;
            cfg_forge_att = (bi.baseItemTemp as cfg_item_equip).forge_att[0];
            for (int i = 0; i < cfg_forge_att.datas.Count; i++)
            {
                string attStrs = cfg_forge_att.datas[i].tpStr;
                attStr.Add(attStrs);
                tempAtt.Add(UIUtility.GetForgeAttLvlAdd(attStrs, (int)tempLevel));
                tempAfterLevelupAtt.Add(UIUtility.GetForgeAttLvlAdd(attStrs, (int)(tempLevel + 1)));
            }
        }
        if (labStrenCurrLevel == null || labStrenNextLevel)
        {
            labStrenCurrLevel = goStrenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
            labStrenNextLevel = goStrenLevelUp.transform.GetChild(1).GetComponent<UILabel>();
        }
        if (isStrengthed)
        {
            // At max level both labels show the capped level, 12 + 1 = 13, so no further step is
            // shown.
            labStrenCurrLevel.text = UIUtility.ConvertToSpecNum(((tempLevel + 1)).ToString(), "g");
            labStrenNextLevel.text = UIUtility.ConvertToSpecNum(((tempLevel + 1)).ToString(), "g");
        }
        else
        {
            labStrenCurrLevel.text = UIUtility.ConvertToSpecNum((tempLevel).ToString(), "g");
            labStrenNextLevel.text = UIUtility.ConvertToSpecNum((tempLevel + 1).ToString(), "g");
        }

        //赋值星星
        int level = 0;
        if (isStrengthed)
        {
            level = (int)tempLevel + 1;
        }
        else
        {
            level = (int)tempLevel;
        }
        // Lights the first level stars and greys the rest of the 13. The sparkle effect is moved
        // onto each star that changes from grey to lit, so after the loop it sits on the highest
        // newly lit star and plays for one second.
        for (int i = 0; i < 13; i++)
        {
            if (i < level)
            {
                UISprite temp = goStrenStars.transform.GetChild(i).GetComponent<UISprite>();
                if(temp.spriteName != "星星")
                {
                    StarEffect.gameObject.SetActive(true);
                    StarEffect.transform.parent = temp.cachedTransform;
                    StarEffect.transform.localPosition = Vector3.zero;
                    StarEffect.ResetToBeginning();
                    StarEffect.Play();
                    CancelInvoke("SetStarEffectFalse");
                    Invoke("SetStarEffectFalse", 1f);
                }
                temp.spriteName = "星星";
            }
            else
            {
                goStrenStars.transform.GetChild(i).GetComponent<UISprite>().spriteName = "星星-灰化";
            }
        }
        // The attribute labels are looked up once from the children of goStrenAttChange. Children
        // 0 and 2 hold the current values and children 1 and 3 the next-level values.
        if (labStrenCurrAtt == null || labStrenNextAtt == null)
        {
            labStrenCurrAtt = new List<UILabel>();
            labStrenNextAtt = new List<UILabel>();

            labStrenCurrAtt.Add(goStrenAttChange.transform.GetChild(0).GetComponent<UILabel>());
            labStrenNextAtt.Add(goStrenAttChange.transform.GetChild(1).GetComponent<UILabel>());
            labStrenCurrAtt.Add(goStrenAttChange.transform.GetChild(2).GetComponent<UILabel>());
            labStrenNextAtt.Add(goStrenAttChange.transform.GetChild(3).GetComponent<UILabel>());
        }
        // Only two attribute rows exist. Rows without an attribute are blanked, and attributes
        // past the second are not shown.
        for (int i = 0; i < 2; i++)
        {
            if (tempAtt.Count > i)
            {
                labStrenCurrAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", attStr[i]), new string[] { tempAtt[i] + "" });
                labStrenNextAtt[i].text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", attStr[i]), new string[] { tempAfterLevelupAtt[i] + "" });
            }
            else
            {
                labStrenCurrAtt[i].text = string.Empty;
                labStrenNextAtt[i].text = string.Empty;
            }
        }
        // needMaterials is rebuilt to hold the ids of the materials shown. Up to three material
        // slots show each required item with the held count against the cost, and slots beyond the
        // config list are hidden.
        needMaterials.Clear();
        //赋值强化所需物品
        for (int i = 0; i < 3; i++)
        {
            if (i < frgitms.Count)
            {
                Transform tempInfo = goStrenNeed.transform.GetChild(i);
                tempInfo.gameObject.SetActive(true);
                tempInfo.GetComponent<GuiBagItem>().SetValue(frgitms[i].itm, BagItemType.NONE_BAG_TYPE);
                int count = PlayerManager.bagPacks.GetItemCount(frgitms[i].itm);
                tempInfo.GetComponent<GuiBagItem>().SetItemNum(count, frgitms[i].cost_cnt);
                needMaterials.Add(frgitms[i].itm);
            }
            else
            {
                goStrenNeed.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        //修改底部消耗
        if (needGold > PlayerManager.characterInfo.gold)
        {
            labStrenCoinNum.text = "[f90808]" + needGold;
        }
        else
        {
            labStrenCoinNum.text = needGold.ToString();
        }
        //修改成功率
        string timeeff = string.Empty;
        // While festival activity 1 is open, an extra localized suffix is added after the success
        // rate.
        if (GUIManager.FestivalPanel.CheckActIsOpen(1))
        {
            timeeff = SystemManager.database.GetLanguagePark("Probability", "qianghua");
        }
        labStrenRate.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + rate + "%" + timeeff;
    }


    void SetStarEffectFalse()
    {
        StarEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// 把已穿戴装备放入列表1，背包中的装备放入列表3
    /// </summary>
    public void PutStrengthenEquipmentInBag()
    {
        // Fills list 1 first with at most one equipped item whose pos is 6, so it takes slot 0.
        // The second pass adds the other equipped items, skipping pos 6, pos 12 and any pos above
        // 15. Both passes share the counter, so list 1 stops at 30 entries in total.
        int list = 0;
        //已穿戴装备放入"List1"，武器排在最前
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem equipItem = item.Value;
            if (equipItem == null) { continue; }
            if (equipItem.GetBaseItemTempValueInt("pos") == 6)
            {
                gbisBagItem1[list].gameObject.SetActive(true);
                gbisBagItem1[list].SetValue(equipItem);
                gbisBagItem1[list].ActionOnClick = OnClickStrengthenBagItems1;
                
                gbisBagItem1[list].transform.GetChild(12).gameObject.SetActive(true);
                // Slot children 9 to 12 hold the coloured item name, a fixed localized caption,
                // the value from UIUtility.GetCombpt and the forge level. This layout repeats for
                // every filled slot.
                gbisBagItem1[list].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[list].bagItem.info.qual)
                                                                                        + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[list].bagItem.info.tpid.ToString()) + "[-]";
                gbisBagItem1[list].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                gbisBagItem1[list].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[list].bagItem.info) + string.Empty;
                gbisBagItem1[list].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[list].bagItem.info.flvl.ToString(), "g");
                list++;
                break;
            }
        }
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem equipItem = item.Value;
            if (equipItem == null) { continue; }
            if (equipItem.GetBaseItemTempValueInt("pos") > 15) { continue; }//不能强化灵兽装备
            if (equipItem.GetBaseItemTempValueInt("pos") == 12) { continue; }//不能强化特殊装备
            if (equipItem.GetBaseItemTempValueInt("pos") != 6)
            {
                gbisBagItem1[list].gameObject.SetActive(true);
                gbisBagItem1[list].SetValue(equipItem);
                gbisBagItem1[list].ActionOnClick = OnClickStrengthenBagItems1;
                gbisBagItem1[list].transform.GetChild(12).gameObject.SetActive(true);
                gbisBagItem1[list].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[list].bagItem.info.qual)
                                                                                        + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[list].bagItem.info.tpid.ToString()) + "[-]";
                gbisBagItem1[list].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                gbisBagItem1[list].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[list].bagItem.info) + string.Empty;
                gbisBagItem1[list].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[list].bagItem.info.flvl.ToString(), "g");
                list++;
                if (list >=30)
                {
                    break;
                }
            }
        }
        // The counter is reset because the bag items go into the separate list 3. Only items with
        // type 1 are added, using the same pos filters as the equipped list, up to 30 entries.
        list = 0;
        foreach ( var item in PlayerManager.bagPacks.BagItemPackIndexs )
        {
            BagItem bagItem = item.Value;

            if (bagItem == null) { continue; }
            if (bagItem.GetBaseItemTempValueInt("type") != 1) { continue; }//不是装备不添加
            if (bagItem.GetBaseItemTempValueInt("pos") > 15) { continue; }//不能强化灵兽装备
            if (bagItem.GetBaseItemTempValueInt("pos") == 12) { continue; }//不能强化特殊装备
            gbisBagItem3[list].gameObject.SetActive(true);
            gbisBagItem3[list].SetValue(bagItem);
            gbisBagItem3[list].ActionOnClick = OnClickStrengthenBagItems1;
            gbisBagItem3[list].transform.GetChild(12).gameObject.SetActive(true);
            gbisBagItem3[list].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[list].bagItem.info.qual)
                                                                                        + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[list].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem3[list].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem3[list].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[list].bagItem.info) + string.Empty;
            gbisBagItem3[list].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[list].bagItem.info.flvl.ToString(), "g");
           
            list++;
            if (list >= 30)
            {
                break;
            }
        }
    }
    /// <summary>
    /// 强化界面默认值
    /// </summary>
    void SetStrengthenPanelDefault()
    {
        // Clears the selected item and restores the name background width to 80. It zeroes the
        // level labels, greys all 13 stars, hides the attribute and material groups, and shows a
        // 0% rate and 0 gold. The level and star groups stay active.
        strengItem.SetValue(null);
        strengItemName.text = string.Empty;
        strengItemName.transform.GetChild(0).GetComponent<UISprite>().width = 80;
        if (labStrenCurrLevel == null || labStrenNextLevel)
        {
            labStrenCurrLevel = goStrenLevelUp.transform.GetChild(0).GetComponent<UILabel>();
            labStrenNextLevel = goStrenLevelUp.transform.GetChild(1).GetComponent<UILabel>();
        }
        labStrenCurrLevel.text = UIUtility.ConvertToSpecNum("0", "g");
        labStrenNextLevel.text = UIUtility.ConvertToSpecNum("0", "g");
        for (int i = 0; i < 13; i++)
        {
            goStrenStars.transform.GetChild(i).GetComponent<UISprite>().spriteName = "星星-灰化";
        }
        goStrenAttChange.SetActive(false);
        goStrenNeed.SetActive(false);
        labStrenRate.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + 0 + "%";
        labStrenCoinNum.text = "0";
        needMaterials.Clear();
    }
    public void OnClickStrengPlusToM(GameObject obj)
    {
        // cachePb and callback are cleared and needCallBack is set before the item-origin tip
        // opens for the clicked slot's item.
        cachePb = null;
        callback = null;
        needCallBack = true;
        UIToolTipManager.Instance.ShowItemOrigian(true, obj.GetComponent<GuiBagItem>().bagItem);
    }
}
