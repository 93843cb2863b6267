/*
 * Keeps the client's copy of award state from the server and sends every award request as a
 * c2s_award whose tp value selects the action. Replies come back through AwardRes, which branches
 * on the reply's tp: type 1 merges login, daily, once and sign-in award data into _awardInfo and
 * hasGetDays, while other types update arena, cross-server hall, PvP rank and sign-in panels. The
 * day-status queries return -2 until a type 1 reply has filled _awardInfo, and ResetAwardInfo
 * clears it and asks again. A type 4 reply sets _isNeedReqAwd and requests the weekly arena list,
 * and the next UpDataArenaList call consumes that flag.
 */
using System.Collections.Generic;

public class AwardData
{
    /// <summary>
    /// Once-award id that AwardRes looks for in once_awd lists and in the id of type 5 replies to
    /// set _hasGetMicroAwd.
    /// </summary>
    protected const uint MICROLOAD_AWD = 1u;

    private bool _hasGetMicroAwd;
    protected NetSocket.Request.s2c_award_res _cwin;
    public NetSocket.Request.s2c_award_res _awardInfo;
    /// <summary>
    /// Days whose daily award has been taken. After a type 1 reply with day_awd, this is the same
    /// list object as _awardInfo.day_awd.fetched, so the Add in AwardRes also changes that list.
    /// </summary>
    private List<uint> hasGetDays = new List<uint>();
    /// <summary>
    /// Cleared by UpDataArenaList once a reply reports a higher cw_hexpt than the previously stored
    /// weekly list.
    /// </summary>
    protected bool _firstShowCwhexpt = true;
    protected NetSocket.Request.s2c_award_res _WeekArenaList;
    /// <summary>
    /// Set by a type 4 reply with awded above zero; UpDataArenaList checks the award thresholds
    /// once and then resets it.
    /// </summary>
    private bool _isNeedReqAwd;

    public List<uint> GetHasAwdDays
    {
        get { return hasGetDays; }
    }

