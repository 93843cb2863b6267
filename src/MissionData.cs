using System.Collections.Generic;
using Cross;
using NetSocket.Request;

/// <summary>
/// The player's missions: the ones accepted (misacept, by mission id), the ones finished and how
/// far each mission line has come, the targets met; which missions may be taken now; and the
/// mission requests (accept, commit, give up).
/// </summary>
public class MissionData
{
    /// <summary>
    /// The accepted missions by id, each the server's record as a Variant.
    /// </summary>
    public Variant misacept;

    private HashSet<uint> _finished = new HashSet<uint>();
    private Dictionary<int, int> _lineProc = new Dictionary<int, int>();
    private HashSet<uint> _missTarFin = new HashSet<uint>();
    private s2c_ply_msg _arenaDay;
    private s2c_get_gmis_res _gmis;

    public MissionData()
    {
        misacept = new Variant();
        misacept.setToIntkeyDct();
    }

    #region 已接任务
    public void set_accepted_mis(List<misacept> accepted)
    {
        misacept = new Variant();
        misacept.setToIntkeyDct();
        if (accepted == null)
        {
            return;
        }
        for (int i = 0; i < accepted.Count; i++)
        {
            misacept[(int)accepted[i].misid] = AcceptedRecord(accepted[i]);
        }
    }

    public void ResetAcceptedMis(List<misacept> accepted)
    {
        set_accepted_mis(accepted);
        RefreshTrack();
    }

    public void accept_mis_res(misacept mis)
    {
        if (mis == null)
        {
            return;
        }
        misacept[(int)mis.misid] = AcceptedRecord(mis);
        RefreshTrack();
    }

    /// <summary>
    /// A taken mission as the track and the mission acts read it: its id, the server's record
    /// (data: what is left, the kills), whether its goals are met (isComplete: nothing left, cntleft 0)
    /// and (configdata) which config it follows.
    /// </summary>
    private static Variant AcceptedRecord(misacept mis)
    {
        Variant rec = new Variant();
        rec["misid"] = mis.misid;
        Variant data = new Variant();
        data["cntleft"] = mis.cntleft;
        Variant km = new Variant();
        for (int i = 0; mis.km != null && i < mis.km.Count; i++)
        {
            km.pushBack(APP.createGroup("monid", mis.km[i].monid, "cnt", mis.km[i].cnt));
        }
        data["km"] = km;
        rec["data"] = data;
        rec["isComplete"] = mis.cntleft == 0;
        rec["configdata"] = APP.createGroup("misid", mis.misid, "camp", PlayerManager.characterInfo.camp);
        return rec;
    }

    /// <summary>
    /// The config a taken mission follows (its camp's entry where it has one).
    /// </summary>
    public static cfg_var_base GetMisConfByConfigData(Variant configdata)
    {
        if (configdata == null)
        {
            return null;
        }
        return CfgDatabase.svrMissionConfig.get_mission_conf(configdata["misid"]._uint, configdata["camp"]._uint);
    }

    public Variant get_accept_mis_info(uint misid)
    {
        return misacept.ContainsKey((int)misid) ? misacept[(int)misid] : null;
    }

    public bool is_accepted_mis(uint misid)
    {
        return misacept.ContainsKey((int)misid);
    }

    /// <summary>
    /// A mission done: it leaves the accepted ones, and its line comes that far.
    /// </summary>
    public void commit_mis(uint misid)
    {
        misacept._uintdct.Remove((int)misid);
        _finished.Add(misid);
        cfg_mission_mission conf = MissionConf(misid);
        if (conf != null)
        {
            int proc;
            if (!_lineProc.TryGetValue(conf.misline, out proc) || proc < (int)misid)
            {
                _lineProc[conf.misline] = (int)misid;
            }
        }
        RefreshTrack();
    }

    public void mis_data_modify(s2c_mis_data_modify msg)
    {
        accept_mis_res(msg.mis);
    }

    private void RefreshTrack()
    {
        if (PlayerManager.Instance != null)
        {
            PlayerManager.Instance.mission.RefreshMisTrack(string.Empty);
        }
    }
    #endregion

    #region 完成
    /// <summary>
    /// A taken mission: its goals met; any other: handed in.
    /// </summary>
    public bool is_mis_complete(long misid)
    {
        return is_accepted_mis((uint)misid) ? is_attchk_commit_mis((uint)misid) : is_mis_has_complete((uint)misid);
    }

