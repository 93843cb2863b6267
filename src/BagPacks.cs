using System;
using System.Collections.Generic;
using Cross;
using Mogo.Util;
using NetSocket.Request;

/// <summary>
/// The player's bag: the items in it by instance id (BagItemPackIndexs), the equipment worn
/// (EquipmentPackIndexs), and how many grids are open. It keeps them as the server's item messages
/// say, and sends the item requests (use, buy, delete, wear, widen the bag). -9999999 stands for
/// "not given" in the requests, as in the messages.
/// </summary>
public class BagPacks
{
    public Dictionary<uint, BagItem> BagItemPackIndexs = new Dictionary<uint, BagItem>();
    public Dictionary<uint, EquipmentItem> EquipmentPackIndexs = new Dictionary<uint, EquipmentItem>();

    /// <summary>How many bag grids are open.</summary>
    public int bagOpenCount;

    /// <summary>The recipe being composed, -1 when none.</summary>
    public int cur_recipe = -1;

    /// <summary>While set, the helper offers an item again although it offered it before.</summary>
    public bool forceAdd;

    /// <summary>Runs once the gift bought with it has come.</summary>
    public Action _buy_callback;

    /// <summary>The limited-time items, for the reminder before they run out.</summary>
    public List<TmPrompt> tm_prompt_itms = new List<TmPrompt>();

    private HashSet<uint> _noticed = new HashSet<uint>();
    private Dictionary<uint, Action> _buySuccBacks = new Dictionary<uint, Action>();
    private Action _eqpChangeBack;
    private uint _changingEqpId;

    #region 物品数量与查找
    public uint pkg_get_item_count_bytpid(uint tpid)
    {
        uint count = 0;
        foreach (BagItem item in BagItemPackIndexs.Values)
        {
            if (item.info.tpid == tpid)
            {
                count += item.info.cnt;
            }
        }
        return count;
    }

    public int GetItemCount(uint tpid)
    {
        return (int)pkg_get_item_count_bytpid(tpid);
    }

