/*
 * Fills the forge panel's two bag grids and its detail side for two pages: attaching an extra
 * attribute to an item, and raising an item's transfer level. Equipment goes into gbisBagItem1 and
 * bag items into gbisBagItem3, but only items whose base template has the page's key
 * ("addition_att_grp" or "transfer_att_grp"). Clicking a slot selects the item into AttItem or
 * petGuiBagItem and draws its current and next level, gold, success rate and materials from the
 * server item config. The action buttons read that same config again and recheck materials and
 * gold before calling eqp_adhere, eqp_adhere_del or eqp_transfar. needMaterials, NeedTpid,
 * PetNeeditem and the callback fields are the state shared with the rest of the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//根据附属来将锻造背包排版
public partial class ForgePanel : PadBase
{
    /// <summary>
    /// Makes two passes with the same slot layout: child 9 is the quality-coloured name, 10 a fixed
    /// caption, 11 the value from UIUtility.GetCombpt and 12 the formatted flvl. Only slots that
    /// get an item are touched here.
    /// </summary>
    private void PutAttachedEquipmentInBag()
    {
        // count is the next grid slot to fill. It only grows when an item passes the filter, so
        // skipped items leave no gaps.
        int count = 0;

        //装备
        foreach (var equipPair in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            // Items whose template lacks an attachment group cannot be enchanted, so they get no
            // slot.
            if (!equipPair.Value.ContainsBaseItemTempValue("addition_att_grp"))
            {
                continue;
            }

            gbisBagItem1[count].gameObject.SetActive(true);

            gbisBagItem1[count].SetValue(equipPair.Value);

            // Slots in both grids send clicks to OnClickAttachedBagItems1, so one handler serves
            // equipment and bag items alike.
            gbisBagItem1[count].ActionOnClick = new System.Action<GuiBagItem>(OnClickAttachedBagItems1);

            // GetItemColorbyQual opens an NGUI colour tag and the trailing "[-]" closes it, so
            // only the item name takes the quality colour.
            gbisBagItem1[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[count].bagItem.info.qual)
                + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem1[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[count].bagItem.info) + "";
            gbisBagItem1[count].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[count].bagItem.info.flvl.ToString(), "g");


            count += 1;
            // At most 30 matching items from each pack are shown. Any further ones are silently
            // left out.
            if (count >= 30)
                break;
        }

        // The second pass fills a different grid (gbisBagItem3), so it starts again at slot 0.
        count = 0;
        //道具
        foreach (var itemPair in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            if (!itemPair.Value.ContainsBaseItemTempValue("addition_att_grp"))
            {
                continue;
            }

            gbisBagItem3[count].gameObject.SetActive(true);

            gbisBagItem3[count].SetValue(itemPair.Value);

            gbisBagItem3[count].ActionOnClick = new System.Action<GuiBagItem>(OnClickAttachedBagItems1);

            gbisBagItem3[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[count].bagItem.info.qual)
                    + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem3[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem3[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[count].bagItem.info) + "";
            gbisBagItem3[count].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[count].bagItem.info.flvl.ToString(), "g");

            count += 1;
            if (count >= 30)
                break;
        }

    }

    //设置所有附属页面[根据物品附魔信息]
    public void SetAttachedPanelByBageItem(BagItem bi)
    {
        // The panel is reset first, so the early return below for an item without an attachment
        // group still leaves the default display.
        SetAttachedPanelDefault();

        AttItem.SetValue(bi);
        AttItem.posType = PositionType.None;

        AttItemName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual)
            + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]";

        // The name's background sprite follows the label's rendered width plus 10 pixels, so
        // longer names get a wider backing.
        AttItemName.transform.GetChild(0).GetComponent<UISprite>().width = AttItemName.width + 10;

        //如果装备不存在附属属性,则显示默认
        if (!bi.ContainsBaseItemTempValue("addition_att_grp"))
        {
            return;
        }

        // The group id comes from the item's template. Each group entry, picked by attribute id,
        // names an attribute whose per-level table is fetched next.
        cfg_item_eqp_addition_att_grp equipAttachGroup = CfgDatabase.svrItemConfig.get_eqp_addition_att_grp(bi.GetBaseItemTempValueInt("addition_att_grp"));

        bool yiYong = false;  //是否是以太精粹

        //下一级的附魔属性配置
        int add_id = (int)bi.info.addition_att.att_id;
        // att_id 0 means the item has no attachment yet. It is then treated as attribute 1 and
        // drawn in first-enchant mode (yiYong). For example, att_id 0 and att_lvl 0 read group[1]
        // and its level-0 row.
        int add_lvl = (int)bi.info.addition_att.att_lvl;
        //第一次附魔,没有属性
        if (add_id == 0)
        {
            add_id = 1;
            yiYong = true;
        }

        // group is indexed directly by add_id, so ids start at 1 and there is no slot 0.
        string add_name = equipAttachGroup.group[add_id].name;

        cfg_item_addition_att_lvl cfg_addition_att_lvl = CfgDatabase.svrItemConfig.get_addition_att_lvl(equipAttachGroup.group[add_id].name);

        bool IsPercent = false;  //是否是百分比附魔,以前用的策划加的2个附魔行为特殊,服务器使用*10,客户端/10
        // These seven attribute names are stored as ten times the shown value. For example, an add
        // of 35 is displayed as "3.5".
        if (add_name == "direct_sub_def" || add_name == "matk_mul" || add_name == "direct_sub_atker_atk"
            || add_name == "passive_add_rage" || add_name == "trig_state_poi" || add_name == "atk_rate_mul" 
            || add_name == "miss_rate_mul")
        {
            IsPercent = true;
        }

        //当前强化配置
        cfg_item_att_lvl curLvlAttConfig = cfg_addition_att_lvl.att_lvl[add_lvl];
        //下一级附魔配置
        cfg_item_att_lvl nextLvlAttConfig = null;

        //不存在下一级附魔配置
        if (add_lvl >= 10)
        {
            // Level 10 is the cap (OnClickBtnAttached refuses at 10 or above). With no row 11, the
            // current row stands in as the "next" row so the labels still have values.
            nextLvlAttConfig = curLvlAttConfig;
        }
        else
        {
            nextLvlAttConfig = cfg_addition_att_lvl.att_lvl[add_lvl + 1];
        }

        //所需材料
        int needItem = curLvlAttConfig.cost_itm;
        // The material item and count always come from the current level's row, while gold and
        // rate come from the next row except on a first enchant.
        int needItemNum = curLvlAttConfig.cost_cnt;


        //显示文字赋值
        if (yiYong)
        {
            // A first enchant has no attribute to compare yet, so the level shows 0, two
            // description texts are shown and the from/to labels are blanked.
            labLevelFrom.text = "0";
            labAttDes.text = SystemManager.database.GetLanguagePark("newpanel", "forge32");
            labAttDes1.text = SystemManager.database.GetLanguagePark("newpanel", "forge34");
            labAttFrom.text = "";
            labAttTo.text = "";
            labCurAttribute.text = "";
            labNetAttribute.text = "";
            // Overrides cost_cnt: a first enchant always needs exactly one material, and
            // OnClickBtnAttached applies the same override when checking the count.
            needItemNum = 1;

            // The "[f90808]" prefix turns the cost red when the player's gold is below it. For
            // example, with a cost of 500 and 300 gold it shows a red "500".
            if (curLvlAttConfig.gold > PlayerManager.characterInfo.gold)
            {
                labCoinNum.text = "[f90808]" + curLvlAttConfig.gold;
            }
            else
            {
                labCoinNum.text = curLvlAttConfig.gold.ToString();
            }

            // On a first enchant the rate shown is the current row's rate, matching what
            // OnClickBtnAttached checks.
            labRateNum.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + curLvlAttConfig.rate + "%";
        }
        else
        {
            // Otherwise the description comes from the attribute's kind, and the labels compare
            // the current row's add with the next row's.
            labLevelFrom.text = add_lvl.ToString();
            labAttDes.text = CfgDatabase.clientGeneralConfig.GetKindOfFushuAttrString(CfgDatabase.clientGeneralConfig.GetKindOfFushuAttr(add_name)) 
                + SystemManager.database.GetLanguagePark("newpanel", "forge35");

            labAttDes1.text = "";

            labCurAttribute.text = SystemManager.database.GetLanguagePark("uicloak", "lab_other5");
            labNetAttribute.text = SystemManager.database.GetLanguagePark("uicloak", "lab_other6");

            if (IsPercent)
            {
                // The /10.0f is what turns the stored value into the shown one for the percent
                // names listed above.
                labAttFrom.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", add_name), (curLvlAttConfig.add / 10.0f).ToString());
                labAttTo.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", add_name), (nextLvlAttConfig.add / 10.0f).ToString());
            }
            else
            {
                labAttFrom.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", add_name), curLvlAttConfig.add.ToString());
                labAttTo.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", add_name), nextLvlAttConfig.add.ToString());
            }

            // Gold and rate here come from the next row, the same values OnClickBtnAttached uses
            // for an existing attachment.
            if (nextLvlAttConfig.gold > PlayerManager.characterInfo.gold)
            {
                labCoinNum.text = "[f90808]" + nextLvlAttConfig.gold;
            }
            else
            {
                labCoinNum.text = nextLvlAttConfig.gold.ToString();
            }
            labRateNum.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + nextLvlAttConfig.rate + "%";
        }

        string ratestr = string.Empty;
        // When FestivalPanel reports activity 3 as open, an extra localized text is appended to
        // the rate label.
        if (GUIManager.FestivalPanel.CheckActIsOpen(3))
        {
            ratestr = SystemManager.database.GetLanguagePark("Probability", "fushu");
            labRateNum.text = labRateNum.text + ratestr;
        }
        //材料
        goNeed.transform.GetChild(0).GetComponent<GuiBagItem>().SetValue(needItem, BagItemType.NONE_BAG_TYPE);

        // This is the owned count of the material's template id across the bag, compared below
        // with the required count.
        int count = PlayerManager.bagPacks.GetItemCount(needItem);

        goNeed.transform.GetChild(0).GetComponent<GuiBagItem>().SetItemNum(count, needItemNum);
        // When the player has too few, the icon is greyed and the count turns red. For example,
        // owning 2 of 5 shows "[f90808]2/5".
        if (count < needItemNum)
        {
            goNeed.transform.GetChild(0).GetComponent<GuiBagItem>().SetIconSpriteGray(true);
            goNeed.transform.GetChild(2).GetComponent<UILabel>().text = "[f90808]" + count + "/" + needItemNum;
        }
        else
        {
            goNeed.transform.GetChild(0).GetComponent<GuiBagItem>().SetIconSpriteGray(false);
            goNeed.transform.GetChild(2).GetComponent<UILabel>().text = count + "/" + needItemNum;
        }
        goNeed.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("itemname", needItem + "");

        // NeedTpid is what OnClickBuyAttachedNeedItem opens the shop for.
        needMaterials.Add(needItem);
        NeedTpid = (uint)needItem;
    }

    public void OnClickBuyAttachedNeedItem()
    {
        // NeedTpid stays 0 until an item with an attachment group has been drawn, so before that
        // the buy button does nothing.
        if (NeedTpid > 0)
        {
            // Opens the shop's second pad for the material, with currency type 1, buy type "shop"
            // and gift id -1.
            TempShop tp = new TempShop();
            tp.tpid = NeedTpid;
            tp.mktp = 1;
            tp.buyType = "shop";
            tp.gift_cid = -1;
            UIToolTipManager.Instance.ShowShopSecondPad(true, tp);

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    /// <summary>
    /// 附属点击
    /// </summary>
    public void OnClickBtnAttached()
    {
        // Nothing can be enchanted until an item has been chosen into AttItem.
        if (AttItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        BagItem bi = AttItem.bagItem;
        AttItem.posType = PositionType.None;

        int goldNum = 0;
        int sucRate = 0;

        // The config is read the same way as in SetAttachedPanelByBageItem, so the checks below
        // match what the panel showed.
        cfg_item_eqp_addition_att_grp equipAttachGroup = CfgDatabase.svrItemConfig.get_eqp_addition_att_grp(bi.GetBaseItemTempValueInt("addition_att_grp"));

        bool yiYong = false;  //是否是以太精粹

        //下一级的附魔属性配置
        int add_id = (int)bi.info.addition_att.att_id;
        int add_lvl = (int)bi.info.addition_att.att_lvl;
        //第一次附魔,没有属性
        if (add_id == 0)
        {
            add_id = 1;
            yiYong = true;
        }

        cfg_item_addition_att_lvl cfg_addition_att_lvl = CfgDatabase.svrItemConfig.get_addition_att_lvl(equipAttachGroup.group[add_id].name);

        // This cap check must come before reading att_lvl[add_lvl + 1]. The level table is only
        // read for levels below 10.
        if (add_lvl >= 10)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge10"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        //当前强化配置
        cfg_item_att_lvl curLvlAttConfig = cfg_addition_att_lvl.att_lvl[add_lvl];
        //下一级附魔配置
        cfg_item_att_lvl nextLvlAttConfig = cfg_addition_att_lvl.att_lvl[add_lvl + 1];

        //所需材料
        int needItem = curLvlAttConfig.cost_itm;
        int needItemNum = curLvlAttConfig.cost_cnt;
        // On a first enchant the gold and rate come from the current row. Otherwise they come from
        // the next row, as displayed.
        if (yiYong)
        {
            goldNum = curLvlAttConfig.gold;
            sucRate = curLvlAttConfig.rate;
            needItemNum = 1;
        }

        else
        {
            goldNum = nextLvlAttConfig.gold;
            sucRate = nextLvlAttConfig.rate;
        }


        // Materials are checked before gold, so when both are short only the material message
        // appears.
        int itemCount = PlayerManager.bagPacks.GetItemCount(needItem);


        //材料不足
        if (itemCount < needItemNum)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("itemname", string.Empty + needItem) + SystemManager.database.GetLanguagePark("newpanel", "forge12"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }

        if (PlayerManager.characterInfo.gold < goldNum)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge11"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }

        // All checks have passed, so eqp_adhere is called with the item's id and 0. Nothing here
        // redraws the panel; WhenEquipAttachedChange does that when called with this item's id.
        eqp_adhere(bi.info.id, 0);

        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");
    }

    //点击脱落按钮
    public void OnClickRemoveAttached()
    {
        // Removing needs a chosen item that already has an attachment (att_id above 0). Only then
        // is the confirm dialog shown.
        if (AttItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }

        if (AttItem.bagItem.info.addition_att.att_id == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge36"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        // The dialog runs OnRemoveAttachedSure when confirmed, so the removal itself happens
        // there.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "forge37"), OnRemoveAttachedSure);
    }

    //确认脱落
    public void OnRemoveAttachedSure()
    {
        if (PlayerManager.bagPacks.GetItemCount(532) > 0) //532是附魔脱离道具
        {
            // The selection and its attachment are checked again because the dialog sits between
            // the click and this call.
            if (AttItem.bagItem != null && AttItem.bagItem.info.addition_att.att_id > 0)
            {
                eqp_adhere_del(AttItem.bagItem.info.id);
            }
        }
        else
        {
            // If none of item 532 is owned, the shop pad opens for it instead of removing. The
            // player must confirm again after buying.
            TempShop tp = new TempShop();
            tp.tpid = 532;
            tp.mktp = 1;
            tp.buyType = "shop";
            tp.gift_cid = -1;
            UIToolTipManager.Instance.ShowShopSecondPad(true, tp);
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Redraws only when the changed item is the one now shown, so changes to other items leave the
    /// page as it is.
    /// </summary>
    public void WhenEquipAttachedChange(uint id)
    {
        if (AttItem.bagItem.info.id == id)
        {
            SetAttachedPanelByBageItem(AttItem.bagItem);
        }
    }

    /// <summary>
    /// Resets the transfer page, sets the two list titles, lays out the bag, clears every material
    /// slot and then fills the grids with transfer items.
    /// </summary>
    private void InitPanelPetChange()
    {
        SetPetChangePanelDefault();

        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge15");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge40");

        //背包排版
        InitBagItem();

        //过渡需求表现
        tfPetNeed.gameObject.SetActive(true);
        for (int i = 0; i < tfPetNeed.childCount; i++)
        {
            // Each child of tfPetNeed holds a GuiBagItem somewhere below it. Setting null empties
            // it until an item is chosen.
            tfPetNeed.GetChild(i).GetComponentInChildren<GuiBagItem>().SetValue(null);
        }
        PutPetInBag();
    }

    /// <summary>
    /// 点击点击转化list1背包栏位
    /// </summary>
    /// <param name="gbi">Gbi.</param>
    public void OnClickPetBagItems1(GuiBagItem gbi)
    {
        // Clicking an empty slot does nothing.
        if (gbi.bagItem == null)
            return;

        // clerSelect runs before this slot is marked, so the earlier selection's highlight is
        // cleared first.
        clerSelect();
        gbi.SetSelected(true);
        SetPetPanelByBageItem(gbi.bagItem);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// 设置转化右边的道具栏位
    /// </summary>
    /// <param name="bi">Bi.</param>
    public void SetPetPanelByBageItem(BagItem bi)
    {
        // For each transfer entry, its label is the child of tfPetAtts at the entry's idx,
        // numbered idx + 1. Entries below the item's t_lvl are green, meaning already reached. The
        // gold, rate and material slots show the entry whose idx equals t_lvl. For example, at
        // t_lvl 2, entries 0 and 1 are green and entry 2's costs are shown.
        petGuiBagItem.SetValue(bi);
        petGuiBagItem.posType = PositionType.None;

        petLvl.transform.GetChild(0).GetComponent<UILabel>().text = bi.info.t_lvl + "";
        petName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual)
                + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]";
        petName.transform.GetChild(0).GetComponent<UISprite>().width = petName.width + 10;

        tfPetAtts.gameObject.SetActive(true);
        tfPetNeed.gameObject.SetActive(true);

        //清除属性文字显示
        UILabel[] labLsit = tfPetAtts.GetComponentsInChildren<UILabel>(true);
        // Labels are found including inactive ones (true), so every old attribute text is cleared
        // even if its row is hidden.
        foreach (var i in labLsit)
        {
            i.text = "";
        }
        needMaterials.Clear();

        cfg_item_transfer_att_grp transferGroup = CfgDatabase.svrItemConfig.GetTransferAttGrpById(bi.GetBaseItemTempValueInt("transfer_att_grp"));
        int attNum = transferGroup.transfer_att.Count;
        int curLvl = (int)bi.info.t_lvl;

        for (int i = 0; i < attNum; i++)
        {
            cfg_item_transfer_att transferAtt = transferGroup.transfer_att[i];
            int lvl = transferAtt.idx;

            string attName = "";
            int attNum1 = 0;
            // The label is rewritten on every pass, so it ends showing the last entry of
            // att[0].datas.
            for (int j = 0; j < transferAtt.att[0].datas.Count; j++)
            {
                cfg_att_base.TypeValue typeValue = transferAtt.att[0].datas[j];
                attName = typeValue.tpStr;
                attNum1 = transferAtt.att[0].datas[j].val;

                if (curLvl > lvl)
                {
                    tfPetAtts.GetChild(lvl).GetComponent<UILabel>().text = "[00ff00]" + (lvl + 1) + SystemManager.database.GetLanguagePark("newpanel", "forge42") +
                            "\n" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", attName), attNum1 + "") + "[-]";
                }
                else
                {
                    tfPetAtts.GetChild(lvl).GetComponent<UILabel>().text = (lvl + 1) + SystemManager.database.GetLanguagePark("newpanel", "forge42") + "\n" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", attName), attNum1 + "");
                }
            }

            // The first entry's costs are drawn first as a fallback. The entry matching t_lvl then
            // overwrites them. If no idx equals t_lvl, such as at the top level, the first entry's
            // costs stay.
            if (lvl == curLvl || i == 0)
            {
                if (i != 0)
                {
                    // A matching later entry drops the first entry's materials so needMaterials
                    // holds only the shown ones.
                    needMaterials.Clear();
                }
                if (transferAtt.cost_gold > PlayerManager.characterInfo.gold)
                {
                    labPetCoinNum.text = "[f90808]" + transferAtt.cost_gold;
                }
                else
                {
                    labPetCoinNum.text = transferAtt.cost_gold.ToString();
                }

                labPetRateNum.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + transferAtt.rate + "%";

                //需要物品
                if (transferAtt.cost_itm.Count > 1)
                {
                    // With two or more materials the second slot is shown and the first moves left
                    // to x = -70. With one material the second is hidden and the first sits at x =
                    // 40.
                    tfPetNeed.GetChild(1).gameObject.SetActive(true);
                    tfPetNeed.GetChild(0).localPosition = new Vector3(-70, 50, 0);
                }
                else
                {
                    tfPetNeed.GetChild(1).gameObject.SetActive(false);
                    tfPetNeed.GetChild(0).localPosition = new Vector3(40, 50, 0);
                }
                // A new list is made for each drawn entry, so PetNeeditem ends with the materials
                // of the last entry drawn.
                PetNeeditem = new List<uint>();
                for (int j = 0; j < transferAtt.cost_itm.Count; j++)
                {
                    int needItem = transferAtt.cost_itm[j].itmid;
                    int needItemNum = transferAtt.cost_itm[j].cnt;
                    string color2 = "";
                    PetNeeditem.Add((uint)needItem);
                    needMaterials.Add(needItem);

                    // Each material child is renamed to its index.
                    tfPetNeed.transform.GetChild(j).transform.name = j + "";
                    tfPetNeed.transform.GetChild(j).GetChild(0).GetComponent<GuiBagItem>().SetValue(needItem);
                    tfPetNeed.transform.GetChild(j).GetChild(0).GetComponent<GuiBagItem>().SetItemNum(needItemNum);

                    //根据需要物品类型进行购买判断
                    tfPetNeed.transform.GetChild(j).GetChild(1).GetComponent<UIButton>().onClick.Clear();

                    // temp is a new local on each pass, so each button's closure keeps the item of
                    // its own slot.
                    BagItem temp = tfPetNeed.transform.GetChild(j).GetChild(0).GetComponent<GuiBagItem>().bagItem;

                    EventDelegate.Add(tfPetNeed.transform.GetChild(j).GetChild(1).GetComponent<UIButton>().onClick, delegate ()
                    {
                        OnClickBuyPetNeeditem(temp);
                    });

                    tfPetNeed.transform.GetChild(j).GetChild(0).GetComponent<GuiBagItem>().posType = PositionType.None;

                    // The colour is red only when the owned count is below the needed count. For
                    // example, 1 of 3 shows as a red "1/3".
                    if (PlayerManager.bagPacks.GetItemCount(needItem) < needItemNum)
                    {
                        color2 = "[F30707FF]";
                    }
                    tfPetNeed.transform.GetChild(j).GetChild(2).GetComponent<UILabel>().text =
                            color2 + PlayerManager.bagPacks.GetItemCount(needItem) + "/" + needItemNum;
                }
            }
        }
    }

    /// <summary>
    /// 点击转化list3的道具栏位
    /// </summary>
    /// <param name="gbi">Gbi.</param>
    public void OnClickPetBagItems2(GuiBagItem gbi)
    {
    }

    /// <summary>
    /// 点击转化按钮
    /// </summary>
    public void OnClickBtnPetChange()
    {
        // Like the attach button, this requires a chosen item, here in petGuiBagItem.
        if (petGuiBagItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }
        BagItem bi = petGuiBagItem.bagItem;

        cfg_item_transfer_att_grp transferGroup = CfgDatabase.svrItemConfig.GetTransferAttGrpById(bi.GetBaseItemTempValueInt("transfer_att_grp"));
        int attNum = transferGroup.transfer_att.Count;

        int curLvl = (int)bi.info.t_lvl;
        // t_lvl counts the completed entries, so when it reaches the entry count there is no
        // further transfer.
        if (curLvl >= attNum)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge43"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        int goldNum = 0;
        List<msg_cost_itms> needItemDetails = new List<msg_cost_itms>();

        // Only the entry whose idx equals t_lvl is used. The method returns at the first material
        // the player lacks, before any gold check.
        for (int i = 0; i < attNum; i++)
        {
            cfg_item_transfer_att transferAtt = transferGroup.transfer_att[i];
            int lvl = transferAtt.idx;

            if (lvl == curLvl)
            {
                goldNum = transferAtt.cost_gold;
                //需要物品
                for (int j = 0; j < transferAtt.cost_itm.Count; j++)
                {
                    int needItem = transferAtt.cost_itm[j].itmid;
                    int needItemNum = transferAtt.cost_itm[j].cnt;

                    msg_cost_itms temp = new msg_cost_itms();
                    temp.id = (uint)needItem;
                    temp.cnt = (uint)needItemNum;

                    needItemDetails.Add(temp);

                    if (PlayerManager.bagPacks.GetItemCount(needItem) < needItemNum)
                    {
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("itemname", string.Empty + needItem) + SystemManager.database.GetLanguagePark("newpanel", "forge12"), PopTipMsgType.SYSMSG_TYPE_RB1);
                        return;
                    }
                }
                break;
            }
        }

        // If no entry matched, goldNum stays 0 and no materials are gathered, so this check
        // passes.
        if (goldNum > PlayerManager.characterInfo.gold)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge11"), PopTipMsgType.SYSMSG_TYPE_RB1);
            return;
        }

        //整理格子
        List<msg_cost_itms> sendItemDetails = new List<msg_cost_itms>();
        // Each needed template count is split across the actual bag stacks, in the order the pack
        // is enumerated. Whole stacks are taken until one stack covers the rest. For example,
        // needing 5 with stacks of 3 and 4 sends (first stack, 3) and (second stack, 2).
        for (int i = 0; i < needItemDetails.Count; i++)
        {
            int addcnt = 0;
            foreach (var j in PlayerManager.bagPacks.BagItemPackIndexs)
            {
                if (j.Value.info.tpid == needItemDetails[i].id)
                {
                    // Once this stack plus what is already taken reaches the need, it contributes
                    // only the remainder and the search for this template stops.
                    if (j.Value.info.cnt + addcnt >= needItemDetails[i].cnt)
                    {
                        msg_cost_itms st = new msg_cost_itms();
                        st.id = j.Value.info.id;
                        st.cnt = (uint)(needItemDetails[i].cnt - addcnt);
                        sendItemDetails.Add(st);
                        break;
                    }
                    else
                    {
                        msg_cost_itms st = new msg_cost_itms();
                        st.id = j.Value.info.id;
                        // A stack too small to finish the need is taken whole, and addcnt carries
                        // its count to the next stack.
                        st.cnt = j.Value.info.cnt;
                        addcnt += (int)j.Value.info.cnt;

                        sendItemDetails.Add(st);
                    }
                }
            }
        }

        GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");

        // The request carries stack ids with counts, not template ids, which is why the split
        // above is needed.
        eqp_transfar(bi.info.id, sendItemDetails);
    }

    /// <summary>
    /// 点击购买转化物品
    /// </summary>
    public void OnClickBuyPetNeeditem(BagItem item)
    {
        // Item 551 is bought directly from the shop, one at a time. Any other material opens its
        // origin tip instead.
        if (item.info.tpid == 551)
        {
            TempShop tp = new TempShop();
            tp.buyType = "shop";
            tp.tpid = item.info.tpid;     // 道具id
            tp.npcid = 0;
            tp.mktp = 1;                   // 货币类型
            tp.buydata = null;
            tp.gift_cid = -1;
            tp.cnt = 1;                    // 道具数量

            UIToolTipManager.Instance.ShowShopSecondPad(true, tp);

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
        else //3阶的道具弹出副本tip
        {
            //备注回调,不写不行
            cachePb = null;
            // The old callback state is cleared and ffp is set as the callback with needCallBack
            // on.
            callback = null;
            needCallBack = true;
            callback = ffp;

            UIToolTipManager.Instance.ShowItemOrigian(true, item);

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }

    /// <summary>
    /// Back from the material's origin tip the pet page shows the chosen item again, so the counts
    /// of its materials are current.
    /// </summary>
    void ffp()
    {
        // Nothing is redrawn if the selection was cleared while the tip was open.
        if (petGuiBagItem.bagItem != null)
        {
            SetPetPanelByBageItem(petGuiBagItem.bagItem);
        }
    }

    /// <summary>
    /// Mirrors PutAttachedEquipmentInBag for the transfer page. It filters on "transfer_att_grp",
    /// skips items that isEqpTimeOut reports expired and caps each grid at 30. The equipment slots
    /// leave child 12 untouched, while the bag item slots set it.
    /// </summary>
    private void PutPetInBag()
    {
        int count = 0;

        //宠物装备
        foreach (var equipPair in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem eq = equipPair.Value;
            if (!eq.ContainsBaseItemTempValue("transfer_att_grp"))
            {
                continue;
            }

            // The expiry check is applied to equipment and bag items alike, so an expired item
            // never gets a slot here.
            if (PlayerManager.bagPacks.isEqpTimeOut(equipPair.Value.info))
            {
                continue;
            }

            gbisBagItem1[count].gameObject.SetActive(true);

            gbisBagItem1[count].SetValue(eq);

            // Both grids send clicks to OnClickPetBagItems1. OnClickPetBagItems2 has no body.
            gbisBagItem1[count].ActionOnClick = new System.Action<GuiBagItem>(OnClickPetBagItems1);

            gbisBagItem1[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[count].bagItem.info.qual)
                 + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem1[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[count].bagItem.info) + "";


            count += 1;
            if (count >= 30)
                break;
        }


        // The bag item pass fills gbisBagItem3 from slot 0, independent of the equipment count.
        count = 0;
        //宠物道具
        foreach (var itemPair in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            BagItem bi = itemPair.Value;
            if (!bi.ContainsBaseItemTempValue("transfer_att_grp"))
            {
                continue;
            }

            if (PlayerManager.bagPacks.isEqpTimeOut(itemPair.Value.info))
            {
                continue;
            }

            gbisBagItem3[count].gameObject.SetActive(true);

            gbisBagItem3[count].SetValue(bi);

            gbisBagItem3[count].ActionOnClick = new System.Action<GuiBagItem>(OnClickPetBagItems1);

            gbisBagItem3[count].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[count].bagItem.info.qual)
                + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[count].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem3[count].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem3[count].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[count].bagItem.info) + "";
            gbisBagItem3[count].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[count].bagItem.info.flvl.ToString(),"g");


            count += 1;
            if (count >= 30)
                break;
        }
    }
}
