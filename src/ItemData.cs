/*
 * Client-side item logic that sends buy, split, use, delete, sort, warehouse and auction-list
 * requests through NetworkManager.ClientHandle and keeps the local state that server replies fill
 * in. Item cooldowns sit in a Variant keyed by cdtp; touch_cd writes it, and UseItem, UseItemById
 * and UseItemIsCd read it before _realUseItem sends the use. Ground drops live in _drop_items:
 * add_drop_item stamps and spawns each one, the nearest-item searches choose pick targets,
 * pick_drop_item sends the pick, and pick_dropitem_res applies the server result. Warehouse and
 * temporary-warehouse contents are cached and passed on to UI panels, and the first fill of each
 * sends one sort request.
 */
using System;
using System.Collections.Generic;
using NetSocket.Request;
using Cross;
using UnityEngine;

public class ItemData {
    /// <summary>
    /// Values for dropItem.pickFlag; is_can_pick passes only CAN_PICK, so the searches and
    /// pick_drop_item skip items marked NOT_PICK or IS_IN_PICK.
    /// </summary>
    public const int CAN_PICK = 0;
    public const int NOT_PICK = 1;
    public const int IS_IN_PICK = 2;
    /// <summary>
    /// Cap on _drop_items; add_drop_item shifts entries off the front while the count is above it.
    /// </summary>
    protected const uint _dropItem_max = 1023;

    /// <summary>
    /// Insertion order, with the newest drop at the end, and the oldest at the front for trimming.
    /// </summary>
    protected List<dropItem> _drop_items;
    /// <summary>
    /// Set together with _pshop_items by pshop_set_items from the response's maxi.
    /// </summary>
    protected uint _pshop_maxi;
    protected s2c_get_ply_auc_list_res _pshop_items;

    private s2c_get_dbmkt_itm_res _dbmkt_items;
    /// <summary>
    /// Created on the first touch_cd call; each entry keyed by cdtp is a group with cdtp, start_tm
    /// (server seconds) and cd_tm.
    /// </summary>
    private Variant _item_cds;
    private itemInfo _temp_items = null;
    /// <summary>
    /// Each of these two flags allows exactly one automatic sort request, on the first fill of its
    /// store.
    /// </summary>
    private bool _firstGetTempwarehouseItems = true;
    private bool _isFirstGetWarehouseItem = true;
    public itemInfo _repo_items = null;
    public uint _repo_maxi = 0;
    /// <summary>
    /// Callbacks keyed by character id; GetPlyAucList registers one and GetPlyAucListRes calls it
    /// once and then drops it.
    /// </summary>
    private Dictionary<uint, Action<s2c_get_ply_auc_list_res>> _getOtherPlyFun = null;
    /// <summary>
    /// Holds the Variant last passed to GetPlyAucList; showBuyItem reads its cid and itemid to find
    /// the listing to show.
    /// </summary>
    private Variant _fastBuyData = null;

    // constructor
    public ItemData() {
        _drop_items = new List<dropItem>();
    }

