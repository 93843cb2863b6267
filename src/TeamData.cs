using System.Collections.Generic;
using Cross;
using NetSocket.Request;

/// <summary>
/// The player's team: who leads it and who is in it, the requests to join it, its settings and
/// its target copy; and the team requests the player sends.
/// </summary>
public class TeamData
{
    public uint team_id;
    public uint team_leader;
    public int team_ltpid;
    public List<team_teammate> teamdata = new List<team_teammate>();

    /// <summary>
    /// Joining needs the leader's yes (dir_join).
    /// </summary>
    public bool CheckBoxInvStatus;

    /// <summary>
    /// Requests to join are said yes to by themselves.
    /// </summary>
    public bool CheckBoxApplyStatus;

    /// <summary>
    /// Members may invite others.
    /// </summary>
    public bool memb_inv;

    private List<team_join_reqs> _joinReqs = new List<team_join_reqs>();
    private List<s2c_invite_join_team> _invites = new List<s2c_invite_join_team>();

    public bool selfHasTeam
    {
        get { return team_id != 0; }
    }

    public bool isLeader
    {
        get { return team_id != 0 && team_leader == PlayerManager.characterInfo.cid; }
    }

    public int TeamPlayNum()
    {
        return teamdata.Count;
    }

    public void initTeamData()
    {
        team_id = 0;
        team_leader = 0;
        team_ltpid = 0;
        teamdata.Clear();
        _joinReqs.Clear();
        _invites.Clear();
    }

