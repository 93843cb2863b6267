using System.Collections.Generic;
using Cross;
using NetSocket.Request;

/// <summary>
/// The repeatable missions (rmis): each kind's state for the player ({ rmis, type, fincnt, qual, misid }),
/// the kinds taken, the clan's; their config, and the requests (take, refresh the quality, ask)
/// sent as c2s_rmis by its tp.
/// </summary>
public class RMissionData
{
    // c2s_rmis's tp.
    private const uint TP_INFO = 1;
    private const uint TP_ACCEPT = 2;
    private const uint TP_REFRESH_QUAL = 3;
    // The clan's set of kinds: asked by its id (rmisarryid), which the wire carries for tp 12 alone
    // besides the set's paid refresh (14) and new draw (15).
    private const uint TP_CLAN_INFO = 12;

    private Dictionary<int, Variant> _rmis = new Dictionary<int, Variant>();
    private Variant _clanInfo;

    public void InitRmisData()
    {
        _rmis.Clear();
        _clanInfo = null;
    }

    public void ResetRmisInfo()
    {
        foreach (Variant v in _rmis.Values)
        {
            v["fincnt"] = 0;
        }
    }

    /// <summary>
    /// A kind's state from the server: kept, and the missions screen's daily (or clan) view follows
    /// the kind of its type (Mission._dailyMissionData / _dailyRjMissionData: { rmis, misid }).
    /// </summary>
    public void rmis_res(s2c_rmis_res msg)
    {
        if (msg != null && msg.rmisarry != null)
        {
            // The clan's set: { rmisarryid, rmisarry: [{ rmis_id, acpmis, finmis }], next_reflush_tm }, shown on the
            // clan's tasks page.
            Variant arr = new Variant();
            foreach (msg_rmisarry a in msg.rmisarry)
            {
                arr.pushBack(APP.createGroup("rmis_id", a.rmis_id, "acpmis", a.acpmis, "finmis", a.finmis));
            }
            _clanInfo = APP.createGroup("rmisarryid", msg.rmisarryid, "rmisarry", arr, "next_reflush_tm", msg.next_reflush_tm);
            if (GUIManager.ClanPanel != null)
            {
                GUIManager.ClanPanel._clanTask.RefreshClanMis();
            }
            return;
        }
        if (msg != null)
        {
            Variant info = GetPlayerRmisInfo((int)msg.rmis);
            info["misid"] = msg.misid;
            info["fincnt"] = msg.fincnt;
            info["qual"] = msg.qual;
            // The goal applied: its quality and the kind's award (the clan's tasks page reads them).
            cfg_mission_rmis conf = GetRmisDesc((int)msg.rmis);
            info["appgoal"] = APP.createGroup("qual", msg.qual, "appawd", conf != null ? conf.appawd : 0);
            Mission mission = PlayerManager.Instance.mission;
            int type = GetRmisType((int)msg.rmis);
            if (type == Mission.NORMAL_RMISSION && mission._dailyMissionData == null)
            {
                mission._dailyMissionData = APP.createGroup("rmis", msg.rmis, "misid", msg.misid);
            }
            else if (type == Mission.RJ_RMISSION && mission._dailyRjMissionData == null)
            {
                mission._dailyRjMissionData = APP.createGroup("rmis", msg.rmis, "misid", msg.misid);
            }
            mission.PlayerRmisChanged(msg.rmis);
            mission.PlayerRjRmisChanged(msg.rmis);
        }
        if (PlayerManager.Instance != null)
        {
            PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
        }
    }

    /// <summary>
    /// The player's level changed: the kinds it may take change too.
    /// </summary>
    public void PlayerInfoChanged()
    {
        rmis_res(null);
    }

