/*
 * Runs the gem-inlay tab of the forge panel and the first steps of the attachment tab. Opening the
 * inlay tab fills two lists with equipment that has stone entries or a grow_hole template key:
 * worn items and items in the bag. Clicking one runs SetInlayPanelByBageItem, which draws its four
 * slot rows and refills the gem list with bag items whose eqppos includes the equipment's pos,
 * ordered by stnlvl. Clicking a slot highlights its row and writes a language string into
 * labOperate. OnClickBtnChange compares that text to choose between embed_stone, remove_stone and
 * open_slot. WhenEquipStoneChange then redraws the panel for the changed equipment.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class ForgePanel : PadBase
{

    #region  宝石镶嵌

    /// <summary>
    /// The four slot icons are looked up once, from the first child of each tfStones row, and
    /// cached. This must happen before SetInlayPanelDefault, which writes to guiInlayStone[0..3].
    /// </summary>
    private void InitPanelInlay()
    {
        if (guiInlayStone == null)
        {
            guiInlayStone = new GuiBagItem[4];
            for (int i = 0; i < 4; i++)
            {
                guiInlayStone[i] = tfStones.GetChild(i).GetChild(0).GetComponent<GuiBagItem>();
            }
        }

        // Clears the slot area before the equipment lists are rebuilt, so no item from an earlier
        // visit stays on screen.
        SetInlayPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge15");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge17");
        // Empties every gem cell. A gem list only appears again after a piece of equipment is
        // clicked.
        for (int i = 0; i < guiBagInlay.Length; ++i)
        {
            guiBagInlay[i].SetValue(null);
        }
        InitBagItem();
        PutInlayEquipmentInBag();
    }

    /// <summary>
    /// Slot rows use child 1 as the attribute label and child 4 as the selection highlight.
    /// Children 2 and 5 are toggled per slot state in SetInlayPanelByBageItem. This reset hides
    /// every highlight and shows children 2 and 5 in all four rows.
    /// </summary>
    private void SetInlayPanelDefault()
    {
        this.inlayItem.SetValue(null);
        this.inlayNumber.text = "0";
        this.inlayItemName.text = string.Empty;
        this.selegemName.text = SystemManager.database.GetLanguagePark("uiforge", "uiInlay_lab1");
        // Width 80 is the empty-name size of the background. SetInlayPanelByBageItem widens it to
        // the name label's width plus 10.
        this.inlayItemName.transform.GetChild(0).GetComponent<UISprite>().width = 80;
        for (int i = 0; i < 4; ++i)
        {
            this.guiInlayStone[i].SetValue(null);
            this.tfStones.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Empty;
            this.tfStones.GetChild(i).GetChild(4).gameObject.SetActive(false);
            this.tfStones.GetChild(i).GetChild(5).gameObject.SetActive(true);
            this.tfStones.GetChild(i).GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Handles a click in either equipment list. SetInlayPanelByBageItem must run before
    /// OnClickStone0, because the slot-0 label text is computed from the equipment that is now
    /// loaded. InlayItem keeps the clicked item for OnClickDbBoss.
    /// </summary>
    public void OnClickInlayBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) { return; }

        clerSelect();
        gbi.SetSelected(true);
        this.SetInlayPanelByBageItem(gbi.bagItem);
        this.OnClickStone0();
        InlayItem = gbi.bagItem;
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    /// <summary>
    /// Handles a click in the gem list. Every selected gem is cleared first, so after the click
    /// only this gem is selected. OnClickBtnChange collects the selected gems for embedding.
    /// </summary>
    public void OnClickInlayBagItems2(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) { return; }

        for (int i = 0; i < guiBagInlay.Length; ++i)
        {
            if (guiBagInlay[i].isSelected) 
                this.guiBagInlay[i].SetSelected(false); 
        }

        gbi.SetSelected(true);
        this.selegemName.text = SystemManager.database.GetLanguagePark("itemname", gbi.bagItem.info.tpid.ToString());
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    /// <summary>
    /// Opens the tips panel for the item whose id SetInlayPanelByBageItem read for the current
    /// equipment's pos. The name is wrapped in an NGUI colour tag.
    /// </summary>
    public void OnClickInlayPlus()
    {
        goToTips.SetActive(true);
        SkillItem.SetValue(nowItemTpid);
        SkillItemName.text = "[ff9500]" + SystemManager.database.GetLanguagePark("itemname", string.Empty + nowItemTpid);
    }
    
    /// <summary>
    /// Clears the shared static callback fields and sets needCallBack with a callback that
    /// refreshes the main UI activities. It then opens the compose panel. These statics are
    /// class-wide, so the last panel action that set them wins.
    /// </summary>
    public void OnClickHc()
    {
        ForgePanel.cachePb = null;
        ForgePanel.callback = null;
        ForgePanel.needCallBack = true;
        ForgePanel.callback = () =>
        {
            MainUI.Instance.RefreshActivities();
        };
        GUIManager.ComposePanel.ShowPad(true);
        this.CloseGotoTips();
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    /// <summary>
    /// Maps the equipment's pos to a smithy UI group. For example, pos 5 gives type 1 and pos 14
    /// gives type 3. Any pos not listed keeps -999, so only the tips panel is closed.
    /// </summary>
    public void OnClickDbBoss()
    {
        if (InlayItem == null) { return; }
        int type = -999;
        int pos = InlayItem.GetBaseItemTempValueInt("pos");
        switch (pos)
        {
            case 6:
                type = 0;
                break;
            case 3:
            case 5:
            case 7:
                type = 1;
                break;
            case 10:
            case 13:
                type = 2;
                break;
            case 4:
            case 8:
            case 14:
                type = 3;
                break;
        }

        if (type >= 0)
        {
            // The link action of the first configured entry for group 1 and this type is followed
            // through UrlTrigger. The callback also hides the equipment compose hint on return.
            var parkList = CfgDatabase.clientGeneralConfig.GetSmithyUIItms(1, type);
            if (parkList != null)
            {
                ForgePanel.cachePb = null;
                ForgePanel.callback = null;
                ForgePanel.needCallBack = true;
                ForgePanel.callback = () =>
                {
                    MainUI.Instance.RefreshActivities();
                    MainUI.Instance.HideEquipHC();
                };

                UrlTrigger.Linkfun(parkList[0].fun);
				GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
			}
        }

        this.CloseGotoTips();
    }

    /// <summary>
    /// Redraws the slot area for one piece of equipment. Stone entries are walked in list order.
    /// Icons are addressed by each entry's idx, while labels and markers use the row index i. grade
    /// counts active slots that hold a stone. For example, entries active-filled, active-empty and
    /// inactive give an inlay count of 1.
    /// </summary>
    public void SetInlayPanelByBageItem(BagItem bi)
    {
        int grade = 0;
        SetInlayPanelDefault();
        this.inlayItem.SetValue(bi);
        this.inlayItem.posType = PositionType.None;
        this.inlayItemName.text = UIUtility.GetItemColorbyQual((int)bi.info.qual) + SystemManager.database.GetLanguagePark("itemname", bi.info.tpid.ToString()) + "[-]";
        this.inlayItemName.transform.GetChild(0).GetComponent<UISprite>().width = inlayItemName.width + 10;

        List<StoneInfo> stone = bi.info.stn;
        int pos = bi.GetBaseItemTempValueInt("pos");
        // The item id for the tips panel comes from the xiangqian1 language table under key "pos_"
        // plus pos. int.Parse throws if that entry is not an integer.
        nowItemTpid = int.Parse(SystemManager.database.GetLanguagePark("xiangqian1", "pos_" + pos));

        for (int i = 0; i < 4; ++i)
        {
            if (stone.Count > i)
            {
                // An active slot with id <= 0 is open but empty. It shows child 2, hides child 5
                // and has no label text.
                if ((bool)stone[i].is_active)
                {
                    this.guiInlayStone[stone[i].idx].SetBackground("物品框");
                    if (stone[i].id <= 0)
                    {
                        this.guiInlayStone[stone[i].idx].SetValue(null);
                        this.tfStones.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Empty;
                        this.tfStones.GetChild(i).GetChild(2).gameObject.SetActive(true);
                        this.tfStones.GetChild(i).GetChild(5).gameObject.SetActive(false);
                        continue;
                    }
                    this.guiInlayStone[stone[i].idx].SetValue((int)stone[i].tpid);
                    // The stone template's att map gives the attribute keys. Each key overwrites
                    // the row label, so with several keys the row shows the last one.
                    var att = this.guiInlayStone[stone[i].idx].bagItem.baseItemTemp.GetAtt("att").ToVariant();

                    for (int j=0;j<att.StrKeys.Count;++j)
                    {
                        var key = att.StrKeys[j];
                        // The label is the stone's quality colour followed by the language
                        // template for the attribute key. The template is filled with the value
                        // after ChangeThousandToHundred converts it for that key.
                        this.tfStones.GetChild(i).GetChild(1).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual(this.guiInlayStone[stone[i].idx].bagItem.baseItemTemp.GetInt("qual"))+DebugTrace.Printf(SystemManager.database.GetLanguagePark("tips_attr_name", key), CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(key, att[key]._int).ToString());
                    }
                    grade++;
                    this.tfStones.GetChild(i).GetChild(5).gameObject.SetActive(false);
                    this.tfStones.GetChild(i).GetChild(2).gameObject.SetActive(false);
                }
                else
                {
                    // A slot entry that is present but not active gets the locked background.
                    // Child 5 is shown and child 2 is hidden.
                    this.guiInlayStone[stone[i].idx].SetValue(null);
                    this.guiInlayStone[stone[i].idx].SetBackground("未开启");
                    this.tfStones.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Empty;
                    this.tfStones.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    this.tfStones.GetChild(i).GetChild(2).gameObject.SetActive(false);
                }
            }
            else
            {
                // Rows beyond the number of stone entries are locked by position i. Child 2 is not
                // hidden here, so it keeps the visible state from the default reset.
                this.guiInlayStone[i].SetBackground("未开启");
                this.tfStones.GetChild(i).GetChild(1).GetComponent<UILabel>().text = string.Empty;
                this.tfStones.GetChild(i).GetChild(5).gameObject.SetActive(true);
            }
        }

        this.inlayNumber.text = grade + string.Empty;
        //排列包裹中宝石
        SetInlayGbisBagItem2(this.inlayItem.bagItem.GetBaseItemTempValueInt("pos"));
    }

    /// <summary>
    /// Rebuilds the gem list while keeping the selected gem by server id. The first selected cell's
    /// id is read before every cell is cleared. After filtering and sorting, the cell holding that
    /// id is selected again. If no gem was selected, the first cell is selected instead.
    /// </summary>
    private void SetInlayGbisBagItem2(int pos)
    {
        UInt32 id = 0;
        int stoneNum = 0;//宝石的数量
        issele = false;
        firSele = false;

        for (int j = 0; j < guiBagInlay.Length; j++)
        {
            // Once an id is found the branch is skipped, so only the first selected cell counts.
            // issele stops later unselected cells from resetting the label to the prompt.
            if (id == 0)
            {
                if (guiBagInlay[j].isSelected)
                {
                    id = guiBagInlay[j].bagItem.info.id;
                    selegemName.text = SystemManager.database.GetLanguagePark("itemname", guiBagInlay[j].bagItem.info.tpid.ToString());
                    issele = true;
                }
                else if (!issele)
                {
                    selegemName.text = SystemManager.database.GetLanguagePark("uiforge", "uiInlay_lab1");
                }
            }
            this.guiBagInlay[j].SetValue(null);
        }

        List<BagItem> mm = new List<BagItem>();
        foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
        {
            // Items with no eqppos list, such as non-gem items, are skipped. An item matches if
            // any of its eqppos values equals pos.
            List<int> Allpos = item.Value.GetBaseItemTempValueIntList("eqppos");
            if (Allpos == null) continue;

            for (int i = 0; i < Allpos.Count; ++i)
            {
                if (Allpos[i] == pos)
                {
                    // At most 30 gems are taken. After the 30th, every later match hits this break
                    // and adds nothing, although the outer loop keeps scanning.
                    if (stoneNum > 29) break;

                    mm.Add(item.Value);
                    stoneNum++;
                    break;
                }
            }
        }

        if (mm.Count == 0)
        {
            this.selegemName.text = SystemManager.database.GetLanguagePark("uiforge", "uiInlay_lab1");
        }

        // A bubble sort by stnlvl, highest first. A pair is swapped only when both items have
        // stnlvl and the left one is lower. For example, levels [2, 5, none] become [5, 2, none].
        // Items without stnlvl never move past a neighbour.
        for (int x = 0; x < mm.Count - 1; x++)
        {
            for (var y = 0; y < mm.Count - x - 1; y++)
            {
                var info1 = CfgDatabase.svrItemConfig.get_item_conf(mm[y].info.tpid);
                var info2 = CfgDatabase.svrItemConfig.get_item_conf(mm[y + 1].info.tpid);
                if (info1.ContainsKey("stnlvl") && info2.ContainsKey("stnlvl"))
                {
                    if (info1.GetInt("stnlvl") < info2.GetInt("stnlvl"))
                    {
                        var temp = mm[y];
                        mm[y] = mm[y + 1];
                        mm[y + 1] = temp;
                    }
                }
            }
        }

        for (int i = 0; i < mm.Count; ++i)
        {
            this.guiBagInlay[i].SetValue(mm[i]);
            this.guiBagInlay[i].ActionOnClick = OnClickInlayBagItems2;

            // With no remembered id, the first gem is selected, which is the highest stnlvl after
            // sorting. Its id is then stored, so later cells take the else branch.
            if (id == 0)
            {
                id = mm[i].info.id;
                selegemName.text = SystemManager.database.GetLanguagePark("itemname", mm[i].info.tpid.ToString());
                this.guiBagInlay[i].SetSelected(this.transform);
                firSele = true;
            }
            else
            {
                // A remembered id that reappears in the rebuilt list is selected again and names
                // the label.
                if (id == mm[i].info.id)
                {
                    this.guiBagInlay[i].SetSelected(this.transform);
                    selegemName.text = SystemManager.database.GetLanguagePark("itemname", mm[i].info.tpid.ToString());
                    firSele = true;
                }
                // Until the remembered gem is met, each cell resets the label to the prompt. A
                // later match overwrites it. If the gem is gone, the prompt stays.
                if (!firSele)
                {
                    selegemName.text = SystemManager.database.GetLanguagePark("uiforge", "uiInlay_lab1");
                    firSele = false;
                }
            }
        }
    }

    /// <summary>
    /// Fills two equipment lists with up to 30 entries each: gbisBagItem1 from worn equipment and
    /// gbisBagItem3 from equipment items in the bag. Both use OnClickInlayBagItems1. Cells are
    /// shown and filled in order. The counter restarts at 0 for the second list, so each list
    /// starts from its first cell.
    /// </summary>
    public void PutInlayEquipmentInBag()
    {
        int i = 0;

        foreach (EquipmentItem item in PlayerManager.bagPacks.EquipmentPackIndexs.Values)
        {

            // && binds tighter than ||, so an item qualifies if it has at least one stone entry or
            // its template has grow_hole.
            if (item.info.stn != null && item.info.stn.Count > 0 || item.baseItemTemp.ContainsKey("grow_hole"))
            {
                // Past 30 entries, later qualifying items are skipped rather than ending the loop.
                if (i > 29) continue;
                this.gbisBagItem1[i].gameObject.SetActive(true);

                this.gbisBagItem1[i].SetValue(item);
                this.gbisBagItem1[i].ActionOnClick = OnClickInlayBagItems1;

                // Children 9 to 12 of each cell hold the quality-coloured name, a fixed language
                // label, the GetCombpt value and the flvl value formatted with "g".
                gbisBagItem1[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)this.gbisBagItem1[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gbisBagItem1[i].bagItem.info.tpid.ToString()) + "[-]";
                this.gbisBagItem1[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                this.gbisBagItem1[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem1[i].bagItem.info) + string.Empty;
                this.gbisBagItem1[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem1[i].bagItem.info.flvl.ToString(), "g");
                i++;
            }

        }

        i = 0;
        foreach (BagItem item in PlayerManager.bagPacks.BagItemPackIndexs.Values)
        {
            if (item is EquipmentItem)
            {
                if (item.info.stn != null && item.info.stn.Count > 0 || item.baseItemTemp.ContainsKey("grow_hole"))
                {
                    if (i > 29) continue;
                    this.gbisBagItem3[i].gameObject.SetActive(true);
                    this.gbisBagItem3[i].SetValue(item);
                    this.gbisBagItem3[i].ActionOnClick = OnClickInlayBagItems1;


                    gbisBagItem3[i].transform.GetChild(9).GetComponent<UILabel>().text = UIUtility.GetItemColorbyQual((int)this.gbisBagItem3[i].bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", this.gbisBagItem3[i].bagItem.info.tpid.ToString()) + "[-]";
                    gbisBagItem3[i].transform.GetChild(10).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lan_panel", "exptip2");
                    this.gbisBagItem3[i].transform.GetChild(11).GetComponent<UILabel>().text = UIUtility.GetCombpt(gbisBagItem3[i].bagItem.info) + string.Empty;
                    this.gbisBagItem3[i].transform.GetChild(12).GetComponent<UILabel>().text = UIUtility.ConvertToSpecNum(gbisBagItem3[i].bagItem.info.flvl.ToString(), "g");
                    i++;
                }
            }

        }
    }

    /// <summary>
    /// Checks whether the config for this item id allows the first slot. The required grade comes
    /// from the item entry whose idx is 0 and is compared with the config's grade, which defaults
    /// to 1. For example, grade 3 with slot 0 needing 5 returns false. With no idx 0 entry,
    /// stoneGrade stays 1, so any grade of at least 1 passes. The grade and stoneGrade fields are
    /// written as a side effect.
    /// </summary>
    public bool hasStn(BagItem bi)
    {
        //装备是否有插槽
        //(item_1相应孔开启条件的等级<=进阶的等级)
        Variant showStn = CfgDatabase.clientGeneralConfig.getShowStnByItemId(bi.info.tpid);

        if (showStn == null)
        {
            return false;
        }
        stoneGrade = 1;
        grade = 1;
        if (showStn.ContainsKey("grade"))
            grade = showStn["grade"]._int32;
        for (int i = 0; i < showStn["item"].Count; ++i)
        {
            if ((int)showStn["item"][i]["idx"] == 0)
            {
                stoneGrade = showStn["item"][i]["grade"]._int32;
                break;
            }
        }

        if (grade >= stoneGrade)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Highlights row 0 only. OnClickBtnChange and OnOpenSlotSure find the target slot by which
    /// row's child 4 is active, so these four handlers keep exactly one row highlighted.
    /// </summary>
    public void OnClickStone0()
    {
        this.tfStones.GetChild(0).GetChild(4).gameObject.SetActive(true);
        this.tfStones.GetChild(1).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(2).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(3).GetChild(4).gameObject.SetActive(false);
        SetStoneOperateButton(0);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    public void OnClickStone1()
    {
        this.tfStones.GetChild(0).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(1).GetChild(4).gameObject.SetActive(true);
        this.tfStones.GetChild(2).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(3).GetChild(4).gameObject.SetActive(false);
        SetStoneOperateButton(1);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    public void OnClickStone2()
    {
        this.tfStones.GetChild(0).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(1).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(2).GetChild(4).gameObject.SetActive(true);
        this.tfStones.GetChild(3).GetChild(4).gameObject.SetActive(false);
        SetStoneOperateButton(2);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    public void OnClickStone3()
    {
        this.tfStones.GetChild(0).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(1).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(2).GetChild(4).gameObject.SetActive(false);
        this.tfStones.GetChild(3).GetChild(4).gameObject.SetActive(true);
        SetStoneOperateButton(3);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    /// <summary>
    /// Sets labOperate for the slot whose stone entry has this idx. Active and empty gives forge24,
    /// active and filled gives forge25, and inactive gives forge26. An idx with no entry also gives
    /// forge26. With no equipment loaded, a tip is shown and labOperate keeps its old text.
    /// </summary>
    private void SetStoneOperateButton(int index)
    {
        if (this.inlayItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"),
                PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
            return;
        }
        var stone = this.inlayItem.bagItem.info.stn;
        for (int i = 0; i < stone.Count; ++i)
        {
            if (stone[i].idx == index)
            {
                if ((bool)stone[i].is_active)
                {
                    if (stone[i].id <= 0)
                    {
                        this.labOperate.text = SystemManager.database.GetLanguagePark("newpanel", "forge24");
                    }
                    else
                    {
                        this.labOperate.text = SystemManager.database.GetLanguagePark("newpanel", "forge25");
                    }
                }
                else
                {
                    this.labOperate.text = SystemManager.database.GetLanguagePark("newpanel", "forge26");
                }
				GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);

				return;
            }
        }
		this.labOperate.text = SystemManager.database.GetLanguagePark("newpanel", "forge26");
    }

    /// <summary>
    /// Removes stones from the loaded equipment. For each entry with tpid &gt; 0 at list position
    /// i, remove_stone is called for every entry whose idx equals i. If idx values match list
    /// positions, each filled slot gets one removal request.
    /// </summary>
    public void OnClickBtnDebus()
    {
        if (this.inlayItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"),
                PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
            return;
        }

        for (int i = 0; i < this.inlayItem.bagItem.info.stn.Count; ++i)
        {
            if (this.inlayItem.bagItem.info.stn[i].tpid <= 0 || this.inlayItem.bagItem.info.stn[i] == null)
            {
                continue;
            }
            if (this.inlayItem.bagItem.info.stn[i].tpid > 0)
            {
                for (int j = 0; j < this.inlayItem.bagItem.info.stn.Count; ++j)
                {
                    if (inlayItem.bagItem.info.stn[j].idx == i)
                    {
                        remove_stone(this.inlayItem.bagItem.info.id, this.inlayItem.bagItem.info.stn[j].id);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Chooses the slot action by comparing labOperate with the current language strings, so the
    /// text set by SetStoneOperateButton decides the mode. forge24 embeds, forge25 removes and
    /// forge26 opens slots. The guard returns and the dialog path skip the closing sound.
    /// </summary>
    public void OnClickBtnChange()
    {
        if (this.inlayItem.bagItem == null)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge9"),
                PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
            return;
        }

        if (this.labOperate.text == SystemManager.database.GetLanguagePark("newpanel", "forge24"))
        {
            //装备
            List<uint> gemIds = new List<uint>();
            // Every selected gem's server id is sent. Clicking a gem selects only one, so normally
            // a single id goes out.
            for (int j = 0; j < this.guiBagInlay.Length; ++j)
            {
                if (this.guiBagInlay[j].isSelected)
                {
                    gemIds.Add(this.guiBagInlay[j].bagItem.info.id);
                }
            }

            List<uint> sels = new List<uint>();
            // Slot numbers 0 to 3 are taken from the highlighted rows. Both lists are built before
            // the checks so that the missing-gem tip (forge27) takes priority over the
            // missing-slot tip (forge28).
            for (uint i = 0; i < 4; ++i)
            {
                if (this.tfStones.GetChild((int)i).GetChild(4).gameObject.activeInHierarchy)
                {
                    sels.Add(i);
                }
            }

            if (gemIds.Count == 0)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge27"),
                PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
                return;
            }

            if (sels.Count <= 0)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "forge28"),
                PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
                return;
            }
            embed_stone(this.inlayItem.bagItem.info.id, gemIds, sels);//镶嵌
        }
        else if (this.labOperate.text == SystemManager.database.GetLanguagePark("newpanel", "forge25"))
        {
            // Removal targets the stone entries whose idx equals the highlighted row number.
            for (int i = 0; i < 4; ++i)
            {
                if (this.tfStones.GetChild(i).GetChild(4).gameObject.activeInHierarchy)
                {
                    for (int j = 0; j < this.inlayItem.bagItem.info.stn.Count; ++j)
                    {
                        if (inlayItem.bagItem.info.stn[j].idx == i)
                        {
                            remove_stone(this.inlayItem.bagItem.info.id, this.inlayItem.bagItem.info.stn[j].id);
                        }
                    }

                }
            }
        }
        else if (this.labOperate.text == SystemManager.database.GetLanguagePark("newpanel", "forge26"))
        {
            for (int i = 0; i < 4; ++i)
            {
                if (this.tfStones.GetChild(i).GetChild(4).gameObject.activeInHierarchy)
                {
                    // With no show-stone config for this item, the slot is not opened directly. A
                    // confirm dialog is shown first, and open_slot only runs from OnOpenSlotSure.
                    if (CfgDatabase.clientGeneralConfig.getShowStnByItemId(this.inlayItem.bagItem.info.tpid) == null)
                    {//没有配其他开孔，不能开格子提示加洞
                        string msg;
                        // Items with grow_hole get a fixed forge29 message. Other items get the
                        // remOpenSlot template filled with the cost_bndyb of getActiveHole for
                        // this slot.
                        if (this.inlayItem.bagItem.baseItemTemp.ContainsKey("grow_hole"))
                        {
                            msg = SystemManager.database.GetLanguagePark("newpanel", "forge29");
                        }
                        else
                        {
                            string cost = CfgDatabase.svrGeneralConfig.getActiveHole(i).cost_bndyb.ToString();//开格子消耗
                            msg = SystemManager.database.GetLanguagePark("smithy", "remOpenSlot");
                            msg = DebugTrace.Printf(msg, cost);
                        }

                        UIToolTipManager.Instance.ShowDialogTip(msg, OnOpenSlotSure, null, true, string.Empty, string.Empty);
                        return;
                    }
                    //开格子
                    open_slot(this.inlayItem.bagItem.info.id, (uint)i);
                }
            }
        }
		GameManager.audioManager.PlayAndCacheSoundWithName("jm_dzqh_1");

	}

    /// <summary>
    /// Dialog confirm handler. The highlighted rows and inlayItem are read again when the dialog is
    /// confirmed, not when it was opened.
    /// </summary>
    public void OnOpenSlotSure()
    {
        for (int i = 0; i < 4; ++i)
        {
            if (this.tfStones.GetChild(i).GetChild(4).gameObject.activeInHierarchy)
            {
                //开格子
                open_slot(this.inlayItem.bagItem.info.id, (uint)i);
            }
        }
    }

    /// <summary>
    /// Clears selection up to the first empty gem cell, then selects cell 0 if it holds a gem.
    /// Otherwise the prompt text is shown. Cell 0 must exist.
    /// </summary>
    private void InlaySelectPos()
    {
        for (int i = 0; i < guiBagInlay.Length; ++i)
        {
            if (guiBagInlay[i].bagItem == null) break;
            guiBagInlay[i].SetSelected(false);
        }

        if (guiBagInlay[0].bagItem != null)
        {
            guiBagInlay[0].SetSelected(this.transform);
            this.selegemName.text = SystemManager.database.GetLanguagePark("itemname", guiBagInlay[0].bagItem.info.tpid.ToString());
        }
        else
        {
            this.selegemName.text = SystemManager.database.GetLanguagePark("uiforge", "uiInlay_lab1");
        }
    }

    /// <summary>
    /// 帮助选择孔位
    /// </summary>
    private void InlaySelectPosHelp()
    {
        // Highlights the first stone entry that is active and empty. The row chosen is that
        // entry's list position i, not its idx. If none qualifies, no row is highlighted, because
        // the preceding reload hid all highlights.
        if (this.inlayItem.bagItem == null) return;
        List<StoneInfo> stone = this.inlayItem.bagItem.info.stn;
        for (int i = 0; i < stone.Count; ++i)
        {
            if ((bool)stone[i].is_active && stone[i].id <= 0)//有开孔没有镶嵌
            {
                //选中空位
                switch (i)
                {
                    case 0:
                        OnClickStone0();
                        break;
                    case 1:
                        OnClickStone1();
                        break;
                    case 2:
                        OnClickStone2();
                        break;
                    case 3:
                        OnClickStone3();
                        break;
                }
                break;
            }
        }
    }

    /// <summary>
    /// 镶嵌后响应
    /// </summary>
    /// <param name="id"></param>
    public void WhenEquipStoneChange(UInt32 id)
    {
        // Only a change to the equipment now shown triggers a redraw. The reload runs first
        // because it resets the slot rows. Slot and gem reselection follow, and InlaySelectPos
        // finally moves the gem selection to the first cell.
        if (inlayItem.bagItem.info.id == id)
        {
            //重新设置装备
            SetInlayPanelByBageItem(inlayItem.bagItem);
            InlaySelectPosHelp();
            InlaySelectPos();
        }
    }

    /// <summary>
    /// Hides the tips panel opened by OnClickInlayPlus. OnClickHc and OnClickDbBoss also call it
    /// after handing off to another panel.
    /// </summary>
    public void CloseGotoTips()
    {
        this.goToTips.SetActive(false);
    }

    #endregion 

    #region 装备附灵
    /// <summary>
    /// Same setup order as InitPanelInlay, using the attachment reset and the attachment equipment
    /// lists. The gem cells are not cleared here.
    /// </summary>
    private void InitPanelAttached()
    {
        SetAttachedPanelDefault();
        labList1Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge15");
        labList3Name.text = SystemManager.database.GetLanguagePark("newpanel", "forge17");
        InitBagItem();
        PutAttachedEquipmentInBag();
    }

    /// <summary>
    /// Returns the attachment area to zero values. needMaterials is cleared so no material
    /// requirement from the last item remains.
    /// </summary>
    public void SetAttachedPanelDefault()
    {
        this.AttItem.SetValue(null);
        this.AttItemName.text = string.Empty;
        this.AttItemName.transform.GetChild(0).GetComponent<UISprite>().width = 80;//背景框
        this.labLevelFrom.text = "0";
        UIUtility.ConvertToSpecNum("0", "y");
        this.labAttDes.text = SystemManager.database.GetLanguagePark("newpanel", "forge32");//消耗：
        this.labAttDes1.text = string.Empty;
        this.labCurAttribute.text = string.Empty;
        this.labNetAttribute.text = string.Empty;
        this.labAttFrom.text = string.Empty;
        this.labAttTo.text = string.Empty;
        this.goNeed.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "forge33");
        // The have/need count shows 0/0 until an item is loaded.
        this.goNeed.transform.GetChild(2).GetComponent<UILabel>().text = "0/0";
        this.labCoinNum.text = "0";
        // The rate label is the forge13 language prefix with 0%.
        this.labRateNum.text = SystemManager.database.GetLanguagePark("newpanel", "forge13") + "0%";
        this.needMaterials.Clear();
    }

    /// <summary>
    /// Like OnClickInlayBagItems1: after clerSelect, it selects the clicked equipment and loads it
    /// into the attachment area. Empty cells are ignored.
    /// </summary>
    public void OnClickAttachedBagItems1(GuiBagItem gbi)
    {
        if (gbi.bagItem == null) { return; }

        clerSelect();
        gbi.SetSelected(true);
        this.SetAttachedPanelByBageItem(gbi.bagItem);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1","jm_ty_1",false,true);
	}

    public void OnClickAttachedBagItems2(GuiBagItem gbi)
    {
    }

    #endregion //装备附灵
}