    /// <summary>
    /// Handed in: done, or its line has come past it.
    /// </summary>
    public bool is_mis_has_complete(uint misid)
    {
        if (_finished.Contains(misid))
        {
            return true;
        }
        cfg_mission_mission conf = MissionConf(misid);
        return conf != null && get_line_proc(conf.misline) >= misid;
    }

    /// <summary>
    /// The last mission done in a line (0: none yet).
    /// </summary>
    public int get_line_proc(int misline)
    {
        int proc;
        return _lineProc.TryGetValue(misline, out proc) ? proc : 0;
    }

    /// <summary>
    /// How far the lines have come, as the server tells (the last mission done of each, in the
    /// order the lines were asked).
    /// </summary>
    public void get_mis_line_state_res(List<uint> misline)
    {
        if (misline == null)
        {
            return;
        }
        for (int i = 0; i < misline.Count; i++)
        {
            cfg_mission_mission conf = MissionConf(misline[i]);
            if (conf != null)
            {
                _lineProc[conf.misline] = (int)misline[i];
            }
        }
        RefreshTrack();
    }

    /// <summary>
    /// Asks how far the lines of the missions on this map have come.
    /// </summary>
    public void read_current_map_mis_line(uint mapid)
    {
        List<uint> lines = new List<uint>();
        foreach (cfg_mission_mission m in CfgDatabase.svrMissionConfig.get_missions().ValueList)
        {
            if (!lines.Contains((uint)m.misline))
            {
                lines.Add((uint)m.misline);
            }
        }
        c2s_get_mis_line_state msg = new c2s_get_mis_line_state();
        msg.lineids = lines;
        NetworkManager.ClientHandle.Send(msg);
    }

    public bool isMissTarComplete(uint tarid)
    {
        return _missTarFin.Contains(tarid);
    }

    /// <summary>
    /// The targets met, as the player's message lists them.
    /// </summary>
    public void refreshSvrMissTarData(s2c_ply_msg msg)
    {
        if (msg.mis_tar == null)
        {
            return;
        }
        for (int i = 0; i < msg.mis_tar.Count; i++)
        {
            _missTarFin.Add(msg.mis_tar[i]);
        }
    }

    /// <summary>
    /// The targets met, from the role's repeatable mission targets.
    /// </summary>
    public void CogradientMissTarData()
    {
        List<msg_rmis_tar> tars = PlayerManager.characterInfo.rmistar;
        if (tars == null)
        {
            return;
        }
        for (int i = 0; i < tars.Count; i++)
        {
            if (tars[i].cnt >= tars[i].cnt_tar)
            {
                _missTarFin.Add(tars[i].mistarid);
            }
        }
    }

    public void on_get_gmis(s2c_get_gmis_res msg)
    {
        _gmis = msg;
    }
    #endregion