    private static void Send(uint tp, uint id = 0, uint misid = 0, uint qual = 0)
    {
        c2s_rmis msg = new c2s_rmis();
        msg.tp = tp;
        msg.id = id;
        msg.misid = misid;
        msg.toqual = qual;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void requestRmisInfo(uint rmis) { Send(TP_INFO, rmis); }
    public void AcceptRmis(uint rmis) { Send(TP_ACCEPT, rmis); }
    public void accept_mis(uint misid) { Send(TP_ACCEPT, 0, misid); }
    public void get_clan_rmis_info(uint rmisarry)
    {
        c2s_rmis msg = new c2s_rmis();
        msg.tp = TP_CLAN_INFO;
        msg.rmisarryid = rmisarry;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void RefreshQualRmis(uint rmis, uint id, uint maxQual, bool useYb)
    {
        Send(TP_REFRESH_QUAL, rmis, id, maxQual);
    }

    public cfg_mission_rmis GetRmisDesc(int rmis)
    {
        return CfgDatabase.svrMissionConfig.get_rmiss_conf(rmis);
    }

    public int GetRmisType(int rmis)
    {
        cfg_mission_rmis conf = GetRmisDesc(rmis);
        return conf != null ? conf.type : 0;
    }

    /// <summary>
    /// The player's state of a kind ({ rmis, type, fincnt, qual, misid }).
    /// </summary>
    public Variant GetPlayerRmisInfo(int rmis)
    {
        Variant v;
        if (!_rmis.TryGetValue(rmis, out v))
        {
            v = APP.createGroup("rmis", rmis, "type", GetRmisType(rmis), "fincnt", 0, "qual", 0, "misid", 0);
            _rmis[rmis] = v;
        }
        return v;
    }

    /// <summary>
    /// The kinds whose mission the player has taken.
    /// </summary>
    public List<Variant> GetPlayerAcceptedRmis()
    {
        List<Variant> ret = new List<Variant>();
        foreach (KeyValuePair<int, Variant> kv in _rmis)
        {
            if (kv.Value["misid"]._int != 0 && GameDataManager.missionData.is_accepted_mis(kv.Value["misid"]._uint))
            {
                ret.Add(kv.Key);
            }
        }
        return ret;
    }

    /// <summary>
    /// Whether the player may take a mission of the kind: it passes the kind's checks and has not
    /// done the day's count.
    /// </summary>
    public bool IsRmisCanAccept(int rmis)
    {
        cfg_mission_rmis conf = GetRmisDesc(rmis);
        if (conf == null || !checks.is_attchk(conf.attchk, PlayerManager.characterInfo))
        {
            return false;
        }
        return conf.dalycnt <= 0 || GetPlayerRmisInfo(rmis)["fincnt"]._int < conf.dalycnt;
    }

    /// <summary>
    /// The mission the kind gives now (by the player's quality of it).
    /// </summary>
    public int GetPlayerRmisCurrQualMis(uint rmis)
    {
        return GetPlayerRmisInfo((int)rmis)["misid"]._int;
    }

    /// <summary>
    /// The repeatable mission kind giving the mission misid as the day's award mission, once it is taken (null: none;
    /// Mission.curMisAccept asks it whether the day's mission is taken).
    /// </summary>
    public Variant GetAppawdRmis(int misid)
    {
        foreach (KeyValuePair<int, Variant> kv in _rmis)
        {
            if (kv.Value["misid"]._int == misid && GameDataManager.missionData.is_accepted_mis((uint)misid))
            {
                return kv.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// The share (per cent) that the kind's award row (appawd) adds to the mission's award at the
    /// player's quality of the kind.
    /// </summary>
    public int GetRmisAppwdExp(int rmis, uint misid)
    {
        cfg_mission_rmis conf = GetRmisDesc(rmis);
        cfg_mission_appawd app = conf != null ? CfgDatabase.svrMissionConfig.get_mis_appawd((uint)conf.appawd) : null;
        int qual = GetPlayerRmisInfo(rmis)["qual"];
        return app != null && app.qual_grp.ContainsKey(qual) ? app.qual_grp[qual].per : 0;
    }

    /// <summary>
    /// The clan's repeatable missions among the arrays.
    /// </summary>
    public cfg_mission_rmisarry GetClanRmisData(cfg_mission_rmisarry_dict arrays)
    {
        if (arrays == null)
        {
            return null;
        }
        foreach (cfg_mission_rmisarry a in arrays.ValueList)
        {
            if (a.clan != null && a.clan.Count > 0)
            {
                return a;
            }
        }
        return null;
    }

    public Variant GetClanRmisInfo()
    {
        return _clanInfo;
    }

    public static bool IsArrayHasValue(List<Variant> arr, int value)
    {
        if (arr == null)
        {
            return false;
        }
        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i]._int == value)
            {
                return true;
            }
        }
        return false;
    }
}
