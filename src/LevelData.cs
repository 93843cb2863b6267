using System;
using System.Collections.Generic;
using Cross;
using NetSocket.Request;

/// <summary>
/// The copies (levels): the one the player is in (ltpid, difficulty, its kill counts), the
/// copies the player has opened (llid), the counts left to enter each kind of copy (lvlshare),
/// the player's records in them, the copy-line (lvlmis), the camp and city wars' boards; and the
/// requests to go in and out.
/// </summary>
public class LevelData
{
    public bool in_level;
    public int current_lvl;
    public uint current_diff;
    public uint Curltpid;
    public s2c_enter_lvl_res _cur_level;

    private Dictionary<uint, msg_lvlshare> _lvlshare = new Dictionary<uint, msg_lvlshare>();
    private Dictionary<uint, msg_lvls> _lvls = new Dictionary<uint, msg_lvls>();
    private Dictionary<uint, msg_lvls_info> _lvlinfos = new Dictionary<uint, msg_lvls_info>();
    private Dictionary<uint, s2c_clanter_res> _clanter = new Dictionary<uint, s2c_clanter_res>();
    private Dictionary<uint, int> _vkmKills = new Dictionary<uint, int>();
    private Dictionary<uint, Variant> _bsBoss = new Dictionary<uint, Variant>();
    private List<uint> _enteredLvls = new List<uint>();
    private List<msg_pvipinfo_board> _pvpBoard = new List<msg_pvipinfo_board>();
    private s2c_get_lvlmis_res _lvlmis;
    private Action _outLevelAction;
    private List<tmtrigs> _tmtrigs;
    private List<kmtrigs> _kmtrigs;

    #region 当前副本
    public void on_enter_lvl_res(s2c_enter_lvl_res msg)
    {
        _cur_level = msg;
        in_level = true;
        Curltpid = msg.ltpid;
        current_lvl = (int)msg.ltpid;
        current_diff = msg.diff_lvl;
        _vkmKills.Clear();
        _lvls[msg.llid] = new msg_lvls { llid = msg.llid, ltpid = msg.ltpid, diff_lvl = msg.diff_lvl, end_tm = msg.end_tm };
        if (!_enteredLvls.Contains(msg.ltpid))
        {
            _enteredLvls.Add(msg.ltpid);
        }
        GUIManager.CopyGuidePanel.OnEnterLevel(get_curr_lvl_conf(), msg);
    }

    public s2c_enter_lvl_res get_curr_lvl_info()
    {
        return _cur_level;
    }

    public cfg_level_lvl get_curr_lvl_conf()
    {
        return in_level ? CfgDatabase.svrLevelConfig.get_level_data(Curltpid) : null;
    }

    /// <summary>
    /// Whether the copy the player is in is one of the servers' battle copies (bstp).
    /// </summary>
    public bool IsInBattleSrvLvl()
    {
        cfg_level_lvl conf = get_curr_lvl_conf();
        return conf != null && conf.bstp > 0;
    }

    public bool in_travel_script()
    {
        cfg_level_lvl conf = get_curr_lvl_conf();
        return conf != null && conf.lmtp == 3;
    }

    public bool is_city_war(uint cltwarid, uint ltpid)
    {
        return in_level && cltwarid != 0 && Curltpid == ltpid;
    }

    /// <summary>
    /// Whether the player has been in a copy of this kind.
    /// </summary>
    public bool has_enter_lvl(int ltpid)
    {
        return _enteredLvls.Contains((uint)ltpid);
    }

    public void on_leave_lvl()
    {
        if (in_level && GUIManager.CopyGuidePanel != null)
        {
            GUIManager.CopyGuidePanel.OnLeaveLevel(get_curr_lvl_conf(), false);
        }
        in_level = false;
        _cur_level = null;
        current_lvl = 0;
        current_diff = 0;
        Curltpid = 0;
        _vkmKills.Clear();
    }

    /// <summary>
    /// The player came out of the copy: what was to be done then is done.
    /// </summary>
    public void OnOutLevel()
    {
        on_leave_lvl();
        if (_outLevelAction != null)
        {
            Action act = _outLevelAction;
            _outLevelAction = null;
            act();
        }
    }

    public void SetOutLevelAction(Action act)
    {
        _outLevelAction = act;
    }

