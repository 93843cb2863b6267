using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;

/// <summary>
/// The player's bag: the items in it (BagItemPackIndexs) and the equipment worn
/// (EquipmentPackIndexs), both by the item's instance id, as the item messages fill and change
/// them; and the requests on them (use, buy, more room) that go to the server.
/// </summary>
public class BagPacks
{
    // BuyItem's answers, as AIStateDefault reads them.
    public const int BUYSUCCESS = 0;
    public const int BUYFAILHINT = 1;
    public const int BUYFAIL = 2;

    public Dictionary<uint, BagItem> BagItemPackIndexs = new Dictionary<uint, BagItem>();
    public Dictionary<uint, EquipmentItem> EquipmentPackIndexs = new Dictionary<uint, EquipmentItem>();

    /// <summary>
    /// How many of the bag's grids are open.
    /// </summary>
    public uint bagOpenCount;

    /// <summary>
    /// The recipe of the compose in progress (-1: none).
    /// </summary>
    public int cur_recipe = -1;

    /// <summary>
    /// What to do once the shop's second page bought its item.
    /// </summary>
    public Action _buy_callback;

    /// <summary>
    /// Set while a transfer on the helper's notice is to put the item in whatever happens.
    /// </summary>
    public bool forceAdd;

    private Action _eqpChangeBack;
    private Dictionary<uint, List<Action>> _buySuccBacks = new Dictionary<uint, List<Action>>();
    private List<EquipInfo> _tmPromptItems = new List<EquipInfo>();