    /// <summary>
    /// gift_cid is copied into the message only when it is zero or more, so the default of -1
    /// leaves the field unset.
    /// </summary>
    public void buy_item(uint npcid, uint tpid, uint cnt, uint mktp, int gift_cid = -1) {
        c2s_buy_item msg = new c2s_buy_item();
        msg.npcid = npcid;
        msg.tpid = tpid;
        msg.cnt = cnt;
        msg.mktp = mktp;

        if (gift_cid >= 0) {
            msg.gift_cid = gift_cid;
        }

        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Checks the battle-server level first and returns after the tip without sending anything.
    /// </summary>
    public void BuyItemNormal(uint npcid, uint tpid, uint cnt, uint mktp, int gift_cid = -1) {
        //跨服战斗图，不允许购买物品
        if (GameDataManager.levelData.IsInBattleSrvLvl()) {
            string prompt1 = SystemManager.database.GetLanguagePark("crosswar", "no_buyitem");
            UIToolTipManager.Instance.ShowPopTipMessage(prompt1, PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
            return;
        }
        buy_item(npcid, tpid, cnt, mktp, gift_cid);
    }

    public void get_dbmkt_itm() {
        c2s_get_dbmkt_itm msg = new c2s_get_dbmkt_itm();
        NetworkManager.ClientHandle.Send(msg);
    }

    public void on_get_dbmkt_itm(s2c_get_dbmkt_itm_res items) {
        _dbmkt_items = items;
    }

    /// <summary>
    /// Returns the last cached response, which stays null until on_get_dbmkt_itm has run.
    /// </summary>
    public s2c_get_dbmkt_itm_res get_dbmkt_itm1() {
        return _dbmkt_items;
    }

    /// <summary>
    /// Scans the bag index and returns the first item that passes every filter; a zero tpid or tp
    /// and an empty features2 turn their filter off. Because the result is the first hit in
    /// dictionary enumeration, which match wins with several candidates depends on that order.
    /// </summary>
    public BagItem get_item_by_Features(string Features, uint tp = 0u, string features2 = "", uint tpid = 0u) {

        foreach (var pair in PlayerManager.bagPacks.BagItemPackIndexs) {
            if (tpid != 0u && pair.Value.info.tpid != tpid) continue;
            if (pair.Value.baseItemTemp == null) continue;

            if (tp != 0u) {
                if (pair.Value.GetBaseItemTempTpid() != tp) continue;
            }

            if (pair.Value.baseItemTemp.ContainsKey(Features)) {
                if (features2 != string.Empty) {
                    if (!pair.Value.baseItemTemp.ContainsKey(features2)) continue;
                }
                return pair.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// Fire-and-forget request; nothing in this class records the reply.
    /// </summary>
    public void GetItemAvePrice(int tpid) {
        c2s_ply_msg req = new c2s_ply_msg();
        req.tp = 39;
        req.subtp = 1;
        req.tpid = tpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void split_item(uint id, uint spcnt) {
        c2s_split_item msg = new c2s_split_item();
        msg.id = id;
        msg.spcnt = spcnt;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// 使用物品
    /// </summary>
    /// <param name="tpid"></param>
    /// <param name="id">可以不用指定</param>
    public bool UseItem(int tpid, uint id = 0) {
        // The player must own at least one item of this template, or the call fails before any
        // cooldown check.
        BagItem item = PlayerManager.bagPacks.GetItemDataBytpid((uint)tpid);
        if (item == null) return false;

        // A running cooldown blocks the use, and the AI parameter below is then left unchanged.
        if (this.UseItemIsCd(tpid)) return false;

        cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);
        if (item_conf != null) {
            if (item_conf.ContainsKey("cdtp")) {
                PlayController.Instance.components.aiMgr.SetAiStateParam("autoPotion", (uint)item_conf.GetInt("cdtp"));
            }
        }

        // An explicit id picks a specific stack; otherwise the stack from the tpid lookup is used.
        // True is returned even when _realUseItem stops early without using anything.
        if (id > 0) {
            _realUseItem((int)id, tpid);
        } else {
            _realUseItem((int)item.info.id, tpid);
        }
        return true;
    }

    /// <summary>
    /// Returns 1 only when the bless path takes the item; every other path, including the early
    /// exits, returns 0. The -9999999 defaults are passed through to bagPacks.UseItem unchanged.
    /// </summary>
    public uint _realUseItem(int itemId, int tpid, int idx = -9999999, int batch = -9999999) {
        cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);

        //跨服战不用物品检测
        if (GameDataManager.levelData.IsInBattleSrvLvl()) {
            // In a battle-server level, only items whose config has state or bstate may be used.
            if (item_conf == null || (!item_conf.ContainsKey("state") && !item_conf.ContainsKey("bstate"))) {
                return 0;
            }
        }

        if (item_conf != null && item_conf.ContainsKey("cdtp")) {
            // touch_cd with no explicit duration only restarts a group that already has a stored
            // cd_tm, so a cdtp never recorded before gets no entry here.
            this.touch_cd((uint)item_conf.GetInt("cdtp"));
        }

        if (item_conf != null && item_conf.ContainsKey("itempkg")) {
            List<cfg_item_itempkg> ip = item_conf.GetObj("itempkg") as List<cfg_item_itempkg>;
            // A package with more than one entry returns without using the item.
            if (ip.Count > 1) {
                //跳转到宝箱选择界面
                return 0;
            }
        }


        // Bless items go through the conflict check in use_bless_fun instead of being used
        // directly.
        if (item_conf != null && item_conf.ContainsKey("bstate")) {
            //bstate
            use_bless_fun((uint)itemId, item_conf, batch);
            return 1;
        }

        PlayerManager.bagPacks.UseItem((uint)itemId, idx, batch);
        return 0;
    }

    /// <summary>
    /// Compares the item's bless config against each active bless. An active state with the same
    /// uni_tp but a different id opens a confirm dialog whose accept uses the item, and the item is
    /// then not used directly. An active state with the same id does not block.
    /// </summary>
    public void use_bless_fun(uint itemid, cfg_var_base item_conf, int batch) {
        List<msg_state_par> sates = PlayerManager.characterInfo.GetBless();
        cfg_skill_bstate item_bconf = CfgDatabase.svrSkillConfig.get_bless_data(item_conf.GetInt("bstate"));
        // An unknown bstate returns silently without using the item.
        if (item_bconf == null) {
            return;
        }
        msg_state_par state = new msg_state_par();
        bool canUse = true; //默认可以被使用
        for (int i = 0; i < sates.Count; i++) {
            state = sates[i];
            cfg_skill_bstate state_conf = CfgDatabase.svrSkillConfig.get_bless_data((int)state.id);
            // Only a uni_tp match with a different id counts as a conflict; one dialog is opened
            // for each conflicting state found.
            if (state_conf.uni_tp == item_bconf.uni_tp) {
                if (state.id != item_conf.GetInt("bstate")) {
                    //记录类型不能使用相同的祝福状态
                    canUse = false;
                    string prompt2 = SystemManager.database.GetLanguagePark("LGUIItemImpl", "cantCoexist");
                    string stateName = SystemManager.database.GetLanguagePark("buffStateName", state_conf.name);
                    string itemName = SystemManager.database.GetLanguagePark("buffStateName", item_bconf.name);
                    prompt2 = DebugTrace.Printf(prompt2, new string[] { stateName, itemName });
                    UIToolTipManager.Instance.ShowDialogTip(prompt2, () => {
                        _bstateCheckType(itemid, batch);
                    });

                }
            }
        }

        if (canUse) {
            //使用
            PlayerManager.bagPacks.UseItem(itemid, -9999999, batch);
            UIToolTipManager.Instance.SetToolTipsHide();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }

    /// <summary>
    /// Accept callback of the conflict dialog; it repeats the steps of the direct path in
    /// use_bless_fun.
    /// </summary>
    private void _bstateCheckType(uint itemid, int batch) {
        //使用
        PlayerManager.bagPacks.UseItem(itemid, -9999999, batch);
        UIToolTipManager.Instance.SetToolTipsHide();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Returns silently when the player controller is not valid or the item is cooling down.
    /// </summary>
    public void UseItemById(int itemId, int itemTpid, int idx = -9999999) {
        if (!PlayController.Instance.IsValid())
            return;
        if (this.UseItemIsCd(itemTpid))
            return;
        _realUseItem(itemId, itemTpid, idx);
    }

    /// <summary>
    /// 设置 cancd_tm 设置道具cd时间,不依赖于技能cd
    /// </summary>
    /// <param name="cdtp"></param>
    public void touch_cd(uint cdtp, float cd_tm = -1) {
        if (_item_cds == null) {
            _item_cds = new Variant();
            _item_cds.setToIntkeyDct();
        }
        // Converts the server clock from milliseconds to the seconds unit kept in start_tm.
        double now_tm = NetSocket.Connection.cur_server_tm / 1000;
        float _cd_tm = cd_tm;
        // A cd_tm of -1 means reuse the stored duration; if no group exists or the stored duration
        // is -1, nothing is changed.
        if (_cd_tm == -1) {
            if (_item_cds.ContainsKey((int)cdtp) && ((int)_item_cds[cdtp]["cd_tm"]) != -1) {
                _cd_tm = (float)_item_cds[cdtp]["cd_tm"];
            } else {
                return;
            }
        }

        // An existing group is updated in place, so a Variant already returned by GetItemCDData
        // shows the new times.
        if (_item_cds.ContainsKey((int)cdtp)) {
            Variant cdgroup = _item_cds[cdtp];
            cdgroup["start_tm"] = now_tm;
            cdgroup["cd_tm"] = _cd_tm;
        } else {
            _item_cds[cdtp] = APP.createGroup("cdtp", cdtp, "start_tm", now_tm, "cd_tm", _cd_tm);
        }
    }


    /// <summary>
    /// Returns false when the item has no config, no cdtp, or no recorded group for its cdtp.
    /// </summary>
    public bool UseItemIsCd(int tpid) {
        cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);
        if (item_conf == null) return false;
        if (item_conf.ContainsKey("cdtp")) {
            Variant cd_group = this.GetItemCDData((uint)item_conf.GetInt("cdtp"));
            double checkTime = NetSocket.Connection.cur_server_tm / 1000;
            if (cd_group != null) {
                // One extra second is added to the end, for example start_tm 1000 and cd_tm 10
                // give a cooldown until now reaches 1011, because 1011 - 1011 = 0 is no longer
                // negative.
                double diffTime = checkTime - (cd_group["start_tm"]._double + (float)cd_group["cd_tm"] + 1);
                if (diffTime < 0) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the group for cdType, or null before any cooldown has been recorded or when that
    /// type has no group.
    /// </summary>
    public Variant GetItemCDData(uint cdType) {
        if (_item_cds == null) {
            return null;
        }

        Variant cdGroup = _item_cds[cdType];

        if (cdGroup != null) {
            return cdGroup;
        }
        return null;
    }

    #region 掉落物列表
    /// <summary>
    /// Clears the spawned scene objects, the local list and the AI's loot queue, so no stale item
    /// is chased afterwards.
    /// </summary>
    public void ClearDropItems() {
        DropItemManager.Instance.Dispos();
        _drop_items.Clear();
        if (PlayController.Instance != null && PlayController.Instance.components.aiMgr != null) {
            PlayController.Instance.components.aiMgr._currLootItem.Clear();
        }
    }

    /// <summary>
    /// Each entry goes through add_drop_item, so it gets fresh timers, a CAN_PICK flag and a spawn,
    /// and the cap is applied.
    /// </summary>
    public void InitDropItems(List<dropItem> dpitms) {
        _drop_items.Clear();
        for (int i = 0; i < dpitms.Count; i++) {
            dropItem item = dpitms[i];
            add_drop_item(item);
        }
    }


    //关联到地图

    public void add_drop_item(dropItem data) {
        // Resets the flag and sets lose_tm to 31 seconds after the server time of arrival; mapObj
        // starts false, so the searches skip the item while it stays false.
        change_pick_flag(data, CAN_PICK);
        uint tm = (uint)(NetSocket.Connection.cur_server_tm / 1000);
        data.startTime = tm;
        data.lose_tm = tm + 31;
        data.lose_tm_flag = true;
        data.mapObj = false;
        data.dropSound = false;
        _drop_items.Add(data); //必须在spawn前面

        DropItemManager.Instance.Spawn(data);
        // Trims the oldest entries, so a batch larger than 1023 keeps only the newest ones.
        while (_drop_items.Count > _dropItem_max)
            onRmvDropItem(_drop_items.Shift());
    }

    public bool is_can_pick(dropItem item) {
        return item.pickFlag == CAN_PICK;
    }

    public void change_pick_flag(dropItem item, int value) {
        item.pickFlag = value;
    }

    /// <summary>
    /// Acts only on items shown on the map: it tells the AI, removes the scene object and deletes
    /// the first list entry with the same dpid. Items with mapObj false are left in the list.
    /// </summary>
    protected void onRmvDropItem(dropItem dItem) {
        if (dItem == null) return;
        if (dItem.mapObj) {
            if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null) {
                PlayController.Instance.components.aiMgr.RemovItemDrop(dItem.dpid);
            }

            DropItemManager.Instance.RemoveDropobj(dItem.dpid);

            for (int i = 0; i < _drop_items.Count; i++) {
                if (_drop_items[i].dpid == dItem.dpid) {
                    _drop_items.RemoveAt(i);
                    break;
                }
            }
        }
    }




    public List<dropItem> get_drop_items() {
        return _drop_items;
    }

    /// <summary>
    /// Returns at most one item, and only when DropItemManager still holds its dpid.
    /// </summary>
    public List<dropItem> FindNearDropItemsByPet(uint range, int maxCnt,FollowCharController FControl) {
        List<dropItem> items = new List<dropItem>();

        //WARNING:目前只找最近的一个.毕竟同时一起捡的太多.也比较卡
        {
            dropItem item = getNearDropItemBypet(range, maxCnt, FControl);
            if (DropItemManager.Instance._dropItems != null && DropItemManager.Instance._dropItems.Count > 0
                && item != null && DropItemManager.Instance._dropItems.ContainsKey(item.dpid)){
                items.Add(item);
            }
        }

        return items;
    }



    /// <summary>
    /// Same as the pet version, but it searches for the player through getNearDropItem and can
    /// apply a pick filter.
    /// </summary>
    public List<dropItem> FindNearDropItems(uint range, int maxCnt, OnPickupFilter filter = null) {
        List<dropItem> items = new List<dropItem>();

        //WARNING:目前只找最近的一个.毕竟同时一起捡的太多.也比较卡
        {
            dropItem item = getNearDropItem(range, maxCnt, filter);
            if (DropItemManager.Instance._dropItems != null && DropItemManager.Instance._dropItems.Count > 0
                && item!=null&& DropItemManager.Instance._dropItems.ContainsKey(item.dpid)){
                items.Add(item);
            }
        }

        return items;
    }

    /// <summary>
    /// Finds the closest pickable gold drop within range of the follower on the horizontal plane,
    /// replacing the height with the follower's own y and using item.y as z. With &lt;=, a later
    /// item at an equal distance replaces an earlier one; nothing in range returns null.
    /// </summary>
    public dropItem getNearDropItemBypet(uint range, int maxCnt, FollowCharController FControl) {
        dropItem result = null;
        float cross_dis = 99999;
        if (_drop_items.Count > 0) {
            for (int i = 0; i < _drop_items.Count; ++i) {
                dropItem item = _drop_items[i];
                if (FControl._currLootItem.Contains(item)) {
                    continue;
                }
                if (!item.mapObj) {
                    continue;
                }
                if (!this.is_can_pick(item)) {
                    continue;
                }
                // This search considers only drops that carry gold.
                if (item.gold == null) { //宠物只能拣钱
                    continue;
                }
                Vector3 item_pos = new Vector3(item.x, FControl.CacheTrans.position.y, item.y);
                float cur_dis = Vector3.Distance(item_pos, FControl.CacheTrans.position);
                if (cur_dis > range) {
                    continue;
                }
                if (cur_dis <= cross_dis) {
                    cross_dis = cur_dis;
                    result = item;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Finds the nearest drop for the player's character using the same distance rules as the pet
    /// search, skipping items already in the AI loot queue.
    /// </summary>
    public dropItem getNearDropItem(uint range, int maxCnt, OnPickupFilter filter = null) {
        dropItem result = null;
        float cross_dis = 99999;
        if (_drop_items.Count > 0) {
            for (int i = 0; i < _drop_items.Count; ++i) {
                dropItem item = _drop_items[i];
                if (PlayController.Instance.components.aiMgr._currLootItem.Contains(item)) {
                    continue;
                }

                if (!item.mapObj) { //掉落物未显示在当前地图上
                    continue;
                }

                if (!this.is_can_pick(item)) {
                    continue;
                }

                // The filter applies only while the joystick is idle; during joystick movement
                // every item passes.
                if (!PlayController.IsJoyStickMoving && null != filter && !filter(item)) {
                    continue;
                }

                Vector3 item_pos = new Vector3(item.x, PlayController.Instance.GetReadyBc().CacheTrans.position.y, item.y);
                float cur_dis = Vector3.Distance(item_pos, PlayController.Instance.GetReadyBc().CacheTrans.position);
                if (cur_dis > range) { //范围太远
                    continue;
                }
                if (cur_dis <= cross_dis) {
                    cross_dis = cur_dis;
                    result = item;
                }
            }

        }

        return result;
    }


    /// <summary>
    /// Returns true once the pick request is sent. Returns false for an unknown dpid, a flagged
    /// item, a collection-check failure or an item out of range. The range check is a square: with
    /// pick_range 3, an offset of 2 on x and 3.5 on z fails.
    /// </summary>
    public bool pick_drop_item(uint id, uint pick_range = 0) {
        dropItem item = get_drop_item_by_dpid(id);
        if (item != null) {
            if (!this.is_can_pick(item)) {
                return false;
            }
            if (item.itm != null) {
                Variant temVar = new Variant();
                temVar["tpid"] = item.itm.id;
                if (PlayerManager.bagPacks.IsNotColotItm(temVar)) {
                    string page = SystemManager.database.GetLanguagePark("ui_text", "isColitmError");
                    UIToolTipManager.Instance.ShowPopTipMessage(page, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0);
                    return false;
                }
            }

            if (pick_range > 0) {
                float distanceX = item.x - PlayController.Instance.GetReadyBc().CacheTrans.position.x;
                float distanceY = item.y - PlayController.Instance.GetReadyBc().CacheTrans.position.z;
                if (Math.Abs(distanceX) > pick_range || Math.Abs(distanceY) > pick_range) {
                    return false;
                }
            }


            // Gold is marked IS_IN_PICK before the request, so the searches skip it until the
            // server replies.
            if (item.gold != null && item.gold.gold > 0) //如果是金币
            {
                change_pick_flag(item, IS_IN_PICK);
            }
            this.pick_dpitem(id);
            if (item.gold != null && item.gold.gold > 0) //如果是金币
            {
                GameManager.audioManager.PlayAndCacheSoundWithName("jm_sq_2");
            } else {
                GameManager.audioManager.PlayAndCacheSoundWithName("jm_sq_1");
            }
            return true;
        }
        return false;
    }

    void pick_dpitem(uint id) {
        c2s_pick_dpitem msg = new c2s_pick_dpitem();
        msg.id = id;
        NetworkManager.ClientHandle.Send(msg);
    }

    public dropItem get_drop_item_by_dpid(uint dpid) {
        for (int i = 0; i < _drop_items.Count; i++) {
            if (dpid == _drop_items[i].dpid) {
                return _drop_items[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Applies the pick result: 1 removes the drop, -822 also removes it, -824 marks it NOT_PICK so
    /// it is not chosen again, and any other code shows a localized server error.
    /// </summary>
    public void pick_dropitem_res(s2c_pick_dpitem_res msg) {
        if (msg.res == 1) {
            remove_drop_item(msg.id);

            if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null) {
                PlayController.Instance.components.aiMgr.RemovItemDrop(msg.id);
            }

        } else if (msg.res == -822) {//掉落物不在
            remove_drop_item(msg.id);
            // Also clears entries that onRmvDropItem leaves in place because they were never shown
            // on the map.
            _drop_items.RemoveAll(d => d.dpid == msg.id);
            //是掉落物为null.属于未出现在地图上的掉落物
            if (PlayController.Instance != null && PlayController.Instance.components != null && PlayController.Instance.components.aiMgr != null) {
                PlayController.Instance.components.aiMgr.RemovItemDrop(msg.id);
            }
        } else if (msg.res == -824) { //拾取 大于等于背包空余数量的物品
            for (int i = 0; i < _drop_items.Count; i++) {
                dropItem item = _drop_items[i];
                if (item.dpid == msg.id) {
                    change_pick_flag(item, NOT_PICK);
                    break;
                }
            }

            PlayController.Instance.components.aiMgr.RemovItemDrop(msg.id);
        } else {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", msg.res.ToString()),
                PopTipMsgType.SYSMSG_TYPE_RB1);
        }
    }

    /// <summary>
    /// Stops at the first entry with this dpid.
    /// </summary>
    public void remove_drop_item(uint dpid) {
        for (int i = 0; i < _drop_items.Count; i++) {
            if (_drop_items[i].dpid == dpid) {
                onRmvDropItem(_drop_items[i]);
                break;
            }
        }
    }
    #endregion
    #region 批量使用
    //判断这个物品是否可以批量使用
    public bool canBatchUse(uint tpid) {

        // The config entry "batch" lists the template ids that allow batch use; a missing list
        // means false.
        List<int> canBatchItems = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("batch");
        return (canBatchItems != null && canBatchItems.Contains((int)tpid));
    }

    #endregion
    public uint pshop_get_grid() {
        return _pshop_maxi;
    }

    public void pshop_set_items(s2c_get_ply_auc_list_res items) {
        _pshop_items = items;
        _pshop_maxi = items.maxi;
    }

    /// <summary>
    /// Responses with cid 0 are ignored; a registered callback is called at most once and is then
    /// removed.
    /// </summary>
    public void GetPlyAucListRes(s2c_get_ply_auc_list_res data) {
        if (data.cid != 0 && _getOtherPlyFun != null) {
            Action<s2c_get_ply_auc_list_res> temFun;
            _getOtherPlyFun.TryGetValue(data.cid, out temFun);
            if (temFun != null) {
                temFun(data);
            }
            _getOtherPlyFun.Remove(data.cid);
        }
    }

    /// <summary>
    /// True means the item is still valid. An expire of 0 never expires, and expire equal to now
    /// still counts as valid because the comparison is strict.
    /// </summary>
    public bool CheckTimeOut(EquipInfo item) {
        if (item.expire > 0) {
            uint now = (uint)(NetSocket.Connection.cur_server_tm / 1000);
            if (item.expire < now) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Type 3 is the temporary warehouse; cached items are shown again, and only an empty cache
    /// sends a request.
    /// </summary>
    public void temp_get_items() {
        if (_temp_items == null) {
            get_items(3);
        } else {
            temp_set_items(_temp_items);
        }
    }

    public void temp_add_items(List<EquipInfo> items) {
        GUIManager.LotteryPanel.ToolWareHouse.temp_add_items(items);
    }

    public void temp_mod_item_cnt(uint id, uint cnt) {
        GUIManager.LotteryPanel.ToolWareHouse.temp_mod_item_data(id, cnt);
    }

    /// <summary>
    /// The first fill also sends a sort request for type 3 before the panel is updated.
    /// </summary>
    public void temp_set_items(itemInfo items) {
        _temp_items = items;

        if (_firstGetTempwarehouseItems) {
            _firstGetTempwarehouseItems = false;
            sort_pkg(3);
        }
        GUIManager.LotteryPanel.ToolWareHouse.temp_set_items(items);
    }

    /// <summary>
    /// The first fill sends a sort request for type 2 after the panel has been updated.
    /// </summary>
    public void repo_set_items(itemInfo items) {
        _repo_items = items;
        _repo_maxi = items.maxi;
        GUIManager.BagPanel.repo_set_items(_repo_items);

        if (_isFirstGetWarehouseItem) {
            _isFirstGetWarehouseItem = false;
            sort_pkg(2);
        }
    }

    public void sort_pkg(uint tp) {
        c2s_sort_pkg msg = new c2s_sort_pkg();
        msg.tp = tp;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_items(uint sold) {
        c2s_get_items msg = new c2s_get_items();
        msg.sold = sold;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void repo_get_items() {
        get_items(2);
    }

    /// <summary>
    /// The -9999999 default for repotp is sent as it stands.
    /// </summary>
    public void trans_repo_itm(uint item_id, uint npcid, uint direct, int repotp = -9999999) {
        c2s_trans_repo_itm msg = new c2s_trans_repo_itm();
        msg.item_id = item_id;
        msg.npcid = npcid;
        msg.direct = direct;
        msg.repotp = repotp;
        NetworkManager.ClientHandle.Send(msg);
    }

    public List<BagItem> pkg_remove_wareitems(List<uint> ids) {
        return GUIManager.LotteryPanel.ToolWareHouse.RemoveBagItem(ids);
    }

    public List<BagItem> repo_remove_items(List<uint> ids) {
        return GUIManager.BagPanel.repo_rmv_items(ids);
    }

    /// <summary>
    /// Copies the new index onto every cached warehouse item whose id appears in repoitmidx. Only
    /// when at least one matches does it sort ascending by index and refresh the panel.
    /// </summary>
    public void SortWarehouseItems(s2c_item_change msg) {
        if (_repo_items != null && _repo_items.itm != null && msg != null) {
            int repoItemCount = _repo_items.itm.Count;
            bool needSort = false;
            for (int a = 0; a < repoItemCount; a++) {
                ItemInfo item = _repo_items.itm[a];
                for (int b = 0, count = msg.repoitmidx.Count; b < count; b++) {
                    itmidx idx = msg.repoitmidx[b];
                    if (item.id == idx.itemid) {
                        needSort = true;
                        item.index = idx.itemidx;
                        break;
                    }
                }
            }

            if (needSort) {
                _repo_items.itm.Sort((ItemInfo small, ItemInfo big) => {
                    return small.index.CompareTo(big.index);
                });
                GUIManager.BagPanel.repo_set_items(_repo_items);
            }
        }
    }

    /// <summary>
    /// Requires repo_set_items to have run first, since it adds straight into _repo_items.itm.
    /// </summary>
    public void repo_add_items(BagItem item) {
        _repo_items.itm.Add(item.info);
        GUIManager.BagPanel.repo_set_items(_repo_items);
    }

    /// <summary>
    /// Grows only the local grid count and rebuilds the warehouse tiles; no request is sent.
    /// </summary>
    public void repo_add_grid(uint count) {
        _repo_maxi += count;
        GUIManager.BagPanel.setWarehouseTileList();
    }

    /// <summary>
    /// Shows the buy dialog for the listing whose id matches the stored itemid, stamping the seller
    /// cid onto it, but only when the response is for the stored cid.
    /// </summary>
    public void showBuyItem(s2c_get_ply_auc_list_res data) {
        if (data != null && _fastBuyData != null && (uint)_fastBuyData["cid"] == data.cid && data.itms != null) {
            for (int i = 0; i < data.itms.Count; i++) {
                if (data.itms[i].itm.id == (uint)_fastBuyData["itemid"]) {
                    data.itms[i].cid = data.cid;
                    UIToolTipManager.Instance.ShowMarketBuy(true, data.itms[i]);
                    break;
                }
            }
        }
    }
    /// <summary>
    /// Replaces the fast-buy data on every call. A callback is registered only when none is pending
    /// for that cid, so a second call before the reply keeps the first callback.
    /// </summary>
    public void GetPlyAucList(Variant data,Action<s2c_get_ply_auc_list_res> finFun=null) {
        if (_fastBuyData == null)
            _fastBuyData = new Variant();
        _fastBuyData = data;
        if (data.ContainsKey("cid")) {
            if (_getOtherPlyFun == null) {
                _getOtherPlyFun = new Dictionary<uint, Action<s2c_get_ply_auc_list_res>>();
            }
            if (!_getOtherPlyFun.ContainsKey((uint)data["cid"])) {
                _getOtherPlyFun.Add((uint)data["cid"], finFun);
            }
        }

        c2s_get_ply_auc_list msg = new c2s_get_ply_auc_list();
        msg.cid =(int) data["cid"];
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Returns start_tm plus cd_tm as a uint, or 0 when no cooldown group exists; the item must
    /// have a config entry.
    /// </summary>
    public uint GetCdEndTm(int tpid) {
        cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);

        Variant itemvar = this.GetItemCDData((uint)item_conf.GetInt("cdtp"));
        if (itemvar != null) {
            return itemvar["start_tm"]._uint + itemvar["cd_tm"]._uint;
        }
        return 0;
    }

    public void delete_item(uint id) {
        c2s_delete_item msg = new c2s_delete_item();
        msg.id = id;
        NetworkManager.ClientHandle.Send(msg);
    }
}