    public void OutLevel()
    {
        NetworkManager.ClientHandle.Send(new c2s_leave_lvl());
    }

    public void enter_scritp(uint ltpid, uint npcid, int diff, bool isOffline = false, int cost_tp = 0, bool buy_enter_lvl = false, int rank = -1, uint mapid = 0)
    {
        current_diff = (uint)diff;
        c2s_create_lvl req = new c2s_create_lvl { npcid = npcid, ltpid = ltpid, diff_lvl = (uint)diff };
        if (cost_tp != 0)
        {
            req.cost_tp = cost_tp;
        }
        // An entry bought once the day's free ones are gone: the server charges the level's price.
        if (buy_enter_lvl)
        {
            req.buy_enter_lvl = buy_enter_lvl;
        }
        // A ladder challenge names the rank of the role challenged.
        if (rank >= 0)
        {
            req.rank = rank;
        }
        NetworkManager.ClientHandle.Send(req);
    }

    public void on_lvl_fin(s2c_lvl_fin msg)
    {
        if (GUIManager.CopyEndPanel != null && _cur_level != null)
        {
            GUIManager.CopyEndPanel.OnLevelFinish(get_curr_lvl_conf(), msg);
        }
    }

    public void on_lvl_res(s2c_lvl_res msg)
    {
    }

    /// <summary>
    /// A monster of the copy killed: the guide counts it (its simple page's "killed / total").
    /// </summary>
    public void on_lvl_km(s2c_lvl_km msg)
    {
        if (GUIManager.CopyGuidePanel != null)
        {
            GUIManager.CopyGuidePanel.LevelKill();
            GUIManager.CopyGuidePanel.RefreshVkmData();
        }
    }

    public void on_lvl_side_info(s2c_lvl_side_info msg)
    {
    }

    /// <summary>
    /// A check-in answered: an arena's opponent found (the hall's match view shows it, and enters the arena's copy after
    /// its countdown: EnterArenaLvl), a copy to enter, or the role waiting in an arena's queue (the match view).
    /// </summary>
    public void on_check_in_lvl_res(s2c_check_in_lvl_res msg)
    {
        if (msg.m_ply != null)
        {
            GUIManager.crossServiceHall.OnArenaMetched(msg);
        }
        else if (msg.llid > 0)
        {
            NetworkManager.ClientHandle.Send(new c2s_enter_lvl { tp = 1, llid = (uint)msg.llid });
        }
        else
        {
            GUIManager.crossServiceHall.OnArenaMetch(msg);
        }
    }

    /// <summary>
    /// The copy made for the player: go into it at the difficulty asked.
    /// </summary>
    public void on_create_lvl_res(s2c_create_lvl_res msg)
    {
        NetworkManager.ClientHandle.Send(new c2s_enter_lvl { tp = 1, llid = msg.llid, diff_lvl = current_diff });
    }

    public void collectItem(uint itmid)
    {
        NetworkManager.ClientHandle.Send(new c2s_collect_itm { to_iid = itmid });
    }

    /// <summary>
    /// The monsters of the copy the player killed (the copy's "kill" goals), by template.
    /// </summary>
    public void addVkmKillMonData(uint mid)
    {
        int n;
        _vkmKills.TryGetValue(mid, out n);
        _vkmKills[mid] = n + 1;
    }

    public int get_vkm_kill_num(uint mid)
    {
        int n;
        return _vkmKills.TryGetValue(mid, out n) ? n : 0;
    }

    public int get_level_kilmon_count(uint ltpid)
    {
        if (_cur_level == null || _cur_level.ltpid != ltpid)
        {
            return 0;
        }
        return (int)_cur_level.cur_km_cnt;
    }

    /// <summary>
    /// Whether the player passes a drop's checks.
    /// </summary>
    public bool _checkAwdAtt(List<cfg_client_general_attchk> attchk)
    {
        return checks.is_attchk(attchk, PlayerManager.characterInfo);
    }

    public void SetTmtrigArr(List<tmtrigs> tmtrigs)
    {
        _tmtrigs = tmtrigs;
    }

    public void SetKillMonTrigs(List<kmtrigs> kmtrigs)
    {
        _kmtrigs = kmtrigs;
    }

