using System;
using System.Collections.Generic;
using NetSocket.Request;

/// <summary>
/// The player's clan: its record (base info), its members, the requests to join it, the player's
/// own standing in it (rank clanc, contributions), the list of clans; and the clan requests the
/// player sends.
/// </summary>
public class ClanData
{
    // Ranks (clanc) in a clan.
    public const int LEADER = 4;
    public const int PRESBYTER = 3;
    public const int HUFA = 2;
    public const int ZHANGLAO = 1;
    public const int MEMBER = 0;

    // The kinds of c2s_get_clan_info.
    private const uint InfoBase = 1;
    private const uint InfoReqs = 4;
    private const uint InfoLogs = 3;

    private s2c_get_clan_info_res.infoC _baseInfo;
    private self_clan_infoC _selfInfo = new self_clan_infoC();
    private List<clan_plysC> _plys = new List<clan_plysC>();
    private uint _plysTotal;
    private List<uint> _reqs = new List<uint>();
    private List<clan_listC> _clanList = new List<clan_listC>();
    private day_recordC _dayRecord;
    private List<itms_donateC> _itmsDonate;
    private uint _inviteClanId;
    private uint _inviterCid;
    private Dictionary<uint, Action<uint, clan_base_info>> _clanInfoBacks = new Dictionary<uint, Action<uint, clan_base_info>>();
    // The reply to the player's new clan, until the clan's record comes (the screen then invites others to it).
    private s2c_create_clan_res _created;

    /// <summary>
    /// Whether the day's salary is still to be fetched.
    /// </summary>
    public bool IsGetClanDaySalary;

    #region 查询
    public s2c_get_clan_info_res.infoC getBaseInfo()
    {
        return _baseInfo;
    }

    public clan_base_info GetClanBaseInfo()
    {
        return _baseInfo != null ? ToBaseInfo(_baseInfo) : null;
    }

    private static clan_base_info ToBaseInfo(s2c_get_clan_info_res.infoC info)
    {
        clan_base_info b = new clan_base_info();
        b.id = info.id;
        b.lvl = info.lvl;
        b.yb = info.yb;
        b.gold = info.gold;
        b.clan_pt = info.clan_pt;
        b.pcid = info.pcid;
        b.plycnt = info.plycnt;
        b.rankidx = info.rankidx;
        b.combpt = info.combpt;
        b.name = info.name;
        b.clname = info.clname;
        b.slogen = info.slogen;
        b.board = info.board;
        b.direct_join = info.direct_join;
        b.day_record = info.day_record;
        b.itms_donate = info.itms_donate;
        return b;
    }

    public self_clan_infoC GetSelfInfo()
    {
        return _selfInfo;
    }

    public List<clan_plysC> GetClanPlys()
    {
        return _plys;
    }

    public uint GetClanPlysNum()
    {
        return _baseInfo != null ? _baseInfo.plycnt : _plysTotal;
    }

    public bool selfIsClanLeader()
    {
        return _selfInfo.clanc == LEADER;
    }

    public bool selfIsClanNormal()
    {
        return _selfInfo.clanc == MEMBER;
    }

    public bool isClanPly(uint cid)
    {
        return _plys.Exists(p => p.cid == cid);
    }

    public uint clanCamp()
    {
        return _baseInfo != null ? _baseInfo.camp : PlayerManager.characterInfo.camp;
    }

    /// <summary>
    /// The clan's name over a member's head, with the member's rank.
    /// </summary>
    public string GetClanHeadName(string clanName, int clanc)
    {
        if (string.IsNullOrEmpty(clanName))
        {
            return string.Empty;
        }
        return clanName + SystemManager.database.GetLanguagePark("clanc", "clanc_" + clanc);
    }

    public day_recordC GetClanDayRecord()
    {
        return _dayRecord;
    }
    #endregion

    #region 请求
    public void get_clan_base_info()
    {
        GetInfo(InfoBase);
    }

    public void get_clan_reqs()
    {
        GetInfo(InfoReqs);
    }