    #region 请求
    public void create_teamToCid(int cid, System.Action done = null)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 1;
        msg.cid = (uint)cid;
        NetworkManager.ClientHandle.Send(msg);
        if (done != null)
        {
            done();
        }
    }

    /// <summary>
    /// A team for a copy (its template, its cost and difficulty).
    /// </summary>
    public void create_teamToLtpid(uint ltpid, uint cost_tp, uint ldiff)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 1;
        msg.ltpid = ltpid;
        msg.cost_tp = cost_tp;
        msg.ldiff = ldiff;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void invite_join_team(uint cid, string name, int ltpid = -9999999, int ldiff = -9999999)
    {
        if (!selfHasTeam)
        {
            create_teamToCid((int)PlayerManager.characterInfo.cid);
        }
        c2s_invite_join_team msg = new c2s_invite_join_team();
        msg.cid = cid;
        msg.ltpid = ltpid;
        msg.ldiff = ldiff;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void join_team_req(uint tid, uint ltpid, uint cost_tp, uint ldiff, bool buy_enter_lvl = false)
    {
        c2s_join_team_req msg = new c2s_join_team_req();
        msg.team_id = tid;
        msg.ltpid = ltpid;
        msg.cost_tp = cost_tp;
        msg.ldiff = ldiff;
        if (buy_enter_lvl)
        {
            msg.buy_enter_lvl = true;
        }
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks to join the team of a player ({ cid }): the player's info names its team (teamid), whose leader is asked.
    /// Her info is asked anew (the cached reply may name a team that she has since made or left).
    /// </summary>
    public void JoinTeam(Variant player)
    {
        RemotePlayerManager.Instance._playInfoCache.Remove(player["cid"]._uint);
        RemotePlayerManager.Instance.GetPlayerInfoByCid(player["cid"]._uint, (cid, info) => join_team_req(info.teamid, 0, 0, 0), -1, false, true);
    }

    public void kick_team_member(uint cid)
    {
        c2s_kick_team_member msg = new c2s_kick_team_member();
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void change_team_leader(uint cid)
    {
        c2s_change_team_leader msg = new c2s_change_team_leader();
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    public void leave_team()
    {
        NetworkManager.ClientHandle.Send(new c2s_leave_team());
    }

    public void publish_team(uint pub, uint ltpid, uint ldiff)
    {
        c2s_publish_team msg = new c2s_publish_team();
        msg.pub = pub;
        msg.ltpid = ltpid;
        msg.ldiff = ldiff;
        msg.teaminfo = string.Empty;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The teams published (from idx_begim to idx_end); nearteam asks for the ones nearby.
    /// </summary>
    public void get_pubed_team(uint begin, uint end, uint nearteam = 0)
    {
        c2s_get_pubed_team msg = new c2s_get_pubed_team();
        msg.idx_begim = begin;
        msg.idx_end = end;
        msg.ltpid = (uint)team_ltpid;
        msg.nearteam = nearteam;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// A new target copy for the team.
    /// </summary>
    public void change_teamType(uint ltpid, uint cost_tp, uint ldiff)
    {
        team_ltpid = (int)ltpid;
        publish_team(ltpid != 0 ? 1u : 0u, ltpid, ldiff);
    }

    public void cofirm_join_team_req(uint cid, bool approved)
    {
        c2s_cofirm_join_team_req msg = new c2s_cofirm_join_team_req();
        msg.cid = cid;
        msg.approved = approved;
        NetworkManager.ClientHandle.Send(msg);
        remove_req(cid);
    }

    public void cofirm_invite_join_team(uint cid, bool cofirmed)
    {
        c2s_cofirm_invite_join_team msg = new c2s_cofirm_invite_join_team();
        msg.cid = cid;
        msg.cofirmed = cofirmed;
        NetworkManager.ClientHandle.Send(msg);
        _invites.RemoveAll(i => i.cid == cid);
    }

    /// <summary>
    /// Joining needs the leader's yes (dir_join) or not.
    /// </summary>
    public void msg_set_dir_join(bool dir_join)
    {
        CheckBoxInvStatus = dir_join;
        c2s_team_setting msg = new c2s_team_setting();
        msg.dir_join = dir_join;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks the teammate cid to come to the leader (the team's carry, tp 10).
    /// </summary>
    public void msg_set_chuansong(uint cid)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 10;
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks the members whether they meet the copy's conditions (tp 3).
    /// </summary>
    public void AskTeamCondition(uint ltpid, uint cost_tp, uint ldiff)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 3;
        msg.ltpid = ltpid;
        msg.cost_tp = cost_tp;
        msg.ldiff = ldiff;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// Asks the members to go into the copy together (tp 5, the copy's fields on the wire).
    /// </summary>
    public void AskEnterCondition(uint ltpid, uint cost_tp, uint ldiff)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 5;
        msg.ltpid = ltpid;
        msg.cost_tp = cost_tp;
        msg.ldiff = ldiff;
        NetworkManager.ClientHandle.Send(msg);
    }

    /// <summary>
    /// The answer to going into the copy (tp 4, back and cid on the wire): yes with who is ready, or no.
    /// </summary>
    public void AskTeamBack(bool yes, uint cid)
    {
        c2s_create_team msg = new c2s_create_team();
        msg.tp = 4;
        msg.back = yes;
        msg.cid = cid;
        NetworkManager.ClientHandle.Send(msg);
    }
    #endregion

    #region 服务器返回
    public void on_create_team(uint teamid)
    {
        team_id = teamid;
        team_leader = PlayerManager.characterInfo.cid;
        SetTeamTeamData();
    }

    public void set_teammates(List<team_teammate> plys)
    {
        teamdata = plys != null ? plys : new List<team_teammate>();
    }

    public void set_reqs(List<team_teammate> reqs)
    {
        _joinReqs.Clear();
        if (reqs == null)
        {
            return;
        }
        for (int i = 0; i < reqs.Count; i++)
        {
            _joinReqs.Add(JoinReq(reqs[i]));
        }
    }

    static team_join_reqs JoinReq(team_teammate ply)
    {
        team_join_reqs r = new team_join_reqs();
        r.cid = ply.cid;
        r.carr = ply.carr;
        r.vip = ply.vip;
        r.sex = ply.sex;
        r.level = ply.level;
        r.name = ply.name;
        r.carrlvl = ply.carrlvl;
        r.camp = ply.camp;
        return r;
    }

    public List<team_join_reqs> get_team_join_reqs()
    {
        return _joinReqs;
    }

    /// <summary>
    /// The team's screens show the team as it now is.
    /// </summary>
    public void SetTeamTeamData()
    {
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.set_teammates(teamdata);
            GUIManager.Teampanel.set_join_reqs(_joinReqs);
        }
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.set_Team_reqs(teamdata);
        }
        if (RemotePlayerManager.Instance != null)
        {
            RemotePlayerManager.Instance.UpdateAllPlayerAllianceType();
        }
    }

    /// <summary>
    /// Someone asks to join: said yes to at once when the team does so by itself.
    /// </summary>
    public void add_req(s2c_join_team_req msg)
    {
        remove_req(msg.ply.cid);
        _joinReqs.Add(JoinReq(msg.ply));
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.ShowBottomTip(6, true);
        }
    }

    public void remove_req(uint cid)
    {
        _joinReqs.RemoveAll(r => r.cid == cid);
    }

    /// <summary>
    /// The requests to join are looked at (the main screen's tip was clicked).
    /// </summary>
    public void Add_join_req()
    {
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.ShowMainGuiTeamTip(1, _joinReqs);
        }
    }

    /// <summary>
    /// Someone invites the player into a team.
    /// </summary>
    public void OnInviteAddTeam(s2c_invite_join_team msg)
    {
        _invites.RemoveAll(i => i.cid == msg.cid);
        _invites.Add(msg);
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.ShowBottomTip(3, true);
        }
    }

    /// <summary>
    /// The invitations are looked at: the last one is asked about.
    /// </summary>
    public void ShowInviteTip()
    {
        if (_invites.Count == 0 || UIToolTipManager.Instance == null)
        {
            return;
        }
        UIToolTipManager.Instance.ShowMainGuiTeamTip(2, null, _invites[_invites.Count - 1]);
    }

    /// <summary>
    /// A member left: the player itself leaves the team (it has none then), another leaves its list.
    /// </summary>
    public void remove_teammate(s2c_leave_team msg)
    {
        if (msg.cid == PlayerManager.characterInfo.cid)
        {
            initTeamData();
        }
        teamdata.RemoveAll(t => t.cid == msg.cid);
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.remove_teammate(msg.cid);
        }
        SetTeamTeamData();
    }

    public void add_teammate(s2c_player_join_team msg)
    {
        teamdata.Add(msg.ply);
        SetTeamTeamData();
    }

    public void OnTeamChange(s2c_team_change msg)
    {
        SetTeamTeamData();
    }

    public void OnRoomOperateRes(s2c_room_operate_res msg)
    {
        SetTeamTeamData();
    }

    /// <summary>
    /// A new leader: the team's screens show it, and the team screen's buttons (the leader's own) who leads.
    /// </summary>
    public void ChangeleaderCallBack()
    {
        SetTeamTeamData();
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.set_team_leader(team_leader);
            GUIManager.Teampanel.setTitleMsg();
        }
    }

    public void publish_team_res(s2c_publish_team_res msg)
    {
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.setTitleMsg();
        }
    }

    /// <summary>
    /// The teams published: to the team screen's list and to the list of all teams (a tip), each of which shows them
    /// while it is shown.
    /// </summary>
    public void pulished_team_res(s2c_get_pubed_team_res msg)
    {
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.get_publish_team(msg);
        }
        if (UIToolTipManager.Instance != null)
        {
            UIToolTipManager.Instance.ToolTeamPanelTip.get_publish_team(msg);
        }
    }

    /// <summary>
    /// A teammate comes or goes online, or its life or level changes.
    /// </summary>
    public void modify_teammate_data(uint cid, bool onlineChanged = false, bool online = true)
    {
        team_teammate tm = teamdata.Find(t => t.cid == cid);
        if (tm != null && onlineChanged)
        {
            tm.online = online;
        }
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.refreshTeamState();
        }
    }

    public void refresh_teammate_RemotePlayerData(s2c_member_att_change msg)
    {
        team_teammate tm = teamdata.Find(t => t.cid == msg.cid);
        if (tm != null)
        {
            tm.level = msg.level;
        }
    }

    /// <summary>
    /// The members meet the copy's conditions (tp 3): they are asked to go in.
    /// </summary>
    public void refreshAskTeamCondition(s2c_create_team_res msg)
    {
        if (msg.res && GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.SetAskTeamCondition();
        }
    }

    /// <summary>
    /// The members' answer to going in (tp 4).
    /// </summary>
    public void refreshAskTeamBack(s2c_create_team_res msg)
    {
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.AskTeamBack(msg);
        }
    }

    /// <summary>
    /// A member is ready to go in (tp 5).
    /// </summary>
    public void SetSvreCentPly(s2c_create_team_res msg)
    {
        GUIManager.TeamConfirm.SendSvreCentPly(msg);
    }

    /// <summary>
    /// The leader asks the members whether they go in (tp 6).
    /// </summary>
    public void SetShowCentPly(s2c_create_team_res msg)
    {
        if (GUIManager.Teampanel != null)
        {
            GUIManager.Teampanel.SetShowCentPly(msg);
        }
    }

    /// <summary>
    /// A member said no (tp 7): the asking is over.
    /// </summary>
    public void SetSendTp7(s2c_create_team_res msg)
    {
        GUIManager.TeamConfirm.ShowPad(false);
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    /// <summary>
    /// Everyone said yes (tp 8): the asking is over.
    /// </summary>
    public void SetSendTp8(s2c_create_team_res msg)
    {
        GUIManager.TeamConfirm.ShowPad(false);
    }

    /// <summary>
    /// The leader carries the teammates to where it is (map, x, y).
    /// </summary>
    public void refreshChuansong(s2c_create_team_res msg)
    {
        if (GUIManager.MainGUIPanel != null)
        {
            GUIManager.MainGUIPanel.SetChuanAndGen(msg);
        }
    }

    public void refreshChuansongSid(s2c_create_team_res msg)
    {
        if (msg.map_id != 0)
        {
            AImgr.goto_map(msg.map_id, msg.x, msg.y);
        }
    }
    #endregion
}