    #region 可接任务
    /// <summary>
    /// The missions the player may take now: not taken, not done (unless repeatable), the one
    /// before done and the player passing the checks.
    /// </summary>
    public List<cfg_var_base> acceptable_mis
    {
        get
        {
            List<cfg_var_base> ret = new List<cfg_var_base>();
            foreach (cfg_mission_mission m in CfgDatabase.svrMissionConfig.get_missions().ValueList)
            {
                if (IsAcceptable(m))
                {
                    ret.Add(CfgDatabase.svrMissionConfig.get_mission_conf((uint)m.id, PlayerManager.characterInfo.camp));
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Whether the player may take this mission now (as acceptable_mis counts them).
    /// </summary>
    public bool is_accept_able_mis_by_id(uint misid)
    {
        cfg_mission_mission m = MissionConf(misid);
        return m != null && IsAcceptable(m);
    }

    private bool IsAcceptable(cfg_mission_mission m)
    {
        if (is_accepted_mis((uint)m.id) || (m.rep == 0 && is_mis_complete(m.id)))
        {
            return false;
        }
        if (m.accept != null && m.accept.premis > 0 && !is_mis_has_complete((uint)m.accept.premis))
        {
            return false;
        }
        return m.accept == null || checks.is_attchk(m.accept.attchk, PlayerManager.characterInfo);
    }

    public bool is_can_accept_able_rmis(cfg_var_base conf)
    {
        List<cfg_attchk_base> chk = conf.GetObj("attchk") as List<cfg_attchk_base>;
        return checks.is_attchk(chk, PlayerManager.characterInfo);
    }

    /// <summary>
    /// Whether a taken mission can no longer be kept (its camp's entry is gone) and must be given up.
    /// </summary>
    public bool is_cant_abord_mis(int misid, cfg_var_base campConf)
    {
        cfg_mission_mission conf = MissionConf((uint)misid);
        return is_accepted_mis((uint)misid) && conf != null && conf.cant_abord == 0 && campConf == null && conf.camp.Count > 0;
    }

    public void AbordMis(int misid)
    {
        c2s_abord_mis msg = new c2s_abord_mis();
        msg.misid = (uint)misid;
        NetworkManager.ClientHandle.Send(msg);
        misacept._uintdct.Remove(misid);
    }

    /// <summary>
    /// The kind of a mission: its line's kind (the config's misline).
    /// </summary>
    public int get_mis_type(int misid)
    {
        cfg_mission_mission conf = MissionConf((uint)misid);
        return conf != null ? conf.misline : 0;
    }

    public int get_Exmis_type(int misid)
    {
        cfg_mission_mission conf = MissionConf((uint)misid);
        return conf != null ? conf.spcmis : 0;
    }

    /// <summary>
    /// 0 not taken, 1 taken, MisState.Argee taken with its goals met, MisState.Complete handed in.
    /// </summary>
    public int get_mis_state(uint misid)
    {
        if (is_mis_has_complete(misid))
        {
            return (int)MisState.Complete;
        }
        if (is_attchk_commit_mis(misid))
        {
            return (int)MisState.Argee;
        }
        return is_accepted_mis(misid) ? 1 : 0;
    }
    #endregion

    #region 任务内容
    public Variant get_mission_goal(cfg_var_base conf, int idx)
    {
        List<cfg_mission_goal> goals = conf != null ? conf.GetObj("goal") as List<cfg_mission_goal> : null;
        if (goals == null || idx >= goals.Count)
        {
            return new Variant();
        }
        return cfg_root_base.ObjToVariant(goals[idx]);
    }

    /// <summary>
    /// The mission's award by its kinds (exp, gld, itm...), as its callers scale and show it.
    /// </summary>
    public Variant get_mis_award(uint misid)
    {
        cfg_mission_mission conf = MissionConf(misid);
        Variant awd = conf != null && conf.awards.award.Count > 0 ? cfg_root_base.ObjToVariant(conf.awards.award[0]) : null;
        return awd != null ? awd : new Variant();
    }

    /// <summary>
    /// The client goals (goals the client checks itself: general.xml clientgoal) of the taken missions, by id: met
    /// ({ complete }) once the player has handed in each goal's repeatable kind (type rmis: par) cnt times today (its
    /// fincnt, from s2c_rmis_res); else its goals with how far each has come ({ cgoals }).
    /// </summary>
    public Variant get_mis_cgoal_arr()
    {
        Variant arr = new Variant();
        foreach (int misid in misacept._uintdct.Keys)
        {
            cfg_mission_mission conf = MissionConf((uint)misid);
            int id = conf != null && conf.goal.Count > 0 ? conf.goal[0].GetInt("clientgoal") : 0;
            Variant cgoals = id > 0 ? CfgDatabase.clientGeneralConfig.GetCgoals(id) : null;
            if (cgoals == null)
            {
                continue;
            }
            bool met = true;
            foreach (Variant goal in cgoals._arr)
            {
                goal["fincnt"] = goal["type"]._str == "rmis" ? GameDataManager.rmissionData.GetPlayerRmisInfo(goal["par"]._int)["fincnt"]._int : 0;
                met &= goal["fincnt"]._int >= goal["cnt"]._int;
            }
            arr[id.ToString()] = met ? APP.createGroup("complete", true) : APP.createGroup("cgoals", cgoals);
        }
        return arr;
    }

    /// <summary>
    /// The state of a goal's operation ({ complete }): done once the player did it.
    /// </summary>
    public Variant get_mis_operate(string operate)
    {
        return APP.createGroup("complete", !string.IsNullOrEmpty(operate));
    }

    /// <summary>
    /// A quiz goal's state ({ complete }): the quiz's round qamis (1 the first, 2 the timed one: the player's answers,
    /// from s2c_ply_msg tp 57), answered through once it holds its twenty answers; null before the quiz's state came.
    /// </summary>
    public Variant get_mis_qa(int qamis)
    {
        Dictionary<int, List<msg_answer_list>> rounds = GameDataManager.playerFunData.answerdata;
        List<msg_answer_list> round;
        if (rounds == null || !rounds.TryGetValue(qamis, out round))
        {
            return null;
        }
        return APP.createGroup("complete", round.Count >= 20);
    }

    /// <summary>
    /// What a goal's items still need: "name have/need".
    /// </summary>
    public string get_need_item_str(Variant uitem, int mid)
    {
        uint tpid = uitem["tpid"]._uint;
        int need = uitem.ContainsKey("cnt") ? uitem["cnt"]._int : 1;
        return SystemManager.database.GetLanguagePark("itemname", tpid.ToString()) + " " + PlayerManager.bagPacks.GetItemCount(tpid) + "/" + need;
    }

    /// <summary>
    /// The missions this NPC gives (that may be taken now) or takes back (taken, with their goals met), as an array of
    /// ids; a mission taken whose goals are not met is neither.
    /// </summary>
    public Variant get_first_mis_npc(int npcid)
    {
        Variant ids = new Variant();
        foreach (cfg_mission_mission m in CfgDatabase.svrMissionConfig.get_missions().ValueList)
        {
            if ((m.accept != null && m.accept.npc == npcid && IsAcceptable(m)) || (m.awards.npc == npcid && is_attchk_commit_mis((uint)m.id)))
            {
                ids.pushBack(m.id);
            }
        }
        return ids;
    }
    #endregion

    #region 请求
    public void comit_mis(uint misid)
    {
        c2s_comit_mis msg = new c2s_comit_mis();
        msg.misid = misid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Goes to the NPC whom the mission's goal asks to talk to (the mission tip's confirm passes the mission, whose
    /// NPC and map the tip names).
    /// </summary>
    public void go_toNpc(uint misid)
    {
        uint npcid = (uint)Mission.get_goal_conf(CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp)).GetInt("talknpc");
        AImgr.goto_map(LoadConfigManager.svrMapConfig.get_npc_map_id(npcid), 0, 0, true, APP.createGroup("npcid", npcid));
    }

    /// <summary>
    /// A mission whose goals are met and that no NPC takes back is handed in by itself.
    /// </summary>
    public bool IsMIsCanAutocommit(uint misid)
    {
        cfg_mission_mission conf = MissionConf(misid);
        return is_attchk_commit_mis(misid) && conf != null && conf.awards.npc <= 0;
    }

    /// <summary>
    /// Whether the taken mission's goals are met, so it may be handed in.
    /// </summary>
    public bool is_attchk_commit_mis(uint misid)
    {
        Variant info = get_accept_mis_info(misid);
        return info != null && info["isComplete"]._bool;
    }

    /// <summary>
    /// Whether taking the mission is told with a dialog (missions of the main line).
    /// </summary>
    public bool IsNeedMissionPrompt(uint misid)
    {
        cfg_mission_mission conf = MissionConf(misid);
        return conf != null && conf.beginner_guide > 0;
    }

    /// <summary>
    /// Skills learned can meet goals; the track is shown again.
    /// </summary>
    public void skillMisChange()
    {
        RefreshTrack();
    }

    /// <summary>
    /// Items arrived can meet goals; the track is shown again.
    /// </summary>
    public void DelayCheckMis()
    {
        RefreshTrack();
    }

    public void OnArenaDayInfo(s2c_ply_msg msg)
    {
        _arenaDay = msg;
    }

    public s2c_ply_msg GetArenaDayData()
    {
        return _arenaDay;
    }
    #endregion

    private static cfg_mission_mission MissionConf(uint misid)
    {
        cfg_mission_mission m;
        return CfgDatabase.svrMissionConfig.get_missions().TryGetValue((int)misid, out m) ? m : null;
    }

    /// <summary>
    /// The equipment checks of a goal as eqpchk reads them: unset bounds (the config's NullValue)
    /// taken out.
    /// </summary>
    public static void FormatEqpchk(Variant chks)
    {
        if (chks == null)
        {
            return;
        }
        List<Variant> arr = chks._arr;
        for (int i = 0; arr != null && i < arr.Count; i++)
        {
            Variant chk = new Variant();
            foreach (string key in arr[i].StrKeys)
            {
                Variant v = arr[i][key];
                if (!(v.isInteger && v._int == cfg_root_base.NullValue))
                {
                    chk[key] = v;
                }
            }
            arr[i] = chk;
        }
    }
}
