/*
 * Keeps client-side state for several kinds of timed activities and turns it into claimable-reward
 * counts for the main screen's red dots and the activity panels. Requests go out as c2s_get_ract
 * messages whose tp picks the kind of query. Replies are handled in GetActivityRes, which stores
 * each one in a per-kind collection keyed by activity id and, for most reply kinds, reruns
 * setKfAwdActCnt, setHfAwdActCnt and setActAwdActCnt. Those three walk the cross-server,
 * merged-server and regular config lists, write one count per list position and call ShowUIRemind.
 * The GetKfactData, GetHfactData, GetAct1Data and GetShopingActData passes use IsNeedGetInfo and
 * the start/end checks to decide which activities to request, while the remaining methods derive
 * button states, progress strings and shop limits from the same stored replies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;
using System.Xml.Serialization;
using Cross;
using Ionic.Zlib;

/// <summary>
/// 新活动数据
/// </summary>
public class NewActivityData
{
    /// <summary>
    /// These type strings are compared with the type field of client and server config entries to
    /// route each activity to its request and counting branch; they are instance fields, not
    /// constants.
    /// </summary>
    public string TYPE_AWDACT = "awdact";
    public string TYPE_RANKACT = "rankact";
    public string TYPE_YBACT = "ybract";
    public string TYPE_YBCSACT = "csract";
    public string TYPE_FESTACT = "festact";
    /// <summary>
    /// The two card types are counted only in setHfAwdActCnt and setActAwdActCnt, from button
    /// states held in card data rather than from a reply.
    /// </summary>
    public string TYPE_CARDDAY = "card_DAYGET";
    public string TYPE_CARDCUM = "card_CUMGET";
    public string TYPE_SHOPPING = "shoppingact";

    /// <summary>
    /// Award-target progress from tp 6 replies, replaced only when a reply carries a non-null list
    /// and null until then. GetAwdActInfo falls back to it, and _onGetRactAwd appends to it when a
    /// claimed activity had no target records.
    /// </summary>
    protected List<awdacts> _awdActInfo;
    /// <summary>
    /// Server-side per-target records (can_get_awd flags and remaining kill counts) taken from the
    /// target_acts of tp 6 replies and looked up through GetTargetactInfo.
    /// </summary>
    protected List<awdacts> _targetActInfo;
    /// <summary>
    /// Latest tp 2 rank reply per activity id, created on the first tp 2 reply; tp 5 replies only
    /// overwrite fget on the stored entry, and GetRankInfo reads it for display.
    /// </summary>
    protected Dictionary<uint, s2c_get_ract_res> _rankActInfo;
    /// <summary>
    /// Latest tp 3 rank-list reply per activity id; GetRankInfo copies its rnk_pls and pls into the
    /// result, and it never feeds the badge counts.
    /// </summary>
    protected Dictionary<uint, s2c_get_ract_res> _rankActRankInfo;
    /// <summary>
    /// Top-up rank data per activity id from tp 10 replies; tp 11 replies and GetYbRankInfo read it
    /// back.
    /// </summary>
    protected Dictionary<uint, ybract> _ybActInfo;
    /// <summary>
    /// Festival progress per activity id: a tp 12 reply replaces an entry, a tp 13 reply bumps one
    /// count inside it.
    /// </summary>
    protected Dictionary<uint, festact> _festivalData = new Dictionary<uint, festact>();
    /// <summary>
    /// Spending-activity data per id: tp 14 stores it, tp 15 replaces its gotawd_arr, and
    /// getCostYBActCnt reads self_idx and gotawd from it.
    /// </summary>
    protected Dictionary<uint, csract> _csActInfo = new Dictionary<uint, csract>();
    /// <summary>
    /// Whole tp 16 shopping replies per id, read through GetShopActInfo by the buy-button helpers.
    /// </summary>
    protected Dictionary<uint, s2c_get_ract_res> _shopActInfo = new Dictionary<uint, s2c_get_ract_res>();

    /// <summary>
    /// Claimable counts keyed by position in the cross-server config list, except that KfCanGetCnt
    /// writes at the config's sort value; slot 5 is overwritten at the end of each setKfAwdActCnt
    /// pass.
    /// </summary>
    protected Dictionary<int, int> _cntKfCanGet = new Dictionary<int, int>();
    /// <summary>
    /// One kf_act_info per cross-server config, in list order. Built on the first setKfAwdActCnt
    /// call; later calls fetch entries by the same position, so the config list must keep its
    /// length and order.
    /// </summary>
    protected List<kf_act_info> _cntKfCanGetNew = new List<kf_act_info>();
    /// <summary>
    /// Claimable counts keyed by position in the merged-server config list; HfCanGetCnt writes at
    /// sort - 1, which lines up with the loop's key only when sort is one more than the list
    /// position.
    /// </summary>
    protected Dictionary<int, int> _cntHfCanGet = new Dictionary<int, int>();
    /// <summary>
    /// Regular-list counterpart of the merged-server counts; Act1CanGetCnt also writes at sort - 1.
    /// </summary>
    protected Dictionary<int, int> _cntAct1CanGet = new Dictionary<int, int>();
    /// <summary>
    /// Set from outside; _getRankAwd reads its type to choose between a tp 11 and a tp 5 claim
    /// request.
    /// </summary>
    public cur_select_act _curSelectAct;
    /// <summary>
    /// True until the first setKfAwdActCnt call finishes, which is the only time _cntKfCanGetNew is
    /// rebuilt.
    /// </summary>
    private bool firstSetNewCnt = true;


    /// <summary>
    /// These properties hand out the live collections, so callers see every later recount;
    /// cntKfCanGetsNew returns whichever list is current, and the first setKfAwdActCnt call swaps
    /// in a new one.
    /// </summary>
    public Dictionary<int, int> cntKfCanGets
    {
        get { return _cntKfCanGet; }
    }
    public List<kf_act_info> cntKfCanGetsNew
    {
        get { return _cntKfCanGetNew; }
    }

    public Dictionary<int, int> cntHfCanGets
    {
        get { return _cntHfCanGet; }
    }

    public Dictionary<int, int> cntAct1CanGet
    {
        get { return _cntAct1CanGet; }
    }
    /// <summary>
    /// 当前进行中的id，如果有的话
    /// </summary>
    protected first_mode _curCanGetInfo;

    /// <summary>
    /// Server time of the last top-up rank request made by GetYbRankInfo; it starts at 0, so the
    /// throttle there measures the first call from time zero.
    /// </summary>
    protected long _getRankTm;


    // 活动协议返回
    public void GetActivityRes(s2c_get_ract_res msgData)
    {
        // 1 自己的排名
        // 2 排名信息
        // 3 排名列表
        // 4 延时排名
        // 5 领取后返回
        if (msgData.tp == 2)
        {
            // tp 2 carries one activity's own rank state. The reply replaces any earlier one for
            // that ractid, then all three badge passes run; their rank branches recount only the
            // entry whose id equals msgData.ractid, while card and spending entries recount on any
            // message.
            if (_rankActInfo == null)
            {
                _rankActInfo = new Dictionary<uint, s2c_get_ract_res>();
            }
            if (_rankActInfo.ContainsKey(msgData.ractid))
            {
                _rankActInfo[msgData.ractid] = msgData;
            }
            else
            {
                _rankActInfo.Add(msgData.ractid, msgData);
            }
            // Cross-server, merged-server and regular counts are each recomputed from this reply
            // before the panel is told.
            setKfAwdActCnt(msgData);
            setHfAwdActCnt(msgData);
            setActAwdActCnt(msgData, getOpenAct1CliConf());

            // OnGetAwdInfo tells the activity panel that counts have changed; it follows each
            // recount except those for tp 12, 14 and 15.
            GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
        }
        else if (msgData.tp == 3)
        {
            // tp 3 is a rank list; it is stored apart from the tp 2 state and triggers no recount.
            if (_rankActRankInfo == null)
            {
                _rankActRankInfo = new Dictionary<uint, s2c_get_ract_res>();
            }
            if (_rankActRankInfo.ContainsKey(msgData.ractid))
            {
                _rankActRankInfo[msgData.ractid] = msgData;
            }
            else
            {
                _rankActRankInfo.Add(msgData.ractid, msgData);
            }
        }
        else
        {
            if (msgData.tp == 5)
            {
                // tp 5 answers a final-reward claim. Only fget is copied onto the stored tp 2
                // reply, and that stored reply, still marked tp 2 with its rank fields, is what
                // the badge passes receive so the rank branches recompute. It needs an earlier tp
                // 2 reply, since only that creates _rankActInfo.
                if (_rankActInfo.ContainsKey(msgData.ractid))
                {
                    _rankActInfo[msgData.ractid].fget = msgData.fget;
                    setKfAwdActCnt(_rankActInfo[msgData.ractid]);
                    setHfAwdActCnt(_rankActInfo[msgData.ractid]);
                    setActAwdActCnt(_rankActInfo[msgData.ractid], getOpenAct1CliConf());
                    GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                }
            }
            else
            {
                if (msgData.tp == 6)
                {
                    // tp 6 carries award-target progress. Each list is replaced only when present,
                    // so a reply without target_acts keeps the previous server records. The passes
                    // then recount every award-target entry, because those branches key on tp 6
                    // rather than on ractid.
                    if (msgData.awdacts != null)
                    {
                        _awdActInfo = msgData.awdacts;
                    }
                    if (msgData.target_acts != null)
                    {
                        _targetActInfo = msgData.target_acts;
                    }
                    setKfAwdActCnt(msgData);
                    setHfAwdActCnt(msgData);


                    setActAwdActCnt(msgData, getOpenAct1CliConf());
                    GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                }
                else
                {
                    if (msgData.tp == 7)
                    {
                        // tp 7 confirms a target claim: _onGetRactAwd patches the stored target
                        // record, and formatAwdacts returns null, so RecAwdAct recounts from
                        // _awdActInfo. A synthetic tp 6 message carrying _awdActInfo then makes
                        // all three passes recount every award-target entry again.
                        _onGetRactAwd(msgData);
                        RecAwdAct(msgData.ractid, formatAwdacts(_rankActInfo));
                        s2c_get_ract_res get_Ract = new s2c_get_ract_res();
                        get_Ract.tp = 6;
                        get_Ract.awdacts = _awdActInfo;

                        setKfAwdActCnt(get_Ract);
                        setHfAwdActCnt(get_Ract);
                        setActAwdActCnt(get_Ract, getOpenAct1CliConf());
                        GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                    }
                    else
                    {
                        if (msgData.tp == 10)
                        {
                            // tp 10 is top-up rank data; only its ybract is stored, and the passes
                            // turn it back into a rank reply through formatYbmsg.
                            if (_ybActInfo == null)
                            {
                                _ybActInfo = new Dictionary<uint, ybract>();
                            }
                            _ybActInfo[msgData.ractid] = msgData.ybract;
                            setKfAwdActCnt(msgData);
                            setHfAwdActCnt(msgData);
                            setActAwdActCnt(msgData, getOpenAct1CliConf());
                            GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                        }
                        else
                        {
                            if (msgData.tp == 11)
                            {
                                // tp 11 answers a top-up rank claim. The cached ybract for the id
                                // is wrapped in a synthetic tp 10 message so the top-up branches
                                // recount with it; this needs an earlier tp 10 reply for the same
                                // id, since the dictionary indexer throws on a missing key.
                                s2c_get_ract_res m_rank = new s2c_get_ract_res();
                                m_rank.ractid = msgData.ractid;
                                m_rank.tp = 10;
                                m_rank.ybract = _ybActInfo[msgData.ractid];
                                setKfAwdActCnt(m_rank);
                                setHfAwdActCnt(m_rank);
                                setActAwdActCnt(m_rank, getOpenAct1CliConf());
                                GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                                // Asks for fresh data for the top-up rank the claim was for.
                                GetChargeRankInfo(msgData.ractid);
                            }
                            else
                            {
                                if (msgData.tp == 12)
                                {
                                    // tp 12 replaces the festival record. The festival branches
                                    // test only tp 12, not ractid, and each festival entry is
                                    // rechecked by its own id through isCanGetFestIvalAwd.
                                    _festivalData[msgData.ractid] = msgData.festact;
                                    s2c_get_ract_res m_rank = new s2c_get_ract_res();
                                    m_rank.ractid = msgData.ractid;
                                    m_rank.tp = 12;
                                    m_rank.type = TYPE_FESTACT;
                                    // Festival replies recompute the merged-server and regular
                                    // badges. Spending replies recompute only the merged-server ones.
                                    setHfAwdActCnt(m_rank);
                                    setActAwdActCnt(m_rank, getOpenAct1CliConf());
                                }
                                else
                                {
                                    if (msgData.tp == 13)
                                    {
                                        // 返回的时候 客户端直接自己累加，不向服务器多发一次请求
                                        festact fa = _festivalData[msgData.ractid];
                                        // Claims are recorded under key tid - 1: a claim for tid 3
                                        // lands on key 2, which is created with cnt 0 if missing
                                        // and then raised to 1. No badge count is recomputed for
                                        // tp 13.
                                        Dictionary<uint, tar> tars = fa.tar;
                                        uint id = msgData.tid - 1;
                                        if (!tars.ContainsKey(id))
                                        {
                                            tar ta = new tar();
                                            ta.cnt = 0;
                                            ta.tid = msgData.tid;
                                            tars[id] = ta;
                                        }
                                        tars[id].cnt++;
                                    }
                                    else
                                    {
                                        if (msgData.tp == 14)
                                        {
                                            // tp 14 stores spending data. setHfAwdActCnt's
                                            // spending branch does not test tp, so the synthetic
                                            // message only has to reach it; setActAwdActCnt is not
                                            // called, so the regular list's spending entries
                                            // update on the next message that reaches that pass.
                                            _csActInfo[msgData.ractid] = msgData.csract;
                                            s2c_get_ract_res m_rank = new s2c_get_ract_res();
                                            m_rank.ractid = msgData.ractid;
                                            m_rank.tp = 14;
                                            m_rank.type = TYPE_YBCSACT;
                                            setHfAwdActCnt(m_rank);
                                        }
                                        else
                                        {
                                            if (msgData.tp == 15)
                                            {
                                                // tp 15 follows a spending claim and changes only
                                                // gotawd_arr on the stored record, so it needs an
                                                // earlier tp 14 reply for the same id.
                                                _csActInfo[msgData.ractid].gotawd_arr = msgData.gotawd;
                                                s2c_get_ract_res m_rank = new s2c_get_ract_res();
                                                m_rank.ractid = msgData.ractid;
                                                m_rank.tp = 15;
                                                m_rank.type = TYPE_YBCSACT;
                                                setHfAwdActCnt(m_rank);
                                            }
                                            else
                                            {
                                                if (msgData.tp == 16)
                                                {
                                                    // tp 16 stores the whole shopping reply.
                                                    // setKfAwdActCnt has no shopping branch, so the call
                                                    // only zero-fills missing slots, remaps slot 5 and
                                                    // refreshes the red dots before the panel is
                                                    // refreshed.
                                                    _shopActInfo[msgData.ractid] = msgData;
                                                    s2c_get_ract_res m_rank = new s2c_get_ract_res();
                                                    m_rank.ractid = msgData.ractid;
                                                    m_rank.tp = 16;
                                                    m_rank.type = TYPE_SHOPPING;
                                                    setKfAwdActCnt(m_rank);
                                                    GameDataManager.lguiNewKfActivityData.RefreshActivityInfo(0, string.Empty, 0);
                                                    GameDataManager.lguiNewKfActivityData.OnGetAwdInfo();
                                                }

                                            }
                                        }

                                    }
                                }

                            }

                        }

                    }

                }

            }
        }

        // Runs after every tp, including ones no branch handles, so an open festival panel redraws
        // from the current data.
        if (GUIManager.FestivalPanel.IsShow())
        {
            GUIManager.FestivalPanel.RefreshFestival();
        }
    }

    /// <summary>
    /// Requests tp 16 data for each shopping config whose activity IsNeedGetInfo accepts, using the
    /// config's first tmchk as the fallback time window.
    /// </summary>
    public void GetShopingActData()
    {

        List<cfg_client_general_actShopingConf> cliconfarr = getOpenActShopingCliConf();

        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];
            string type = m_cliconf.type.ToString();
            int cliId = m_cliconf.id;

            DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(type, cliId);

            // The Count test runs first, so tmchk[0] is read only when the list is non-empty;
            // configs without any window are skipped.
            if (m_cliconf.tmchk.Count <= 0 || !IsNeedGetInfo(type, svrconf, m_cliconf.tmchk[0]))
            {
                continue;
            }

            if (type == TYPE_SHOPPING)
            {
                GetShoppingData((uint)cliId);
            }
        }
    }


    public List<cfg_client_general_actShopingConf> getOpenActShopingCliConf()
    {
        return CfgDatabase.clientGeneralConfig.GetActShopingConf();
    }

    // 获取跨服活动数据
    public void GetKfactData()
    {
        // Walks the cross-server configs in order and sends one request per activity that
        // IsNeedGetInfo accepts, choosing the request by type; a type matching none of the
        // branches sends nothing.
        var cliconfarr = getOpenKFActCliConf();
        bool firstGetNormalActInfo = false;
        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];
            DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, m_cliconf.id);

            if (m_cliconf.tmchk.Count <= 0 || !IsNeedGetInfo(m_cliconf.type, svrconf, m_cliconf.tmchk[0]))
            {
                continue;
            }

            if (m_cliconf.type == TYPE_AWDACT)
            {
                // Each killmon target refreshes the kill counters, so an activity with several
                // such targets triggers the update several times.
                for (int j = 0; j < svrconf.target.ValueList.Count; j++)
                {
                    cfg_general_awdact_target ct = svrconf.target.ValueList[j];
                    if (ct.killmon.Count > 0)
                    {
                        GameDataManager.playerFunData.UpdateKfActiveKillMonInfo();
                    }
                }
                // Only the first qualifying award-target activity sends a tp 6 flush in this pass;
                // later award-target entries send none.
                if (!firstGetNormalActInfo)
                {
                    flush_normal_act((uint)m_cliconf.id);
                    firstGetNormalActInfo = true;
                }

            }
            else if (m_cliconf.type == TYPE_RANKACT)
            {
                get_rank_info((uint)m_cliconf.id);
            }
            else if (m_cliconf.type == TYPE_YBACT)
            {
                GetChargeRankInfo((uint)m_cliconf.id);
            }
            else if (m_cliconf.type == TYPE_FESTACT)
            {
                GetFestivaldData((uint)m_cliconf.id);
            }
            else if (m_cliconf.type == TYPE_SHOPPING)
            {
                GetShoppingData((uint)m_cliconf.id);
            }
        }
    }

    // tmchk 兼容现在用于 节日活动，和老的活动。 兼容 跨服 和 合服 活动 标识在 tmchk 。 普通活动 标识在 act_shrvm_tmchk 。
    // 1 tmchk 没有配置的，都是合服活动
    public bool IsNeedGetInfo(string type, DBActConf svrconf, cfg_tmchk cliconf = null)
    {
        // Says whether an activity's data should be requested now. The server config's tmchk wins;
        // the client window is used only when the server has none, and with neither both flags
        // stay false, so the result is false.
        if (svrconf == null)
        {
            return false;
        }

        bool isOver = false;
        bool isStart = false;

        if (svrconf.tmchk != null)
        {
            isOver = IsActOver(svrconf.tmchk);
            isStart = IsActStart(svrconf.tmchk);
        }
        else
        {

            if (cliconf != null)
            {
                isOver = IsActOver(cliconf);
                isStart = IsActStart(cliconf);
            }
        }

        // With fin_get_awd 1 the result is true only after the end, once started. With 0, rank,
        // top-up rank and spending activities are true once started, ended or not, and other types
        // only while started and not ended. Any other fin_get_awd gives false. Example:
        // fin_get_awd 0, an awdact that started and ended gives false; the same window for a
        // rankact gives true.
        int finGetAwd = svrconf.fin_get_awd;
        // 有最终奖励的活动
        if (finGetAwd == 1)
        {
            // 本次服务器开服时候后开始的活动
            if (isOver)
            {
                // 只获取开始时间的活动
                if (isStart)
                {
                    return true;
                }
            }
        }
        // 请求获取最终奖励的活动
        if (finGetAwd == 0)
        {
            // 延迟排名&&最终奖励 需要每次都发这条协议
            if (type == TYPE_RANKACT || type == TYPE_YBACT || type == TYPE_YBCSACT)
            {
                if (isOver)
                {
                    if (isStart)
                    {
                        return true;
                    }
                }

            }
        }

        // 只要没有开启最终奖励。并且 在活动开启中，都发起请求
        if (finGetAwd == 0 && !isOver)
        {
            // 只获取开始时间的活动
            if (isStart)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// An end time of 0 means the activity is never reported as over; otherwise it is over only
    /// strictly after act_endtm, in the same units as cur_server_tm. A null result from
    /// set_time_str gives false.
    /// </summary>
    public bool IsActOver(Variant svrConf)
    {
        act_tm_str actTmStr = GameDataManager.activityData.set_time_str(svrConf);
        if (actTmStr == null)
        {
            return false;
        }

        long curTime = NetSocket.Connection.cur_server_tm;
        if (actTmStr.act_endtm != 0)
        {
            return actTmStr != null && curTime > actTmStr.act_endtm;
        }

        return false;
    }
    /// <summary>
    /// A start time of 0 means never started; otherwise the activity counts as started strictly
    /// after act_startm, and a null result from set_time_str gives false.
    /// </summary>
    public bool IsActStart(Variant svrConf)
    {
        act_tm_str actTmStr = GameDataManager.activityData.set_time_str(svrConf);
        if (actTmStr == null)
        {
            return false;
        }

        long curTime = NetSocket.Connection.cur_server_tm;
        //显示 == true
        return actTmStr.act_startm != 0 && curTime > actTmStr.act_startm;
    }

    /// <summary>
    /// Only the first window in the list is checked; an empty list gives false.
    /// </summary>
    public bool IsActOver(List<cfg_tmchk> tmchk)
    {
        if (tmchk.Count <= 0)
        {
            return false;
        }

        return IsActOver(tmchk[0]);
    }
    /// <summary>
    /// Same end rule as the Variant overload, with the window built from a cfg_tmchk entry.
    /// </summary>
    public bool IsActOver(cfg_tmchk tmchk)
    {
        act_tm_str actTmStr = GameDataManager.activityData.set_time_str(tmchk);
        if (actTmStr == null)
        {
            return false;
        }

        long curTime = NetSocket.Connection.cur_server_tm;
        if (actTmStr.act_endtm != 0)
        {
            return actTmStr != null && curTime > actTmStr.act_endtm;
        }

        return false;
    }
    /// <summary>
    /// Only the first window in the list is checked; an empty list counts as not started.
    /// </summary>
    public bool IsActStart(List<cfg_tmchk> tmchk)
    {
        if (tmchk.Count <= 0)
        {
            return false;
        }

        return IsActStart(tmchk[0]);
    }
    public bool IsActStart(cfg_tmchk tmchk)
    {
        act_tm_str actTmStr = GameDataManager.activityData.set_time_str(tmchk);
        if (actTmStr == null)
        {
            return false;
        }

        long curTime = NetSocket.Connection.cur_server_tm;
        //显示 == true
        return actTmStr.act_startm != 0 && curTime > actTmStr.act_startm;
    }

    // 全部跨服活动结束
    public bool IsALLActOver()
    {
        // True only when every cross-server config has a server config whose window has ended; one
        // missing server config gives false, and an empty config list gives true.
        List<cfg_client_general_kfactConf> arr = CfgDatabase.clientGeneralConfig.GetKfActConf();
        for (int i = 0; i < arr.Count; i++)
        {
            DBActConf v = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(arr[i].type, arr[i].id);
            if (v == null || (!IsActOver(v.tmchk)))
            {
                return false;
            }
        }
        return true;
    }

    // 获取合服活动数据
    public void GetHfactData()
    {
        // Merged-server pass shaped like GetKfactData, except that the id depends on the player's
        // camp and some entries list several ids. IsNeedGetInfo is called without a client window
        // here, so entries rely on the server's tmchk alone.
        var cliconfarr = getOpenHFActCliConf();
        DBActConf svrconf = null;
        bool firstGetNormalActInfo = false;

        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];

            // cliconfId may be replaced by the multi-id search and is what the tp 6 flush sends;
            // cliconfIdTmp keeps the camp-based id for every other request.
            int cliconfId = (int)CfgDatabase.clientGeneralConfig.GetHfActCliConfId(m_cliconf, (int)PlayerManager.characterInfo.camp);
            int cliconfIdTmp = cliconfId;

            // 这里判断是支持 多阵营。特殊活动

            if (m_cliconf.isMultiId)
            {
                // For multi-id entries the first id whose server config passes IsNeedGetInfo is
                // chosen. If none passes, svrconf holds the last one tried, the check below fails
                // and the entry is skipped.
                List<int> cliIds = m_cliconf.id;
                for (int j = 0; j < cliIds.Count; j++)
                {
                    svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, System.Convert.ToInt32(cliIds[j]));
                    if (!IsNeedGetInfo(m_cliconf.type, svrconf))
                    {
                        continue;
                    }
                    cliconfId = cliIds[j];
                    break;
                }

                if (!IsNeedGetInfo(m_cliconf.type, svrconf))
                {
                    continue;
                }
                // A multi-id award-target entry is handled here and then also reaches the general
                // path below, which checks the camp-based id; firstGetNormalActInfo keeps the tp 6
                // flush to one per pass.
                if (m_cliconf.type == TYPE_AWDACT)
                {
                    if (svrconf.target != null)
                    {
                        for (int j = 0; j < svrconf.target.ValueList.Count; j++)
                        {
                            cfg_general_awdact_target ct = svrconf.target.ValueList[j];
                            if (ct.killmon.Count > 0)
                            {
                                GameDataManager.playerFunData.UpdateKfActiveKillMonInfo();
                            }
                        }
                    }
                    if (!firstGetNormalActInfo)
                    {
                        flush_normal_act((uint)cliconfId);
                        firstGetNormalActInfo = true;
                    }

                }
            }

            // 这里是  完整性判断 ++
            if (m_cliconf == null || string.IsNullOrEmpty(m_cliconf.type) || m_cliconf.id.Count <= 0)
            {
                // Entries with no type or no ids are logged and skipped; this check runs after the
                // multi-id block has already read the entry.
                UnityEngine.Debug.LogError("actErr    " + i + "       " + m_cliconf);
                continue;
            }
            // Every entry that reaches this point is looked up by its camp-based id, even when the
            // multi-id search chose another one.
            svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, cliconfIdTmp);

            if (!IsNeedGetInfo(m_cliconf.type, svrconf))
            {
                continue;
            }

            if (m_cliconf.type == TYPE_AWDACT)
            {
                if (svrconf.target != null)
                {
                    for (int j = 0; j < svrconf.target.ValueList.Count; j++)
                    {
                        cfg_general_awdact_target ct = svrconf.target.ValueList[j];
                        if (ct.killmon.Count > 0)
                        {
                            GameDataManager.playerFunData.UpdateKfActiveKillMonInfo();
                        }
                    }
                }
                if (!firstGetNormalActInfo)
                {
                    flush_normal_act((uint)cliconfId);
                    firstGetNormalActInfo = true;
                }

            }
            else if (m_cliconf.type == TYPE_RANKACT)
            {
                get_rank_info((uint)cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_YBACT)
            {
                GetChargeRankInfo((uint)cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_FESTACT)
            {
                GetFestivaldData((uint)cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_YBCSACT)
            {
                GetYbCostData((uint)cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_SHOPPING)
            {
                GetShoppingData((uint)cliconfIdTmp);
            }
        }
    }


    // 获取常规活动数据
    public void GetAct1Data()
    {

        // Regular-list pass. Unlike GetHfactData, the multi-id search only picks the id and the
        // lookup below uses it; the tp 6 flush sends that id, while the other requests still send
        // the camp-based cliconfIdTmp.
        var cliconfarr = getOpenAct1CliConf();
        DBActConf svrconf = null;
        bool firstGetNormalActInfo = false;

        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];
            uint cliconfId = CfgDatabase.clientGeneralConfig.GetComActCliConfId(m_cliconf, (int)PlayerManager.characterInfo.camp);
            uint cliconfIdTmp = cliconfId;

            // 这里判断是支持 多阵营。特殊活动 
            if (m_cliconf.isMultiId)
            {
                List<int> cliIds = m_cliconf.id;
                for (int j = 0; j < cliIds.Count; j++)
                {
                    svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, System.Convert.ToInt32(cliIds[j]));
                    if (!IsNeedGetInfo(m_cliconf.type, svrconf))
                    {
                        continue;
                    }
                    cliconfId = (uint)cliIds[j];
                    break;
                }
            }

            // If no id of a multi-id entry passes, cliconfId keeps the camp-based value and that
            // config decides.
            svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, (int)cliconfId);

            if (!IsNeedGetInfo(m_cliconf.type, svrconf))
            {
                continue;
            }

            if (m_cliconf.type == TYPE_AWDACT)
            {
                if (svrconf.target != null)
                {
                    for (int j = 0; j < svrconf.target.ValueList.Count; j++)
                    {
                        cfg_general_awdact_target ct = svrconf.target.ValueList[j];
                        if (ct.killmon.Count > 0)
                        {
                            GameDataManager.playerFunData.UpdateKfActiveKillMonInfo();
                        }
                    }
                }
                if (!firstGetNormalActInfo)
                {
                    flush_normal_act(cliconfId);
                    firstGetNormalActInfo = true;
                }

            }
            else if (m_cliconf.type == TYPE_RANKACT)
            {
                get_rank_info(cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_YBACT)
            {
                GetChargeRankInfo(cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_FESTACT)
            {
                GetFestivaldData(cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_YBCSACT)
            {
                GetYbCostData(cliconfIdTmp);
            }
            else if (m_cliconf.type == TYPE_SHOPPING)
            {
                GetShoppingData(cliconfIdTmp);
            }
        }
    }

    public List<cfg_client_general_kfactConf> getOpenKFActCliConf()
    {
        return CfgDatabase.clientGeneralConfig.GetKfActConf();
    }

    // 设置跨服活动可领取数目
    public void setKfAwdActCnt(s2c_get_ract_res msgData)
    {
        // Recounts claimable rewards for the cross-server list after a reply. Award-target entries
        // recount on tp 6, rank entries on tp 2 and top-up entries on tp 10, each only with a
        // matching ractid for the last two; any other entry keeps its count, or gets 0 if it has
        // none yet.
        var cliconfarr = getOpenKFActCliConf();
        int canget = 0;
        awdacts awddata = null;
        // On the first call the kf_act_info list is rebuilt from scratch; afterwards the same
        // entries are updated in place, so cangetcnt keeps its last value for entries this message
        // does not recount.
        if (this.firstSetNewCnt)
        {
            _cntKfCanGetNew = new List<kf_act_info>();
        }

        for (int i = 0; i < cliconfarr.Count; i++)
        {

            var m_cliconf = cliconfarr[i];
            int m_cliconfId = m_cliconf.id;

            kf_act_info acinfo = null;
            if (this.firstSetNewCnt)
            {
                acinfo = new kf_act_info();
            }
            else
            {
                // Relies on the config list having the same length and order as on the first call.
                acinfo = _cntKfCanGetNew[i];
            }
            // Identity fields are refreshed on every call, even for entries whose count is not
            // recounted.
            acinfo.id = m_cliconf.id;
            acinfo.mode = m_cliconf.mode;
            acinfo.type = m_cliconf.type;
            acinfo.loacl_act_id = m_cliconf.actdataid;


            if (m_cliconf.type == TYPE_AWDACT && msgData.tp == 6)
            {
                // GetAwdActInfo falls back to _awdActInfo when the message's award list is null or
                // empty, so tp 6 counts against the latest known progress.
                awddata = GetAwdActInfo((uint)m_cliconfId, msgData.awdacts);
                canget = getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode);
                _cntKfCanGet[i] = canget;
                acinfo.cangetcnt = (canget>0)?true:false;
            }
            else
            {
                if (m_cliconf.type == TYPE_RANKACT && msgData.ractid == m_cliconfId && msgData.tp == 2)
                {
                    canget = setRankActInfo(msgData, m_cliconf.type, m_cliconfId);
                    _cntKfCanGet[i] = canget;
                    acinfo.cangetcnt = (canget > 0) ? true : false;
                }
                else
                {
                    if (m_cliconf.type == TYPE_YBACT && msgData.ractid == m_cliconfId && msgData.tp == 10)
                    {
                        // formatYbmsg reshapes the top-up data into a rank reply so the same
                        // setRankActInfo rules apply.
                        canget = setRankActInfo(formatYbmsg(msgData.ybract), m_cliconf.type, m_cliconfId);
                        _cntKfCanGet[i] = canget;
                        acinfo.cangetcnt = (canget > 0) ? true : false;
                    }
                    else
                    {
                        if (!_cntKfCanGet.ContainsKey(i))
                        {
                            _cntKfCanGet[i] = 0;
                        }
                    }
                }
            }
            if (this.firstSetNewCnt)
            {
                _cntKfCanGetNew.Add(acinfo);
            }


        }

        this.firstSetNewCnt = false;

        // （ 隐藏 处理逻辑。如果屏蔽掉1 代表  1可见 ，2 也可见）
        if (PlayerManager.characterInfo.camp != 1)
        {
            // The indexers on the right throw unless slots 6 and 12 exist, which the loop above
            // fills only when the config list has at least 13 entries.
            this._cntKfCanGet[5] = this._cntKfCanGet[12];
        }
        else
        {
            this._cntKfCanGet[5] = this._cntKfCanGet[6];
        }

        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    // 设置合服活动可领取数目
    public void setHfAwdActCnt(s2c_get_ract_res msgData)
    {
        // Merged-server counterpart of setKfAwdActCnt using the camp-based id from
        // GetHfActCliConfId; it adds card, festival and spending branches and keeps no kf_act_info
        // list. A null config list ends the call before the red dots are refreshed.
        var cliconfarr = getOpenHFActCliConf();
        if (cliconfarr == null)
        {
            return;
        }

        awdacts awddata = null;

        for (int i = 0; i < cliconfarr.Count; i++)
        {

            var m_cliconf = cliconfarr[i];

            // The id used for matching ractid depends on the player's camp, so a reply for another
            // camp's id leaves this entry unchanged.
            uint m_cliconfId = CfgDatabase.clientGeneralConfig.GetHfActCliConfId(m_cliconf, (int)PlayerManager.characterInfo.camp);

            int can_get_cnt = 0;
            int cnt = 0;


            if (m_cliconf.type == TYPE_AWDACT && msgData.tp == 6)
            {
                // 需要支持  id 是数组
                if (m_cliconf.isMultiId)
                {
                    List<int> ids = m_cliconf.id;
                    // Multi-id entries sum the counts of all their ids: ids 101 and 102 with 1 and
                    // 2 claimable targets give 3.
                    for (cnt = 0; cnt < ids.Count; cnt++)
                    {
                        awddata = GetAwdActInfo((uint)System.Convert.ToInt32(ids[cnt]), msgData.awdacts);
                        // awddata 里面包含 指定 id 的 活动奖励数据
                        // getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode) 实际上 与其具体id关系不大
                        can_get_cnt += getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode);
                    }
                }
                else
                {
                    awddata = GetAwdActInfo(m_cliconfId, msgData.awdacts);
                    can_get_cnt = getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode);
                }
                _cntHfCanGet[i] = can_get_cnt;
                
            }
            else
            {
                if (m_cliconf.type == TYPE_RANKACT && msgData.ractid == m_cliconfId && msgData.tp == 2)
                {
                    can_get_cnt = setRankActInfo(msgData, m_cliconf.type, (int)m_cliconfId);
                    _cntHfCanGet[i] = can_get_cnt;
                }
                else
                {
                    if (m_cliconf.type == TYPE_YBACT && msgData.ractid == m_cliconfId && msgData.tp == 10)
                    {
                        can_get_cnt = setRankActInfo(formatYbmsg(msgData.ybract), m_cliconf.type, (int)m_cliconfId);
                        _cntHfCanGet[i] = can_get_cnt;
                    }
                    else
                    {
                        // Card entries count cards whose btn_state is 1 and recount on every
                        // message. A null card list returns from the whole method, so later
                        // entries keep their old counts and ShowUIRemind is not called.
                        if (m_cliconf.type == TYPE_CARDDAY)
                        {
                            List<msg_cards> dataarr = GameDataManager.cardData.getHfDayCards();
                            if (dataarr == null)
                            {
                                return;
                            }
                            cnt = 0;
                            for (; cnt < dataarr.Count; cnt++)
                            {
                                msg_cards _itm = dataarr[cnt];
                                if (_itm.btn_state == 1)
                                {
                                    can_get_cnt++;
                                }
                            }
                            _cntHfCanGet[i] = can_get_cnt;
                        }
                        else
                        {
                            if (m_cliconf.type == TYPE_CARDCUM)
                            {
                                List<msg_cards> dataarr = GameDataManager.cardData.getHfCumCards();
                                if (dataarr == null)
                                {
                                    return;
                                }
                                cnt = 0;
                                for (; cnt < dataarr.Count; cnt++)
                                {
                                    msg_cards _itm = dataarr[cnt];
                                    if (_itm.btn_state == 1)
                                    {
                                        can_get_cnt++;
                                    }
                                }
                                _cntHfCanGet[i] = can_get_cnt;
                            }
                            else
                            {
                                // Festival entries become 1 or 0, only on tp 12, checked by their
                                // own id rather than by ractid.
                                if (m_cliconf.type == TYPE_FESTACT && msgData.tp == 12)
                                {
                                    if (isCanGetFestIvalAwd(m_cliconfId))
                                    {
                                        _cntHfCanGet[i] = 1;
                                    }
                                    else
                                    {
                                        _cntHfCanGet[i] = 0;
                                    }
                                }
                                else
                                {
                                    // Spending entries recount on any message that reaches this
                                    // pass.
                                    if (m_cliconf.type == TYPE_YBCSACT)
                                    {
                                        _cntHfCanGet[i] = getCostYBActCnt(m_cliconf.type, m_cliconfId);
                                    }
                                    else
                                    {
                                        // Entries no branch handles get 0 once and otherwise keep
                                        // their last value.
                                        if (!_cntHfCanGet.ContainsKey(i))
                                        {
                                            _cntHfCanGet[i] = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    /// <summary>
    /// Counts the claimable targets of one award-target activity. A target counts when the activity
    /// is in its display window, _isCanGet passes, the server's can_get_awd allows it for
    /// final-award activities, the player has not claimed it and its leftcnt is not 0. Mode 2 stops
    /// at the first target that passes the checks and returns 0 if any target is already claimed,
    /// so it yields at most 1.
    /// </summary>
    protected int getAwdActCanGetCnt(awdacts awddata, string clidataType, int clidataMode)
    {
        // Every caller passes a result of GetAwdActInfo, which never returns null, so awddata.id
        // is always readable.
        DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(clidataType, (int)awddata.id);
        if (svrconf == null)
        {
            return 0;
        }
        bool isCanGet = false;
        // svrInfo is never null because GetTargetactInfo returns an empty awdacts when nothing
        // matches; its tar list is read by position, so it must follow the same order as the
        // configured targets.
        awdacts svrInfo = GetTargetactInfo(awddata.id);

        int count = 0;
        bool getState = false;
        // leftState is reset per target, so a target without a tar record counts as having stock
        // left.
        bool leftState = true;
        // The same window feeds the display rule below for every target.
        bool isOver = IsActOver(svrconf.tmchk);
        bool isStart = IsActStart(svrconf.tmchk);

        int index = 0;
        if (svrconf.target == null)
        {
            return 0;
        }
        for (int j = 0; j < svrconf.target.ValueList.Count; j++)
        {
            cfg_general_awdact_target target = svrconf.target.ValueList[j];
            getState = false;
            leftState = true;
            bool attrSate = false;
            // attrSate is true for any activity whose fin_get_awd is not 1; for final-award
            // activities it needs the server's can_get_awd at this position.
            attrSate = (svrconf.fin_get_awd != 1 || (svrInfo != null && svrInfo.tar != null && svrInfo.tar[index].can_get_awd)) ? true : false;
            if (svrInfo.tar != null && svrInfo.tar.Count > 0)
            {
                // With server records present, final-award activities also need the server flag
                // inside isCanGet; without them only the client-side conditions count.
                isCanGet = _isCanGet(awddata.id, target, awddata) && ( (svrconf.fin_get_awd != 1) || (svrInfo != null && svrInfo.tar != null && svrInfo.tar[index].can_get_awd ) );
            }
            else
            {
                isCanGet = _isCanGet(awddata.id, target, awddata);
            }
            // getState and leftState come from the claim record with the same tid; with no record
            // the target counts as unclaimed.
            if (awddata.tar != null)
            {
                for (int i = 0; i < awddata.tar.Count; i++)
                {
                    tar _tar = awddata.tar[i];
                    if (_tar.tid == target.tid)
                    {
                        getState = _tar.selfgot;
                        leftState = (_tar.leftcnt == 0) ? false : true;
                        break;
                    }
                }
            }

            bool is_can_show = false;
            if ( svrconf.fin_get_awd == 1)
            {
                // Final-award activities show only after the end, once started; others only while
                // started and not ended, matching the windows IsNeedGetInfo uses.
                is_can_show =  isOver ? isStart : false ;
            }
            else
            {
                // 等于0 和 没有终服奖励时，只需判断是否是 开始
                is_can_show =  isOver ? false : isStart;
            }

            if (is_can_show)
            {
                if (isCanGet)
                {
                    if (attrSate)
                    {
                        if (!getState)
                        {
                            if (leftState)
                            {
                                count++;
                            }
                        }
                        // Example: three targets pass and the first is already claimed. In any
                        // other mode the second and third count, giving 2 unless one has leftcnt
                        // 0. Mode 2 stops at the first, finds a claimed record and returns 0.
                        if (clidataMode == 2)
                        {
                            if (awddata != null && awddata.tar != null)
                            {
                                for (int i = 0; i < awddata.tar.Count; i++)
                                {
                                    if (awddata.tar[i].selfgot)
                                    {
                                        count = 0;
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
            }

            // Advanced for every target, including ones outside the display window, so it stays
            // equal to j.
            index++;
        }
        return count;
    }

    public List<cfg_client_general_act1Conf> getOpenAct1CliConf()
    {
        return CfgDatabase.clientGeneralConfig.GetAct1Conf();
    }

    public List<cfg_client_general_hfactConf> getOpenHFActCliConf()
    {
        return CfgDatabase.clientGeneralConfig.GetHfActConf();
    }

    // 设置常规活动可领取数目
    public void setActAwdActCnt(s2c_get_ract_res msgData, List<cfg_client_general_act1Conf> cliconf = null)
    {
        // Regular-list counterpart of setHfAwdActCnt, using GetComActCliConfId and the regular
        // card lists; a null card list likewise ends the call without refreshing the red dots.
        var cliconfarr = getOpenAct1CliConf();
        awdacts awddata = null;
        int can_get_cnt = 0;
        int cnt = 0;

        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];
            uint m_cliconfId = CfgDatabase.clientGeneralConfig.GetComActCliConfId(m_cliconf, (int)PlayerManager.characterInfo.camp);
            // Reset per entry so a multi-id sum does not carry into the next entry.
            can_get_cnt = 0;
            if (m_cliconf.type == TYPE_AWDACT && msgData.tp == 6)
            {
                // 需要支持  id 是数组
                if (m_cliconf.isMultiId)
                {
                    List<int> ids = m_cliconf.id;
                    for (cnt = 0; cnt < ids.Count; cnt++)
                    {
                        awddata = GetAwdActInfo((uint)ids[cnt], msgData.awdacts);
                        can_get_cnt += getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode);
                    }
                }
                else
                {
                    awddata = GetAwdActInfo(m_cliconfId, msgData.awdacts);
                    can_get_cnt = getAwdActCanGetCnt(awddata, m_cliconf.type, m_cliconf.mode);
                }
                _cntAct1CanGet[i] = can_get_cnt;
            }
            else
            {
                if (m_cliconf.type == TYPE_RANKACT && msgData.ractid == m_cliconfId && msgData.tp == 2)
                {
                    can_get_cnt = setRankActInfo(msgData, m_cliconf.type, (int)m_cliconfId);
                    _cntAct1CanGet[i] = can_get_cnt;
                }
                else
                {
                    if (m_cliconf.type == TYPE_YBACT && msgData.ractid == m_cliconfId && msgData.tp == 10)
                    {
                        can_get_cnt = setRankActInfo(formatYbmsg(msgData.ybract), m_cliconf.type, (int)m_cliconfId);
                        _cntAct1CanGet[i] = can_get_cnt;
                    }
                    else
                    {
                        if (m_cliconf.type == TYPE_CARDDAY)
                        {
                            List<msg_cards> dataarr = GameDataManager.cardData.getComDayCards();
                            if (dataarr == null)
                            {
                                return;
                            }
                            cnt = 0;
                            for (; cnt < dataarr.Count; cnt++)
                            {
                                msg_cards _itm = dataarr[cnt];
                                if (_itm.btn_state == 1)
                                {
                                    can_get_cnt++;
                                }
                            }
                            _cntAct1CanGet[i] = can_get_cnt;
                        }
                        else
                        {
                            if (m_cliconf.type == TYPE_CARDCUM)
                            {
                                can_get_cnt = 0;
                                List<msg_cards> dataarr = GameDataManager.cardData.getComCumCards();
                                if (dataarr == null)
                                {
                                    return;
                                }
                                cnt = 0;
                                for (; cnt < dataarr.Count; cnt++)
                                {
                                    msg_cards _itm = dataarr[cnt];
                                    if (_itm.btn_state == 1)
                                    {
                                        can_get_cnt++;
                                    }
                                }
                                _cntAct1CanGet[i] = can_get_cnt;
                            }
                            else
                            {
                                if (m_cliconf.type == TYPE_FESTACT && msgData.tp == 12)
                                {
                                    if (isCanGetFestIvalAwd(m_cliconfId))
                                    {
                                        _cntAct1CanGet[i] = 1;
                                    }
                                    else
                                    {
                                        _cntAct1CanGet[i] = 0;
                                    }
                                }
                                else
                                {
                                    if (m_cliconf.type == TYPE_YBCSACT)
                                    {
                                        _cntAct1CanGet[i] = getCostYBActCnt(m_cliconf.type, m_cliconfId);
                                    }
                                    else
                                    {
                                        if (!_cntAct1CanGet.ContainsKey(i))
                                        {
                                            _cntAct1CanGet[i] = 0;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    /// <summary>
    /// Finds an activity's progress by id in the given list, or in _awdActInfo when the list is
    /// null or empty. The stored object itself is returned, so callers that change it change the
    /// stored data; when nothing matches, a fresh awdacts is returned.
    /// </summary>
    public awdacts GetAwdActInfo(uint id, List<awdacts> mawdacts = null)
    {
        List<awdacts> arr = mawdacts;
        if (arr == null || arr.Count <= 0)
        {
            arr = _awdActInfo;
        }
        awdacts base_data = new awdacts();
        if (arr != null)
        {
            for (int i = 0; i < arr.Count; i++)
            {
                awdacts temp = arr[i];

                if (temp.id == id)
                {
                    base_data = temp;
                    break;
                }
            }
        }
        // Only the freshly made object can still have id 0 here, unless 0 was the id asked for, so
        // this stamps the requested id onto it.
        if (base_data.id == 0)
        {
            base_data.id = id;
        }
        return base_data;
    }

    // 返回领取奖励后 的设置处理
    protected void _onGetRactAwd(s2c_get_ract_res msgData)
    {
        // Applies a tp 7 claim reply to the stored progress of its activity. With a target list,
        // the matching tid gets selfgot and, only when both the stored and the reply leftcnt are
        // above 0, the new leftcnt: stored 5 and reply 4 give 4, while reply 0 leaves 5. A tid
        // with no record changes nothing.
        awdacts base_data = GetAwdActInfo(msgData.ractid);
        if (base_data.tar != null)
        {
            for (int i = 0; i < base_data.tar.Count; i++)
            {
                tar basetar = base_data.tar[i];
                if (basetar.tid == msgData.tid)
                {
                    if (basetar.leftcnt > 0 && msgData.leftcnt > 0)
                    {
                        basetar.leftcnt = msgData.leftcnt;
                    }
                    basetar.selfgot = msgData.selfgot;
                    break;
                }
            }
        }
        else
        {
            // Without a target list, the reply becomes the activity's only record, and a new
            // awdacts sharing that list is appended to _awdActInfo, which must already exist.
            tar basetar = new tar();
            basetar.tid = msgData.tid;
            basetar.leftcnt = msgData.leftcnt;
            basetar.selfgot = msgData.selfgot;
            List<tar> temptar = new List<tar>();
            temptar.Add(basetar);
            base_data.tar = temptar;

            awdacts newinfo = new awdacts();
            newinfo.tar = base_data.tar;
            newinfo.id = msgData.ractid;
            _awdActInfo.Add(newinfo);
        }
        // A tp 7 message matches no cross-server branch, so this call only zero-fills missing
        // slots, remaps slot 5 and refreshes the red dots.
        setKfAwdActCnt(msgData);
    }

    /// <summary>
    /// Recounts one award-target activity in each config family that contains it: cross-server
    /// found by type and id, merged-server and regular also by camp. acts defaults to _awdActInfo.
    /// </summary>
    public void RecAwdAct(uint ractid, List<awdacts> acts = null)
    {
        if (acts == null)
        {
            acts = _awdActInfo;
        }

        awdacts base_data = null;
        base_data = GetAwdActInfo(ractid, acts);

        cfg_client_general_kfactConf kfconf = CfgDatabase.clientGeneralConfig.GetKfActCliConf(TYPE_AWDACT, ractid);
        if (kfconf != null)
        {
            KfCanGetCnt(base_data, kfconf);
        }

        cfg_client_general_hfactConf hfconf = CfgDatabase.clientGeneralConfig.GetHfActCliConf(TYPE_AWDACT, ractid, (int)PlayerManager.characterInfo.camp);
        if (hfconf != null)
        {
            HfCanGetCnt(base_data, hfconf);
        }
        cfg_client_general_act1Conf comconf = CfgDatabase.clientGeneralConfig.GetComActCliConf(TYPE_AWDACT, ractid, (int)PlayerManager.characterInfo.camp);
        if (comconf != null)
        {
            Act1CanGetCnt(base_data, comconf);
        }


    }

    /// <summary>
    /// Unlike the loop in setKfAwdActCnt, this writes at cliconf.sort and updates the kf_act_info
    /// whose id, type and mode all match the config.
    /// </summary>
    protected void KfCanGetCnt(awdacts awddata, cfg_client_general_kfactConf cliconf)
    {
        int canget = getAwdActCanGetCnt(awddata, cliconf.type, cliconf.mode);
        _cntKfCanGet[cliconf.sort] = canget;

        if (this._cntKfCanGetNew != null && this._cntKfCanGetNew.Count > 0)
        {
            for (int i = 0; i < _cntKfCanGetNew.Count; i++)
            {

                kf_act_info _actinfo = _cntKfCanGetNew[i];
                if (((_actinfo.id == cliconf.id) && (_actinfo.type == cliconf.type)) && (_actinfo.mode == cliconf.mode))
                {
                    _actinfo.cangetcnt = canget > 0;
                    break;
                }
            }
        }

        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    /// <summary>
    /// Writes at sort - 1, so a config with sort 3 updates position 2 of the merged-server counts.
    /// </summary>
    protected void HfCanGetCnt(awdacts awddata, cfg_client_general_hfactConf cliconf)
    {
        int canget = getAwdActCanGetCnt(awddata, cliconf.type, cliconf.mode);
        _cntHfCanGet[(cliconf.sort - 1)] = canget;
        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    /// <summary>
    /// Same sort - 1 keying as HfCanGetCnt, for the regular counts.
    /// </summary>
    protected void Act1CanGetCnt(awdacts awddata, cfg_client_general_act1Conf cliconf)
    {
        int canget = getAwdActCanGetCnt(awddata, cliconf.type, cliconf.mode);
        _cntAct1CanGet[(cliconf.sort - 1)] = canget;
        // 刷新主界面红点显示
        GUIManager.MainGUIPanel.ShowUIRemind();
    }

    /// <summary>
    /// Counts the claimable rank and encouragement rewards for one rank reply. Ranked rewards need
    /// the activity over, the reward not yet claimed by the isgot rule and self_idx inside the
    /// award's rank range. Encouragement rewards apply only when self_idx is 0 or past the largest
    /// rnk_end, and then depend on a level check, an attribute check, a cross-server top-up, or a
    /// rank value of at least the award's rnkv.
    /// </summary>
    protected int setRankActInfo(s2c_get_ract_res data, string clidataType, int clidataId)
    {
        if (data == null)
        {
            return 0;
        }
        int cnt = 0;
        DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(clidataType, clidataId);
        uint self_idx = data.self_idx;
        bool b_end = data.act_over;
        bool isgot = false;
        bool is_can = false;
        List<rank_act_info> arr = new List<rank_act_info>();

        rank_act_info rankinfo = null;
        int maxRnk = 0;

        // Above -9999999, fget decides directly, with 1 meaning claimed; at or below it, the
        // reward counts as claimed when rnkv or recrnkv is 0.
        if (data.fget > -9999999)
        {
            isgot = data.fget == 1;
        } else if(data.fget <= -9999999) {
            if(data.rnkv == 0 || data.recrnkv == 0)
            {
                isgot = true;
            }
        }

        // 排名
        if (svrconf.finawds != null)
        {

            // Example: ranges 1-3 and 4-10, activity over, fget 0, self_idx 5. The second range
            // counts, maxRnk ends at 10, and because 5 is not past 10 no encouragement award
            // counts, so the result is 1.
            for (int i = 0; i < svrconf.finawds.Count; i++)
            {
                cfg_general_finawds ct = svrconf.finawds[i];
                rankinfo = new rank_act_info();
                is_can = false;
                // Both branches apply the same range rule whether or not getawd_chk is configured.
                if (ct.getawd_chk.Count > 0)
                {
                    // 活动结束 && 还没获取 && 并且他属于  这个排行范围 && 这个 配置有 att_chk 条件
                    if (b_end && !isgot && self_idx >= ct.rnk_begin && self_idx <= ct.rnk_end)
                    {
                        is_can = true;
                    }
                    // 领取条件 修改： 一定要在排行榜内。
                    // 特殊逻辑 ： 跨服排行榜，不一定在 文件里面配置的 名次范围内(因为文件范围小)。
                    if (self_idx >= ct.rnk_begin && self_idx <= ct.rnk_end)
                    {
                        // 排行 奖励只有在领取了才显示
                        if (isgot)
                        {
                            rankinfo.is_get = isgot;
                        }
                    }
                }
                else
                {
                    // 活动结束 && 还没获取 && 并且他属于  这个排行
                    if (b_end && !isgot && self_idx >= ct.rnk_begin && self_idx <= ct.rnk_end)
                    {
                        is_can = true;
                    }

                    // 领取条件 修改： 一定要在排行榜内。
                    if (self_idx >= ct.rnk_begin && self_idx <= ct.rnk_end)
                    {
                        // 排行 奖励只有在领取了才显示
                        if (isgot)
                        {
                            rankinfo.is_get = isgot;
                        }
                    }
                }

                // maxRnk ends as the largest rnk_end, which separates ranked players from the rest
                // below.
                if (ct.rnk_end > maxRnk)
                {
                    maxRnk = ct.rnk_end;
                }

                rankinfo.can_get = is_can;
                rankinfo.rnk_begin = (uint)ct.rnk_begin;
                rankinfo.rnk_end = (uint)ct.rnk_end;
                // Awards with rnk 1 still add to the count but are not added to arr.
                if (ct.rnk == 1)
                {
                    if (rankinfo.can_get)
                    {
                        cnt++;
                    }
                }
                else
                {
                    if (rankinfo.can_get)
                    {
                        cnt++;
                    }
                    arr.Add(rankinfo);
                }
            }
        }

        // 除排名奖励外的奖励
        if (svrconf.encourage_awd != null)
        {

            // Example: self_idx 0, activity over, not claimed, no attchk and charge_yb 0; with
            // rnkv 800 and an award rnkv of 500 the award counts.
            for (int i = 0; i < svrconf.encourage_awd.Count; i++)
            {

                cfg_general_encourage_awd ct = svrconf.encourage_awd[i];
                rankinfo = new rank_act_info();
                rankinfo.can_get = false;
                rankinfo.rnk_begin = 0;
                rankinfo.rnk_end = 0;
                // 排名奖励不计入，特殊判断
                if (self_idx <= 0 || (self_idx > maxRnk))
                {
                    // 活动结束 && 此奖励还未领取
                    if (b_end && !isgot)
                    {
                        if (ct.attchk.Count > 0)
                        {
                            // A level check is fed the rank value, or the recorded value when that
                            // is 0, rather than the player's level.
                            if (ct.attchk[0].name == "level")
                            {
                                uint tmpVal = 0;
                                if (data.rnkv > 0)
                                {
                                    tmpVal = data.rnkv;
                                }
                                else if(data.recrnkv > 0)
                                {
                                    tmpVal = data.recrnkv;
                                }
                                is_can = chkLvl(ct.attchk[0], tmpVal);
                            }
                            else
                            {
                                is_can = checks.is_attchk(ct.attchk, PlayerManager.characterInfo);
                            }
                        }
                        else
                        {
                            // With a cross-server top-up total, only being past the last range
                            // counts, so self_idx 0 does not qualify.
                            if(data.charge_yb > 0)
                            {
                                // 跨服充值逻辑
                                is_can = self_idx > maxRnk;
                            }
                            else
                            {
                                is_can = ((data.rnkv >= ct.rnkv) || (data.recrnkv >= ct.rnkv));
                            }
                        }
                        rankinfo.can_get = is_can;
                    }
                }

                if (self_idx <= 0 || (self_idx > maxRnk))
                {
                    if (isgot)
                    {
                        rankinfo.is_get = isgot;
                    }
                }

                if (rankinfo.can_get)
                {
                    cnt++;
                }
                arr.Add(rankinfo);
            }
        }
        return cnt;
    }

    /// <summary>
    /// Sums 2 through min and needs a nonzero val of at least that sum: min 4 gives 2+3+4 = 9, so 9
    /// passes and 8 fails; min 1 gives 0, so any nonzero val passes. Without a min key the check
    /// fails.
    /// </summary>
    protected bool chkLvl(cfg_attchk_base attchk, uint val)
    {
        int lv = 0;
        if(attchk.ContainsKey("min"))
        {
            for(int i = 2; i <= attchk.min; ++i)
            {
                lv += i;
            }

            if(lv <= val && val != 0)
            {
                return true;
            }
        }

        return false;
    }

    //格式化元宝拼接活动数据与普通排行res相同
    public s2c_get_ract_res formatYbmsg(ybract ybmsg)
    {
        // Maps top-up rank data onto the rank reply fields setRankActInfo reads. fget becomes 1 or
        // 0 from gotawd, so the claimed state never falls through to the rnkv rule; act_over is
        // copied only when true, and rnkv takes self_ybs only when above -9999999.
        s2c_get_ract_res msgData = new s2c_get_ract_res();
        msgData.self_idx = 0;
        if (ybmsg.self_idx > 0)
            msgData.self_idx = ybmsg.self_idx;
        if (ybmsg.gotawd)
            msgData.fget = 1;
        else
            msgData.fget = 0;
        if (ybmsg.act_over)
            msgData.act_over = ybmsg.act_over;
        if (ybmsg.self_ybs > -9999999)
            msgData.rnkv = (uint)ybmsg.self_ybs;

        // Only cid and name of each top entry are copied.
        if (ybmsg._rnkary != null)
        {
            List<top> tl = new List<top>();
            for (int i = 0; i < ybmsg._rnkary.Count; i++)
            {
                top t = new top();
                rnkary rkary = ybmsg._rnkary[i];
                t.cid = rkary.cid;
                t.name = ybmsg._rnkary[i].name;
                tl.Add(t);
            }
            msgData.top = tl;
        }
        // charge_yb comes from card data rather than from the ybract, and it selects the top-up
        // rule for encouragement awards in setRankActInfo.
        _kf_charge_cumulate _kfey = GameDataManager.cardData.getDataKfchargeCumulate();
        if(_kfey != null && _kfey.tcyb_kf > 0)
        {
            msgData.charge_yb = _kfey.tcyb_kf;
        }
        else
        {
            msgData.charge_yb = 0;
        }
        return msgData;
    }

    //跨服活动格式化相应数据接口
    private List<awdacts> formatAwdacts(Dictionary<uint, s2c_get_ract_res> rank_act_info)
    {

        // Returns null for any input, so RecAwdAct falls back to _awdActInfo.
        return null;
    }

    /// <summary>
    /// Says whether the next festival reward can be claimed. Only the entry right after the
    /// recorded claims is checked: with 2 records, i = 3 is tested against the bag through its
    /// first cost's items, and at that i the record count is not above i, so hadget stays false and
    /// the bag check alone decides. The loop starts at 1, so position 0 of target1 is never
    /// checked.
    /// </summary>
    protected bool isCanGetFestIvalAwd(uint ractid)
    {
        if (!_festivalData.ContainsKey(ractid))
        {
            return false;
        }

        DBActConf cfgAct = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(TYPE_FESTACT, (int)ractid);

        cfg_general_target_dict cfgAward = cfgAct.target1;
        if (cfgAward == null)
        {
            return false;
        }
        bool canget = false;
        bool hadget = false;

        for (int i = 1; i < cfgAward.ValueList.Count; i++)
        {
            canget = false;
            hadget = false;
            festact tempFestact = _festivalData[ractid];
            if (tempFestact.tar.Count > i)
            {
                hadget = cfgAward.ValueList[i].cnt >= _festivalData[ractid].tar[(uint)(i - 1)].cnt;
            }
            if (i == _festivalData[ractid].tar.Count + 1)
            {
                canget = canGetMod7Awd(cfgAward.ValueList[i].cost[0].itm.data);
            }

            if (canget && !hadget)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True when the bag holds at least the required count of every listed item; an empty list
    /// gives true.
    /// </summary>
    protected bool canGetMod7Awd(List<cfg_general_itm> costitm)
    {
        int fgt_cnt = 0;
        for (int j = 0; j < costitm.Count; j++)
        {
            cfg_general_itm jcon = costitm[j];
            fgt_cnt = PlayerManager.bagPacks.GetItemCount(jcon.id);
            if (fgt_cnt < jcon.cnt)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Returns 1 when the stored spending record has a positive self_idx no larger than the number
    /// of final awards, the activity has ended and gotawd is false, otherwise 0. Example: self_idx
    /// 2 with 3 final awards after the end gives 1.
    /// </summary>
    protected int getCostYBActCnt(string cliconfType, uint cliconfId)
    {
        uint ractid = cliconfId;
        DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(cliconfType, (int)(ractid));
        uint self_idx = 0;
        if (_csActInfo.ContainsKey(ractid) && _csActInfo[ractid].self_idx > 0)
        {
            self_idx = _csActInfo[ractid].self_idx;
        }
        else
        {
            return 0;
        }

        csract csrace = _csActInfo[ractid];

        // 最大进度从服务器读 csract数据下的 self_idx 

        if (svrconf.finawds != null)
        {
            for (int j = 0; j < svrconf.finawds.Count; j++)
            {
                var _itm = svrconf.finawds[j];
                // 没领取达到天数要求可以领  //排行榜 //上一天 //活动没结束，今天结束也行 活动要有充值数据
                if (self_idx == (j + 1) && IsActOver(svrconf.tmchk) && (!_csActInfo[ractid].gotawd))
                {
                    return 1;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 指定活动协议
    /// </summary>
    /// <param name="actid">活动ID</param>
    public awdacts GetTargetactInfo(uint actid)
    {
        // Looks up the server's per-target records for one activity and returns an empty awdacts
        // rather than null when none exists, so callers can read tar without checking the object.
        awdacts act_info = new awdacts();
        if (_targetActInfo == null)
        {
            return act_info;
        }
        for (int i = 0; i < _targetActInfo.Count; i++)
        {
            awdacts arr = _targetActInfo[i];
            if (arr.id == actid)
            {
                act_info = arr;
                break;
            }
        }
        return act_info;
    }

    /// <summary>
    /// Client-side claim conditions for one target. Attribute checks test level against min and
    /// carrlvl against equal, ignoring other names; without them, the first configured kind among
    /// killmon, slvl_chk, noblv_chk and pet_breeder_chk decides, and a target with none passes.
    /// </summary>
    protected bool _isCanGet(uint actid, cfg_general_awdact_target target, awdacts svrInfo)
    {
        int count = 0;
        if (target.attchk.Count > 0)
        {
            for (count = 0; count < target.attchk.Count; count++)
            {
                cfg_attchk_base attchk = target.attchk[count];

                if (attchk.name == "level")
                {
                    if (PlayerManager.characterInfo.level < attchk.min)
                    {
                        return false;
                    }
                }

                if (attchk.name == "carrlvl")
                {
                    if (PlayerManager.characterInfo.carrlvl < attchk.equal)
                    {
                        return false;
                    }
                }
            }
        }
        else
        {

            // 击杀怪物最大次数为10
            if (target.killmon.Count > 0)
            {
                // A killmon target passes only when the server's remaining count is 0 or less;
                // with no server record the count is taken as 10, so it fails.
                awdacts act_info = GetTargetactInfo(actid);
                int left_cnt = 10;
                if (act_info.tar != null)
                {
                    for (count = 0; count < act_info.tar.Count; count++)
                    {
                        tar e = act_info.tar[count];
                        if (e.tid == target.tid)
                        {
                            //击杀怪物的时候welfare:kf_kmon:cur
                            left_cnt = (int)e.cnt;
                            break;
                        }
                    }
                }

                return left_cnt <= 0;
            }
            else if(target.slvl_chk.Count > 0)
            {
                // 可领取条件的 判断。
                bool is_true = false;
                s2c_get_lvlmis_res res_lv = GameDataManager.levelData.get_lvlmis_data();
                if (res_lv != null)
                {
                    // Chapter 0 counts as 1 and an entered stage counts as one past idx. Example:
                    // target chapter 2 idx 5; a player in chapter 2 at idx 4 who has entered
                    // passes, one who has not fails, and any later chapter passes.
                    uint chapterid_tmp = res_lv.chapter;
                    uint lvlid_tmp = res_lv.idx;
                    if (chapterid_tmp == 0)
                    {
                        chapterid_tmp = 1;
                    }
                    if (res_lv.is_enter)
                    {
                        lvlid_tmp++;
                    }

                    if (chapterid_tmp > target.slvl_chk[0].chapter)
                    {
                        is_true = true;
                    }
                    else if(chapterid_tmp == target.slvl_chk[0].chapter)
                    {
                        if(lvlid_tmp >= target.slvl_chk[0].idx)
                        {
                            is_true = true;
                        }
                    }
                }

                if(!is_true)
                {
                    return false;
                }
            }
            else if(target.noblv_chk.Count > 0)
            {
                // 取贵族进度
                uint currentLvl = PlayerManager.characterInfo.noblv;
                if (currentLvl < target.noblv_chk[0].lvl)
                {
                    return false;
                }
            }
            else if(target.pet_breeder_chk.Count > 0)
            {
                // 取宠物进度
                uint currentLvl = PlayerManager.characterInfo.pet_breeder_lvl;
                if (currentLvl < target.pet_breeder_chk[0].lvl)
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// 更新服务器给出后的时间吧，是用于显示倒计时
    /// </summary>
    public void GetNewKfActiveInfo(s2c_ply_msg data)
    {
        // Refreshes the panel and, when a killmon activity is open, updates the kill counters and
        // asks for tp 6 progress for that activity.
        GameDataManager.lguiNewKfActivityData.RefreshActivityInfo(0, string.Empty, 0);

        uint killmonActId = IsHaveOpenKillmonAct();
        if (killmonActId > 0)
        {
            GameDataManager.playerFunData.UpdateKfActiveKillMonInfo();
            flush_normal_act(killmonActId);
        }
    }

    // 返回开启中的打怪活动id，没有则为0
    public uint IsHaveOpenKillmonAct()
    {
        // Returns the id of the first cross-server award activity that IsNeedGetInfo accepts and
        // that has a killmon target, or 0; only the server's tmchk is considered here.
        List<cfg_client_general_kfactConf> cliconfarr = getOpenKFActCliConf();
        for (int i = 0; i < cliconfarr.Count; i++)
        {
            var m_cliconf = cliconfarr[i];
            DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(m_cliconf.type, m_cliconf.id);
            if (!IsNeedGetInfo(m_cliconf.type, svrconf))
            {
                continue;
            }

            if (m_cliconf.type == TYPE_AWDACT)
            {
                for (int j = 0; j < svrconf.target.ValueList.Count; j++)
                {
                    cfg_general_awdact_target ct = svrconf.target.ValueList[j];
                    if (ct.killmon.Count > 0)
                    {
                        return ((uint)m_cliconf.id);
                    }
                }
            }
        }
        return 0;
    }

    protected void _getAwdActAwd(first_mode data)
    {
        // All three ids must be positive before a tp 7 claim is sent.
        if (data != null && data.actid > 0 && data.tid > 0 && data.awdid > 0)
        {
            get_normal_act_awds(data.actid, data.tid, data.awdid);
        }
    }
#region "firstMode" 

    public void _getRankAwd(first_mode data)
    {
        // Top-up rank activities are claimed with tp 11, anything else through the tp 5
        // final-award request; _getRankAwdyb sends tp 11 regardless of _curSelectAct.
        if (data != null && data.actid > 0 && data.awdid > 0)
        {
            if (_curSelectAct != null && _curSelectAct.type == TYPE_YBACT)
            {
                get_rank_act_awds(data.actid, data.awdid);
                return;
            }
            get_total_award(data.actid, data.awdid);
        }
    }

    public void _getRankAwdyb(first_mode data)
    {
        if (data != null && data.actid > 0 && data.awdid > 0)
        {
            get_rank_act_awds(data.actid, data.awdid);
        }
    }

#endregion

    /// <summary>
    /// 宠物资质活动看信息
    /// </summary>
    /// <param name="ractid">活动ID</param>
    /// <returns></returns>
	public csract GetYbCostInfo(uint ractid)
    {
        // Null until a tp 14 reply has arrived for the id.
        csract _getInfo = null;
        if (_csActInfo.ContainsKey(ractid))
        {
            _getInfo = _csActInfo[ractid];
        }

        return _getInfo;
    }

    /// <summary>
    /// 商城活动看信息
    /// </summary>
    /// <param name="ractid">活动ID</param>
    /// <returns></returns>
    public s2c_get_ract_res GetShopActInfo(uint ractid)
    {
        // Null until a tp 16 reply has arrived for the id.
        s2c_get_ract_res _getShopInfo = null;
        if (_shopActInfo.ContainsKey(ractid))
        {
            _getShopInfo = _shopActInfo[ractid];
        }

        return _getShopInfo;
    }

    /// <summary>
    /// 根据配置的商品id 返回购买总次数
    /// </summary>
    /// <param name="tpid">商品id</param>
    public int getBuyBtnCnt(uint tpid, uint curSelectActId)
    {
        // Returns the buy count the server recorded for one product, or 0 when there is no shop
        // data or no entry for it.
        s2c_get_ract_res _shopInfo = GetShopActInfo(curSelectActId);
        if (_shopInfo == null)
        {
            return 0;
        }

        shoppingact _temp = null;
        bool found = false;
        for (int i=0;i< _shopInfo.shoppingact.Count;i++)
        {
            _temp = _shopInfo.shoppingact[i];
            if(_temp.tpid == tpid)
            {
                found = true;
                break;
            }
        }
        // If no entry has the tpid, _temp holds the last entry, so found alone decides the result.
        if(found && _temp != null)
        {
            return (int)_temp.buycnt;
        }

        return 0;
    }

    /// <summary>
    /// 获取购买按钮的状态 可购买，已领完，不可购买 1,0,-1
    /// </summary>
    /// <param name="idx">商品序号</param>
    public int getBuyBtnState(uint idx,uint curSelectActId)
    {
        // Returns 1 when no shop data exists yet. Otherwise reaching the item's buycnt gives -1
        // even when the maxply limit is also reached, and reaching maxply alone gives 0. Example:
        // bought 3 with a buycnt limit of 3 gives -1.
        Variant shopInfoCli = CfgDatabase.svrGeneralConfig.GetShoppingActConf(curSelectActId);

        s2c_get_ract_res _shopInfo = GetShopActInfo(curSelectActId);

        // The product's tpid is found by its position in the shop config's item array and then
        // used as the key into shopInfoCli["item"].
        int tpid = getCurBuyTpid((int)idx, curSelectActId);
        
        if (_shopInfo == null)
        {
            return 1;
        }

        bool found = false;
        shoppingact _temp = null;
        for (int i = 0; i < _shopInfo.shoppingact.Count; i++)
        {
            _temp = _shopInfo.shoppingact[i];
            if (_temp.tpid == tpid)
            {
                found = true;
                break;
            }
        }

        bool canBuy = false;
        if (found && _temp != null)
        {
            // canBuy is true once the limit has been reached, which leads to state -1 below.
            canBuy = _temp.buycnt >= shopInfoCli["item"][tpid]["buycnt"]._uint;
        }


        bool isHaveBuyLimit = false;
        maxply _maxply = null;
        if (_shopInfo.maxply != null)
        {
            for (int i = 0; i < _shopInfo.maxply.Count; i++)
            {
                _maxply = _shopInfo.maxply[i];
                if(_maxply.tpid == tpid)
                {
                    isHaveBuyLimit = true;
                    break;
                }
            }
        }

        bool todayIsFullBuy = false;
        if (isHaveBuyLimit)
        {
            // _maxply holds the matching entry only when isHaveBuyLimit is true.
            todayIsFullBuy = _maxply.buycnt >= shopInfoCli["item"][tpid]["maxply"]._uint;
        }

        int state = 1;//可购买
        if (todayIsFullBuy)
        {
            state = 0; //已领完
        }
        if (canBuy)
        {
            state = -1; //不可购买
        }
        return state;
    }

    /// <summary>
    /// Returns the tpid of the item at position idx in the shop config, or 0 when idx is past the
    /// end or that slot is null.
    /// </summary>
    public int getCurBuyTpid(int idx,uint curSelectActId)
    {
        Variant shopInfoCli = CfgDatabase.svrGeneralConfig.GetShoppingActConf(curSelectActId);
        List<Variant> itms = new List<Variant>();
        for (int i = 0; i < shopInfoCli["item"]._arr.Count; i++)
        {
            Variant temp = shopInfoCli["item"]._arr[i];
            itms.Add(temp);
        }
        if (itms.Count <= idx||itms[idx] == null)
        {
            return 0;
        }
        return itms[idx]["tpid"]._int;
    }
    #region 排行榜 -- first

    /// <summary>
    /// 左侧列表信息
    /// </summary>
    /// <param name="id">活动ID</param>
	public void _refershFirMode(awdacts data,string type, int id)
    {
        // Builds one row per configured target for the left list and hands them to
        // refreshFirModeInfo. Rows with attribute checks get a left/max string and killmon rows a
        // progress string; canGet combines _isCanGet with the leftcnt state.
        DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(type, id);
        List<first_mode> firshowarr = new List<first_mode>();
        bool canget = false;
        bool getState = true;
        first_mode firshow = null;
        for (int i = 0; i < svrconf.target.ValueList.Count; i++)
        {
            cfg_general_awdact_target target = svrconf.target.ValueList[i];
            firshow = new first_mode();
            firshow.tid = (uint)target.tid;
            firshow.selfgot = false;
            canget = true;
            // 如果配置上有可见条件 ,选用这个，不然全是对勾。貌似那边有转换。要求小于10
            if (target.attchk.Count > 0)
            {
                firshow.left_cnt_str = _getLeftCnt(target, data);
            }
            // 次数显示就进度条数据。10  击杀显示进度条数据
            else if (target.killmon.Count > 0)
            {
                firshow.mon_cnt_str = _getKillMonInfo((uint)id, target);
            }
        
            // 如果可领条数为0 ，代表已领取
            if (data.tar != null)
            {
                for (int j = 0; j < data.tar.Count; j++)
                {
                    tar temp = data.tar[j];
                    if (temp.tid == target.tid )
                    {
                        // A matching record decides selfgot and whether leftcnt has reached 0.
                        firshow.selfgot = temp.selfgot;
                        getState = (temp.leftcnt == 0) ? false : true;
                        break;
                    }
                }
            }
            canget = _isCanGet((uint)id, target, data) && getState;

            // Ended activities show nothing claimable in this list, whatever the records say.
            if (IsActOver(svrconf.tmchk))
            {
                canget = false;
            }
            firshow.canGet = canget;
            firshowarr.Add(firshow);
        }

        GameDataManager.lguiNewKfActivityData.refreshFirModeInfo(firshowarr);
    }

    /// <summary>
    /// 最右侧信息
    /// </summary>
    /// <param name="id">活动ID</param>
    public void _refreshSecMode(awdacts data,string type, int id)
    {
        // Sets the claim button for the current target. _setSecModeRightInfo sets it first; when
        // it chose a claimable target, the state is recomputed here and set again, and this second
        // call wins.
        DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId(type, id);
        _setSecModeRightInfo(id, svrconf);
        if (_curCanGetInfo == null)
        {
            return;
        }
        int _tid = 0;

        awdacts svrInfo = GetTargetactInfo(data.id);

        bool canget = false;
        bool getState = false;
        bool bothright = true;

        bool attreach = false;

        int index = 1;

        canget = false;
        // Before the end, bothright is false, so the state is 0; after it, attreach needs
        // fin_get_awd 0 or the server flag at the chosen target's position.
        if (!IsActOver(svrconf.tmchk))
        {
            bothright = false;
        }
        // 第一步遍历服务器可领取信息
        else
        {
            for (index = 0; index < svrconf.target.ValueList.Count; index++)
            {
                cfg_general_awdact_target target = svrconf.target.ValueList[index];
                if (target.tid == _curCanGetInfo.tid)
                {
                    _tid = target.tid;
                    attreach = svrconf.fin_get_awd == 0 || (svrInfo != null && svrInfo.tar != null && svrInfo.tar[index].can_get_awd);
                    canget = true;
                    break;
                }
            }
        }

        if (data.tar != null)
        {
            for (int i = 0; i < data.tar.Count; i++)
            {
                tar _tar = data.tar[i];
                if (_tar.tid == _curCanGetInfo.tid)
                {
                    getState = _tar.selfgot;
                }
            }
        }
        // Result: 0 when not ended or not reached, 2 when the target is claimed, otherwise 1.
        int state = 1;//可领取
        if (canget && !getState)
        {
            state = 1;
        }
        else if (canget)
        {
            if (getState)
            {
                state = 2;//领取完
            }
        }
        if (!bothright || !attreach)
        {
            state = 0;
        }

        GameDataManager.lguiNewKfActivityData.SetGetBtnEnable(state, _tid);
    }

    /// <summary>
    /// 设置右侧信息
    /// </summary>
    /// <param name="ractid">活动的id</param>
    protected void _setSecModeRightInfo(int ractid, DBActConf svrConf)
    {
        // Chooses the target the claim button acts on and clears _curCanGetInfo first. If any
        // server record has can_get_awd, the first target passing isFinalGet wins; otherwise the
        // first whose conditions _isAttReach accepts. The first award whose attchk passes fills
        // _curCanGetInfo, but only when the server flag for that target is set.
        _curCanGetInfo = null;
        awdacts svrInfo = GetAwdActInfo((uint)ractid);
        awdacts base_data = GetTargetactInfo((uint)ractid);
        cfg_general_awdact_target_dict target = svrConf.target;
        Variant _tmpCheck = null;
        cfg_general_awdact_target _tmpTarget = null;

        bool isCanGet = false;
        bool isFinalGet = false;

        if (target != null)
        {
            for (int j = 0; j < target.ValueList.Count; j++)
            {
                _tmpCheck = getItemAttchkStr(target.ValueList[j], ractid);

                // isFinalGet keeps the value of the last target examined, which is the chosen one
                // after a break.
                isFinalGet = (svrConf.fin_get_awd == 0 || (base_data != null && base_data.tar != null && base_data.tar[j].can_get_awd));
                // 服务器可领取条件下面，做最终条件 最终再判断
                if ((base_data != null && base_data.tar != null && isHaveSvrCanGet(base_data.tar)))
                {
                    if(isFinalGet)
                    {
                        isCanGet = (base_data != null && base_data.tar != null && base_data.tar[j].can_get_awd);
                        _tmpTarget = target.ValueList[j];
                        break;
                    }
                }
                else
                {
                    if (_isAttReach(_tmpCheck))
                    {
                        isCanGet = (base_data != null && base_data.tar != null && base_data.tar[j].can_get_awd);
                        _tmpTarget = target.ValueList[j];
                        break;
                    }
                }
            }
        }

        Variant _tmpAwd = null;
        int awdId = 0;
        int index = 0;
        if (_tmpTarget != null)
        {
            for (int i = 0; i < _tmpTarget.awd.ValueList.Count; i++)
            {
                cfg_general_awd _itm = _tmpTarget.awd.ValueList[i];
                if (checks.is_attchk(_itm.attchk, PlayerManager.characterInfo))
                {
                    _tmpAwd = UIUtility.GetAwardItems(cfg_root_base.ObjToVariant(_itm));
                    if (isCanGet)
                    {
                        _curCanGetInfo = new first_mode();
                        _curCanGetInfo.actid = (uint)ractid;
                        awdId = _tmpTarget.tid;
                        _curCanGetInfo.tid = (uint)_tmpTarget.tid;
                        _curCanGetInfo.awdid = (uint)_itm.awdid;
                        _curCanGetInfo.type = "awdact";
                    }
                    break;
                }
            }
            // 2 when the first stored progress record is claimed and the target can be claimed, 1
            // when it can, 0 otherwise; a false isFinalGet forces 0 below.
            if (svrInfo.tar != null && svrInfo.tar[0].selfgot && isCanGet != false)
            {
                index = 2;
            }
            else if(isCanGet)
            {
                index = 1;
            }
        }

        if(!isFinalGet)
        {
            index = 0;
        }

        GameDataManager.lguiNewKfActivityData.SetGetBtnEnable(index, awdId);
    }

    /// <summary>
    /// Same 0/1/2 states as _setSecModeRightInfo without touching _curCanGetInfo: 1 needs
    /// IsNeedGetInfo to accept the activity and every target's conditions to pass, and 2 also needs
    /// the first stored record to be claimed.
    /// </summary>
    protected int getSecModeRightInfo(int ractid, DBActConf svrConf)
    {
        awdacts svrInfo = GetAwdActInfo((uint)ractid);
        awdacts base_data = GetTargetactInfo((uint)ractid);
        cfg_general_awdact_target_dict target = svrConf.target;
        Variant _tmpCheck = null;

        bool isCanGet = false;

        if (target != null)
        {
            isCanGet = IsNeedGetInfo("awdact", svrConf);
            if (isCanGet)
            {
                for (int j = 0; j < target.ValueList.Count; j++)
                {
                    _tmpCheck = getItemAttchkStr(target.ValueList[j], ractid);
                    if (!_isAttReach(_tmpCheck))
                    {
                        isCanGet = false;
                        break;
                    }
                }
            }
        }

        int index = 0;
        if (svrInfo.tar != null && svrInfo.tar[0].selfgot && isCanGet != false)
        {
            index = 2;
        }
        else if (isCanGet)
        {
            index = 1;
        }
        return index;
    }

    /// <summary>
    /// True when any record carries the server's can_get_awd flag; an empty list gives false.
    /// </summary>
    protected bool isHaveSvrCanGet(List<tar> arr)
    {
        for (int i = 0; i < arr.Count; i++)
        {
            tar _itm = arr[i];
            if (_itm.can_get_awd)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each condition present in check must hold: a failed noblvl, pet_lvl, level, carrlvl, cdol_tm
    /// or combpt check returns false at once. The result is true only when at least one present
    /// condition held, so an empty check gives false; a failed chapter check does not return early.
    /// </summary>
    protected bool _isAttReach(Variant check)
    {
        bool bothright = false;
        if (check.ContainsKey("chapter"))
        {
            s2c_get_lvlmis_res res_lv = GameDataManager.levelData.get_lvlmis_data();
            if (res_lv != null)
            {
                uint chapterid_tmp = res_lv.chapter;
                uint lvlid_tmp = res_lv.idx;
                if (chapterid_tmp == 0)
                {
                    chapterid_tmp = 1;
                }
                if (res_lv.is_enter)
                {
                    lvlid_tmp++;
                }

                if (chapterid_tmp > check["chapter"]._uint)
                {
                    bothright = true;
                }
                else if (chapterid_tmp == check["chapter"]._uint)
                {
                    if (lvlid_tmp >= check["idx"]._uint)
                    {
                        bothright = true;
                    }
                }
            }
        }
        if (check.ContainsKey("noblvl"))
        {
            if (PlayerManager.characterInfo.noblv >= check["noblvl"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        if (check.ContainsKey("pet_lvl"))
        {

            if (PlayerManager.characterInfo.pet_breeder_lvl >= check["pet_lvl"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        if (check.ContainsKey("level"))
        {

            if (PlayerManager.characterInfo.level >= check["level"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        if (check.ContainsKey("carrlvl"))
        {
            if (PlayerManager.characterInfo.carrlvl >= check["carrlvl"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        if (check.ContainsKey("cdol_tm"))
        {

            // Adds the server time elapsed since serverTime, divided by 1000, to cdol_tm_old
            // before comparing with the required value.
            if (PlayerManager.characterInfo.cdol_tm_old + (uint)((NetSocket.Connection.cur_server_tm - PlayerManager.characterInfo.serverTime) / 1000) >= check["cdol_tm"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        if (check.ContainsKey("combpt"))
        {
            if (PlayerManager.characterInfo.combpt >= check["combpt"]._uint)
            {
                bothright = true;
            }
            else
            {
                return false;
            }
        }
        return bothright;
    }

    /// <summary>
    /// Turns a target's conditions into the keys _isAttReach reads. Attribute checks come first;
    /// otherwise the first of slvl_chk, pet_breeder_chk and noblv_chk is used.
    /// </summary>
    public Variant getItemAttchkStr(cfg_general_awdact_target tar, int id)
    {
        Variant _tmp = new Variant();
       
        if (tar.attchk.Count > 0)
        {
            for (int i = 0; i < tar.attchk.Count; i++)
            {
                cfg_attchk_base attchk = tar.attchk[i];

                if (attchk.name == "level")
                {
                    _tmp["level"] = new Variant();
                    _tmp["level"] = attchk.min;
                }

                if (attchk.name == "carrlvl")
                {
                    _tmp["carrlvl"] = new Variant();
                    _tmp["carrlvl"] = attchk.equal;
                }
                // 登陆相对时间
                if (attchk.name == "cdol_tm")
                {
                    _tmp["cdol_tm"] = new Variant();
                    _tmp["cdol_tm"] = attchk.equal;
                }

                if (attchk.name == "combpt")
                {
                    _tmp["combpt"] = new Variant();
                    _tmp["combpt"] = attchk.equal;
                }
            }
        }
        else if (tar.slvl_chk.Count > 0)
        {
            _tmp["chapter"] = new Variant();
            _tmp["chapter"] = tar.slvl_chk[0].chapter;

            _tmp["idx"] = new Variant();
            // idx is stored one higher than configured, so _isAttReach needs the player one stage
            // further than _isCanGet does for the same target.
            _tmp["idx"] = tar.slvl_chk[0].idx + 1;
        }
        else if (tar.pet_breeder_chk.Count > 0)
        {
            uint spilt = (uint)(tar.pet_breeder_chk[0].lvl);
            _tmp["pet_lvl"] = new Variant();
            _tmp["pet_lvl"] = spilt;
        }
        else if(tar.noblv_chk.Count > 0)
        {
            _tmp["noblvl"] = new Variant();
            _tmp["noblvl"] = tar.noblv_chk[0].lvl;
        }
        return _tmp;
    }

    /// <summary>
    /// Builds left/max: maxply 5 and a record with leftcnt 3 give "3/5"; with maxply 0 the max part
    /// is empty, giving "3/", and without a matching record just "5" is returned.
    /// </summary>
    protected string _getLeftCnt(cfg_general_awdact_target tar, awdacts svrInfo)
    {
        string cnt = string.Empty;
        if(tar.maxply > 0)
        {
            cnt = tar.maxply.ToString();
        }

        // 如果服务器存下的左可领取条数为0，答案为0
        if (svrInfo.tar != null)
        {
            for (int i = 0; i < svrInfo.tar.Count; i++)
            {
                tar temptar = svrInfo.tar[i];
                if (tar.tid == temptar.tid)
                {
                    cnt = temptar.leftcnt + "/" + cnt;
                }
            }
        }
        return cnt;
    }

    /// <summary>
    /// 计算击杀怪物的进度条
    /// </summary>
    /// <param name="tar"></param>
    protected string _getKillMonInfo(uint actid, cfg_general_awdact_target tar)
    {
        // Builds done/needed from the server's remaining count: need 50 with 20 remaining gives
        // "30/50", 0 remaining gives "50/50", and no record gives "0/50".
        string ret = string.Empty;
        int actcount = tar.killmon[0].cnt;
        int recount = 0;
        awdacts holdinfo = GetTargetactInfo(actid);
        bool recflag = false;
        if (holdinfo.tar != null)
        {
            for (int i = 0; i < holdinfo.tar.Count; i++)
            {
                tar tempreinfo = holdinfo.tar[i];
                if (tempreinfo.tid == tar.tid)
                {
                    recflag = true;
                    recount = (int)tempreinfo.cnt;
                    break;
                }
            }
        }
        if (recount == 0 && recflag == true)
        {
            ret = actcount + @"/" + actcount;
        }
        else if (recflag)
        {
            ret = actcount - recount + @"/" + actcount;
        }
        else
        {
            ret = @"0/" + actcount;
        }
        return ret;
    }
    #endregion

    #region 排行榜 -- third
    /// <summary>
    /// 排行活动看信息
    /// </summary>
    /// <param name="id">活动ID</param>
    public third_mode GetRankInfo(int id, Variant msgdata = null)
    {
        // Returns rank data for display, or null after sending a request. Missing data, or data
        // whose expire_tm has passed while the activity is still running, triggers get_rank_info;
        // ended activities keep using their stored data.
        uint actid = (uint)id;
        if (_rankActInfo == null || !_rankActInfo.ContainsKey(actid))
        {
            // 先发请求再拿
            get_rank_info(actid);
            return null;
        }

        s2c_get_ract_res curinfo = _rankActInfo[actid];
        if (!curinfo.act_over && isInfoTimeOut(_rankActInfo[actid].expire_tm))
        {
            get_rank_info(actid);
            return null;
        }
        third_mode _getInfo = new third_mode();

        s2c_get_ract_res _rank = _rankActInfo[actid];

        _getInfo.act_over = _rank.act_over;
        _getInfo.encAwdState = _rank.encAwdState;
        _getInfo.expire_tm = _rank.expire_tm;
        _getInfo.finAwdState = _rank.finAwdState;
        _getInfo.ractid = _rank.ractid;
        _getInfo.recrnkv = _rank.recrnkv;
        _getInfo.rnkv = _rank.rnkv;
        _getInfo.rnkvdist = _rank.rnkvdist;
        _getInfo.self_idx = _rank.self_idx;
        _getInfo.top = _rank.top;
        _getInfo.total_cnt = _rank.total_cnt;
        _getInfo.tp = _rank.tp;
        _getInfo.fget = _rank.fget;

        // The list fields are filled only when a tp 3 reply exists for the id.
        if (_rankActRankInfo != null && _rankActRankInfo.ContainsKey(actid))
        {
            s2c_get_ract_res rankInfo = _rankActRankInfo[actid];
            _getInfo.rnk_pls = rankInfo.rnk_pls;
            _getInfo.pls = rankInfo.pls;
        }
        return _getInfo;
    }

    #endregion

    #region 情缘活动的

    /// <summary>
    /// Returns the 0/1/2 state for up to Count consecutive award activities starting at id,
    /// stopping at the first id with no server config; null until a tp 6 reply has filled
    /// _awdActInfo. Example: id 100 with configs for 100 to 104 gives five states.
    /// </summary>
    public List<int> GetContinueLoginData(int id, int Count = 12)
    {
        if (_awdActInfo == null)
        {
            return null;
        }
        List<int> arr = new List<int>();
        for (int i = 0; i < Count; i++)
        {
            DBActConf svrconf = CfgDatabase.svrGeneralConfig.GetActConfByTypeId("awdact", i + id);
            if (svrconf == null)
            {
                break;
            }
            int state = getSecModeRightInfo(i + id, svrconf);
            arr.Add(state);
        }
        return arr;
    }

    /// <summary>
    /// 判断信息是否已过期
    /// </summary>
    private bool isInfoTimeOut(uint tm)
    {
        // expire_tm is multiplied by 1000 to compare with cur_server_tm; reaching it exactly
        // counts as expired.
        long curTime = NetSocket.Connection.cur_server_tm;
        return curTime >= tm * 1000L;
    }
    #endregion

    #region 元宝活动

    /// <summary>
    /// 元宝活动排行看信息
    /// </summary>
    /// <param name="id">活动ID</param>
    public ybract GetYbRankInfo(int id)
    {
        // Returns the cached top-up data, or an empty ybract, and separately asks for fresh data
        // when more than 600000 cur_server_tm units have passed since the last request; the reply
        // arrives later as tp 10, so the returned object can lag behind.
        uint ractid = (uint)id;
        if (_ybActInfo == null)
        {
            _ybActInfo = new Dictionary<uint, ybract>();
        }
        ybract _getInfo = new ybract();

        if(_ybActInfo.ContainsKey(ractid))
        {
            _getInfo = _ybActInfo[ractid];
        }

        long curTime = NetSocket.Connection.cur_server_tm;
        if (curTime - _getRankTm > 600000)
        {
            GetChargeRankInfo(ractid);
            _getRankTm = curTime;
        }
        return _getInfo;
    }

    #endregion

    #region network
    public void get_firstracttm()
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 0;
        _get.ractid = 0;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 查询自身排序
    public void get_self_idx(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 1;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    //填写排行活动ID信息
    public void get_rank_info(uint ractid)
    {
        // Activity id 16 becomes 17 when the player's camp is 2, and the same adjusted id is used
        // for the list request for positions 0 to 15.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 2;
        // 判断角色id
        if (ractid == 16 && PlayerManager.characterInfo != null && PlayerManager.characterInfo.camp == 2)
        {
            ractid++;
        }
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
        get_rank_list(ractid, 0, 15);
    }

    // 请求排行榜列表
    public void get_rank_list(uint ractid, uint begin_idx, uint end_idx)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 3;
        _get.ractid = ractid;
        _get.begin_idx = begin_idx;
        _get.end_idx = end_idx;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 获取排行榜延时奖励
    public void get_dalay_award(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 4;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 获取前5名最终奖励
    public void get_total_award(uint ractid, uint awdid = 0)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 5;
        _get.ractid = ractid;
        _get.awdid = awdid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 请求普通累计活动
    public void flush_normal_act(uint ractid = 0)
    {
        // ractid defaults to 0; the reply is handled by the tp 6 branch of GetActivityRes.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 6;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 请求累计活动的奖励
    public void get_normal_act_awds()
    {
        // Claims the target _setSecModeRightInfo chose; nothing is sent when none was chosen.
        if(_curCanGetInfo == null)
        {
            return;
        }
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 7;
        _get.ractid = _curCanGetInfo.actid;
        _get.tid = _curCanGetInfo.tid;
        _get.awdid = _curCanGetInfo.awdid;

        NetworkManager.ClientHandle.Send(_get);
    }
    // 请求累计活动的奖励
    public void get_normal_act_awds(uint ractid,uint tid,uint awdid = 0)
    {
        // Sends tp 7 for explicit ids; the reply is handled by the tp 7 branch of GetActivityRes.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 7;
        _get.ractid = ractid;
        _get.tid = tid;
        _get.awdid = awdid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 请求公会活动协议
    public void flush_clan_act(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 8;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 请求公会活动奖励领取
    public void get_clan_act_awds(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 9;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    //请求充值累计排行活动信息
    public void GetChargeRankInfo(uint ractid)
    {
        // The reply comes back as tp 10; this is also sent after each tp 11 reply.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 10;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }


    // 获取元宝排行奖励
    public void get_rank_act_awds(uint ractid, uint awdid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 11;
        _get.ractid = ractid;
        _get.awdid = awdid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 领取节日领取记录 cs
    public void getFestivalAwd(uint ractid, uint tid)
    {
        // The tp 13 reply makes GetActivityRes bump the local festival count instead of asking
        // again.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 13;
        _get.ractid = ractid;
        _get.tid = tid;
        NetworkManager.ClientHandle.Send(_get);
    }

    /// <summary>
    /// 请求节日活动数据 tp=12 c2s
    /// </summary>
    /// <param name="ractid">活动id</param>
    public void GetFestivaldData(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 12;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    // 请求领取宠物资质活动奖励 cs
    public void GetYbCostAwd(uint ractid, uint awdid)
    {
        // The tp 15 reply replaces gotawd_arr on the stored spending record.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 15;
        _get.ractid = ractid;
        _get.awdid = awdid;
        NetworkManager.ClientHandle.Send(_get);
    }

    /// <summary>
    /// 请求宠物礼包活动数据
    /// </summary>
    /// <param name="ractid">活动id</param>
    public void GetYbCostData(uint ractid)
    {
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 14;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }

    /// <summary>
    /// 请求商城礼包活动数据
    /// </summary>
    /// <param name="ractid">活动id</param>
    public void GetShoppingData(uint ractid)
    {
        // The tp 16 reply replaces the stored shopping reply for this id.
        c2s_get_ract _get = new c2s_get_ract();
        _get.tp = 16;
        _get.ractid = ractid;
        NetworkManager.ClientHandle.Send(_get);
    }
    #endregion
}