    /// <summary>The first bag item of that kind, or null.</summary>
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
        List<BagItem> items = new List<BagItem>();
        foreach (BagItem item in BagItemPackIndexs.Values)
        {
            if (item.info.tpid == tpid)
            {
                items.Add(item);
            }
        }
        return items;
    }

    public int get_empty_grids()
    {
        return Math.Max(0, bagOpenCount - BagItemPackIndexs.Count);
    }

    /// <summary>
    /// True when the bag cannot take an item of v["tpid"]: no grid is free and no stack of that
    /// kind is in it.
    /// </summary>
    public bool IsNotColotItm(Variant v)
    {
        return get_empty_grids() == 0 && GetItemDataBytpid(v["tpid"]._uint) == null;
    }

    public bool isEqpTimeOut(EquipInfo info)
    {
        return info.expire > 0 && NetSocket.Connection.cur_server_tm / 1000 >= info.expire;
    }

    public bool EqpHasStone(BagItem item)
    {
        return item != null && item.info.stn != null && item.info.stn.Count > 0;
    }
    #endregion

    #region 背包内容
    /// <summary>
    /// The bag's items from the server (a list starting at index 0 replaces the bag).
    /// </summary>
    public void SetItems(s2c_get_items_res msg)
    {
        itemInfo items = msg.info;
        if (items == null)
        {
            return;
        }
        if (items.begin_idx == 0)
        {
            BagItemPackIndexs.Clear();
        }
        bagOpenCount = (int)items.maxi;
        AddItems(items.ci);
        AddItems(items.nci);
        AddItems(items.itm);
        AddItems(items.eqp);
    }

    private void AddItems<T>(List<T> infos) where T : BaseItemInfo
    {
        if (infos == null)
        {
            return;
        }
        for (int i = 0; i < infos.Count; i++)
        {
            AddBagItem(infos[i]);
        }
    }

    /// <summary>
    /// Puts the item in the bag (replacing one of the same instance id); a config type 3 is
    /// equipment.
    /// </summary>
    public BagItem AddBagItem(BaseItemInfo info)
    {
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(info.tpid);
        BagItem item = BagItem.Create(conf != null && conf.GetInt("tp") == 3 ? BagItemType.Equement : BagItemType.Generic);
        item.Init(info);
        item.posType = PositionType.Bag;
        BagItemPackIndexs[info.id] = item;
        return item;
    }

    /// <summary>Takes the item out of the bag; null when it is not there.</summary>
    public BagItem pkg_remove_items(uint id)
    {
        BagItem item;
        if (!BagItemPackIndexs.TryGetValue(id, out item))
        {
            return null;
        }
        BagItemPackIndexs.Remove(id);
        return item;
    }

    public void RemoveDeletedItem(uint id)
    {
        pkg_remove_items(id);
    }

    /// <summary>A stack's new count (flag tells why it changed); a count of 0 empties the grid.</summary>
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
    }

    public void pkg_add_grid(uint count)
    {
        bagOpenCount += (int)count;
    }

    /// <summary>
    /// The bag part of an item change: new grid order, and (unless it is the temporary store's)
    /// the items added, removed and changed.
    /// </summary>
    public void UpdateItems(s2c_item_change msg)
    {
        if (msg.pkgitmidx != null)
        {
            for (int i = 0; i < msg.pkgitmidx.Count; i++)
            {
                BagItem item;
                if (BagItemPackIndexs.TryGetValue((uint)msg.pkgitmidx[i].itemid, out item))
                {
                    item.info.index = msg.pkgitmidx[i].itemidx;
                }
            }
        }
        if (msg.tp == 3)
        {
            return;
        }
        AddItems(msg.add);
        if (msg.rmvids != null)
        {
            for (int i = 0; i < msg.rmvids.Count; i++)
            {
                pkg_remove_items(msg.rmvids[i]);
            }
        }
        if (msg.modatts != null)
        {
            for (int i = 0; i < msg.modatts.Count; i++)
            {
                EquipInfo info = FindInfo(msg.modatts[i].id);
                if (info != null)
                {
                    info.flvl = msg.modatts[i].flvl;
                    info.fp = msg.modatts[i].fp;
                    info.flvl_exp = msg.modatts[i].flvl_exp;
                }
            }
        }
    }

    /// <summary>An item in the bag or worn, by instance id.</summary>
    private EquipInfo FindInfo(uint id)
    {
        BagItem item;
        if (BagItemPackIndexs.TryGetValue(id, out item))
        {
            return item.info;
        }
        EquipmentItem eqp;
        if (EquipmentPackIndexs.TryGetValue(id, out eqp))
        {
            return eqp.info;
        }
        return null;
    }

    /// <summary>
    /// The player's details came; the equipment worn is kept as it is (the details carry no
    /// equipment list).
    /// </summary>
    public void SetEquipment(s2c_player_detail_info msg)
    {
        LoggerHelper.Debug("equipment worn: " + EquipmentPackIndexs.Count);
    }

    /// <summary>Keeps a limited-time item for the reminder before it runs out.</summary>
    public void init_tm_prompt_itms(BaseItemInfo info)
    {
        if (info.expire == 0)
        {
            return;
        }
        tm_prompt_itms.RemoveAll(p => p.item.id == info.id);
        TmPrompt prompt = new TmPrompt();
        prompt.item = info;
        tm_prompt_itms.Add(prompt);
    }
    #endregion

    #region 使用与购买
    public void UseItem(uint id, int idx, int batch)
    {
        c2s_use_uitem msg = new c2s_use_uitem();
        msg.id = id;
        msg.idx = idx;
        msg.batch = batch;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void WhenUseItemRes(s2c_use_uitem_res msg)
    {
        // The counts that the use changed come with s2c_item_change.
        LoggerHelper.Debug("item used: " + msg.res);
    }

    /// <summary>Uses num of the helper's item at once.</summary>
    public void SetBatchData(SisterNoticeItemData data, int num)
    {
        UseItem(data.data.id, -9999999, num);
    }

    /// <summary>The helper's button: equipment is put on, anything else is used.</summary>
    public void user_Item(SisterNoticeItemData data)
    {
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(data.data.tpid);
        if (conf != null && conf.GetInt("tp") == 3)
        {
            TryOnEquipment(data.data.id);
        }
        else
        {
            UseItem(data.data.id, -9999999, -9999999);
        }
    }

    /// <summary>Asks the server to delete an item whose time ran out.</summary>
    public void DeleteTypeExprieItems(uint id)
    {
        c2s_delete_item msg = new c2s_delete_item();
        msg.id = id;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void BuyItemNormal(uint npcid, uint tpid, uint cnt, uint mktp, int gift_cid)
    {
        c2s_buy_item msg = new c2s_buy_item();
        msg.npcid = npcid;
        msg.tpid = tpid;
        msg.cnt = cnt;
        msg.mktp = mktp;
        msg.gift_cid = gift_cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>Buys from the shop with gold.</summary>
    public void inBusinessBuyitem(uint tpid, uint count)
    {
        BuyItemNormal(0, tpid, count, 0, -9999999);
    }

    /// <summary>
    /// Buys for the auto play: 0 when the order went out, 1 (with a hint when hint is set) or 2
    /// when the bag has no room for it.
    /// </summary>
    public int BuyItem(int tpid, uint cnt, bool hint)
    {
        Variant check = new Variant();
        check["tpid"] = tpid;
        if (IsNotColotItm(check))
        {
            if (hint)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ui_text", "isColitmError"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
                return 1;
            }
            return 2;
        }
        inBusinessBuyitem((uint)tpid, cnt);
        return 0;
    }

    /// <summary>Runs back once items of that kind have been bought.</summary>
    public void BuyItemSuccBack(uint tpid, Action back)
    {
        _buySuccBacks[tpid] = back;
    }

    /// <summary>The items a purchase brought: their waiting callbacks run.</summary>
    public void S2CBuyItem(List<EquipInfo> itms)
    {
        for (int i = 0; i < itms.Count; i++)
        {
            Action back;
            if (_buySuccBacks.TryGetValue(itms[i].tpid, out back))
            {
                _buySuccBacks.Remove(itms[i].tpid);
                if (back != null)
                {
                    back();
                }
            }
        }
    }

    /// <summary>Widens a package by count grids: tp 0 the bag, 1 the warehouse, 2 the shop stall.</summary>
    public void mod_pkg_spc(uint count, uint tp)
    {
        c2s_mod_pkg_spc msg = new c2s_mod_pkg_spc();
        msg.maxi_add = count;
        msg.pkg_tp = tp;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void WhenSellItemRes(s2c_sell_item_res msg)
    {
        if (msg.res == 1)
        {
            pkg_remove_items(msg.id);
        }
    }

    public void OnItemMergeRes(s2c_itm_merge_res msg)
    {
        cur_recipe = -1;
    }

    public void composeError(s2c_itm_merge_res msg)
    {
        cur_recipe = -1;
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
    }
    #endregion

    #region 装备
    /// <summary>Asks to put the bag's equipment id on.</summary>
    public void TryOnEquipment(uint id)
    {
        _changingEqpId = id;
        c2s_change_eqp msg = new c2s_change_eqp();
        msg.id = id;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>Runs once, after the next equipment change.</summary>
    public void SetEqpChangeBack(Action back)
    {
        _eqpChangeBack = back;
    }

    /// <summary>
    /// The equipment asked for is on: it leaves the bag, and what was worn in its place goes into
    /// the bag.
    /// </summary>
    public void WhenTryOnEquipmentRes(s2c_change_eqp_res msg)
    {
        EquipmentItem eqp = pkg_remove_items(_changingEqpId) as EquipmentItem;
        if (eqp != null)
        {
            int pos = eqp.baseItemTemp.GetInt("pos");
            foreach (EquipmentItem worn in new List<EquipmentItem>(EquipmentPackIndexs.Values))
            {
                if (worn.baseItemTemp != null && worn.baseItemTemp.GetInt("pos") == pos)
                {
                    EquipmentPackIndexs.Remove(worn.info.id);
                    worn.posType = PositionType.Bag;
                    BagItemPackIndexs[worn.info.id] = worn;
                }
            }
            eqp.posType = PositionType.Body;
            EquipmentPackIndexs[eqp.info.id] = eqp;
        }
        _changingEqpId = 0;
        Action back = _eqpChangeBack;
        _eqpChangeBack = null;
        if (back != null)
        {
            back();
        }
    }

    /// <summary>
    /// 1 when the equipment would raise the power of what is worn in its place (or nothing is),
    /// -1 when it would lower it, 0 when it is the same.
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
        return Math.Sign(UIUtility.GetCombpt(info).CompareTo(UIUtility.GetCombpt(worn.info)));
    }

    private EquipmentItem GetWornAt(int pos)
    {
        foreach (EquipmentItem worn in EquipmentPackIndexs.Values)
        {
            if (worn.baseItemTemp != null && worn.baseItemTemp.GetInt("pos") == pos)
            {
                return worn;
            }
        }
        return null;
    }

    /// <summary>
    /// Offers better equipment in the helper's corner, each item once unless forceAdd is set.
    /// </summary>
    public void sister_helper_notice(EquipInfo info, bool isShow)
    {
        cfg_item_equip conf = CfgDatabase.svrItemConfig.get_item_conf(info.tpid) as cfg_item_equip;
        if (conf == null || UIToolTipManager.Instance == null || is_better_equip_BagPad(info, PlayerManager.characterInfo, conf) != 1)
        {
            return;
        }
        if (!_noticed.Add(info.id) && !forceAdd)
        {
            return;
        }
        SisterNoticeData notice = new SisterNoticeData();
        notice.desc = "msg_betterequip";
        notice.type = "item";
        notice.data = new SisterNoticeItemData();
        notice.data.data = info;
        notice.data.cnt = (int)info.cnt;
        notice.data.itemConf = conf;
        List<SisterNoticeData> notices = new List<SisterNoticeData>();
        notices.Add(notice);
        UIToolTipManager.Instance.ShowRightBottonTip(notices, isShow);
    }

    public void WhenEmbedStoneRes(s2c_embed_stone_res msg)
    {
        if (msg.res != 1 || msg.succ == null)
        {
            return;
        }
        EquipInfo info = FindInfo(msg.succ.eqpid);
        if (info != null && msg.succ.stn != null)
        {
            info.stn = new List<StoneInfo>();
            for (int i = 0; i < msg.succ.stn.Count; i++)
            {
                StoneInfo stone = new StoneInfo();
                stone.id = msg.succ.stn[i].id;
                stone.tpid = msg.succ.stn[i].tpid;
                stone.idx = msg.succ.stn[i].idx;
                stone.bnd = msg.succ.stn[i].bnd;
                info.stn.Add(stone);
            }
        }
    }

    public void WhenRemoveStoneRes(s2c_remove_stone_res msg)
    {
        EquipInfo info = FindInfo(msg.eqpid);
        if (msg.res == 1 && msg.succ && info != null && info.stn != null)
        {
            info.stn.RemoveAll(s => s.id == msg.stnid);
        }
    }

    public void WhenEqpForgeRes(s2c_eqp_forge_res msg)
    {
        // The forged item's new levels come with s2c_item_change (modatts).
        LoggerHelper.Debug("equipment forged");
    }

    /// <summary>True when something worn is of a kind between min and max.</summary>
    public bool GetEquipItemById(int min, int max)
    {
        foreach (EquipmentItem worn in EquipmentPackIndexs.Values)
        {
            if (worn.info.tpid >= min && worn.info.tpid <= max)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>How many of the things worn carry a soul (fh).</summary>
    public int GetEquipItemByFbCnt()
    {
        int count = 0;
        foreach (EquipmentItem worn in EquipmentPackIndexs.Values)
        {
            if (worn.info.fh > 0)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>The mean forge level of what is worn (0 when nothing is).</summary>
    public int GetEquipFlvl()
    {
        if (EquipmentPackIndexs.Count == 0)
        {
            return 0;
        }
        int sum = 0;
        foreach (EquipmentItem worn in EquipmentPackIndexs.Values)
        {
            sum += (int)worn.info.flvl;
        }
        return sum / EquipmentPackIndexs.Count;
    }

    /// <summary>The addition level of what is worn at pos (0 when nothing is).</summary>
    public int GetWeaponAddLvl(int pos)
    {
        EquipmentItem worn = GetWornAt(pos);
        if (worn == null || worn.info.addition_att == null)
        {
            return 0;
        }
        return (int)worn.info.addition_att.att_lvl;
    }
    #endregion
}
