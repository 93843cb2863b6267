/*
 * Fills the star-transfer item lists from the player's equipment and bag packs, and keeps the bag
 * row array in step as items are added, changed or removed. It also builds the forge requests sent
 * to the server. Pack entries from PlayerManager.bagPacks are bound to GuiBagItem rows with
 * SetValue, and label children 9 to 12 of each row are written by hand. Which rows accept an item
 * and which click handler they get depends on the currentPage string, and the incremental update
 * methods do nothing while the panel is inactive in the hierarchy. Every request method sends a
 * c2s_eqp_forge message; they differ in the tp code and in which fields they fill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public partial class ForgePanel : PadBase
{
    #region  星星转移
    /// <summary>
    /// 用于装备转移的背包装备
    /// </summary>
    public void PutTransEquipmentInBag()
    {
        // practical is the next free row index in gbisBagItem1. It carries over from the Head pass
        // into the general pass, so both passes share one row sequence.
        int practical = 0;

        // The Head pass breaks after the first non-null Head item the enumeration yields, so at
        // most one Head item is placed, always in row 0.
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem eqp = item.Value;
            if (eqp == null)
                continue;
            if (eqp.GetBaseItemTempValueInt("pos") == (int)PositionType.Head)
            {
                gbisBagItem1[practical].gameObject.SetActive(true);
                gbisBagItem1[practical].SetValue(eqp);
                gbisBagItem1[practical].ActionOnClick = this.OnClickStarTransBagItems1;

                // Child 12 is shown before its text is set. Children 9 to 12 hold name, tip, score
                // and forge level. The name is wrapped in a quality colour prefix and the NGUI
                // "[-]" tag, which ends that colour.
                gbisBagItem1[practical].transform.GetChild(12).gameObject.SetActive(true);
                gbisBagItem1[practical].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[practical].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[practical].bagItem.info.tpid.ToString()) + "[-]";
                gbisBagItem1[practical].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                gbisBagItem1[practical].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[practical].bagItem.info) + "";
                gbisBagItem1[practical].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[practical].bagItem.info.flvl.ToString(), "g");

                practical++;
                break;
            }
        }
        // The general pass skips Head items because the first pass already placed one. If a Head
        // item took row 0, this pass starts at row 1.
        foreach (var item in PlayerManager.bagPacks.EquipmentPackIndexs)
        {
            EquipmentItem eqp = item.Value;
            if (eqp == null)
                continue;

            // Only positions up to Sub_C are listed, and Module is excluded on the next check, so
            // Module items never reach this list.
            if (eqp.GetBaseItemTempValueInt("pos") > (int)PositionType.Sub_C)
                continue;
            if (eqp.GetBaseItemTempValueInt("pos") == (int)PositionType.Module)//---符号排除
                continue;
            if (eqp.GetBaseItemTempValueInt("pos") == (int)PositionType.Head)
                continue;

            gbisBagItem1[practical].gameObject.SetActive(true);
            gbisBagItem1[practical].SetValue(eqp);
            gbisBagItem1[practical].ActionOnClick = this.OnClickStarTransBagItems1;

            gbisBagItem1[practical].transform.GetChild(12).gameObject.SetActive(true);
            gbisBagItem1[practical].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[practical].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[practical].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem1[practical].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem1[practical].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[practical].bagItem.info) + "";
            gbisBagItem1[practical].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[practical].bagItem.info.flvl.ToString(), "g");

            // The cap is checked after the increment. With a Head item in row 0, rows 1 to 29 are
            // filled and the loop stops when practical reaches 30.
            practical++;
            if (practical >= 30)
                break;
        }

        // Bag rows in gbisBagItem3 are numbered on their own from 0 and have their own 30-row cap.
        practical = 0;

        foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            BagItem bagItem = item.Value;
            if (bagItem == null)
                continue;
            // The bag pack also holds non-equipment items, so anything whose template type is not
            // Equipment is dropped here.
            if (bagItem.GetBaseItemTempValueInt("type") != (int)BaseItemType.Equipment)
                continue;

            // Unlike the equipment pass, Head items are not excluded from the bag list, and there
            // is no separate first pass for them.
            if (bagItem.GetBaseItemTempValueInt("pos") > (int)PositionType.Sub_C)
                continue;
            if (bagItem.GetBaseItemTempValueInt("pos") == (int)PositionType.Module)//---符号排除
                continue;

            gbisBagItem3[practical].gameObject.SetActive(true);
            gbisBagItem3[practical].SetValue(bagItem);
            gbisBagItem3[practical].ActionOnClick = this.OnClickStarTransBagItems1;

            gbisBagItem3[practical].transform.GetChild(12).gameObject.SetActive(true);
            gbisBagItem3[practical].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[practical].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[practical].bagItem.info.tpid.ToString()) + "[-]";
            gbisBagItem3[practical].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
            gbisBagItem3[practical].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[practical].bagItem.info) + "";
            gbisBagItem3[practical].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[practical].bagItem.info.flvl.ToString(), "g");

            practical++;
            if (practical >= 30)
                break;
        }
    }
    /// <summary>
    /// Acts on curTransIdx. A value of 2 sends the shift request, 1 and 0 show different mid-screen
    /// tips, and any other value does nothing.
    /// </summary>
    public void OnStarTransClick()
    {
        if (curTransIdx == 2)
        {
            // transItems[0] supplies request.id and transItems[1] supplies targetid. Passing
            // rateitem 0 means eqp_shift leaves request.rateitem unset.
            eqp_shift(this.transItems[0].bagItem.info.id, this.transItems[1].bagItem.info.id, 0);
        }
        else if (curTransIdx == 1)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab7"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else if (curTransIdx == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("forgetrans", "trans_lab8"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    /// <summary>
    /// 去掉该选择物品 返回到背包
    /// </summary>
    void RemoveAllTrans()
    {
        // Slot 1 is cleared before slot 0, and both go through RemoveTransItem.
        RemoveTransItem(1);
        RemoveTransItem(0);
    }

    /// <summary>
    /// 当背包内增加或者删除装备时候 刷新该界面转移的道具信息是否存在与背包中 不存在 则需要清除选品
    /// </summary>
    void RefreshTransItemExist()
    {
        // transSelect2 is checked as index 1 and transSelect1 as index 0. The index only decides
        // which labels and slot are cleared when the item is gone from both packs.
        RefreshItemExist(transSelect2, 1);
        RefreshItemExist(transSelect1, 0);
    }
    /// <summary>
    /// A null selection is ignored. For a non-null one, the field that gets reassigned depends on
    /// which pack holds the id, not on index. An equipment-pack hit sets transSelect1 from
    /// gbisBagItem1, and a bag-pack hit sets transSelect2 from gbisBagItem3.
    /// </summary>
    void RefreshItemExist(GuiBagItem gbi, int index)
    {
        if (gbi != null)
        {
            // FindTransEqpByID can return null here when the id is still in the pack but no row
            // shows it, which leaves the selection field null.
            if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(gbi.bagItem.info.id))
            {
                //存在装备内
                transSelect1 = FindTransEqpByID(gbi.bagItem.info.id, gbisBagItem1);
            }
            else if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(gbi.bagItem.info.id))
            {
                transSelect2 = FindTransEqpByID(gbi.bagItem.info.id, gbisBagItem3);
            }
            else
            {
                // Index 0 clears both name labels as well as slot 0. Index 1 clears only the
                // second label and slot 1.
                if (index == 0)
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
            }
        }
    }
    /// <summary>
    /// Linear scan that re-binds a selection to whichever row now shows the given id. It throws if
    /// the array itself holds a null row.
    /// </summary>
    GuiBagItem FindTransEqpByID(uint id, GuiBagItem[] items)
    {
        // Rows without an item are skipped. The first matching id wins, and null means no row has
        // it.
        foreach (var gbi in items)
        {
            if (gbi.bagItem != null && gbi.bagItem.info.id == id)
            {
                return gbi;
            }
        }
        return null;
    }
    #endregion

    /// <summary>
    /// 增加一个道具 在需要强化、附魔、材料栏位有空仓的情况下直接添加上去
    /// </summary>
    /// <param name="bi">Bi.</param>
    public void AddBagItemForBagItemPack(BagItem bi)
    {
        // Incoming items are ignored while the panel is inactive in the hierarchy. Each page
        // branch below puts bi into the first gbisBagItem3 row whose bagItem is null and stops. If
        // no row is free, the item is not shown.
        if (!gameObject.activeInHierarchy)
            return;
        // The strengthen page accepts every equipment position up to Sub_C, Module included. Rows
        // filled here get labels 9, 11 and 12 but not the tip label 10.
        if (currentPage == "BtnStars")
        {
            //装备强化
            if (bi.GetBaseItemTempValueInt("type") == (int)BaseItemType.Equipment && bi.GetBaseItemTempValueInt("pos") <= (int)PositionType.Sub_C)
            {
                for (int i = 0; i < gbisBagItem3.Length; i++)
                {
                    if (gbisBagItem3[i].bagItem == null)
                    {
                        gbisBagItem3[i].gameObject.SetActive(true);
                        gbisBagItem3[i].SetValue(bi);
                        // posType is reset to None so a reused row does not keep a position from
                        // an earlier binding.
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].ActionOnClick = this.OnClickStrengthenBagItems1;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                        return;
                    }
                }
            }
        }
        else if (currentPage == "BtnStarTrans")
        {
            //星星转移
            if (bi.GetBaseItemTempValueInt("type") == (int)BaseItemType.Equipment && bi.GetBaseItemTempValueInt("pos") <= (int)PositionType.Sub_C && bi.GetBaseItemTempValueInt("pos") != (int)PositionType.Module)
            {
                // Same filter as the strengthen page except that Module is excluded, which matches
                // PutTransEquipmentInBag. Rows get the star-transfer click handler.
                for (int i = 0; i < gbisBagItem3.Length; i++)
                {
                    if (gbisBagItem3[i].bagItem == null)
                    {
                        gbisBagItem3[i].gameObject.SetActive(true);
                        gbisBagItem3[i].SetValue(bi);
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].ActionOnClick = this.OnClickStarTransBagItems1;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                        return;
                    }
                }
            }
        }
        else if (currentPage == "BtnInlay")
        {
            // Inlay rows take only EquipmentItem instances whose info.stn list has at least one
            // entry. Other items add nothing.
            if (bi is EquipmentItem)
            {
                if (bi.info.stn.Count > 0)
                {
                    for (int i = 0; i < gbisBagItem3.Length; i++)
                    {
                        if (gbisBagItem3[i].bagItem == null)
                        {
                            gbisBagItem3[i].gameObject.SetActive(true);
                            gbisBagItem3[i].SetValue(bi);
                            gbisBagItem3[i].posType = PositionType.None;
                            gbisBagItem3[i].ActionOnClick = this.OnClickInlayBagItems1;
                            gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                            gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                            gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                            return;
                        }
                    }
                }
            }
        }
        else if (currentPage == "BtnAttached")
        {
            // Items carrying the addition_att_grp template value get a row. If every row is taken,
            // control falls through to the material check below instead of returning.
            if (bi.ContainsBaseItemTempValue("addition_att_grp")) 
            {
                //装备附魔
                for (int i = 0; i < gbisBagItem3.Length; i++)
                {
                    if (gbisBagItem3[i].bagItem == null)
                    {
                        gbisBagItem3[i].gameObject.SetActive(true);
                        gbisBagItem3[i].SetValue(bi);
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].ActionOnClick = this.OnClickAttachedBagItems1;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                        return;
                    }
                }
            }
            // When bi's template id is in needMaterials, the attached panel is redrawn for the
            // item already held by AttItem, if there is one. The branch returns without giving bi
            // a row.
            if (needMaterials.Contains((int)bi.info.tpid))
            {
                if (AttItem.bagItem != null)
                {
                    SetAttachedPanelByBageItem(AttItem.bagItem);
                }
                return;
            }
        }
        else if (currentPage == "BtnPetChange")
        {
            // The pet-change page keys on the transfer_att_grp template value rather than on type
            // or position.
            if (bi.ContainsBaseItemTempValue("transfer_att_grp"))
            {
                //翅膀转移
                for (int i = 0; i < gbisBagItem3.Length; i++)
                {
                    if (gbisBagItem3[i].bagItem == null)
                    {
                        gbisBagItem3[i].gameObject.SetActive(true);
                        gbisBagItem3[i].SetValue(bi);
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].ActionOnClick = this.OnClickPetBagItems1;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                        return;
                    }
                }
            }
        }
        else if (currentPage == "BtnEquipmentAttSoul" || currentPage == "BtnEecoverySoul")
        {
            // Both soul pages accept only equipment positioned above Sub_C, the opposite range to
            // the strengthen and transfer pages. The click handler is picked by page after the
            // labels are written.
            if (bi.GetBaseItemTempValueInt("type") == (int)BaseItemType.Equipment && bi.GetBaseItemTempValueInt("pos") > (int)PositionType.Sub_C)
            {
                for (int i = 0; i < gbisBagItem3.Length; i++)
                {
                    if (gbisBagItem3[i].bagItem == null)
                    {
                        gbisBagItem3[i].gameObject.SetActive(true);
                        gbisBagItem3[i].SetValue(bi);
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                        if (currentPage == "BtnEquipmentAttSoul")
                            gbisBagItem3[i].ActionOnClick = this.OnClickEquipmentAttSoulBagItems1;
                        else if (currentPage == "BtnEecoverySoul")
                            gbisBagItem3[i].ActionOnClick = this.OnClickEecoverySoulBagItems1;
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 修改拥有的物品数量
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void UpdateBagItems(uint id)
    {
        // The id argument is not used. Only the attached panel is redrawn, and only when AttItem,
        // its bagItem and its info are all non-null.
        if (!gameObject.activeInHierarchy)
            return;
        if (AttItem != null && AttItem.bagItem != null && AttItem.bagItem.info != null)
        {
            SetAttachedPanelByBageItem(AttItem.bagItem);
        }
    }
    /// <summary>
    /// 修改附魔材料
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void UpdateAttSoulMaterial(uint id)
    {
        // Apart from the active check, this method has no effect.
        if (!gameObject.activeInHierarchy)
            return;
    }
    /// <summary>
    /// 移除拥有的物品
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void RemoveBagItem(uint id)
    {
        // The attached panel is redrawn first. Then the first gbisBagItem3 row holding the id is
        // unbound with SetValue(null), but its GameObject stays active. gbisBagItem1 is not
        // searched.
        if (!gameObject.activeInHierarchy)
            return;
        if (AttItem != null && AttItem.bagItem != null && AttItem.bagItem.info != null)
        {
            SetAttachedPanelByBageItem(AttItem.bagItem);
        }
        for (int i = 0; i < gbisBagItem3.Length; i++)
        {
            if (gbisBagItem3[i].bagItem != null && gbisBagItem3[i].bagItem.info.id == id)
            {
                gbisBagItem3[i].SetValue(null);
                return;
            }
        }
    }
    /// <summary>
    /// 强化物品 物品更新
    /// </summary>
    /// <param name="id">Identifier.</param>
    public void UpdateEquipItemLevel(uint id, string bagType)
    {
        // Inactive panels skip the whole refresh, including the row updates further down.
        if (!gameObject.activeInHierarchy)
            return;
        // Level updates are applied only on the strengthen page. strengItem.bagItem is null there
        // until an item is picked, so it is checked before its id is read.
        if (currentPage != "BtnStars")
            return;
        // The panel is refreshed only while the id is still present in the pack named by bagType.
        if (strengItem.bagItem != null && strengItem.bagItem.info.id == id)
        {
            if (bagType == "bag" && PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
            {
                SetStrengthenPanelByBageItem(PlayerManager.bagPacks.BagItemPackIndexs[id]);
            }
            else if (bagType == "eqp" && PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
            {
                SetStrengthenPanelByBageItem(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
            }
        }

        // bagType "bag" searches gbisBagItem3 and "eqp" searches gbisBagItem1; any other string
        // changes no rows. The row update runs even when strengItem does not hold this id.
        if (bagType == "bag")
        {
            for (int i = 0; i < gbisBagItem3.Length; i++)
            {
                if (gbisBagItem3[i].bagItem != null && gbisBagItem3[i].bagItem.info.id == id)
                {
                    // The row is activated first. It is then either rebound from the bag pack with
                    // the strengthen handler, or unbound and hidden when the id has left the pack.
                    // Only the first matching row is touched.
                    gbisBagItem3[i].gameObject.SetActive(true);
                    //如果不空直接添加道具
                    if (PlayerManager.bagPacks.BagItemPackIndexs.ContainsKey(id))
                    {
                        gbisBagItem3[i].SetValue(PlayerManager.bagPacks.BagItemPackIndexs[id]);
                        gbisBagItem3[i].posType = PositionType.None;
                        gbisBagItem3[i].ActionOnClick = this.OnClickStrengthenBagItems1;
                        gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + "";
                        gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                    }
                    else {
                        gbisBagItem3[i].SetValue(null);
                        gbisBagItem3[i].gameObject.SetActive(false);
                    }

                    return;
                }
            }
            
        }
        else if (bagType == "eqp")
        {
            for (int i = 0; i < gbisBagItem1.Length; i++)
            {
                if (gbisBagItem1[i].bagItem != null && gbisBagItem1[i].bagItem.info.id == id)
                {
                    // Same steps as the bag branch, but for gbisBagItem1, with the id looked up in
                    // the equipment pack.
                    gbisBagItem1[i].gameObject.SetActive(true);
                    if (PlayerManager.bagPacks.EquipmentPackIndexs.ContainsKey(id))
                    {
                        gbisBagItem1[i].SetValue(PlayerManager.bagPacks.EquipmentPackIndexs[id]);
                        gbisBagItem1[i].posType = PositionType.None;
                        gbisBagItem1[i].ActionOnClick = this.OnClickStrengthenBagItems1;
                        gbisBagItem1[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)gbisBagItem1[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[i].bagItem.info.tpid.ToString()) + "[-]";
                        gbisBagItem1[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[i].bagItem.info) + "";
                        gbisBagItem1[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[i].bagItem.info.flvl.ToString(), "g");
                    }
                    else {
                        gbisBagItem1[i].SetValue(null);
                        gbisBagItem1[i].gameObject.SetActive(false);
                    }
                    return;
                }
            }
        }
    }

    #region NetWork

    /// <summary>
    /// 装备强化、继承 参数功能相同
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="tar_lvl">Tar lvl.</param>
    /// <param name="rateitem">Rateitem.</param>
    public void eqp_forge(uint id, uint tar_lvl, int rateitem = 0)
    {
        // tp 1 is sent with useprt false. tar_lvl is only sent when rateitem is non-zero. For
        // example, eqp_forge(5, 10) sends tar_lvl 0 and no rateitem, while eqp_forge(5, 10, 3)
        // sends tar_lvl 10 with rateitem 3.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 1;
        request.useprt = false;
        if (rateitem != 0)
        {
            request.tar_lvl = tar_lvl;
            request.rateitem = rateitem;
        }
        else
        {
            request.tar_lvl = 0;
        }

        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备转移
    /// </summary>
    /// <param name="id">Target</param>
    /// <param name="targetid">release</param>
    public void eqp_shift(uint id, uint targetid, int rateitem = 0)
    {
        // tp 8 carries two equipment ids: id is the first argument and targetid the second.
        // rateitem is only written when it is non-zero.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 8;
        request.targetid = targetid;

        if (rateitem != 0)
            request.rateitem = rateitem;

        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备附魔
    /// </summary>
    /// <param name="id">装备ID.</param>
    public void eqp_adhere(uint id, int rateitem = 0)
    {
        // tp 9 with the equipment id. rateitem is added only when it is non-zero, as in eqp_shift.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 9;
        if (rateitem != 0)
            request.rateitem = rateitem;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备去掉附魔魂石
    /// </summary>
    /// <param name="id">装备ID.</param>
    public void eqp_adhere_del(uint id)
    {
        // tp 10 carries only the equipment id.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 10;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备升级
    /// </summary>
    /// <param name="itmid">Itmid.</param>
    public void FlagexEquip(uint itmid)
    {
        // tp 7 fills itmid rather than id, unlike every other request built in this class.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.itmid = itmid;
        request.tp = 7;
        NetworkManager.ClientHandle.Send(request);
    }

    /// <summary>
    /// 装备附加属性
    /// </summary>
    /// <param name="id">装备ID.</param>
    public void eqp_modify_add_att(uint id)
    {
        // tp 2 with only the equipment id set.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 2;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备附加属性或强化属性
    /// </summary>
    /// <param name="id">装备ID.</param>
    /// <param name="enhance">If set to <c>true</c> 强化
    /// false:附加.</param>
    /// <param name="grpid">属性ID.</param>
    public void eqp_super_forge(uint id, bool enhance, uint grpid)
    {
        // tp 3 sends the enhance flag together with grpid, so one message type covers both the add
        // and enhance variants.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 3;
        request.enhance = enhance;
        request.grpid = grpid;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 清除装备附加属性
    /// </summary>
    /// <param name="id">装备ID.</param>
    /// <param name="grpid">属性ID.</param>
    public void clear_eqp_super_forge_att(uint id, uint grpid)
    {
        // tp 4 sends the equipment id and the grpid of the attribute to clear.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 4;
        request.grpid = grpid;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 氏族装备激活
    /// </summary>
    /// <param name="id">装备ID.</param>
    public void eqp_active_att380(uint id)
    {
        // tp 5 with only the equipment id.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 5;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// Sends tp 6 with only id set, the same shape as eqp_active_att380.
    /// </summary>
    public void eqp_veri_exatt(uint id)
    {
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 6;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 神翅羽毛转移（氏族兑换）
    /// </summary>
    /// <param name="id">Identifier.</param>
    /// <param name="items">Items.</param>
    public void eqp_transfar(uint id, List<msg_cost_itms> items)
    {
        // tp 12 attaches the caller's cost item list as cost_itms, assigning it as passed.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 12;
        request.cost_itms = items;
        NetworkManager.ClientHandle.Send(request);
    }
    /// <summary>
    /// 装备附加属性二阶化
    /// </summary>
    public void eqp_fh(uint id)
    {
        // tp 14 with only id set and useprt false, as in eqp_forge.
        NetSocket.Request.c2s_eqp_forge request = new NetSocket.Request.c2s_eqp_forge();
        request.id = id;
        request.tp = 14;
        request.useprt = false;
        NetworkManager.ClientHandle.Send(request);
    }
    #endregion 
}