    /// <summary>
    /// Applies one server award reply, choosing the branch by data.tp; types not listed below are
    /// ignored.
    /// </summary>
    public void AwardRes(NetSocket.Request.s2c_award_res data)
    {
        if (data.tp == 1u)
        {
            // The first type 1 reply is stored whole; later ones copy over only their non-null
            // sections, so a partial reply keeps the sections received earlier.
            if (_awardInfo == null)
            {
                _awardInfo = data;
                if (_awardInfo.day_awd != null)
                {
                    hasGetDays = _awardInfo.day_awd.fetched;
                }
                GUIManager.MainGUIPanel.ShowUIRemind();
            }
            else
            {
                if (data.clogawd != null)
                {
                    _awardInfo.clogawd = data.clogawd;
                }
                if (data.day_awd != null)
                {
                    _awardInfo.day_awd = data.day_awd;
                    hasGetDays = _awardInfo.day_awd.fetched;
                }
                if (data.once_awd != null)
                {
                    _awardInfo.once_awd = data.once_awd;
                }
                if (data.signin_awd != null)
                {
                    _awardInfo.signin_awd = data.signin_awd;
                }
                _awardInfo.tp = data.tp;
            }

            // The sign-in panel is reset before the new sign-in data is applied, so stale entries
            // do not remain.
            if (data.signin_awd != null)
            {
                GUIManager.PadGiftBad.ResetDailySignInfo();
                GUIManager.PadGiftBad.ToSetSigninawd(data.signin_awd);
            }

            // Records a newly taken day without duplicates: hasGetDays [1,2] with got_day_awd 3
            // becomes [1,2,3], and a second 3 is skipped. Nothing is added while
            // _awardInfo.day_awd is null.
            if (data.got_day_awd > 0u)
            {
                if (_awardInfo.day_awd != null && !hasGetDays.Contains(data.got_day_awd))
                {
                    hasGetDays.Add(data.got_day_awd);
                }
                GUIManager.MainGUIPanel.ShowUIRemind();
            }

            // The scan stops at the first entry equal to MICROLOAD_AWD.
            if (data.once_awd != null)
            {
                for (int i = 0; i < data.once_awd.Count; i++)
                {
                    if (data.once_awd[i] == MICROLOAD_AWD)
                    {
                        _hasGetMicroAwd = true;
                        break;
                    }
                }
            }
        }
        else if (data.tp == 3u)
        {
            UpDataArenaList(data);
            if (data.w_hexp_rnks != null && GUIManager.PadRank.IsShow())
            {
                GameDataManager.rankData.refreshCrossHallData(data);
            }
        }
        else if (data.tp == 4u)
        {
            if (data.awded > 0u)
            {
                _isNeedReqAwd = true;
                GameDataManager.arenaData.GetWeekArenaList(1, 0, 0);
            }
        }
        else if (data.tp == 5u)
        {
            if (data.id == MICROLOAD_AWD)
            {
                _hasGetMicroAwd = true;
            }
        }
        else if (data.tp == 16u)
        {
            // Relies on an earlier type 1 reply having set _awardInfo.signin_awd. Values are
            // appended without a duplicate check, and zero means nothing to add.
            if (data.signday > 0u)
            {
                _awardInfo.signin_awd.signday.Add(data.signday);
            }
            if (data.fetch_scnt > 0u)
            {
                _awardInfo.signin_awd.fetched.Add(data.fetch_scnt);
            }
            GUIManager.PadGiftBad.UpdateRegister(data);
        }
        else if (data.tp == 21u)
        {
            // Stores the reply for Get_cwin, then refreshes the hall; the grade award view is
            // opened only while the hall object is active.
            _cwin = data;
            GUIManager.crossServiceHall.refreshArenaUI();
            if (GUIManager.crossServiceHall.gameObject.activeSelf)
            {
                GUIManager.crossServiceHall.onGradeAwdOpen();
            }
        }
        else if (data.tp == 22u)
        {
            // Type 22 confirms a claim: it shows a tip, then asks again for cross-war award data
            // and the weekly arena list so the hall shows updated state.
            string tip = SystemManager.database.GetLanguagePark("crosswar", "getawdsucc");
            UIToolTipManager.Instance.ShowPopTipMessage(tip, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            GetCrossWarrAward();
            GUIManager.crossServiceHall.refreshArenaUI();
            GameDataManager.arenaData.GetWeekArenaList(0, 0, 0);
        }
        else if (data.tp == 25u)
        {
            GUIManager.ActivityHallPanel.UpdatePvpRank(data);
            // The red dot appears only when hasCampAwd passes and the rank time is not later than
            // the award time; otherwise it is hidden.
            if (hasCampAwd(data) && data.pvp_pt_rnk_tm <= data.pvp_pt_awdtm)
            {
                GUIManager.MainGUIPanel.RedBack(true, 5);
                GUIManager.ActivityHallPanel.InfluenceRed.SetActive(true);
            }
            else
            {
                GUIManager.ActivityHallPanel.InfluenceRed.SetActive(false);
            }
        }
        else if (data.tp == 28u)
        {
            // Type 28 wraps arena_yest_awd in a new s2c_arena and applies it to the arena the hall
            // currently has selected, if any.
            if (GUIManager.crossServiceHall._curArenaConf != null)
            {
                NetSocket.Request.s2c_arena arena = new NetSocket.Request.s2c_arena();
                arena.arena_yest_awd = (int)data.arena_yest_awd;
                GameDataManager.arenaData.Update_arena_info((uint)GUIManager.crossServiceHall._curArenaConf.id, arena);
            }
        }
    }

    /// <summary>
    /// True only when the player's camp is not beaten by a single top-scoring side and the player
    /// is among the first six entries of their own camp in pt_plys_ary.
    /// </summary>
    private bool hasCampAwd(NetSocket.Request.s2c_award_res data)
    {
        if (data.pt_plys_ary == null)
        {
            return false;
        }
        // A rank time earlier than the camp award time means no camp award yet.
        if (data.pvp_pt_rnk_tm < data.pvp_pt_campawdtm)
        {
            return false;
        }

        uint winnerSide = 0u;
        if (data.side_pt != null)
        {
            msg_level_sidept best = null;
            bool unique = true;
            // Finds the highest side score and whether it is unique. With pts [10,15,15], best
            // becomes 15 and then the tie clears unique, so winnerSide stays 0 and the camp check
            // below is skipped. With [15,10,10], the lower ties change nothing and side 15 wins.
            for (int i = 0; i < data.side_pt.Count; i++)
            {
                msg_level_sidept side = data.side_pt[i];
                if (best == null)
                {
                    best = side;
                }
                else if (best.pt == side.pt)
                {
                    unique = false;
                }
                else if (best.pt < side.pt)
                {
                    best = side;
                    unique = true;
                }
            }
            if (unique && best != null)
            {
                winnerSide = best.sideid;
            }
        }

        if (winnerSide != 0u && PlayerManager.characterInfo.camp != winnerSide)
        {
            return false;
        }

        // campRank counts only same-camp entries in list order. If the player is the fourth such
        // entry, campRank is 4 and the result is true; the seventh gives false.
        uint campRank = 0u;
        for (int i = 0; i < data.pt_plys_ary.Count; i++)
        {
            msg_pt_plys_ary player = data.pt_plys_ary[i];
            if (player.camp != PlayerManager.characterInfo.camp)
            {
                continue;
            }
            campRank++;
            if (PlayerManager.characterInfo.cid == player.cid && campRank <= 6u)
            {
                return true;
            }
        }
        return false;
    }

    public NetSocket.Request.s2c_award_res Get_cwin()
    {
        return _cwin;
    }

    public NetSocket.Request.s2c_award_res GetAwardInfo()
    {
        return _awardInfo;
    }

    /// <summary>
    /// Returns -2 with no award info, -1 if the day is already fetched, 0 if the day has been
    /// reached but not fetched, and 1 for a later day. With day_awd.day 5 and fetched [1,2], day 2
    /// gives -1, day 3 gives 0 and day 6 gives 1. It assumes day_awd is set whenever _awardInfo is.
    /// </summary>
    public int is_clogdawd_day_got(uint day)
    {
        if (_awardInfo == null)
        {
            return -2;
        }
        List<uint> fetched = _awardInfo.day_awd.fetched;
        for (int i = 0; i < fetched.Count; i++)
        {
            if (day == fetched[i])
            {
                return -1;
            }
        }
        if (_awardInfo.day_awd.day >= day)
        {
            return 0;
        }
        return 1;
    }

    /// <summary>
    /// Same result codes as is_clogdawd_day_got, but checks the VIP fetched list; the reached-day
    /// test still uses day_awd.day.
    /// </summary>
    public int is_viplogdawd_day_got(uint day)
    {
        if (_awardInfo == null)
        {
            return -2;
        }
        List<uint> fetched = _awardInfo.day_awd.fetched_vip;
        for (int i = 0; i < fetched.Count; i++)
        {
            if (day == fetched[i])
            {
                return -1;
            }
        }
        if (_awardInfo.day_awd.day >= day)
        {
            return 0;
        }
        return 1;
    }

    public void GetMlineMisPrize(int misid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 23u;
        req.misid = (uint)misid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetPvpRankInfo(uint ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 25u;
        req.ltpid = ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetPvpRankAwd(uint ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 26u;
        req.ltpid = ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetPvpCampRankAwd(uint ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 27u;
        req.ltpid = ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetKfPvpRankInfo(uint ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 29u;
        req.ltpid = ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetKfPvpRankAwd(uint ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 30u;
        req.ltpid = ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetKfPvpCampRankAwd(uint ltpid)
    {
    }

    public void GetOnceAwd(int id)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 5u;
        req.id = (uint)id;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetAllAwdStatus()
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 1u;
        NetworkManager.ClientHandle.Send(req);
    }

    /// <summary>
    /// With _awardInfo null, the next type 1 reply is stored whole instead of being merged.
    /// </summary>
    public void ResetAwardInfo()
    {
        if (_awardInfo != null)
        {
            _awardInfo = null;
        }
        SendGetAwardInfo();
    }

    public void SendGetAwardInfo()
    {
        GetAllAwdStatus();
    }

    /// <summary>
    /// The three sign-in requests share tp 16 and differ by subtp: 2 with no extra field, 3
    /// carrying anewday, and 1 carrying scnt. Type 16 replies are applied in AwardRes.
    /// </summary>
    public void SendRegist()
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 16u;
        req.subtp = 2u;
        NetworkManager.ClientHandle.Send(req);
    }

    public void SendMendedRegist(int anewday)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 16u;
        req.subtp = 3u;
        req.anewday = (uint)anewday;
        NetworkManager.ClientHandle.Send(req);
    }

    public void SendGetRegistAward(int scnt)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 16u;
        req.subtp = 1u;
        req.scnt = (uint)scnt;
        NetworkManager.ClientHandle.Send(req);
    }

    /// <summary>
    /// Sends tp 5 like GetOnceAwd, but with subtp 1 and no id.
    /// </summary>
    public void GetMicroawd()
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 5u;
        req.subtp = 1u;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetOnceAwdById(int id)
    {
        GetOnceAwd(id);
    }

    /// <summary>
    /// Both branches send tp 6 with the day; the vip field is set only in the VIP branch and
    /// otherwise keeps the message's default.
    /// </summary>
    public void C2S_get_clogdawd(uint day, bool vip = false)
    {
        if (vip)
        {
            NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
            req.tp = 6u;
            req.day = day;
            req.vip = vip;
            NetworkManager.ClientHandle.Send(req);
        }
        else
        {
            NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
            req.tp = 6u;
            req.day = day;
            NetworkManager.ClientHandle.Send(req);
        }
    }

    public void GetBtlawdInfo(int ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 7u;
        req.ltpid = (uint)ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetBtlawdAward(int ltpid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 8u;
        req.ltpid = (uint)ltpid;
        NetworkManager.ClientHandle.Send(req);
    }

    /// <summary>
    /// Also called from the type 22 handler after a successful claim, to fetch fresh cross-war
    /// award data.
    /// </summary>
    public void GetCrossWarrAward()
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 21u;
        NetworkManager.ClientHandle.Send(req);
    }

    public void FetchArenaCwinAwd(uint awdid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 22u;
        req.awdid = awdid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetArenaGradeAwd(uint id)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 28u;
        req.id = id;
        NetworkManager.ClientHandle.Send(req);
    }

    public void GetLevelMapAwd(uint mapid)
    {
        NetSocket.Request.c2s_award req = new NetSocket.Request.c2s_award();
        req.tp = 24u;
        req.mapid = mapid;
        NetworkManager.ClientHandle.Send(req);
    }

    public void UpDataArenaList(NetSocket.Request.s2c_award_res data)
    {
        // Compares the new cw_hexpt with the last stored list before replacing it: a stored 100
        // followed by a new 120 clears _firstShowCwhexpt.
        if (data.cw_hexpt > 0 && _WeekArenaList != null && data.cw_hexpt - _WeekArenaList.cw_hexpt > 0)
        {
            _firstShowCwhexpt = false;
        }
        _WeekArenaList = data;
        // Only a positive value overwrites the character's cw_hexpt, so a reply carrying zero
        // keeps the existing one.
        if (data.cw_hexpt > 0)
        {
            PlayerManager.characterInfo.cw_hexpt = data.cw_hexpt;
        }
        GUIManager.crossServiceHall.SetWeekArenaList(data);

        // Sends at most one weekly arena award request, and only if cw_hexpt meets some configured
        // need_w_hexpt. With thresholds [50,200] and cw_hexpt 80, the first threshold matches and
        // the loop stops. The flag is cleared whether or not a request was sent.
        if (_isNeedReqAwd)
        {
            List<cfg_general_w_hexp_rnk_awd> rankAwards = CfgDatabase.svrGeneralConfig.Get_w_hexp_rnk_awd();
            foreach (cfg_general_w_hexp_rnk_awd rankAward in rankAwards)
            {
                if (data.cw_hexpt >= rankAward.need_w_hexpt)
                {
                    GameDataManager.arenaData.GetWeekArenaAwd(true);
                    break;
                }
            }
            _isNeedReqAwd = false;
        }
    }
}
