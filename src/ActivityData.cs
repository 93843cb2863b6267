/*
 * Keeps the client's view of server-run activities and of an arena ladder. Each activity reply
 * enters through GetActivityRes, which picks a handler by message type; the handlers rebuild
 * per-tier first_mode lists that say which rewards are reached and which can be claimed. The reply
 * then stores the two start times, cuts them to midnight, fires one-off data requests and passes
 * the message on to GameDataManager.newActivityData. The set_time_str overloads turn those stored
 * start times into activity windows in milliseconds. The ladder methods send c2s_olarena_ladder
 * requests that differ by tp, and hand the replies to UI panels.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetSocket;
using NetSocket.Request;
/// <summary>
/// Must be constructed before any reply arrives: the rank map, the yb map and the log list are made
/// in the constructor, while the award map is created lazily.
/// </summary>
public class ActivityData
{
    /// <summary>
    /// Award activities keyed by activity id cast to int, holding both config activities and
    /// landing activities; it stays null until initAwdActData, UpdataAwdData or AddAwdActData first
    /// runs, which is why every reader checks for null.
    /// </summary>
    private Dictionary<int, re_obj_class> _awdActInfo;
    public Dictionary<uint, NetSocket.Request.s2c_get_ract_res> _rankActInfo; //排行榜信息
    public Dictionary<uint, ybract> _ybActInfo; //元宝榜信息
    /// <summary>
    /// Start times in seconds; -1 until a reply carries one, and after UpdateFirstActTm or
    /// UpdateCombActTm they hold the start of that calendar day, which set_time_str multiplies by
    /// 1000.
    /// </summary>
    private long _firstracttmt = -1;
    private long _combracttm = -1;
    /// <summary>
    /// These flags let each follow-up data request in UpdateFirstActTm and UpdateCombActTm be sent
    /// once per instance rather than on every reply.
    /// </summary>
    protected bool _isHaveGetComFirstTm = false;   //查
    protected bool _isHaveGetFirstTm = false;      //查
    protected bool _isHaveGetCombActTm = false;    //查
    public const string TYPE_AWDACT = "awdact"; //奖励活动
    public const string TYPE_RANKACT = "rankact"; //排行活动
    public const string TYPE_YBACT = "ybract"; //元宝活动
    public const string TYPE_YBCSACT = "csract"; // 元宝精简版活动
    public const string TYPE_FESTACT = "festact"; // 节日活动
    public const string TYPE_CARDDAY = "card_DAYGET";
    public const string TYPE_CARDCUM = "card_CUMGET";
    public const string TYPE_SHOPPING = "shoppingact";// 商城活动
    /// <summary>
    /// _awdActInfo is left null here and is built by the award handlers when they first run.
    /// </summary>
    public ActivityData()
    {
        _rankActInfo = new Dictionary<uint, NetSocket.Request.s2c_get_ract_res>();
        _ybActInfo = new Dictionary<uint, ybract>();
        _firstracttmt = -1;
        _combracttm = -1;
        _mangerArray = new List<msg_olarena_logs>();
    }
    /// <summary>
    /// Sets the success panel's needshow flag when the reply says the player got the reward
    /// (selfgot or fget 1). Types 2 and 10 load rank and yb rank info, 5 and 11 record their
    /// claims, 6 builds award activities and 7 records an award claim; each of these then refreshes
    /// the panel's items. Types 12 to 16 and any other type only run the shared steps after the
    /// switch.
    /// </summary>
    public void GetActivityRes(NetSocket.Request.s2c_get_ract_res msgData)
    {
        if (msgData.selfgot || msgData.fget == 1)
            GUIManager.GetItmSuccessPanel.needshow = true;
        switch (msgData.tp)
        {
            case 2:
                recRankAct(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 5:
                recRankActGetAwd(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 6:
                initAwdActData(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 7:
                recActAwdData(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 10:
                recYbRankInfo(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 11:
                recYbRankGetAwd(msgData);
                GUIManager.GetItmSuccessPanel._setItems(GameDataManager.lguiNewKfActivityData.GetItemStr());
                break;
            case 12:
                break;
            case 13:
                break;
            case 14:
                break;
            case 15:
                break;
            case 16:
                break;
            default:
                break;
        }
        // -9999999 is also the default given to fget parameters below; a value at or below it
        // leaves the stored time as it was, so replies that lack the field don't wipe a known
        // start time.
        if (msgData.firstracttm > -9999999)
            _firstracttmt = msgData.firstracttm;
        if (msgData.combracttm > -9999999)
            _combracttm = msgData.combracttm;

        // The times must be stored first because both update methods read the fields, not the
        // message; the combined time is only handled once the character's camp is above 0.
        if (_firstracttmt > 0) UpdateFirstActTm(msgData);
        if (_combracttm > 0 && PlayerManager.characterInfo.camp > 0) UpdateCombActTm(msgData);
		
		//加入检测等级任务开启机制
        GUIManager.MainGUIPanel.CheckLevelOrMission();
		
        // Forwarded last, after this object's maps and times reflect the message.
        GameDataManager.newActivityData.GetActivityRes(msgData);
    }

    /// <summary>
    /// 处理前端配置的活动，从后端数据里整理出数据
    /// </summary>
    /// <param name="data">活动数据</param>
    protected void initAwdActData(NetSocket.Request.s2c_get_ract_res data)
    {
        // Every configured award activity is rebuilt and overwrites its entry, so a type 6 reply
        // resets claim state that earlier type 7 replies patched.
        if (_awdActInfo == null) _awdActInfo = new Dictionary<int, re_obj_class>();
        List<cfg_general_awdact> actlist_cfg = CfgDatabase.svrGeneralConfig.awdact.ValueList;
        foreach (var item in actlist_cfg)
        {
            awdacts actinfo = getTarsInfoBuyId((uint)item.id, data.awdacts); //小红点读这个状态
            // Either lookup returns null when the server sent nothing for the id; formatAwdActData
            // and isTarFIn accept null and treat it as no progress or no claim record.
            awdacts taracts = getTarsInfoBuyId((uint)item.id, data.target_acts); //显示读这个状态
            _awdActInfo[item.id] = formatAwdActData(item, actinfo, taracts);
        }

        // Runs after the config loop and only adds ids not already present, so a config activity
        // wins over a landing activity with the same id.
        UpdataAwdData(); //合并服务器下发的landing_act            
    }

    // 更新后台 Landing_acts的内容
    private void UpdataAwdData()
    {
        // Statuses for landing activities come from newActivityData, not from the reply being
        // handled.
        if (GameDataManager.playerFunData.LandingActIds != null && GameDataManager.playerFunData.LandingActIds.Count > 0)
        {
            foreach (var item in GameDataManager.playerFunData.LandingActIds)
            {
                msg_php_landing_act act = item.Value;
                uint actid = act.id;
                awdacts actinfo = GameDataManager.newActivityData.GetAwdActInfo(actid, null);
                awdacts taracts = GameDataManager.newActivityData.GetTargetactInfo(actid);
                if (_awdActInfo == null) _awdActInfo = new Dictionary<int, re_obj_class>();
                if (!_awdActInfo.ContainsKey((int)actid))
                {
                    _awdActInfo[(int)actid] = formatAwdActData(act, actinfo, taracts);
                }
            }
        }
    }

    /// <summary>
    /// Works like UpdataAwdData for a given list, which must not be null since Count is read
    /// directly; ids already stored are skipped, so calling it again never refreshes an existing
    /// entry.
    /// </summary>
    public void AddAwdActData(List<msg_php_landing_act> Landing_acts)
    {
        for (int i = 0; i < Landing_acts.Count; i++)
        {
            uint actid = Landing_acts[i].id;
            awdacts actinfo = GameDataManager.newActivityData.GetAwdActInfo(actid, null);
            awdacts taracts = GameDataManager.newActivityData.GetTargetactInfo(actid);
            if (_awdActInfo == null) _awdActInfo = new Dictionary<int, re_obj_class>();
            if (!_awdActInfo.ContainsKey((int)actid))
            {
                _awdActInfo[(int)actid] = formatAwdActData(Landing_acts[i], actinfo, taracts);
            }
        }
    }

    //接收服务端推送击杀怪物信息，放到前端数据中，客户端转换后面要显示的数据
    public void RecKillMonData(s2c_ply_msg msg)
    {
        // Builds monster id to count from the push; if a monster id repeats, the last count wins.
        Dictionary<uint, uint> monDic = new Dictionary<uint, uint>();
        for(int i = 0; i < msg.awdact_killmon.Count; i++)
        {
            km data = msg.awdact_killmon[i];
            monDic[data.monid] = data.cnt;
        }//后端怪物ID-杀怪个数
        if(_awdActInfo != null)
        {
            // Only the cnt values in tarinfo change; tarFinStates is not rebuilt here, so
            // displayed reached states stay as they were until the next type 6 reply runs
            // formatAwdActData. Monsters missing from the push keep their old count.
            foreach (re_obj_class data in _awdActInfo.Values)
            {
                if(data.tarinfo != null)
                {
                    for (int i = 0; i < data.tarinfo.tar.Count; i++ )
                    {
                        if(monDic.ContainsKey(data.tarinfo.tar[i].monid))
                        {
                            data.tarinfo.tar[i].cnt = monDic[data.tarinfo.tar[i].monid];
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies a single claim reply to a stored award activity; unknown activity ids are ignored,
    /// and an activity with no claim record gets an empty one so the tid can be recorded.
    /// </summary>
    protected void recActAwdData(NetSocket.Request.s2c_get_ract_res msgData)
    {
        re_obj_class act = GetAwdActInfo((int)msgData.ractid);
        if (act == null) return;
        if(act!=null && act.actinfo==null) act.actinfo = new awdacts();
        if (act.actinfo.tar != null)
        {
            for (int i = 0; i < act.actinfo.tar.Count; i++)
            {
                tar tarInfo = act.actinfo.tar[i];
                // Only the first entry with the replied tid is updated; if no entry matches,
                // nothing is added to the existing list.
                if (tarInfo.tid == msgData.tid)
                {
                    // leftcnt is only overwritten while it is still positive: an entry at 0 keeps
                    // 0 even if a reply carries 3.
                    if (tarInfo.leftcnt > 0)
                        tarInfo.leftcnt = msgData.leftcnt;
                    tarInfo.selfgot = msgData.selfgot;
                    break;
                }
            }
        }
        else
        {
            // With no tar list yet, a one-entry list is made from the reply, taking leftcnt as
            // sent.
            List<tar> _tarlist = new List<tar>();
            tar _tarinfo = new tar();
            _tarinfo.tid = msgData.tid;
            _tarinfo.leftcnt = msgData.leftcnt;
            _tarinfo.selfgot = msgData.selfgot;
            _tarlist.Add(_tarinfo);
            act.actinfo.tar = _tarlist;
        }
    }

    /// <summary>
    /// Returns null both when the map is not built yet and when the id is not stored.
    /// </summary>
    public re_obj_class GetAwdActInfo(int actid)
    {
        if (_awdActInfo != null && _awdActInfo.ContainsKey(actid))
        {
            return _awdActInfo[actid];
        }
        return null;
    }

    /// <summary>
    /// The attribute checks give the starting result, with null passed when the config lists none;
    /// every other configured check can only turn it to false, never back to true.
    /// </summary>
    protected bool isTarFIn(cfg_general_awdact_target tarconf, tar tarinfo)
    {
        List<cfg_attchk_base> attchks = null;
        if (tarconf.attchk.Count > 0)
            attchks = tarconf.attchk;
        bool isfin = checks.is_attchk(attchks, PlayerManager.characterInfo, null, false);
        if (tarconf.killmon.Count > 0)
        {
            // A kill target counts as reached only when progress exists and its cnt is not above
            // zero; missing progress fails the target.
            if (tarinfo == null || tarinfo.cnt > 0)
                isfin = false;
        }
        if (tarconf.slvl_chk.Count > 0)
        {
            bool islvlfin = false;
            // Only the first slvl_chk entry is used. Chapter 0 is read as 1 and an entered stage
            // adds 1 to idx: for a check of chapter 2 idx 5, progress chapter 2 idx 4 with
            // is_enter passes, and any chapter 3 progress passes. No level data fails the check.
            s2c_get_lvlmis_res lvlinfo = GameDataManager.levelData.get_lvlmis_data();
            if (lvlinfo != null)
            {
                uint chapter = lvlinfo.chapter;
                uint idx = lvlinfo.idx;
                if (chapter == 0) chapter = 1;
                if (lvlinfo.is_enter)
                    idx += 1;
                if (chapter > tarconf.slvl_chk[0].chapter)
                {
                    islvlfin = true;
                }
                else if (chapter == tarconf.slvl_chk[0].chapter && idx >= tarconf.slvl_chk[0].idx)
                {
                    islvlfin = true;
                }
            }
            if (!islvlfin)
                isfin = false;
        }
        if (tarconf.noblv_chk.Count > 0)
        {
            // Noble level and pet breeder level are each compared against the first configured
            // entry only; being equal to it passes.
            if (PlayerManager.characterInfo.noblv < tarconf.noblv_chk[0].lvl)
                isfin = false;
        }
        if (tarconf.pet_breeder_chk.Count > 0)
        {
            if (PlayerManager.characterInfo.pet_breeder_lvl < tarconf.pet_breeder_chk[0].lvl) 
                isfin = false;
        }
        return isfin;
    }

    /// <summary>
    /// Linear search that returns the first tar with the tid; a null container or null tar list
    /// gives null.
    /// </summary>
    protected tar getTarInfoBuyTid(uint tid, awdacts tids)
    {
        if (tids == null || tids.tar == null) return null;
        for (int j = 0; j < tids.tar.Count; j++)
        {
            tar item = tids.tar[j];
            if (item.tid == tid)
            {
                return item;
            }
        }
        return null;
    }

    // ------------ 处理排行天榜的 --------------
    protected void recRankAct(NetSocket.Request.s2c_get_ract_res msgData)
    {
        if (_rankActInfo.ContainsKey(msgData.ractid))
        {
            _rankActInfo[msgData.ractid] = msgData;
        }
        else
        {
            _rankActInfo.Add(msgData.ractid, msgData);
        }
        _rankActInfo[msgData.ractid].finAwdState = getFinAwdState(msgData.ractid, msgData.self_idx, msgData.fget);
        _rankActInfo[msgData.ractid].encAwdState = getEncourageAwdState(msgData.ractid, _rankActInfo[msgData.ractid].finAwdState, msgData.rnkv, msgData.fget);
    }
    /// <summary>
    /// Replies for rank activities not yet loaded are dropped. Only fget is taken from the claim
    /// reply; rank, self_idx and rnkv stay as the info reply left them when recRankAct runs again.
    /// </summary>
    protected void recRankActGetAwd(NetSocket.Request.s2c_get_ract_res msg)
    {
        if (_rankActInfo.ContainsKey(msg.ractid))
        {
            _rankActInfo[msg.ractid].fget = msg.fget;
            recRankAct(_rankActInfo[msg.ractid]);
        }
    }
    //获取达成奖励状态
    protected List<first_mode> getFinAwdState(uint ractid, uint self_idx, int fget = -9999999)
    {
        if (ractid == 0) return null;
        List<first_mode> awdterms = new List<first_mode>();
        cfg_general_rankact actinfo_cfg = CfgDatabase.svrGeneralConfig.GetRankactConfByTypeId((int)ractid);
        if (actinfo_cfg == null) return awdterms;
        bool isactover = GameDataManager.newActivityData.IsActOver(actinfo_cfg.tmchk);
        first_mode termData = null;
        if (actinfo_cfg.finawds.ValueList.Count > 0)
        {
            for (int j = 0; j < actinfo_cfg.finawds.ValueList.Count; j++)
            {
                cfg_general_finawds item = actinfo_cfg.finawds.ValueList[j];
                termData = new first_mode();
                termData.rnk = (uint)item.rnk;
                termData.isFin = (item.rnk_begin > 0 && self_idx >= item.rnk_begin && self_idx <= item.rnk_end);
                termData.isCanGet = termData.isFin;
                // fget 1 marks the reward as already claimed, which leaves isFin set but clears
                // isCanGet.
                if (fget > -9999999 && fget == 1)
                {
                    termData.isCanGet = false;
                }
                // While IsActOver reports false, no tier is reached or claimable, so rank rewards
                // only show as reached after the activity ends.
                if (!isactover)
                {
                    termData.isCanGet = false;
                    termData.isFin = false;
                }
                awdterms.Add(termData);
            }
        }
        return awdterms;
    }
    //获取鼓舞奖励状态
    protected List<first_mode> getEncourageAwdState(uint ractid, List<first_mode> awdFinState, uint rnkv = 0, int fget = -9999999)
    {
        if (ractid == 0) return null;
        cfg_general_rankact actinfo_cfg = CfgDatabase.svrGeneralConfig.GetRankactConfByTypeId((int)ractid);
        bool isactover = GameDataManager.newActivityData.IsActOver(actinfo_cfg.tmchk);
        bool finawdget = false;
        //先判断前面的奖励领取没有
        for (int i = 0; i < awdFinState.Count; i++)
        {
            first_mode item = awdFinState[i];
            if (item.isFin)
            {
                finawdget = true;
            }
        }

        List<first_mode> awdterms = new List<first_mode>();
        first_mode termData = null;
        if (actinfo_cfg.encourage_awd.Count > 0)
        {
            for (int j = 0; j < actinfo_cfg.encourage_awd.Count; j++)
            {
                cfg_general_encourage_awd item = actinfo_cfg.encourage_awd[j];
                termData = new first_mode();
                termData.isFin = true;
                termData.isCanGet = true;
                termData.rnk = (uint)item.rnkv;
                // Reads as (has an attribute check and it fails) or rnkv under the tier's
                // threshold; with rnkv 150 and tiers of 100 and 200, only the 200 tier fails here.
                if (item.attchk.Count > 0 && !PlayerManager.chks.attchk(PlayerManager.characterInfo, item.attchk[0]) || rnkv < item.rnkv)
                {
                    termData.isFin = false;
                }
                if (finawdget)
                {
                    termData.isFin = false;
                }
                termData.isCanGet = termData.isFin;
                if (fget == 1)
                {
                    termData.isCanGet = false;
                }
                if (!isactover)
                {
                    termData.isCanGet = false;
                    termData.isFin = false;
                }
                awdterms.Add(termData);
            }
            // After sorting by rnk from high to low, temrnk starts at -1 and takes the rnk of the
            // first claimable tier; any later tier with a lower rnk is cleared. With tiers 300 not
            // met, 200 and 100 claimable, only 200 stays. With fget 1 nothing is claimable, so
            // several tiers can keep isFin. Tiers with equal rnk both stay.
            awdterms.Sort((a, b) => b.rnk.CompareTo(a.rnk));
            int temrnk = -1;
            for (int k = 0; k < awdterms.Count; k++)
            {
                if (awdterms[k].rnk < temrnk)
                {
                    awdterms[k].isFin = false;
                    awdterms[k].isCanGet = false;
                }
                if (awdterms[k].isCanGet)
                {
                    temrnk = (int)awdterms[k].rnk;
                }
            }
        }
        return awdterms;
    }

    /// <summary>
    /// Stores the reply's ybract object under the outer ractid and stamps that id onto it, since
    /// both state methods read the id from the stored object.
    /// </summary>
    protected void recYbRankInfo(NetSocket.Request.s2c_get_ract_res msg)
    {
        _ybActInfo[msg.ractid] = msg.ybract;
        _ybActInfo[msg.ractid].ractid = msg.ractid;
        _ybActInfo[msg.ractid].finAwdState = getYbFinAwdState(_ybActInfo[msg.ractid].ractid, _ybActInfo[msg.ractid].self_idx, _ybActInfo[msg.ractid].gotawd);
        _ybActInfo[msg.ractid].encAwdState = getYbEncourageAwdState(_ybActInfo[msg.ractid], _ybActInfo[msg.ractid].finAwdState);
    }
    /// <summary>
    /// Replies for yb activities not yet loaded are dropped. The raw gotawd and its bool form are
    /// both kept, and the bool feeds the rank-tier rule.
    /// </summary>
    protected void recYbRankGetAwd(NetSocket.Request.s2c_get_ract_res msg)
    {
        if (_ybActInfo.ContainsKey(msg.ractid))
        {
            _ybActInfo[msg.ractid].gotawdValue = msg.gotawd;
            _ybActInfo[msg.ractid].gotawd = msg.gotawd_bool;
            // Here the claim reply is evaluated with the yb rules and config, with its claimed
            // flag.
            _ybActInfo[msg.ractid].finAwdState = getYbFinAwdState(_ybActInfo[msg.ractid].ractid, _ybActInfo[msg.ractid].self_idx, _ybActInfo[msg.ractid].gotawd);
            _ybActInfo[msg.ractid].encAwdState = getYbEncourageAwdState(_ybActInfo[msg.ractid], _ybActInfo[msg.ractid].finAwdState);
        }
    }
    //获取达成奖励状态
    protected List<first_mode> getYbFinAwdState(uint ractid, uint self_idx, bool gotawd)
    {
        if (ractid == 0) return null;
        List<first_mode> awdterms = new List<first_mode>();
        cfg_general_ybract actinfo_cfg = CfgDatabase.svrGeneralConfig.GetYbractConfByTypeId((int)ractid);

        bool isactover = GameDataManager.newActivityData.IsActOver(actinfo_cfg.tmchk); //活动是否已经结束

        if (actinfo_cfg.finawds.Count > 0)
        {
            first_mode termData = null;
            for (int j = 0; j < actinfo_cfg.finawds.Count; j++)
            {
                cfg_general_finawds item = actinfo_cfg.finawds[j];
                termData = new first_mode();
                termData.rnk = (uint)item.rnk;
                termData.isFin = (item.rnk_begin > 0 && self_idx >= item.rnk_begin && self_idx <= item.rnk_end);
                termData.isCanGet = termData.isFin;
                if (gotawd)
                {
                    termData.isCanGet = false;
                }
                if (!isactover)
                {
                    termData.isCanGet = false;
                    termData.isFin = false;
                }
                awdterms.Add(termData);
            }
        }
        return awdterms;
    }
    //获取鼓舞奖励状态
    protected List<first_mode> getYbEncourageAwdState(ybract data, List<first_mode> awdFinState, uint rnk = 0)
    {
        if (data == null) return null;
        cfg_general_ybract actinfo_cfg = CfgDatabase.svrGeneralConfig.GetYbractConfByTypeId((int)data.ractid);
        bool isactover = GameDataManager.newActivityData.IsActOver(actinfo_cfg.tmchk);
        int ybs = -9999999;
        if (data.self_ybs > -9999999)
        {
            ybs = data.self_ybs;
        }
        bool finawdget = false;
        //先判断前面的奖励领取没有
        for (int i = 0; i < awdFinState.Count; i++)
        {
            first_mode item = awdFinState[i];
            if (item.isFin)
            {
                finawdget = true;
            }
        }

        List<first_mode> awdterms = new List<first_mode>();
        if (actinfo_cfg.encourage_awd.Count > 0)
        {
            for (int j = 0; j < actinfo_cfg.encourage_awd.Count; j++)
            {
                cfg_general_encourage_awd item = actinfo_cfg.encourage_awd[j];
                first_mode termData = new first_mode();
                termData.isFin = true;
                termData.isCanGet = true;
                // rnk is the config tier's rnkv.
                termData.rnk = (uint)item.rnkv;
                bool attchkinfo = item.attchk.Count > 0;
                bool myattchk = true;
                if (attchkinfo)
                {
                    // myattchk holds the negated check, so true here means the player fails the
                    // tier's first attribute check.
                    myattchk = !PlayerManager.chks.attchk(PlayerManager.characterInfo, item.attchk[0]);
                }
                if ((attchkinfo && myattchk) || ybs < item.rnkv)
                {
                    termData.isFin = false;
                }
                if (finawdget)
                {
                    termData.isFin = false;
                }
                // No claimed flag is read for these tiers; isCanGet depends only on isFin and on
                // whether the activity has ended.
                termData.isCanGet = termData.isFin;
                if (!isactover)
                {
                    termData.isCanGet = false;
                    termData.isFin = false;
                }
                awdterms.Add(termData);
            }
            // Like the rank version this sorts by rnk descending, so among claimable tiers only
            // the highest rnk stays claimable.
            awdterms.Sort((a, b) => b.rnk.CompareTo(a.rnk));
            int temrnk = -1;
            for (int k = 0; k < awdterms.Count; k++)
            {
                if (awdterms[k].rnk < temrnk)
                {
                    awdterms[k].isFin = false;
                    awdterms[k].isCanGet = false;
                }
                if (awdterms[k].isCanGet)
                {
                    temrnk = (int)awdterms[k].rnk;
                }
            }
        }
        return awdterms;
    }

    public long firstracttmt { get { return _firstracttmt; } }
    public long combracttm { get { return _combracttm; } }
    /// <summary>
    /// The stored seconds become 00:00:00 of the same day and are written back, so calling this
    /// again gives the same value.
    /// </summary>
    public void UpdateFirstActTm(NetSocket.Request.s2c_get_ract_res data)
    {
        DateTime selectdt = APP.Instance.timer.ConvertIntDateTime(_firstracttmt);
        int tmint = APP.Instance.timer.createByYMDHMS(selectdt.Year, selectdt.Month, selectdt.Day, 0, 0, 0, 0);
        _firstracttmt = tmint;

        // Sent once, and only while no combined start time is known; on such a first call the
        // shopping data request is sent again by the next block.
        if (!_isHaveGetFirstTm && _combracttm <= 0)
        {
            GameDataManager.newActivityData.GetKfactData();
            GameDataManager.newActivityData.GetShopingActData();
            _isHaveGetFirstTm = true;
        }

        // Sent once per instance no matter what the combined time is.
        if (!_isHaveGetComFirstTm)
        {
            GameDataManager.newActivityData.GetAct1Data();
            GameDataManager.newActivityData.GetShopingActData();
            _isHaveGetComFirstTm = true;
        }
    }
    /// <summary>
    /// Called only when _combracttm is above 0 and the camp is above 0, and cuts the time to day
    /// start just as UpdateFirstActTm does.
    /// </summary>
    public void UpdateCombActTm(NetSocket.Request.s2c_get_ract_res data)
    {
        DateTime selectdt = APP.Instance.timer.ConvertIntDateTime(_combracttm);
        int tmint = APP.Instance.timer.createByYMDHMS(selectdt.Year, selectdt.Month, selectdt.Day, 0, 0, 0, 0);
        _combracttm = tmint;

        // The positive combined time lets this block fire on the first call and then never again.
        if (!_isHaveGetCombActTm && _combracttm > 0)
        {
            GameDataManager.newActivityData.GetKfactData();
            GameDataManager.newActivityData.GetHfactData();
            _isHaveGetCombActTm = true;
        }

        if (!_isHaveGetFirstTm && _combracttm <= 0)
        {
            GameDataManager.newActivityData.GetKfactData();
            _isHaveGetComFirstTm = true;
        }
    }

    /// <summary>
    /// Returns null for null data, a null tmchk, or a start time not yet known (the initial -1
    /// times 1000 is negative). Data without tmchk, or a tmchk without a known key, gives null as
    /// well or an object with no times set. For an array, only its first element is used.
    /// </summary>
    public act_tm_str set_time_str(Cross.Variant data)
    {
        if (null == data) return null;
        act_tm_str time_str = null;
        if (data != null && data.ContainsKey("tmchk"))
        {
            time_str = new act_tm_str();
            Cross.Variant tmchk = null;
            if (data["tmchk"].isArr)
            {
                tmchk = data["tmchk"][0];
            }
            else
            {
                tmchk = data["tmchk"];
            }

            if (null == tmchk) return null;
            if (tmchk.ContainsKey("optm"))
            {
                long star_tm = _firstracttmt * 1000;
                if (star_tm < 0) return null;
                // optm and cltm are day offsets from the start day: with start day T, optm 0 and
                // cltm 2 give start T and end T plus 3 days, the start of the day after day 2.
                time_str.act_startm = star_tm + 86400000L * tmchk["optm"]._int;
                time_str.act_endtm = star_tm + 86400000L * (tmchk["cltm"]._int + 1);
            }
            else if (tmchk.ContainsKey("cb_optm"))
            {
                long star_tm = _combracttm * 1000;
                if (star_tm < 0) return null;
                time_str.act_startm = star_tm + 86400000L * tmchk["cb_optm"]._int;
                time_str.act_endtm = star_tm + 86400000L * (tmchk["cb_cltm"]._int + 1);
            }
            else if (tmchk.ContainsKey("tb"))
            {
                // The window comes from ConfigUtility against current server time; start and end
                // are treated as milliseconds and divided by 1000 for the formatted text.
                long tmstap = Connection.cur_server_tm;
                start_end_tm startEnd = ConfigUtility.get_tmchk_time(tmstap, tmchk);
                time_str.act_startm = startEnd.start_tm;
                time_str.act_endtm = startEnd.end_tm;

                // The text is the language entry's format filled with start then end.
                string globalFormatStr = SystemManager.database.GetLanguagePark("kfact_actname", "time_format");
                long tb = startEnd.start_tm / 1000;
                long te = startEnd.end_tm / 1000;

                DateTime time_tb = APP.Instance.timer.ConvertIntDateTime(tb);
                string startText = UIUtility.strGetFormatTime(time_tb);
                DateTime time_te = APP.Instance.timer.ConvertIntDateTime(te);
                string endText = UIUtility.strGetFormatTime(time_te);
                time_str.act_tm = DebugTrace.Printf(globalFormatStr, new string[] { startText, endText });
            }
        }
        return time_str;
    }

    /// <summary>
    /// Only the first entry is used; null or empty lists give null.
    /// </summary>
    public act_tm_str set_time_str(List<cfg_tmchk> data)
    {
        if (null == data) return null;
        if(data.Count > 0)
        {
            return set_time_str(data[0]);
        }
        return null;
    }

    /// <summary>
    /// Same rules as the Variant overload, reading typed fields; this overload divides server time
    /// by 1000 before passing it on.
    /// </summary>
    public act_tm_str set_time_str(cfg_tmchk data)
    {
        if (null == data) return null;
        act_tm_str time_str = null;
        if (data != null)
        {
            time_str = new act_tm_str();
            cfg_tmchk tmchk = data;

            if (null == tmchk) return null;
            if (tmchk.ContainsKey("optm"))
            {
                long star_tm = _firstracttmt * 1000;
                if (star_tm < 0) return null;
                time_str.act_startm = star_tm + 86400000L * tmchk.optm;
                time_str.act_endtm = star_tm + 86400000L * (tmchk.cltm + 1);
            }
            else if (tmchk.ContainsKey("cb_optm"))
            {
                long star_tm = _combracttm * 1000;
                if (star_tm < 0) return null;
                time_str.act_startm = star_tm + 86400000L * tmchk.cb_optm;
                time_str.act_endtm = star_tm + 86400000L * (tmchk.cb_cltm + 1);
            }
            else if (tmchk.ContainsKey("tb"))
            {
                Int64 tmstap = Connection.cur_server_tm;
                start_end_tm startEnd = ConfigUtility.get_tmchk_time(tmstap / 1000, tmchk);
                time_str.act_startm = startEnd.start_tm;
                time_str.act_endtm = startEnd.end_tm;

                string globalFormatStr = SystemManager.database.GetLanguagePark("kfact_actname", "time_format");
                long tb = startEnd.start_tm / 1000;
                long te = startEnd.end_tm / 1000;

                DateTime time_tb = APP.Instance.timer.ConvertIntDateTime(tb);
                string startText = UIUtility.strGetFormatTime(time_tb);
                DateTime time_te = APP.Instance.timer.ConvertIntDateTime(te);
                string endText = UIUtility.strGetFormatTime(time_te);
                time_str.act_tm = DebugTrace.Printf(globalFormatStr, new string[] { startText, endText });
            }
        }
        return time_str;
    }

    //----------------- 格式化数据 ----------------

    protected awdacts getTarsInfoBuyId(uint actid, List<awdacts> tarinfos)
    {
        for (int i = 0; i < tarinfos.Count; i++)
        {
            awdacts item = tarinfos[i];
            if (item.id == actid)
            {
                return item;
            }
        }
        return null;
    }

    /// <summary>
    /// Landing targets have no reach check, so isFin is always true. A target is claimable unless
    /// the server shows no remaining count, or shows it already claimed, or the end time te has
    /// passed. Entries are keyed by tid, so a repeated tid keeps the last.
    /// </summary>
    protected re_obj_class formatAwdActData(msg_php_landing_act act, awdacts actinfo, awdacts tarinfo)
    {
        re_obj_class actdata = new re_obj_class();
        actdata.actid = act.id;
        actdata.actinfo = actinfo; //谁有资格领取
        actdata.tarinfo = tarinfo; // 目标数据 击杀数据
        actdata.tarFinStates = new Dictionary<uint, first_mode>();

        bool isactover = GameDataManager.playerFunData.IsActOver(act.tmchk.te);
        bool isactstart = GameDataManager.playerFunData.IsActStart(act.tmchk.tb);

        for (int j = 0; j < act.target.Count; j++)
        {
            msg_php_target tarconf = act.target[j];
            tar tarAwdinfo = getTarInfoBuyTid(tarconf.tid, actinfo);
            tar tarTarGetinfo = getTarInfoBuyTid(tarconf.tid, tarinfo);
            first_mode termData = new first_mode();
            termData.tid = tarconf.tid;
            termData.isFin = true;
            termData.isCanGet = termData.isFin;
            if (tarAwdinfo != null && tarAwdinfo.leftcnt <= 0)
                termData.isCanGet = false;
            if (tarAwdinfo != null && tarAwdinfo.selfgot)
                termData.isCanGet = false;
            if (isactover)
                termData.isCanGet = false;
            actdata.tarFinStates[termData.tid] = termData;
        }
        return actdata;
    }

    /// <summary>
    /// Config targets are reached per isTarFIn against progress data; claimability then drops when
    /// claim records show none left or already claimed.
    /// </summary>
    protected re_obj_class formatAwdActData(cfg_general_awdact act, awdacts actinfo, awdacts tarinfo)
    {
        re_obj_class actdata = new re_obj_class();
        actdata.actid = (uint)act.id;
        actdata.actinfo = actinfo; //谁有资格领取
        actdata.tarinfo = tarinfo; // 目标数据 击杀数据
        actdata.tarFinStates = new Dictionary<uint, first_mode>();
        bool isactover = GameDataManager.newActivityData.IsActOver(act.tmchk);
        bool isactstart = GameDataManager.newActivityData.IsActStart(act.tmchk);
        for (int j = 0; j < act.target.ValueList.Count; j++)
        {
            cfg_general_awdact_target tarconf = act.target.ValueList[j];
            tar tarAwdinfo = getTarInfoBuyTid((uint)tarconf.tid, actinfo);
            tar tarTarGetinfo = getTarInfoBuyTid((uint)tarconf.tid, tarinfo);
            first_mode termData = new first_mode();
            termData.tid = (uint)tarconf.tid;
            termData.isFin = isTarFIn(tarconf, tarTarGetinfo);
            termData.isCanGet = termData.isFin;
            if (tarAwdinfo != null && tarAwdinfo.leftcnt <= 0)
                termData.isCanGet = false;
            if (tarAwdinfo != null && tarAwdinfo.selfgot)
                termData.isCanGet = false;
            // With fin_get_awd above 0 a reward can only be claimed after the activity ends; with
            // 0 only while it runs. Other values add no limit.
            if (act.fin_get_awd>0 && !isactover || act.fin_get_awd==0 && isactover)
                termData.isCanGet = false;
            actdata.tarFinStates[termData.tid] = termData;
        }
        return actdata;
    }


    //各个发送端（查询起止ID，也以为第一次默认查7的玩家）
    public void GetChallengePlayerInfo()
    {
        sendGetchallengePlayerMsg(7, 0, 0);
    }

    /// <summary>
    /// For other types the range is inclusive: begin 0 and cnt 10 give end_idx 9. cnt is uint, so
    /// cnt 0 wraps to uint.MaxValue in an unchecked context.
    /// </summary>
    public void sendGetchallengePlayerMsg(int tp, uint begin_idx = 0, uint cnt = 0)
    {
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        if (tp == 7)
        {
            data.tp = 7;
        }
        else
        {
            cnt--;
            data.tp = tp;
            data.begin_idx = begin_idx;
            data.end_idx = cnt;

        }
        NetworkManager.ClientHandle.Send(data);
    }
    //刷新接受
    public void refreshChallengePlayerInfo(s2c_olarena_ladder data)
    {
        if (data != null)
        {
            GUIManager.ActivityHallPanel.FreshData(data);
        }
    }

    //获取自身信息
    public void GetSelfChallengeInfoMsg()
    {
        // This routes through sendGetchallengePlayerMsg with tp 4, so begin_idx 0 and an end_idx
        // from the decremented 0 are set, unlike sendSelfChallengeInfoMsg, which only sets tp.
        sendGetchallengePlayerMsg(4, 0, 0);
    }

    public void sendSelfChallengeInfoMsg(int tp)
    {
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        data.tp = tp;
        NetworkManager.ClientHandle.Send(data);
    }

    public void refreshSelfInfo(s2c_olarena_ladder data)
    {
        if (data != null)
        {
            GUIManager.ActivityHallPanel.SetSelfInfo(data);
        }
    }

    //充值次数
    public void SendChargeTimes(uint count)
    {
        // tp 8 carries count, which is the number of challenge purchases.
        sendGetAwardsMsg(8, count);
    }
    public void sendGetAwardsMsg(int tp,uint count)
    {
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        data.tp = tp;
        data.count = count;
        NetworkManager.ClientHandle.Send(data);
    }
    //成功刷新信息
    public void refreshMaxChallengeTimesMsg(s2c_olarena_ladder data)
    {
        if (data != null)
        {
            UIToolTipManager.Instance.ToolPvpBuyCountTip.refreshMaxChallengeTimes(data);
        }
    }
    //清除cd
    public void sendClearCdTimeMsg()
    {
        // tp 5 clears the challenge cooldown.
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        data.tp = 5;
        NetworkManager.ClientHandle.Send(data);
    }

    //刷新记录
    public void sendGetChallengeLogMsg()
    {
        // tp 3 asks for the challenge log, which comes back through ManageChallengeLogs.
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        data.tp = 3;
        NetworkManager.ClientHandle.Send(data);
    }

    /// <summary>
    /// Holds the most recent log list; it is made in the constructor and replaced by every log
    /// reply.
    /// </summary>
    private List<msg_olarena_logs> _mangerArray;
    /// <summary>
    /// Null logs give an empty list. After refreshArray, _mangerArray and msg are the same list, so
    /// the RemoveAt also trims what is shown. Only the first entry is removed: a reply with 12 logs
    /// shows 11.
    /// </summary>
    public void ManageChallengeLogs(s2c_olarena_ladder data)
    {
        List<msg_olarena_logs> msg = new List<msg_olarena_logs>();
        if(data.logs != null)
        {
            for (int i = 0; i < data.logs.Count; i++)
            {
                msg.Add(data.logs[i]);
            }
        }

        refreshArray(msg);
        if(_mangerArray.Count > 10)
        {
         _mangerArray.RemoveAt(0);  
         GUIManager.ActivityHallPanel.setlogInfo(_mangerArray);
        }
        else
        {
          GUIManager.ActivityHallPanel.setlogInfo(msg);
        }
       
    }

    //整理数据
    protected void refreshArray(List<msg_olarena_logs> logs1)
    {
        _mangerArray = logs1;
    }
    //获取奖励
    public void SendGetAwards()
    {
        // tp 6 claims the ladder reward; the result reaches IsGetAwards.
        c2s_olarena_ladder data = new c2s_olarena_ladder();
        data.tp = 6;
        NetworkManager.ClientHandle.Send(data);
    }
    //检查奖是否已领取
    public void IsGetAwards(s2c_olarena_ladder data)
    {
        // The reply goes straight to the panel, which sets the claim button state from it.
        GUIManager.ActivityHallPanel.SetGetAwardsButton(data);
    }
}