    #region 背包数据
    /// <summary>
    /// The bag as s2c_get_items_res brings it: its size and its items, shown with their count where the bag is open (a reply with begin_idx above
    /// 0 continues the one before).
    /// </summary>
    public void SetItems(s2c_get_items_res msg)
    {
        itemInfo info = msg.info;
        if (info == null)
        {
            return;
        }
        if (info.begin_idx == 0)
        {
            BagItemPackIndexs.Clear();
        }
        bagOpenCount = info.maxi;
        AddInfos(info.itm);
        AddInfos(info.eqp);
        AddInfos(info.ci);
        AddInfos(info.nci);
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.SetBagItems();
            GUIManager.BagPanel.RefreshBagItems();
            GUIManager.BagPanel.RefreshCapCount();
        }
    }

    private void AddInfos<T>(List<T> list) where T : BaseItemInfo
    {
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            BagItem item = CreateItem(list[i]);
            item.posType = PositionType.Bag;
            BagItemPackIndexs[item.info.id] = item;
            init_tm_prompt_itms(item.info);
        }
    }

    /// <summary>
    /// An item of the config's tp 3 is a piece of equipment, any other a generic item.
    /// </summary>
    private static BagItem CreateItem(BaseItemInfo info)
    {
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
        BagItem item = BagItem.Create(conf != null && conf.GetInt("tp") == 3 ? BagItemType.Equement : BagItemType.Generic);
        item.Init(info);
        return item;
    }

    /// <summary>
    /// The equipment worn, from the role's details (with their ids), else the role's list (the
    /// world entry's eqp).
    /// </summary>
    public void SetEquipment(s2c_player_detail_info msg)
    {
        EquipmentPackIndexs.Clear();
        List<EquipInfo> eqp = msg.pinfo != null && msg.pinfo.eqp != null ? msg.pinfo.eqp : PlayerManager.characterInfo.eqp;
        for (int i = 0; i < eqp.Count; i++)
        {
            EquipmentItem item = (EquipmentItem)BagItem.Create(BagItemType.Equement);
            item.Init(eqp[i]);
            item.posType = PositionType.Body;
            EquipmentPackIndexs[eqp[i].id] = item;
        }
    }

    public void AddBagItem(BaseItemInfo info)
    {
        BagItem item;
        if (BagItemPackIndexs.TryGetValue(info.id, out item))
        {
            item.info.cnt = info.cnt;
            // A stack that a cell shows already (what was added went onto it): its new count in its own cell.
            if (GUIManager.BagPanel != null && GUIManager.BagPanel.gbisBagItem != null
                && Array.Exists(GUIManager.BagPanel.gbisBagItem, g => g.bagItem == item))
            {
                GUIManager.BagPanel.UpdateBagItems(info.id);
                return;
            }
        }
        else
        {
            item = CreateItem(info);
            item.posType = PositionType.Bag;
            BagItemPackIndexs[info.id] = item;
            init_tm_prompt_itms(item.info);
            sister_helper_notice(item.info, true);
        }
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.PutItemInCurrentPackage(item);
            GUIManager.BagPanel.RefreshCapCount();
        }
    }

    /// <summary>
    /// Takes the item out of the bag and gives it back (null if it was not there).
    /// </summary>
    public BagItem pkg_remove_items(uint id)
    {
        BagItem item;
        if (!BagItemPackIndexs.TryGetValue(id, out item))
        {
            return null;
        }
        BagItemPackIndexs.Remove(id);
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.RemoveBagItem(id);
        }
        return item;
    }

    public void RemoveDeletedItem(uint id)
    {
        pkg_remove_items(id);
    }

    public void DeleteTypeExprieItems(uint id)
    {
        _tmPromptItems.RemoveAll(e => e.id == id);
        GameDataManager.itemData.delete_item(id);
    }

    /// <summary>
    /// An item's new count; a count of 0 takes it out of the bag. flag is the server's reason.
    /// </summary>
    public void pkg_mod_item_cnt(uint id, uint cnt, int flag)
    {
        BagItem item;
        if (!BagItemPackIndexs.TryGetValue(id, out item))
        {
            return;
        }
        if (cnt == 0)
        {
            pkg_remove_items(id);
            return;
        }
        item.info.cnt = cnt;
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.UpdateBagItems(id);
        }
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.UpdateRightBottonTip(item.info);
        }
    }

    public void pkg_add_grid(uint count)
    {
        bagOpenCount += count;
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.SetBagItems();
            GUIManager.BagPanel.RefreshCapCount();
        }
    }

    public int get_empty_grids()
    {
        return Math.Max(0, (int)bagOpenCount - BagItemPackIndexs.Count);
    }

    /// <summary>
    /// s2c_item_change: new items, new places after a sort (pkgitmidx), the removed ids, and the
    /// pieces' new strengthen levels and legend forge experience (modatts: in the bag or worn; the
    /// forges show them).
    /// </summary>
    public void UpdateItems(s2c_item_change msg)
    {
        if (msg.tp == 3)
        {
            return;
        }
        for (int i = 0; msg.modatts != null && i < msg.modatts.Count; i++)
        {
            uint id = msg.modatts[i].id;
            BagItem item;
            EquipmentItem worn;
            if (Piece(id) != null && msg.modatts[i].flvl_exp > -9999999)
                Piece(id).info.flvl_exp = msg.modatts[i].flvl_exp;
            if (BagItemPackIndexs.TryGetValue(id, out item))
            {
                item.info.flvl = msg.modatts[i].flvl;
                GUIManager.ForgePanel.UpdateEquipItemLevel(id, "bag");
                GUIManager.SuperForgePad.UpdateEquipItemLevel(id, "bag");
            }
            else if (EquipmentPackIndexs.TryGetValue(id, out worn))
            {
                worn.info.flvl = msg.modatts[i].flvl;
                GUIManager.ForgePanel.UpdateEquipItemLevel(id, "eqp");
                GUIManager.SuperForgePad.UpdateEquipItemLevel(id, "eqp");
            }
        }
        if (msg.add != null)
        {
            for (int i = 0; i < msg.add.Count; i++)
            {
                AddBagItem(msg.add[i]);
            }
        }
        if (msg.rmvids != null)
        {
            for (int i = 0; i < msg.rmvids.Count; i++)
            {
                pkg_remove_items(msg.rmvids[i]);
            }
        }
        if (msg.pkgitmidx != null)
        {
            List<itmidx> idx = msg.pkgitmidx.FindAll(p => BagItemPackIndexs.ContainsKey((uint)p.itemid));
            for (int i = 0; i < idx.Count; i++)
            {
                BagItemPackIndexs[(uint)idx[i].itemid].info.index = idx[i].itemidx;
            }
            idx.Sort((a, b) => a.itemidx.CompareTo(b.itemidx));
            if (GUIManager.BagPanel != null)
            {
                GUIManager.BagPanel.ArrangeBagItems(idx);
            }
        }
    }
    #endregion

    #region 查询
    public int GetItemCount(int tpid)
    {
        return (int)pkg_get_item_count_bytpid((uint)tpid);
    }

    public int GetItemCount(uint tpid)
    {
        return (int)pkg_get_item_count_bytpid(tpid);
    }

    public uint pkg_get_item_count_bytpid(uint tpid)
    {
        uint cnt = 0;
        foreach (BagItem item in BagItemPackIndexs.Values)
        {
            if (item.info.tpid == tpid)
            {
                cnt += item.info.cnt;
            }
        }
        return cnt;
    }

    /// <summary>
    /// The first stack of this template in the bag (null if none).
    /// </summary>
    public BagItem GetItemDataBytpid(uint tpid)
    {
        foreach (BagItem item in BagItemPackIndexs.Values)
        {
            if (item.info.tpid == tpid)
            {
                return item;
            }
        }
        return null;
    }

    public List<BagItem> getItemarrByTpid(uint tpid)
    {
        List<BagItem> ret = new List<BagItem>();
        foreach (BagItem item in BagItemPackIndexs.Values)
        {
            if (item.info.tpid == tpid)
            {
                ret.Add(item);
            }
        }
        return ret;
    }

    /// <summary>
    /// Whether a dropped item ({ tpid }) is one the player does not pick up by itself: the items
    /// the pick filter of the system settings leaves out, and those the full bag has no room for.
    /// </summary>
    public bool IsNotColotItm(Variant dropItm)
    {
        uint tpid = dropItm["tpid"]._uint;
        if (get_empty_grids() > 0)
        {
            return false;
        }
        BagItem stack = GetItemDataBytpid(tpid);
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
        return stack == null || conf == null || stack.info.cnt >= (uint)conf.GetInt("mul");
    }

    public bool isEqpTimeOut(EquipInfo info)
    {
        return info.expire > 0 && (long)info.expire * 1000 <= NetSocket.Connection.cur_server_tm;
    }

    /// <summary>
    /// A piece with a gem in one of its slots (an open slot without one holds no stone).
    /// </summary>
    public bool EqpHasStone(BagItem item)
    {
        return item != null && item.info != null && item.info.stn != null && item.info.stn.Exists(s => s.tpid != 0);
    }

    /// <summary>
    /// Compares a piece of equipment with the one worn in its place: 1 better, -1 worse, 0 no
    /// piece to compare (nothing worn there it could replace is better than nothing: 1).
    /// </summary>
    public int is_better_equip_BagPad(EquipInfo info, RoleInfo role, cfg_item_equip conf)
    {
        if (conf == null)
        {
            return 0;
        }
        EquipmentItem worn = GetWornAt(conf.pos);
        if (worn == null)
        {
            return 1;
        }
        long mine = UIUtility.GetCombpt(info);
        long other = UIUtility.GetCombpt(worn.info);
        return mine > other ? 1 : (mine < other ? -1 : 0);
    }

    private EquipmentItem GetWornAt(int pos)
    {
        foreach (EquipmentItem item in EquipmentPackIndexs.Values)
        {
            if (item.GetBaseItemTempValueInt("pos") == pos)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Whether a worn piece's template lies in [min, max].
    /// </summary>
    public bool GetEquipItemById(uint min, uint max)
    {
        foreach (EquipmentItem item in EquipmentPackIndexs.Values)
        {
            if (item.info.tpid >= min && item.info.tpid <= max)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// How many worn pieces have a soul (fh) attached.
    /// </summary>
    public int GetEquipItemByFbCnt()
    {
        int cnt = 0;
        foreach (EquipmentItem item in EquipmentPackIndexs.Values)
        {
            if (item.info.fh > 0)
            {
                cnt++;
            }
        }
        return cnt;
    }

    /// <summary>
    /// The average forge level of the worn pieces.
    /// </summary>
    public int GetEquipFlvl()
    {
        if (EquipmentPackIndexs.Count == 0)
        {
            return 0;
        }
        long sum = 0;
        foreach (EquipmentItem item in EquipmentPackIndexs.Values)
        {
            sum += item.info.flvl;
        }
        return (int)(sum / EquipmentPackIndexs.Count);
    }

    /// <summary>
    /// The forge level of the piece worn in this place (6: the weapon).
    /// </summary>
    public int GetWeaponAddLvl(int pos)
    {
        EquipmentItem worn = GetWornAt(pos);
        return worn != null ? (int)worn.info.flvl : 0;
    }
    #endregion

    #region 请求
    public void UseItem(uint id, int idx, int batch)
    {
        c2s_use_uitem msg = new c2s_use_uitem();
        msg.id = id;
        msg.idx = idx;
        msg.batch = batch;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void BuyItemNormal(uint npcid, uint tpid, uint cnt, uint mktp, int gift_cid = -1)
    {
        GameDataManager.itemData.BuyItemNormal(npcid, tpid, cnt, mktp, gift_cid);
    }

    /// <summary>
    /// Buys cnt of an item with gold (the config's "gold" price); too little gold fails, with a
    /// tip when hint is set.
    /// </summary>
    public int BuyItem(int tpid, uint cnt, bool hint)
    {
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);
        if (conf == null || !conf.ContainsKey("gold"))
        {
            return BUYFAIL;
        }
        if (conf.GetInt("gold") * cnt > PlayerManager.characterInfo.gold)
        {
            if (hint && UIToolTipManager.Instance != null)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "gold_not_enough"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return BUYFAILHINT;
            }
            return BUYFAIL;
        }
        BuyItemNormal(0, (uint)tpid, cnt, 0);
        return BUYSUCCESS;
    }

    /// <summary>
    /// What to do once an item of this template was bought (S2CBuyItem).
    /// </summary>
    public void BuyItemSuccBack(uint tpid, Action back)
    {
        List<Action> list;
        if (!_buySuccBacks.TryGetValue(tpid, out list))
        {
            list = new List<Action>();
            _buySuccBacks[tpid] = list;
        }
        list.Add(back);
    }

    public void S2CBuyItem(List<EquipInfo> itms)
    {
        if (itms == null)
        {
            return;
        }
        // The shop's second page's follow-up (UIToolTipManager.ShowShopSecondPad), once.
        Action bought = _buy_callback;
        _buy_callback = null;
        if (bought != null)
        {
            bought();
        }
        for (int i = 0; i < itms.Count; i++)
        {
            List<Action> list;
            if (_buySuccBacks.TryGetValue(itms[i].tpid, out list))
            {
                _buySuccBacks.Remove(itms[i].tpid);
                for (int j = 0; j < list.Count; j++)
                {
                    list[j]();
                }
            }
        }
    }

    /// <summary>
    /// Buying from the store of the shop's first page, with gold.
    /// </summary>
    public void inBusinessBuyitem(uint tpid, uint cnt)
    {
        BuyItemNormal(0, tpid, cnt, 0);
    }

    /// <summary>
    /// More room: count grids of the bag (tp 0), the warehouse (1) or the player shop (2).
    /// </summary>
    public void mod_pkg_spc(uint count, uint tp)
    {
        c2s_mod_pkg_spc msg = new c2s_mod_pkg_spc();
        msg.maxi_add = count;
        msg.pkg_tp = tp;
        NetworkManager.ClientHandle.Send(msg);
    }
    #endregion

    #region 服务器返回
    public void WhenUseItemRes(s2c_use_uitem_res msg)
    {
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.RefreshCapCount();
        }
    }

    /// <summary>
    /// The answer to c2s_change_eqp: the pieces taken off go from the body to the bag and the
    /// piece put on from the bag to its slot, the bag is asked again (its places), and whoever
    /// waits on the change (SetEqpChangeBack) is told.
    /// </summary>
    public void WhenTryOnEquipmentRes(s2c_change_eqp_res msg)
    {
        if (msg.res != 1)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        for (int i = 0; msg.rmv != null && i < msg.rmv.Count; i++)
        {
            GUIManager.BagPanel.AddBagItemForEquipmentPack(msg.rmv[i]);
            GUIManager.BagPanel.RemoveEquipments(msg.rmv[i]);
        }
        if (msg.add != null)
        {
            GUIManager.BagPanel.UpdateEquipments(msg.add.id);
            pkg_remove_items(msg.add.id);
        }
        GameDataManager.itemData.get_items(0);
        if (_eqpChangeBack != null)
        {
            Action back = _eqpChangeBack;
            _eqpChangeBack = null;
            back();
        }
    }

    public void SetEqpChangeBack(Action back)
    {
        _eqpChangeBack = back;
    }

    public void WhenSellItemRes(s2c_sell_item_res msg)
    {
        if (msg.res != 1)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        pkg_remove_items(msg.id);
        PlayerManager.characterInfo.add_gold(msg.earn);
    }

    /// <summary>
    /// The forge's answer: the piece's new enchant, soul level or opened gem slot, shown by the forge's page of it.
    /// </summary>
    public void WhenEqpForgeRes(s2c_eqp_forge_res msg)
    {
        BagItem piece = msg.succ == null ? null : Piece((uint)msg.succ.id);
        if (piece != null && msg.succ.addition_att != null)
        {
            piece.info.addition_att = new AdditionAttInfo { att_id = msg.succ.addition_att.att_id, att_lvl = msg.succ.addition_att.att_lvl };
            GUIManager.ForgePanel.WhenEquipAttachedChange(piece.info.id);
        }
        if (piece != null && msg.succ.fh > -1)
        {
            piece.info.fh = (uint)msg.succ.fh;
            GUIManager.ForgePanel.WhenSoluLevelChange(piece.info.id, piece.posType == PositionType.Body);
        }
        if (piece != null && msg.succ.idx > -1)
        {
            piece.info.stn.Find(s => s.idx == msg.succ.idx).is_active = new Variant(msg.succ.is_active);
            GUIManager.ForgePanel.WhenEquipStoneChange(piece.info.id);
        }
        if (piece != null && msg.succ.aw > -1)
        {
            piece.info.aw = msg.succ.aw;
            GUIManager.SuperForgePad.AwakenLevelChange(piece.info.id, piece.posType == PositionType.Body);
        }
        if (piece != null && msg.succ.t_lvl > -1)
        {
            piece.info.t_lvl = (uint)msg.succ.t_lvl;
            GUIManager.ForgePanel.WhenPetChange(piece.info.id);
        }
        RefreshForgePanels();
    }

    public void WhenEmbedStoneRes(s2c_embed_stone_res msg)
    {
        if (msg.res == 1)
        {
            PlayerManager.characterInfo.sub_gold(msg.gld_cost);
            Piece(msg.succ.eqpid).info.stn = msg.succ.stn.ConvertAll(s => new StoneInfo { id = s.id, tpid = s.tpid, bnd = s.bnd, idx = s.idx, is_active = new Variant(s.is_active) });
            GUIManager.ForgePanel.WhenEquipStoneChange(msg.succ.eqpid);
        }
        RefreshForgePanels();
    }

    public void WhenRemoveStoneRes(s2c_remove_stone_res msg)
    {
        if (msg.res == 1)
        {
            PlayerManager.characterInfo.sub_gold(msg.gld_cost);
            StoneInfo stone = Piece(msg.eqpid).info.stn.Find(s => s.id == msg.stnid);
            stone.id = 0;
            stone.tpid = 0;
            GUIManager.ForgePanel.WhenEquipStoneChange(msg.eqpid);
        }
        RefreshForgePanels();
    }

    /// <summary>
    /// A piece in the bag or worn, by id.
    /// </summary>
    BagItem Piece(uint id)
    {
        BagItem item;
        EquipmentItem worn;
        return BagItemPackIndexs.TryGetValue(id, out item) ? item : EquipmentPackIndexs.TryGetValue(id, out worn) ? worn : null;
    }

    private void RefreshForgePanels()
    {
        if (GUIManager.BagPanel != null)
        {
            GUIManager.BagPanel.RefreshBagItems();
        }
        if (GUIManager.SuperForgePad.IsShow())
        {
            GUIManager.SuperForgePad.UpdatePanelShow();
        }
    }

    /// <summary>
    /// A compose's answer (its bag change came before it) to the screen that asked: the compose
    /// screen (its next of several, its materials shown again) or the cloak exchange's, which
    /// composes through it.
    /// </summary>
    public void OnItemMergeRes(s2c_itm_merge_res msg)
    {
        cur_recipe = -1;
        if (GUIManager.ComposePanel.IsShow())
        {
            GUIManager.ComposePanel.CompSuccess();
            GUIManager.ComposePanel.UpdatePanelShow();
        }
        if (GUIManager.CloakConvertPanel.IsShow())
        {
            GUIManager.CloakConvertPanel.RefreshPanel();
        }
    }

    public void composeError(s2c_itm_merge_res msg)
    {
        cur_recipe = -1;
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        if (GUIManager.ComposePanel.IsShow())
        {
            GUIManager.ComposePanel.CompFail();
        }
    }
    #endregion

    #region 提示
    /// <summary>
    /// Keeps the timed items (expire) so that their end can be told.
    /// </summary>
    public void init_tm_prompt_itms(EquipInfo info)
    {
        if (info == null || info.expire == 0)
        {
            return;
        }
        _tmPromptItems.RemoveAll(e => e.id == info.id);
        _tmPromptItems.Add(info);
    }

    /// <summary>
    /// The helper's notice at the bottom right: a piece better than the one worn offers to put it
    /// on; a new item that is used in batches offers to use it.
    /// </summary>
    public void sister_helper_notice(EquipInfo info, bool isNew)
    {
        if (info == null || UIToolTipManager.Instance == null)
        {
            return;
        }
        BagItem item;
        if (!BagItemPackIndexs.TryGetValue(info.id, out item) || item.baseItemTemp == null)
        {
            return;
        }
        SisterNoticeData notice = null;
        if (item.type == BagItemType.Equement
            && checks.is_attchk(item.baseItemTemp.GetItemAttchks("attchk"), PlayerManager.characterInfo)
            && is_better_equip_BagPad(info, PlayerManager.characterInfo, item.baseItemTemp as cfg_item_equip) == 1)
        {
            notice = new SisterNoticeData();
            notice.type = "item";
            notice.desc = "msg_betterequip";
            notice.label = "btn_equip";
        }
        else if (isNew && GameDataManager.itemData.canBatchUse(info.tpid))
        {
            notice = new SisterNoticeData();
            notice.type = "batchuse";
            notice.label = "btn_use";
        }
        if (notice == null)
        {
            return;
        }
        notice.data.data = info;
        notice.data.cnt = (int)info.cnt;
        notice.data.itemConf = item.baseItemTemp;
        UIToolTipManager.Instance.ShowRightBottonTip(new List<SisterNoticeData> { notice }, true);
    }

    /// <summary>
    /// The helper's "put on" for the piece it offered.
    /// </summary>
    public void user_Item(SisterNoticeItemData data)
    {
        c2s_change_eqp msg = new c2s_change_eqp();
        msg.add = true;
        msg.id = data.data.id;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The helper's "use" of num of the item it offered.
    /// </summary>
    public void SetBatchData(SisterNoticeItemData data, int num)
    {
        UseItem(data.data.id, -9999999, num);
    }
    #endregion
}