    public void OnKillTrigMon(uint mid)
    {
        addVkmKillMonData(mid);
    }
    #endregion

    #region 副本次数
    public void SetLvlShare(List<msg_lvlshare> shares)
    {
        _lvlshare.Clear();
        if (shares == null)
        {
            return;
        }
        for (int i = 0; i < shares.Count; i++)
        {
            _lvlshare[shares[i].tp] = shares[i];
        }
    }

    public void RefreshLvlShare(msg_lvlshare share)
    {
        _lvlshare[share.tp] = share;
    }

    public msg_lvlshare GetLvlShareByTp(uint tp)
    {
        msg_lvlshare share;
        return _lvlshare.TryGetValue(tp, out share) ? share : null;
    }

    /// <summary>
    /// The share of entries that a level's difficulty costs (its cost_ch's first share), as the shares are kept; the
    /// level's id where it costs none.
    /// </summary>
    private uint GetLvlShareTp(uint ltpid, int diff = 1)
    {
        cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        cfg_level_diff_lvl d;
        if (conf != null && conf.diff_lvl.TryGetValue(diff, out d) && d.cost_ch.tp > 0)
        {
            return (uint)d.cost_ch.cost[0].share[0].tp;
        }
        return ltpid;
    }

    /// <summary>
    /// How many more times the player may go into this kind of copy.
    /// </summary>
    public int get_lvl_residue_cnt(uint ltpid)
    {
        msg_lvlshare share = GetLvlShareByTp(GetLvlShareTp(ltpid));
        return share != null ? (int)share.cntleft : 0;
    }

    /// <summary>
    /// How many more times the player may buy.
    /// </summary>
    public int GetCanBuyCnt(uint ltpid)
    {
        msg_lvlshare share = GetLvlShareByTp(GetLvlShareTp(ltpid));
        return share != null ? (int)share.buycnt : 0;
    }

    /// <summary>
    /// The buys made today (the sell plan's place of the next buy).
    /// </summary>
    public int BuyCnt(uint ltpid)
    {
        msg_lvlshare share = GetLvlShareByTp(GetLvlShareTp(ltpid));
        return share != null ? share.costbuycnt : 0;
    }

    public void buy_lvl_cnt(uint ltpid, int cnt)
    {
        NetworkManager.ClientHandle.Send(new c2s_lvl { tp = 11, ltpid = ltpid, buy_lvl_cnt = (uint)cnt });
    }