    public void get_clan_logs(int tm)
    {
        c2s_get_clan_info msg = new c2s_get_clan_info();
        msg.tp = InfoLogs;
        msg.tm = tm;
        NetworkManager.ClientHandle.Send(msg);
    }

    private void GetInfo(uint tp)
    {
        c2s_get_clan_info msg = new c2s_get_clan_info();
        msg.tp = tp;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_clan_selfinfo()
    {
        NetworkManager.ClientHandle.Send(new c2s_get_clan_selfinfo());
    }

    public void get_clan_list(uint begin, uint end, uint camp)
    {
        c2s_get_clans_list msg = new c2s_get_clans_list();
        msg.begin_idx = begin;
        msg.end_idx = end;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void get_all_clan_plys(uint begin, uint end)
    {
        c2s_get_clanpls msg = new c2s_get_clanpls();
        msg.begin_idx = begin;
        msg.end_idx = end;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Another clan's record, told to back once it comes (s2c_query_clinfo_res).
    /// </summary>
    public void get_claninfo_by_clanid(uint clanid, Action<uint, clan_base_info> back)
    {
        _clanInfoBacks[clanid] = back;
        c2s_query_clinfo msg = new c2s_query_clinfo();
        msg.clid = clanid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void create_clan(uint itmtpid, string name, string info)
    {
        c2s_create_clan msg = new c2s_create_clan();
        msg.itmtpid = itmtpid;
        msg.name = name;
        msg.info = info;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void JoinClan(uint clanid)
    {
        c2s_join_clan_req msg = new c2s_join_clan_req();
        msg.clid = clanid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks a player into the player's clan (c2s_ply_msg tp 58: cid, clid).
    /// </summary>
    public void invite_add_clan(uint cid)
    {
        c2s_ply_msg msg = new c2s_ply_msg();
        msg.tp = 58;
        msg.cid = cid;
        msg.clid = PlayerManager.characterInfo.clanid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// A player (cid) invites this one into its clan: the invitation is kept, and the dialog asks.
    /// </summary>
    public void SetInviteAddData(s2c_ply_msg msg)
    {
        _inviteClanId = msg.clid;
        _inviterCid = msg.cid;
        GUIManager.CopyEndPanel.SetInviteAdd(msg);
    }

    /// <summary>
    /// The player says yes to the clan that invited it (c2s_ply_msg tp 59: the inviter).
    /// </summary>
    public void agreeInvite_add_clan()
    {
        if (_inviteClanId != 0)
        {
            c2s_ply_msg msg = new c2s_ply_msg();
            msg.tp = 59;
            msg.cid = _inviterCid;
            NetworkManager.ClientHandle.Send(msg);
            _inviteClanId = 0;
        }
    }

    /// <summary>
    /// The player invited said yes (s2c_ply_msg tp 59): the members, one more, and the clan's record (its count) again.
    /// </summary>
    public void adoptedInvite_add_clan(uint cid)
    {
        get_all_clan_plys(0, GetClanPlysNum() + 1);
        get_clan_base_info();
    }

    public void aprov_join_clan(uint cid, bool approved)
    {
        c2s_aprov_join_clan msg = new c2s_aprov_join_clan();
        msg.cid = cid;
        msg.approved = approved;
        NetworkManager.ClientHandle.Send(msg);
        remove_clan_req(cid);
    }

    public void leave_clan()
    {
        NetworkManager.ClientHandle.Send(new c2s_leave_clan());
    }

    public void dismis_clan()
    {
        NetworkManager.ClientHandle.Send(new c2s_dismis_clan());
    }

    public void kick_clan_ply(uint cid)
    {
        c2s_kick_clan_ply msg = new c2s_kick_clan_ply();
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void change_clan_leader(uint cid)
    {
        c2s_change_clan_leader msg = new c2s_change_clan_leader();
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void change_ply_clanc(uint cid, uint clanc)
    {
        c2s_change_ply_clanc msg = new c2s_change_ply_clanc();
        msg.cid = cid;
        msg.clanc = clanc;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Takes the leadership from the leader pcid with the item tpid for it (a clan message of tp 5: cid, itmtpid).
    /// </summary>
    public void fire_clan_leader(uint pcid, uint tpid)
    {
        c2s_clan_msg msg = new c2s_clan_msg();
        msg.tp = 5;
        msg.cid = pcid;
        msg.itmtpid = tpid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// A new text of the clan (infotp: 1 slogan, 2 notice).
    /// </summary>
    public void change_clan_info(uint infotp, string info)
    {
        c2s_change_clan_info msg = new c2s_change_clan_info();
        msg.infotp = infotp;
        msg.info = info;
        msg.direct_join = _baseInfo != null ? _baseInfo.direct_join : 0;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Whether roles that ask join at once (1) or wait for the leader (0): the info of kind 3, which alone carries it.
    /// </summary>
    public void ChangeClanDirectJoin(uint directJoin)
    {
        c2s_change_clan_info msg = new c2s_change_clan_info();
        msg.infotp = 3;
        msg.info = string.Empty;
        msg.direct_join = directJoin;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Gives the clan gold, yuanbao (-1: none) and items.
    /// </summary>
    public void clan_donate(int gld, int yb, List<itmsC> itms = null)
    {
        c2s_clan_donate msg = new c2s_clan_donate();
        msg.gld = gld;
        msg.yb = yb;
        msg.itms = itms;
        NetworkManager.ClientHandle.Send(msg);
    }
    #endregion

    #region 服务器返回
    public void get_clan_info_res(s2c_get_clan_info_res msg)
    {
        if (msg.info_obj != null)
        {
            _baseInfo = msg.info_obj;
            _dayRecord = msg.info_obj.day_record;
            _itmsDonate = msg.info_obj.itms_donate;
            if (Panel != null)
            {
                Panel.set_clan_baseinfo(GetClanBaseInfo());
                if (_created != null)
                {
                    Panel.onCreateClan(_created);
                }
            }
            _created = null;
        }
        else if (msg.tp == InfoReqs && msg.info != null && Panel != null)
        {
            Panel.set_clan_reqs(msg.info.ConvertAll(r => new clan_reqsC { cid = r.cid, carr = r.carr, carrlvl = r.carrlvl, sex = r.sex, lvl = r.lvl, tm = r.tm, name = r.name, camp = r.camp }));
        }
        else if (msg.tp == InfoLogs && msg.info != null && Panel != null)
        {
            Panel.set_clan_logs(msg.info.FindAll(l => l.log != null).ConvertAll(l => new clan_logsC { logtp = l.logtp, tm = l.tm, cid = l.log.cid, clanc = l.log.clanc, oldclanc = l.log.oldclanc, atp = l.log.atp, name = l.log.name, lvl = l.log.lvl, win = l.log.win }));
        }
    }

    /// <summary>
    /// The clan screen, which shows what comes (null while it loads).
    /// </summary>
    private static ClanPanel Panel
    {
        get { return GUIManager.ClanPanel; }
    }

    public void on_create_clan_res(s2c_create_clan_res msg)
    {
        _created = msg;
        get_clan_selfinfo();
        get_clan_base_info();
    }

    public void on_join_clan(s2c_join_clan msg)
    {
        get_clan_selfinfo();
        get_clan_base_info();
    }

    public void set_clan_self_info(s2c_get_clan_selfinfo_res msg)
    {
        _selfInfo.clana = msg.clana;
        _selfInfo.clanayb = msg.clanayb;
        _selfInfo.clanagld = msg.clanagld;
        _selfInfo.clang = msg.clang;
        _selfInfo.clanid = msg.clanid;
        _selfInfo.clanc = (int)msg.clanc;
        _selfInfo.cur_clanagld = msg.cur_clanagld;
        _selfInfo.cur_clanayb = msg.cur_clanayb;
        _selfInfo.cur_clang = msg.cur_clang;
        bool changed = PlayerManager.characterInfo.clanid != msg.clanid;
        PlayerManager.characterInfo.clanid = msg.clanid;
        PlayerManager.characterInfo.clang = (int)msg.clang;
        if (Panel != null)
        {
            Panel.set_self_clan_info(_selfInfo);
            // In a clan or out of one: the screen's pages as they are for that.
            if (changed)
            {
                Panel.Reflash();
            }
        }
    }

    public void on_clan_plys_list(s2c_get_clanpls_res msg)
    {
        if (msg.begin_idx == 0)
        {
            _plys.Clear();
        }
        if (msg.pls != null)
        {
            _plys.AddRange(msg.pls);
        }
        _plysTotal = msg.total_cnt;
        if (Panel != null)
        {
            Panel.set_clan_Menber(_plys);
        }
    }

    public void on_clan_list(s2c_get_clans_list_res msg)
    {
        if (msg.begin_idx == 0)
        {
            _clanList.Clear();
        }
        if (msg.list != null)
        {
            _clanList.AddRange(msg.list);
        }
        if (Panel != null)
        {
            Panel.set_clan_list(msg.begin_idx, _clanList, msg.total_cnt);
        }
    }

    public void on_query_clan_id_res(s2c_query_clan_id_res msg)
    {
        PlayerManager.characterInfo.clanname = msg.name;
    }

    public void on_query_clinfo_res(s2c_query_clinfo_res msg)
    {
        Action<uint, clan_base_info> back;
        if (!_clanInfoBacks.TryGetValue(msg.id, out back))
        {
            return;
        }
        _clanInfoBacks.Remove(msg.id);
        clan_base_info info = new clan_base_info();
        info.id = msg.id;
        info.lvl = msg.lvl;
        info.pcid = msg.pcid;
        info.plycnt = msg.plycnt;
        info.name = msg.name;
        info.clname = msg.clname;
        info.board = msg.board;
        back(msg.id, info);
    }

    /// <summary>
    /// A player asks to join: the requests again (the screen's red points and its requests page show them).
    /// </summary>
    public void add_clan_req(s2c_join_clan_req msg)
    {
        get_clan_reqs();
    }

    public void remove_clan_req(uint cid)
    {
        _reqs.Remove(cid);
    }

    /// <summary>
    /// A member joined: the members and the clan's record (its count) again.
    /// </summary>
    public void add_clan_ply(s2c_pl_join_clan msg)
    {
        get_all_clan_plys(0, GetClanPlysNum() + 1);
        get_clan_base_info();
    }

    /// <summary>
    /// A member left: the members and the clan's record again; the player itself, out of the clan.
    /// </summary>
    public void pl_leave_clan(s2c_pl_leave_clan msg)
    {
        if (msg.cid == PlayerManager.characterInfo.cid)
        {
            PlayerManager.characterInfo.clanid = 0;
            clan_dismiss();
            return;
        }
        get_all_clan_plys(0, GetClanPlysNum());
        get_clan_base_info();
        if (Panel != null)
        {
            Panel.remove_clan_member(msg.cid, null, false);
        }
    }

    public void change_ply_clanc(s2c_change_ply_clanc msg)
    {
        get_clan_selfinfo();
        get_all_clan_plys(0, GetClanPlysNum());
    }

    public void clan_info_change(s2c_clan_info_change msg)
    {
        if (_baseInfo != null && msg.clanName != null)
        {
            _baseInfo.name = msg.clanName;
        }
    }

    public void clan_dismiss()
    {
        _baseInfo = null;
        _selfInfo = new self_clan_infoC();
        _plys.Clear();
        _reqs.Clear();
        _dayRecord = null;
        _itmsDonate = null;
        if (Panel != null)
        {
            Panel.set_clan_baseinfo(null);
            Panel.Reflash();
        }
    }

    public void set_items_donate(List<itms_donateC> itms)
    {
        _itmsDonate = itms;
        if (_baseInfo != null)
        {
            _baseInfo.itms_donate = itms;
        }
    }

    public void SetClanDayRecord(day_recordC record)
    {
        _dayRecord = record;
    }
    #endregion
}