    /// <summary>
    /// The ingots that time bought in a copy cost (s2c_item_change flag 8, already taken from the role): the player is
    /// told what was spent.
    /// </summary>
    public void LvlTmCost(s2c_item_change msg)
    {
        string text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("multiLvlInfo", "buyTmCost"), new string[] { (-msg.yb).ToString() });
        UIToolTipManager.Instance.ShowPopTipMessage(text, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    /// <summary>
    /// Time bought in a copy (s2c_ply_msg tp 44: the copy, its level and the seconds added): the copy ends that much
    /// later, and its guide counts its time left from the new end.
    /// </summary>
    public void RecBuyLevelTm(s2c_ply_msg msg)
    {
        msg_lvls lvl;
        if (_lvls.TryGetValue(msg.llid, out lvl))
        {
            lvl.end_tm += msg.add_time_s;
        }
        if (_cur_level != null && _cur_level.llid == msg.llid)
        {
            _cur_level.end_tm += msg.add_time_s;
            GUIManager.CopyGuidePanel._endTm += msg.add_time_s;
        }
    }

    /// <summary>
    /// A solo level swept (subtp 1): its counts left are kept where the screens read them (the
    /// level's share of entries when its difficulty costs one, else the level's own), and its items
    /// go to the boss hall's sweep panel while it shows. The tower's sweep award collected (subtp 3,
    /// its items only) goes to the tower page, whose award list shows it.
    /// </summary>
    public void RecSweepSingleLvl(s2c_ply_msg msg)
    {
        if (msg.subtp == 3)
        {
            ToTowerPage(msg);
        }
        if (msg.subtp != 1)
        {
            return;
        }
        uint tp = GetLvlShareTp(msg.ltpid, (int)msg.diff_lvl);
        msg_lvlshare share = GetLvlShareByTp(tp) ?? new msg_lvlshare { tp = tp };
        share.cntleft = msg.cntleft;
        share.buycnt = msg.buy_cnt;
        _lvlshare[tp] = share;
        if (GUIManager.GetTreasure != null && GUIManager.GetTreasure.singleSweeppanel.gameObject.activeSelf)
        {
            GUIManager.GetTreasure.singleSweeppanel.RefreshSweepItms(msg.itms);
        }
        // The dungeons screen, while it shows, shows the swept difficulty's card again with its count.
        if (GUIManager.pad_CopyMap != null && GUIManager.pad_CopyMap.gameObject.activeSelf)
        {
            GUIManager.pad_CopyMap.RefreshSingleLvlInfo(msg.diff_lvl);
        }
    }

    /// <summary>
    /// Sweeps a solo level once at a difficulty (tp) the player has cleared.
    /// </summary>
    public void SingleSweep(uint ltpid, int tp, int cost_tp)
    {
        GameDataManager.playerFunData.SweepSingleLvl(ltpid, (uint)tp, 1, (uint)cost_tp);
    }
    #endregion

    #region 已开副本与记录
    public msg_lvls get_lvl_llid(uint ltpid)
    {
        foreach (msg_lvls l in _lvls.Values)
        {
            if (l.ltpid == ltpid)
            {
                return l;
            }
        }
        return null;
    }

    public void _rmv_lvl_llid(uint llid)
    {
        _lvls.Remove(llid);
    }

    public msg_lvls_info get_lvl_cnt(uint ltpid)
    {
        msg_lvls_info info;
        return _lvlinfos.TryGetValue(ltpid, out info) ? info : null;
    }

    public Dictionary<uint, msg_lvls_info> get_lvlinfos()
    {
        return _lvlinfos;
    }

    /// <summary>
    /// Asks the player's records in every level (s2c_get_lvl_info_res).
    /// </summary>
    public void get_ply_lvlinfo()
    {
        NetworkManager.ClientHandle.Send(new c2s_get_lvl_cnt_info());
    }

    public void get_associate_lvls()
    {
        NetworkManager.ClientHandle.Send(new c2s_get_associate_lvls());
    }

    /// <summary>
    /// The copies open to the player, as get_lvl_llid finds them (a closed one goes: _rmv_lvl_llid).
    /// </summary>
    public void get_associate_lvls_res(s2c_get_associate_lvls_res msg)
    {
        _lvls.Clear();
        for (int i = 0; i < msg.lvls.Count; i++)
        {
            _lvls[msg.lvls[i].llid] = msg.lvls[i];
        }
    }

    public void get_lvl_info_res(s2c_get_lvl_info_res msg)
    {
        for (int i = 0; i < msg.lvls.Count; i++)
        {
            _lvlinfos[msg.lvls[i].ltpid] = msg.lvls[i];
        }
    }

    public void lvl_get_prize_res(s2c_lvl_get_prize_res msg)
    {
    }

    public void UpdateLvlInfo(s2c_ply_msg msg)
    {
    }

    /// <summary>
    /// The items a copy's difficulty gives on a win, as an array of { tpid, cnt } (its id too, as the dungeons screen's
    /// award panel and sweep panel read it).
    /// </summary>
    public Variant GetItems(int ltpid, int diff)
    {
        Variant ret = new Variant();
        cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        cfg_level_diff_lvl d;
        if (conf == null || conf.diff_lvl == null || !conf.diff_lvl.TryGetValue(diff, out d) || d.win_awd == null)
        {
            return ret;
        }
        for (int i = 0; i < d.win_awd.Count; i++)
        {
            if (d.win_awd[i].itm == null)
            {
                continue;
            }
            for (int j = 0; j < d.win_awd[i].itm.Count; j++)
            {
                ret.pushBack(APP.createGroup("tpid", d.win_awd[i].itm[j].id, "id", d.win_awd[i].itm[j].id, "cnt", d.win_awd[i].itm[j].cnt));
            }
        }
        return ret;
    }

    public Variant GetLvlCollectCnt(uint ltpid)
    {
        Variant ret = new Variant();
        cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        ret["cnt"] = conf != null ? conf.collect_cnt : 0;
        return ret;
    }
    #endregion

    #region 副本线
    public void get_lvlmis_res(s2c_get_lvlmis_res msg)
    {
        _lvlmis = msg;
    }

    public s2c_get_lvlmis_res get_lvlmis_data()
    {
        return _lvlmis;
    }

    public void lvlmis_changed(s2c_lvlmis_changed msg)
    {
    }

    /// <summary>
    /// The tower's news (tp 30), kept with what each subtp carries: 1 the resets left and those a
    /// player may buy, 2 the floor reached (a floor won), 3 a sweep (the resets left and the floor
    /// reached); then handed on to the tower page.
    /// </summary>
    public void UpdateLvlmisInfo(s2c_ply_msg msg)
    {
        _lvlmis = _lvlmis ?? new s2c_get_lvlmis_res();
        if (msg.subtp == 1)
        {
            _lvlmis.can_buy_reset_cnt = (int)msg.can_buy_reset_cnt;
        }
        else if (msg.subtp == 2)
        {
            _lvlmis.is_enter = msg.is_enter;
        }
        if (msg.subtp >= 1 && msg.subtp <= 3)
        {
            _lvlmis.reset_cnt = (int)msg.reset_cnt;
        }
        if (msg.subtp == 2 || msg.subtp == 3)
        {
            _lvlmis.chapter = msg.chapter;
            _lvlmis.idx = msg.idx;
        }
        ToTowerPage(msg);
    }

    /// <summary>
    /// The tower's news to the tower page while it shows (it draws the tower again as it opens).
    /// </summary>
    private static void ToTowerPage(s2c_ply_msg msg)
    {
        if (GUIManager.pad_CopyMap != null && GUIManager.pad_CopyMap.IsShow())
        {
            GUIManager.pad_CopyMap.UpdateTowerData(msg);
        }
    }

    /// <summary>
    /// The records of the copy-line from the floor begin, count of them.
    /// </summary>
    public List<Variant> GetRecord(int tp, int begin, int count)
    {
        List<Variant> ret = new List<Variant>();
        if (_lvlmis == null || _lvlmis.misline == null)
        {
            return ret;
        }
        for (int i = begin; i < _lvlmis.misline.Count && ret.Count < count; i++)
        {
            ret.Add(cfg_root_base.ObjToVariant(_lvlmis.misline[i]));
        }
        return ret;
    }

    /// <summary>
    /// A copy's monsters (s2c_ply_msg tp 28): subtp 5, a city war's bosses' health, goes to its guide.
    /// </summary>
    public void Synchrdata(s2c_ply_msg msg)
    {
        if (msg.subtp == 5 && msg.mons != null)
        {
            GUIManager.CopyGuidePanel._clanWarGuide.UpdateLvlMonHp(msg.mons, false);
        }
    }
    #endregion

    #region 阵营战、领地战
    public void lvl_pvpinfo_board_msg(s2c_lvl_pvpinfo_board_res msg)
    {
        _pvpBoard = msg.infos != null ? msg.infos : new List<msg_pvipinfo_board>();
        _pvpBoard.Sort((a, b) => b.pt.CompareTo(a.pt));
        GUIManager.CopyGuidePanel._fightGuide.UpdateWarPtRank(msg);
        GUIManager.CopyGuidePanel._fightGuide.UpdateSelfPt();
    }

    public void mod_lvl_selfpvpinfo(s2c_mod_lvl_selfpvpinfo msg)
    {
    }

    public void get_lvl_pvpinfo_pt()
    {
        NetworkManager.ClientHandle.Send(new c2s_get_lvl_pvpinfo_board());
    }

    public int Get_self_campPt_rankIdx()
    {
        int idx = _pvpBoard.FindIndex(b => b.cid == PlayerManager.characterInfo.cid);
        return idx < 0 ? idx : idx + 1;
    }

    public int GetSelfPt()
    {
        msg_pvipinfo_board self = _pvpBoard.Find(b => b.cid == PlayerManager.characterInfo.cid);
        return self != null ? (int)self.pt : 0;
    }

    /// <summary>
    /// The reply names no territory: it is of the one that the activity hall's city-war tab asks, its camp's (camp 2
    /// holds 4, the other camps 2), which the camp's city war (its level's cltwarid) is fought for; the tab shows it.
    /// </summary>
    public void on_clanter_res(s2c_clanter_res msg)
    {
        _clanter[PlayerManager.characterInfo.camp == 2 ? 4u : 2u] = msg;
        update_clanter_office_info(msg, true);
        if (GUIManager.ActivityHallPanel != null)
            GUIManager.ActivityHallPanel.UpdateCltWarInfo(msg);
    }

    public s2c_clanter_res GetClanTerrInfo(uint id)
    {
        s2c_clanter_res res;
        return _clanter.TryGetValue(id, out res) ? res : null;
    }

    /// <summary>
    /// The holders' offices come with the territory's reply (show_ply_list), which on_clanter_res keeps; with refresh,
    /// the hall's city-war tab shows the player's office award.
    /// </summary>
    public void update_clanter_office_info(s2c_clanter_res data, bool refresh)
    {
        if (refresh && GUIManager.ActivityHallPanel != null)
            GUIManager.ActivityHallPanel.GetAwdRes();
    }

    /// <summary>
    /// The player's office (cid, its award's state, its rank in the clan) in the territory; null for none.
    /// </summary>
    public msg_clanter_office_awd get_clanter_office_info(uint tp, int cid)
    {
        s2c_clanter_res res = GetClanTerrInfo(tp);
        return res != null && res.show_ply_list != null ? res.show_ply_list.Find(p => p.cid == (uint)cid) : null;
    }

    /// <summary>
    /// The office award's claim: no line of the game names its c2s_clanter tp (only tp 1, the territory's
    /// holders, is named), so nothing is asked.
    /// </summary>
    public void get_clter_office_awd(uint tp)
    {
    }

    /// <summary>
    /// The territories asked at each world entry: no line of the game names the c2s_clanter tp, so nothing is
    /// asked (the hall's city-war tab asks its territory, tp 1).
    /// </summary>
    public void GetTerritory()
    {
    }

    public void GetWorship(int tp, int id)
    {
        NetworkManager.ClientHandle.Send(new c2s_worship_res { tp = (uint)tp, wsid = (uint)id });
    }

    /// <summary>
    /// Whether no clan holds the territory.
    /// </summary>
    public bool IsCltNotOwn(uint territory)
    {
        return IsClanHasClte(territory) == 0;
    }

    /// <summary>
    /// The clan holding the territory (0: none): the first one shown on it.
    /// </summary>
    public uint IsClanHasClte(uint territory)
    {
        s2c_clanter_res res = GetClanTerrInfo(territory);
        return res != null && res.show_ply_list != null && res.show_ply_list.Count > 0 ? res.show_ply_list[0].clanid : 0;
    }

    /// <summary>
    /// The territory that the city war's copy the player is in is fought for (its level's cltwarid).
    /// </summary>
    public s2c_clanter_res GetCitywarInfo()
    {
        cfg_level_lvl conf = get_curr_lvl_conf();
        return conf != null ? GetClanTerrInfo((uint)conf.cltwarid) : null;
    }
    #endregion

    #region 跨服
    public void check_in_arena(uint arenaid, bool isMatch = true, bool isCancel = false)
    {
        NetworkManager.ClientHandle.Send(new c2s_check_in_lvl { arenaid = (int)arenaid, chlvl = isMatch, cancel = isCancel });
    }

    /// <summary>
    /// The arena's copy made for the match (its llid, from the check-in's answer) entered.
    /// </summary>
    public void EnterArenaLvl(Variant data)
    {
        NetworkManager.ClientHandle.Send(new c2s_enter_lvl { tp = 1, llid = data["llid"]._uint });
    }

    /// <summary>
    /// A cross-server boss's news kept; with ask, the server is asked for it (c2s_bsserver_msg tp 3), whose answer
    /// (its last killer and damage list) the hall shows (RefreshKillBoos).
    /// </summary>
    public Variant GetBSBossInfo(uint mid, bool ask)
    {
        if (ask)
        {
            NetworkManager.ClientHandle.Send(new c2s_bsserver_msg { tp = 3, mid = mid });
        }
        Variant info;
        if (!_bsBoss.TryGetValue(mid, out info))
        {
            info = new Variant();
            _bsBoss[mid] = info;
        }
        return info;
    }

    public void check_in_bs_boss(uint ltpid)
    {
        NetworkManager.ClientHandle.Send(new c2s_check_in_lvl { ltpid = ltpid });
    }
    #endregion
}
