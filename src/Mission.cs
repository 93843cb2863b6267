/*
 * Builds the rich-text entries for the task-tracking list and pushes them to the main HUD and the
 * task panel. It also reacts to changes in repeatable daily and clan ("rmis") missions by
 * refreshing the task and clan panels. setMissions is the usual entry point: for a mission that
 * has just completed it may first open a panel, then it refreshes the clan task tab and calls
 * _refreshMissionTrack. That method runs getMissionContent and hands the list to each panel.
 * getMissionContent formats each accepted or acceptable mission through get_goal_detail, adds
 * level, auto-game and quiz entries, and sorts by a configured misline order. Localized text and
 * colour markup are loaded lazily into fields on first use. Per-build flags are reset on every
 * build and later read by RefreshMisTrack; AutoMis turns a clicked AutoMis_ link into AI actions
 * or an accept request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cross;
using UnityEngine;
using XLua;

using NetSocket.Request;

/*
在写剧情任务的时候根据地图-任务对应表找大的项目排序
小的项目排序见misSortByMisline函数。
*/
public class Mission
{
    /// <summary>
    /// Codes for repeatable-mission types, compared with GameDataManager.rmissionData.GetRmisType
    /// results. In setMissions and AutoMis, NORMAL_RMISSION opens TaskPanel pad 3 and RJ_RMISSION
    /// opens pad 4. NORMAL_RMISSION is also matched against TaskPanel.currType; the clan check uses
    /// the literal 1 for currType instead.
    /// </summary>
    public const int RJ_RMISSION = 3;
    public const int NORMAL_RMISSION = 2; 
    public Variant _playerMiss = new Variant();
    /// <summary>
    /// Appended after each acceptable mission's accept line unless its id is in the no_accept_mis
    /// list, and after the skexp hint and skill-book link lines.
    /// </summary>
    protected string _newline = "\n";
    /// <summary>
    /// Mission line codes matched against get_mis_type results. In getMissionContent they pick each
    /// entry's display "type" code and title: MAIN gives 2, EXTENSION and ACT give 6, LOOP gives 8,
    /// DAILY and ENTRUST give 4, and JOB gives 7. DAILY and ENTRUST also decide when a
    /// remaining-count suffix and the panel-opening logic apply.
    /// </summary>
    int LINE_MAIN = 1;
    int LINE_EXTENSION = 2;
    int LINE_LOOP = 3;
    int LINE_DAILY = 4;
    int LINE_ENTRUST = 5;
    int LINE_LEVEL = 6;					//感受引擎
    int LINE_JOB = 7;
    int LINE_ACT = 8;					//活动
    int LINE_EXTENSION_1 = 9;
    int LINE_EXTENSION_2 = 10;
    int LINE_EXTENSION_3 = 11;
     
    /// <summary>
    /// The list most recently built by _refreshMissionTrack; GetMissionStr reads it.
    /// RefreshMisTrack builds and shows a fresh list without storing it here, so after such a
    /// refresh this field still holds the earlier build.
    /// </summary>
    public List<Variant> _content;						///<<////显示在任务追踪界面的内容
    /// <summary>
    /// This group is filled by init_string from the UI_Class_mission_track pack and stays empty
    /// until showMisTrack has run. getMissionContent appends t_timeLeft and t_misLose to timed
    /// missions, so text shown before that call has no label on the timer line.
    /// </summary>
    protected string t_trans = string.Empty;			///<<////{name}等级{level}传送至{name}
    protected string t_timeLeft = string.Empty;			///<<////剩余时间{time}
    protected string t_misLose = string.Empty;			///<<////任务超时
    protected string t_lvlCourse = string.Empty;		///<<////乾岚塬该如何升级？
    protected string t_CanAcceptMis = string.Empty;		///<<////日常活动
    protected string c_point = string.Empty;			///<<////\n\n可获得,积分{num}[00ff00][url=scoreinfo]【积分说明】[/url][ffffff]\n{num}\n{num}
    protected string c_openMis = string.Empty;			///<<////前往{num}
    protected string c_timeLeft = string.Empty;			///<<////距地宫开启：{num}[url=dutscenter]【乾岚太始洞府地图】[/url]
    protected string c_misLose = string.Empty;			///<<////挑战已结束，请先删除任务，再领取仙灵果奖励
    protected string c_clanterritory = string.Empty;	///<<////前往大唐帝国占领氏族领地。
    protected string c_npc = string.Empty;				///<<////[00ff00]{name}[-][00FFFF][url=npc_{npcid}][{npc}][/url][-]
    protected string c_missionShow = string.Empty;      ///<<////[00ff00]{mis}[-]
    protected string c_lvlName = string.Empty;			///<<////前往{lvlname}
    protected string c_clanPoints = string.Empty;		///<<////获得{num}氏族功勋
    protected string c_pt_now = string.Empty;			///<<////\n可获得\n积分{num}[ea2314][url=scoreinfo]\n【积分说明】[/url][-]\n目前\n{num}级为\n{num}级为\n{num}
    protected string c_pt_nowEnough = string.Empty;		///<<////\n可获得\n积分{num}[ea2314][url=scoreinfo]\n【积分说明】[/url][-]
    /*--------------------------------------------------------
     * 以下为目标文本
    ---------------------------------------------------------*/
    protected string t_goal_detail_talk;                                                 ///<<////直接和NPC[6985ea]{0}[-][835ab7][url=npc_{0}][【{1}】][/url][-]对话[fefefe]
    /// <summary>
    /// These goal and title templates stay null until the first get_goal_detail call runs
    /// initMissGoalText. The pzckp, pzkp and kp goals fill t_goal_detail_kill,
    /// t_goal_detail_kill_total and t_goal_detail_Worldkill with, in that order, a colour, a
    /// movetomap_ link and a count.
    /// </summary>
    protected string t_goal_detail_microclient;                                          ///<<////[835ab7][url=openui_microclient]【打开功能引导】[/url][-]
    protected string t_goal_detail_itemUse;                                              ///<<////使用[b373d8][url=item_{0}][【{1}】][/url][-]
    protected string t_goal_detail_aQuse;                                                ///<<////打开一次[b373d8][url=aq][【{0}】][/url][-]
    protected string t_goal_detail_kill;                                                 ///<<////击杀[6985ea]{0}[url={1}][【{2}】][/url][-]
    protected string t_goal_detail_kill_total;                                           ///<<////击杀[6985ea]{0}[url={1}][所有怪物]({2})[/url][-]
    protected string t_goal_detail_Worldkill;                                            ///<<////公共怪物人气[{0}]获取人气[00FF00][{1}({2})][{1}][-]
    protected string t_goal_detail_jionClan;                                             ///<<////[url=openui_clan_{0}]【加入/创建氏族】[/url]
    protected string t_goal_detail_enterLvl;                                             ///<<////进入[{0}][url=openui_dutscenter]【{1}】[/url][-]
    protected string flvl_title;                                                         ///<<////方式一:
    protected string fin_lvl_title;                                                      ///<<////通关一:
    protected string fin_lvl_title_s;                                                    ///<<////通关一:
    protected string fin_lvl_title_ss;                                                   ///<<////通关一:
    protected string fin_lvl_title_sss;                                                  ///<<////通关一:
    protected string use_eqp_title;                                                      ///<<////方式一:
    protected string kill_mon_title;                                                     ///<<////击杀
    protected string talk_npc_title;                                                     ///<<////方式一:
    protected string on_prac_title;                                                      ///<<////修炼
    protected string market_title;                                                       ///<<////方式一:
    protected string clan_title;                                                         ///<<////方式一:
    protected string compose_title;                                                      ///<<////方式一:
    protected string enter_lvl_title;                                                    ///<<////方式一:

    /// <summary>
    /// Link captions for goal steps. go_getitem is added under unlearned cheat skills and under
    /// equipment checks that have a second link. go_first_charge is added under the other cheat
    /// skill type. go_lvl_name wraps a level name in the kill and enter-level goals.
    /// </summary>
    protected string go_finlvl;                                                          ///<<////通关{0}（{1}）
    protected string go_practice;                                                        ///<<////修炼{0}
    protected string go_getitem;                                                         ///<<////前往获得
    protected string go_first_charge;                                                    ///<<////前往充值
    protected string go_compose;                                                         ///<<////前往轩»合成
    protected string go_forge;                                                           ///<<////前往轩»铸炼
    protected string go_stone;                                                           ///<<////前往轩»宝石
    protected string go_jiuchongtianguan;                                                ///<<////通关{0}（{1}）
    protected string go_clan;                                                            ///<<////前往乾崤∶加入氏族
    protected string go_market;                                                          ///<<////前往交易
    protected string go_lvl;                                                             ///<<////{0}
    protected string go_lvl_name;                                                        ///<<////[835ab7][url=openui_dutscenter]【{0}】[/url][-]
    protected string complete_mis;                                                       ///<<////[835ab7][url=AutoMis_{0}]【完成任务】[/url][-]

    /// <summary>
    /// Guards initMissGoalText so the mission_manager strings are read from the language database
    /// once, on the first get_goal_detail call.
    /// </summary>
    private bool _isInitStr = false;
    /// <summary>
    /// When true, LevelMisList and CarrlvlMisList append every configured link description after
    /// the requirement text. When false they emit the requirement line alone.
    /// </summary>
    private bool current_mission_levelMisStr_show = true;
    

    /// <summary>
    /// Construction loads no text. Strings and colours are filled later, on demand, by
    /// showMisTrack, get_goal_detail and getMissionContent.
    /// </summary>
    public Mission()
    {
        InitMissionData();
    }

    //任务类型文字
    protected string _mis_type_1 = null;    //"主线任务:[url=AutoMis_{0}]{1}[/url][-]\n";
    /// <summary>
    /// All of these stay null until getMissionContent first runs; a null _mis_type_1 triggers
    /// loading the whole group in one pass. _misTitle_type_1, _2, _4, _7 and _8 fill the leading %s
    /// of each entry's text. _misTitle_type_2 is also the default title returned by
    /// getSpShowMissTitle.
    /// </summary>
    protected string _mis_type_2 = null;    //"支线任务:[url=AutoMis_{0}]{1}[/url][-]\n";
    protected string _mis_type_3 = null;    //"循环任务:[url=AutoMis_{0}]{1}[/url][-]\n";
    protected string _mis_type_4 = null;    //"日常任务:[url=AutoMis_{0}]{1}[/url][-]\n";
    protected string _mis_type_5 = null;    //"任务:[url=AutoMis_{0}]{1}[/url][-]\n";
    protected string _mis_type_6 = null;    //[b373d8]每日推荐
    protected string _mis_type_7 = null;    //[b373d8]每日推荐
    protected string _misTitle_type_1 = null;
    protected string _misTitle_type_2 = null;
    protected string _misTitle_type_3 = null;
    protected string _misTitle_type_4 = null;
    protected string _misTitle_type_5 = null;
    protected string _misTitle_type_6 = null;
    protected string _misTitle_type_7 = null;
    protected string _misTitle_type_8 = null;
    protected string _sp_misTitle_1 = null;//：_mis_type_6
    protected string _sp_misTitle_2 = null;//：_misTitle_type_6
    protected string _sp_misTitle_3 = null;//：_misTitle_type_7
    protected string _sp_misTitle_4 = null;
    protected string _sp_misTitle_5 = null;
    protected string _sp_misTitle_6 = null;
    protected string _sp_misTitle_7 = null;
    /// <summary>
    /// getMissionContent sets these two to empty strings rather than loading them from the language
    /// pack.
    /// </summary>
    protected string _hasComplete;//[00FF00][完成]
    protected string _noComplete;//[ea2314][未完成]
    protected string _lateral;//[b373d8]支线任务
    protected string _daly;//日常任务
    protected string _canAccept;//[30db32]该任务可领取

    /// <summary>
    /// getMissionContent sets this to true at the start of each build and clears it once any daily
    /// or entrust mission still shows a remaining count.
    /// </summary>
    protected bool _rmisIsAllComplete = true;                       //RMis是否完成
    /************************************************************
     * 这个变量用于标识是否需要每次bag_item_change都刷新。
     ***********************************************************/
    protected bool _isNeedItemChangeRefresh = false;
    /// <summary>
    /// Both flags are reset at the start of each getMissionContent build. _has_tm_mis becomes true
    /// when a timed mission still has time left, and _isNeedItemChangeRefresh becomes true when
    /// get_goal_detail meets a collect-item goal. RefreshMisTrack skips "timeChange" and
    /// "itemChange" refreshes while the matching flag is false.
    /// </summary>
    protected bool _has_tm_mis = false;
    /// <summary>
    /// Cleared by any main, daily, entrust or accepted job mission in the current build. While it
    /// stays true, the auto-game recommendation entry is appended.
    /// </summary>
    protected bool _showAutoGame = true;
    protected string t_Difficulty_coin = string.Empty;//{name}奖励
    protected string t_Difficulty_more = string.Empty;//可增加
    protected string t_Difficulty_less = string.Empty;//可减少
    protected string t_Difficulty_item = string.Empty;//当前可获得{name}奖励。
    protected string t_Difficulty_cost = string.Empty;//完成活动需点击[32DE44][url=openui_star]【进入仙界】[/url][-]·耗费[127CFF]{num}[-]沃银·可重置
    protected string t_Difficulty_none = string.Empty;//完成活动需点击[32DE44][url=openui_star]【进入仙界】[/url][-]·当前无奖励获取。
    protected bool _t_Difficulty_initFlag = false;


    /// <summary>
    /// Only loads the track strings. Call it before relying on the timed-mission labels that
    /// getMissionContent writes.
    /// </summary>
    public void showMisTrack()
    {
        init_string();
    }

    //获取任务信息
    protected void init_string()
    {
        // Reloads every field from the language database each time it is called; there is no
        // load-once guard.
        t_trans = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "t_trans");
        t_timeLeft = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "t_timeLeft");
        t_misLose = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "t_misLose");
        t_lvlCourse = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "t_lvlCourse");
        t_CanAcceptMis = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "t_CanAcceptMis");
        c_pt_nowEnough = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_pt_nowEnough");
        c_pt_now = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_pt_now");
        c_clanPoints = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_clanPoints");
        c_lvlName = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_lvlName");
        c_npc = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_npc");
        c_missionShow = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_missionShow");
        c_clanterritory = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_clanterritory");
        c_misLose = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_misLose");
        c_timeLeft = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_timeLeft");
        c_openMis = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_openMis");
        c_point = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "c_point");
    }
    
    //////////////////////////////////////////////////////////////////////////
    public string GetMissionStr(uint misid)
    {
        // Linear search of the last stored build for the first entry whose "tp" equals misid;
        // returns an empty string when nothing matches. _content must already be built by
        // _refreshMissionTrack. The level, auto-game and quiz entries use tp 0, 1 and "2", so
        // those misid values can match them too.
        foreach (Variant now in _content)
        {
            if (now["tp"]._int == (long)((ulong)misid))
                return now["str"]._str;
        }
        return string.Empty;
    }
    public void PlayerRmisChangedCarry(uint rmisid)
    {
        return;
    }
    //循环任务
    private bool _course_string_flag = false;
    /// <summary>
    /// Line-break and indent markup set by get_course_string, and t_newline_0Px also by
    /// getMultiTowerStr. "{br}" is the break token these builders join lines with.
    /// </summary>
    private string t_newline_0Px;
    private string t_table;
    private bool _init_nm = false;
    public bool curMisAccept
    {
        get
        {
            // The daily mission counts as accepted when the server has an applied-award record for
            // it (GetAppawdRmis) or it is in the accepted-mission list. It is false when there is
            // no daily data or no misid key.
            if (_dailyMissionData == null)
                return false;
            if (!_dailyMissionData.ContainsKey("misid"))
                return false;
            Variant mis_rmis = GameDataManager.rmissionData.GetAppawdRmis((int)_dailyMissionData["misid"]);
            Variant existM = GameDataManager.missionData.get_accept_mis_info((uint)_dailyMissionData["misid"]);            
            return mis_rmis != null || existM != null;
        }
    }
    
    public bool curRjMisAccept
    {
        get
        {
            // Same test as curMisAccept, for the clan daily data. Before reading misid it checks
            // only that the data is not null.
            if (_dailyRjMissionData == null)
                return false;
            Variant mis_rmis = GameDataManager.rmissionData.GetAppawdRmis((int)_dailyRjMissionData["misid"]);
            Variant existM = GameDataManager.missionData.get_accept_mis_info((uint)_dailyRjMissionData["misid"]);
            return mis_rmis != null || existM != null;
        }
    }
    //氏族任务
    public void PlayerRjRmisChanged(uint rmisid)
    {
        // Ignored unless the task panel is visible, clan daily data exists, and the changed rmis
        // is the tracked one.
        if (false == GUIManager.TaskPanel.IsShow())
            return;
        if (_dailyRjMissionData == null)
            return;
        // On a match, the player's progress record is re-read first, because both branches below
        // depend on its current misid.
        if (rmisid == (uint)_dailyRjMissionData["rmis"])
        {
            _playerRjRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo((int)_dailyRjMissionData["rmis"]);
            if (curRjMisAccept)
            {
                GUIManager.TaskPanel.changeRjLabel();
            }
            else
            {
                // When not yet accepted, the tracked misid moves to the mission the progress
                // record now names. The award and goal views are cleared with 0, and
                // refreshRjMission refills them. misid must be updated before that call, since
                // refreshRjMission reads it.
                _dailyRjMissionData["misid"] = _playerRjRmisInfo["misid"];
                GUIManager.TaskPanel.setRjAwdData(0);
                GUIManager.TaskPanel.setRjGoalData(0);
                refreshRjMission();
            }
        }
    }
    public  void refreshRjMission()
    {
        // Returns silently when there is no clan daily data or no progress record, and logs when
        // rmis or misid is missing.
        if (_dailyRjMissionData == null)
            return;
        if (!_dailyRjMissionData.ContainsKey("rmis") ||
            !_dailyRjMissionData.ContainsKey("misid"))
        {
            Debug.Log("数据异常");
            return;
        }

        // The rmis id is also the key for the progress record and for the config that holds the
        // daily cap.
        int rmis = _dailyRjMissionData["rmis"];
        _playerRjRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo(rmis);

        if(null == _playerRjRmisInfo)
            return;
        
        int misid = _dailyRjMissionData["misid"];
        if (_lastRjData == null)
            _lastRjData = new Variant();

        cfg_mission_rmis rmiscfg = GameDataManager.rmissionData.GetRmisDesc(_dailyRjMissionData["rmis"]);
        // Example: fincnt 10 with dalycnt 10 marks the clan daily as fully done, which makes
        // _refreshRjMissStar refuse quality refreshes.
        _RjMissCompleteAll = _playerRjRmisInfo["fincnt"] >= rmiscfg.dalycnt;        
        
        // Panel widgets are updated only while the task panel is visible; the completion flag
        // above is updated either way.
        if (GUIManager.TaskPanel.IsShow())
        {
            GUIManager.TaskPanel.changeRjLabel();
            GUIManager.TaskPanel.setRjAwdData((uint)misid);
            GUIManager.TaskPanel.setRjGoalData(misid);
        }
    }
    //日常任务
    public void PlayerRmisChanged(uint rmisid)
    {
        // Normal daily counterpart of PlayerRjRmisChanged, with the same guards and the same
        // accepted/not-accepted split.
        if (false == GUIManager.TaskPanel.IsShow())
            return;
        if (_dailyMissionData == null)
            return;
        
        if (rmisid == (uint)_dailyMissionData["rmis"])
        {
            _playerRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo((int)_dailyMissionData["rmis"]);
            if (curMisAccept)
            {
                GUIManager.TaskPanel.changeLabel();
            }
            else
            {
                // Moves the tracked misid to the mission named by the fresh progress record,
                // clears the award and goal views with 0, and then _refreshDailyMission refills
                // them for the new misid.
                _dailyMissionData["misid"] = _playerRmisInfo["misid"];
                string str = string.Empty;
                GUIManager.TaskPanel.setAwdData(0);
                GUIManager.TaskPanel.setGoalData(0);
                _refreshDailyMission();
            }
        }
    }
    //品质刷新
    public void _refreshRjMissStar(Variant data)
    {
        // Quality refresh for the clan daily is refused when no data is tracked, when the mission
        // is already accepted, or when all of today's runs are done.
        if (_dailyRjMissionData == null)
            return;
        if (curRjMisAccept)
            return;
        if (_RjMissCompleteAll)
            return;

        // A quality at or above _max_qual (10 by default) shows the already-at-max tip and sends
        // nothing.
        if ((uint)data["qual"] >= _max_qual)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("clientError", Const.HAS_MAST_QUAL.ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        // With no free refreshes left, a player whose gold is below data["rgld"] gets no request
        // and no message. Otherwise the free and paid paths send the same RefreshQualRmis call.
        if (data["freecnt"] <= 0)//说明免费次数刷完了
        {
            if (PlayerManager.characterInfo.gold < data["rgld"])
            {
                return;
            }
            GameDataManager.rmissionData.RefreshQualRmis((uint)_dailyRjMissionData["rmis"], (uint)data["id"], _max_qual, true);
        }
        else
        {
            GameDataManager.rmissionData.RefreshQualRmis((uint)_dailyRjMissionData["rmis"], (uint)data["id"], _max_qual, true);
        }
    }
    public void refreshStarByYb()
    {        
        // Needs _playerRmisInfo to be loaded, since its appgoal supplies the costs rbndyb and ryb.
        Variant appgoal = _playerRmisInfo["appgoal"];
        long ybCount = PlayerManager.characterInfo.yb;
        long bndybCount = PlayerManager.characterInfo.bndyb;
        // Refused only when both currencies fall short. Example: rbndyb 20, ryb 20, bndyb 5 and yb
        // 30 proceeds, because yb alone covers ryb.
        if ((bndybCount < appgoal["rbndyb"]) && (ybCount < appgoal["ryb"]))
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-1001"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        GameDataManager.rmissionData.RefreshQualRmis((uint)_dailyMissionData["rmis"], (uint)appgoal["id"], _max_qual, true);
    }
    public void _refreshDailyMission()
    {
        // _dailyMissionData must already be set, because its rmis is read before anything else.
        // The method returns early when the player has no progress record or misid is missing.
        int rmis = _dailyMissionData["rmis"];
        _playerRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo(rmis);
        
        if (null == _playerRmisInfo)
            return;
        
        if (_dailyMissionData == null || !_dailyMissionData.ContainsKey("misid"))
            return;
        int misid = _dailyMissionData["misid"];
        if (_lastData == null)
            _lastData = new Variant();

        cfg_mission_rmis rmiscfg = GameDataManager.rmissionData.GetRmisDesc(_dailyMissionData["rmis"]);
        // Sets _completeAll when finished runs reach the daily cap, for example fincnt 8 against
        // dalycnt 8.
        _completeAll = _playerRmisInfo["fincnt"] >= rmiscfg.dalycnt;
        
        // Unlike refreshRjMission, this tests only that the TaskPanel object exists, not that it
        // is shown.
        if (GUIManager.TaskPanel)
        {
            GUIManager.TaskPanel.changeLabel();
            GUIManager.TaskPanel.setAwdData((uint)misid);
            GUIManager.TaskPanel.setGoalData(misid);
        }
    }
    public void setMissions(uint misid = 0)//10级引擎，gm,隐藏引擎
    {
        // Missions in the lvlMisID config list are handled elsewhere: neither the completion
        // handling nor the track refresh runs for them.
        if (_checkLevelMis(misid))
            return;
        //任务完结通知客户端进行一些操作
        if (misid > 0
            && !GameDataManager.missionData.is_mis_has_complete(misid)
            && GameDataManager.missionData.is_mis_complete(misid)
            )
        {
            // Runs only for a nonzero misid that is_mis_complete reports complete and
            // is_mis_has_complete does not yet. The default misid of 0 goes straight to the
            // refreshes.
            cfg_var_base cfg = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
            if (cfg!=null)
            {
                int rt = 0;//任务的rmis类型
                if (cfg.ContainsKey("rmis"))
                    rt = GameDataManager.rmissionData.GetRmisType(cfg.GetInt("rmis"));

                cfg_mission_awards awards = cfg.GetObj("awards") as cfg_mission_awards;
                // The panel is opened only for missions with no award NPC; missions with an award
                // NPC are handed in by talking to that NPC instead.
                if (awards.npc <= 0)
                {
                    int type = GameDataManager.missionData.get_mis_type((int)misid);
                    if (type == LINE_DAILY || type == LINE_ENTRUST)
                    {
                        if (cfg.GetInt("rmis") > 0)
                        {
                            // A mission whose rmis is in the level-1 clan rmis list opens the clan
                            // panel on its ClanTask tab. rmisPd counts the entries that do not
                            // match.
                            List<int> rmisArr = CfgDatabase.clientGeneralConfig.GetClanLvlRmis(1);
                            int rmisPd = 0;
                            for (int i = 0; i < rmisArr.Count; i++)
                            {
                                if (rmisArr[i] == cfg.GetInt("rmis"))
                                {
                                    GUIManager.ClanPanel.ShowPad(true);
                                    GUIManager.ClanPanel.SetTog("ClanTask");
                                }
                                else
                                {
                                    rmisPd++;
                                }
                            }
                            // rmisPd equals the list length only when no clan entry matched; the
                            // task panel then opens on pad 3 or 4 according to the rmis type.
                            if (rmisPd == rmisArr.Count)
                            {
                                if (rt == NORMAL_RMISSION)
                                {
                                    GUIManager.TaskPanel.ShowPad(true, 3);
                                }
                                else if (rt == RJ_RMISSION)
                                {
                                    GUIManager.TaskPanel.ShowPad(true, 4);
                                }
                            }
                        }
                    }


                }
            }         
            // With the task panel already showing the matching tab and the daily mission accepted,
            // its label is refreshed; currType 1 is the clan tab tested next.
            if (GUIManager.TaskPanel.IsShow() &&
                GUIManager.TaskPanel.currType == NORMAL_RMISSION &&
                curMisAccept)
            {
                GUIManager.TaskPanel.changeLabel();
            }
            if (GUIManager.TaskPanel.IsShow() &&
                GUIManager.TaskPanel.currType == 1 &&
                curRjMisAccept)
            {
                GUIManager.TaskPanel.changeRjLabel();
            }
        }
        // The clan task view refreshes before the track is rebuilt, and both run for every
        // non-level misid, including 0.
        _setClanMisPanelInfo();        
        _refreshMissionTrack(); 
    }
    private void _setClanMisPanelInfo()
    {
        if (GUIManager.ClanPanel.IsShow())
        {
            GUIManager.ClanPanel._clanTask.RefreshClanMis();
        }
        return;
    }
    protected void _refreshMissionTrack()
    {
        // Stores the fresh list in _content so GetMissionStr sees it, then gives the same list
        // instance to both panels.
        _content = getMissionContent();
        GUIManager.MainGUIPanel.SetTaskTrack(_content);        
        GUIManager.TaskPanel.SetTaskContent(_content);
        //副本中的界面刷新
        if (GUIManager.CopyGuidePanel._getTreasureGuild.gameObject.activeSelf)
        {
            // The treasure guide inside a level copy gets the list too, but only while its
            // GameObject is active.
            GUIManager.CopyGuidePanel._getTreasureGuild._setMission(_content);
        }
    }
    //刷新任务追踪
    public void RefreshMisTrack(string refreshType = "")		//参数为空：非完成任务时更换，刷新全部。未使用发包类型
    {
        //未替换组件前检测机制
        if (refreshType == "itemChange" && !_isNeedItemChangeRefresh)
            return;
        // A refresh caused by item or time changes is skipped unless the last build contained a
        // collect-item goal or a running timed mission. Any other refreshType rebuilds
        // unconditionally.
        if (refreshType == "timeChange" && !_has_tm_mis)
            return;

        // Builds and shows a new list but does not write it to _content.
        List<Variant> temp_arr = new List<Variant>();
        temp_arr = getMissionContent();
        GUIManager.MainGUIPanel.SetTaskTrack(temp_arr);
        GUIManager.TaskPanel.SetTaskContent(temp_arr);
    }
    public void on_mouse_clk_mission_track_btn_goto()
    {
        AutoLineMis();
    }
    //自动支线
    public void AutoLineMis()
    {

    }
    public void InitMissionData()
    {
    }
    private void initMissGoalText()
    {
        // Fills the goal templates from the mission_manager pack. get_goal_detail calls this once,
        // guarded by _isInitStr.
        t_goal_detail_talk = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_talk");
        t_goal_detail_microclient = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_microclient");
        t_goal_detail_itemUse = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_itemUse");
        t_goal_detail_aQuse = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_aQuse");
        t_goal_detail_kill = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_kill");
        t_goal_detail_kill_total = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_kill_total");
        t_goal_detail_Worldkill = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_Worldkill");
        t_goal_detail_jionClan = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_jionClan");
        t_goal_detail_enterLvl = SystemManager.database.GetLanguagePark("mission_manager", "t_goal_detail_enterLvl");
        complete_mis = SystemManager.database.GetLanguagePark("mission_manager", "complete_mis");
        flvl_title = SystemManager.database.GetLanguagePark("mission_manager", "flvl_title");
        fin_lvl_title = SystemManager.database.GetLanguagePark("mission_manager", "fin_lvl_title");
        fin_lvl_title_s = SystemManager.database.GetLanguagePark("mission_manager", "fin_lvl_title_s");
        fin_lvl_title_ss = SystemManager.database.GetLanguagePark("mission_manager", "fin_lvl_title_ss");
        fin_lvl_title_sss = SystemManager.database.GetLanguagePark("mission_manager", "fin_lvl_title_sss");
        use_eqp_title = SystemManager.database.GetLanguagePark("mission_manager", "use_eqp_title");
        kill_mon_title = SystemManager.database.GetLanguagePark("mission_manager", "kill_mon_title");
        talk_npc_title = SystemManager.database.GetLanguagePark("mission_manager", "talk_npc_title");
        on_prac_title = SystemManager.database.GetLanguagePark("mission_manager", "on_prac_title");
        market_title = SystemManager.database.GetLanguagePark("mission_manager", "market_title");
        clan_title = SystemManager.database.GetLanguagePark("mission_manager", "clan_title");
        compose_title = SystemManager.database.GetLanguagePark("mission_manager", "compose_title");
        enter_lvl_title = SystemManager.database.GetLanguagePark("mission_manager", "enter_lvl_title");
        go_finlvl = SystemManager.database.GetLanguagePark("mission_manager", "go_finlvl");
        go_practice = SystemManager.database.GetLanguagePark("mission_manager", "go_practice");
        go_getitem = SystemManager.database.GetLanguagePark("mission_manager", "go_getitem");
        go_first_charge = SystemManager.database.GetLanguagePark("mission_manager", "go_first_charge");
        go_compose = SystemManager.database.GetLanguagePark("mission_manager", "go_compose");
        go_forge = SystemManager.database.GetLanguagePark("mission_manager", "go_forge");
        go_stone = SystemManager.database.GetLanguagePark("mission_manager", "go_stone");
        go_jiuchongtianguan = SystemManager.database.GetLanguagePark("mission_manager", "go_jiuchongtianguan");
        go_clan = SystemManager.database.GetLanguagePark("mission_manager", "go_clan");
        go_market = SystemManager.database.GetLanguagePark("mission_manager", "go_market");
        go_lvl = SystemManager.database.GetLanguagePark("mission_manager", "go_lvl");
        go_lvl_name = SystemManager.database.GetLanguagePark("mission_manager", "go_lvl_name");
    }
    //获取入追踪的任务内容
    public List<Variant> getMissionContent()
    {
        // Colour markup prefixes are read once from clientGeneralConfig.taskColor; an empty
        // mainBranchColor means they have not been read yet. Each prefix is closed later with
        // "[-]".
        if (string.IsNullOrEmpty(mainBranchColor))
        {
            mainBranchColor = CfgDatabase.clientGeneralConfig.taskColor.mainBranchColor.val;
            titleColor = CfgDatabase.clientGeneralConfig.taskColor.titleColor.val;
            completeColor = CfgDatabase.clientGeneralConfig.taskColor.completeColor.val;
            hasFinishTimerColor = CfgDatabase.clientGeneralConfig.taskColor.hasFinishTimerColor.val;
            hasfailTimerColor = CfgDatabase.clientGeneralConfig.taskColor.hasfailTimerColor.val;
            verbColor = CfgDatabase.clientGeneralConfig.taskColor.verbColor.val;
            misDescColor = CfgDatabase.clientGeneralConfig.taskColor.misDescColor.val;
            dailytitleColor = CfgDatabase.clientGeneralConfig.taskColor.dailytitleColor.val;
            dailydescColor = CfgDatabase.clientGeneralConfig.taskColor.dailydescColor.val;
            dailyColor = CfgDatabase.clientGeneralConfig.taskColor.dailyColor.val;
            dailyOpenUIColor = CfgDatabase.clientGeneralConfig.taskColor.dailyOpenUIColor.val;
            hasitemColor = CfgDatabase.clientGeneralConfig.taskColor.hasitemColor.val;
            killmonColor = CfgDatabase.clientGeneralConfig.taskColor.killmonColor.val;
            dailyNumberColor = CfgDatabase.clientGeneralConfig.taskColor.dailyNumberColor.val;
        }
        // Type and title templates are loaded together the first time, keyed on _mis_type_1 being
        // null.
        if (_mis_type_1 == null)
        {
            _mis_type_1 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_1");
            _mis_type_2 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_2");
            _mis_type_3 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_3");
            _mis_type_4 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_4");
            _mis_type_5 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_5");
            _mis_type_6 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_6");
            _mis_type_7 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mis_type_7");
            _misTitle_type_1 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_1");
            _misTitle_type_2 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_2");
            _misTitle_type_3 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_3");
            _misTitle_type_4 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_4");
            _misTitle_type_5 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_5");
            _misTitle_type_6 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_6");
            _misTitle_type_7 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_7");
            _misTitle_type_8 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_8");
            _sp_misTitle_1 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_1");
            _sp_misTitle_2 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_2");
            _sp_misTitle_3 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_3");
            _sp_misTitle_4 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_4");
            _sp_misTitle_5 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_5");
            _sp_misTitle_6 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_6");
            _sp_misTitle_7 = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "sp_misTitle_7");
            _hasComplete = string.Empty;
            _noComplete = string.Empty;
            _lateral = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "lateral");
            _daly = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "daly");
            _canAccept = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "canAcceptMis");
        }
        // Per-build flags start from their defaults. The loops below and get_goal_detail switch
        // them, and RefreshMisTrack reads them afterwards.
        _rmisIsAllComplete = true;
        _isNeedItemChangeRefresh = false;
        _has_tm_mis = false;
        _showAutoGame = true;
        string levelStr = string.Empty;
        string rmisCnt = string.Empty;
        string skexpTitle = string.Empty;
        cfg_var_base conf;
        // sb is replaced for each mission. After both loops it still holds the text of the last
        // mission that got as far as building one, which the auto-game test further down inspects.
        StringBuilder sb = new StringBuilder();
        int line;
        int type;
        List<Variant> result = new List<Variant>();
        Variant item = new Variant();
        int branchCompleteCnt = 0;
        string onClkNm = "onMissTrackClick";
        string onOverNm = "onMissTrackOver";
        string onOutNm = "onMissTrackOut";
        // Ids in the no_comlete_mis config list are loaded once. Such missions get no goal or
        // hand-in line when accepted and no accept link when acceptable.
        if (hideMissArr == null)
            hideMissArr = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("no_comlete_mis").ToArray();
        RoleInfo role = PlayerManager.characterInfo;

        //已接任务
        foreach (KeyValuePair<int, Variant> pair in GameDataManager.missionData.misacept._uintdct)
        {
            // Each accepted mission starts its text with mainBranchColor and a %s placeholder.
            // DebugTrace.Printf later fills that placeholder with the line title.
            Variant mis = pair.Value;
            sb = new StringBuilder();
            sb.Append(mainBranchColor);
            sb.Append("%s[-]");
            conf = MissionData.GetMisConfByConfigData(mis["configdata"]);
            if (conf == null)
                continue;
            // Level-engine missions from lvlMisID are left out of the track.
            if (_checkLevelMis((uint)conf.GetInt("id")))
                continue;
            cfg_var_base campConf = CfgDatabase.svrMissionConfig.get_mission_conf((uint)conf.GetInt("id"), PlayerManager.characterInfo.camp);
            // A null detail means a needed config lookup failed inside get_goal_detail, so the
            // mission is skipped.
            Variant goalDetail = get_goal_detail(conf, null, "#c1472b", onClkNm, true, onOverNm, onOutNm);
            if (goalDetail == null)
                continue;
            bool complete = (bool)goalDetail["complete"];
            uint awardNpc = (uint)(conf.GetObj("awards") as cfg_mission_awards).npc;
            Variant spTitle = getSpShowMissTitle((int)mis["misid"]);
            string misName;
            // An accepted rmis mission that is no longer acceptable is dropped from the track and
            // aborted when is_cant_abord_mis allows it. A valid one takes its name from the
            // rmisName pack keyed by the rmis id.
            if (conf.ContainsKey("rmis"))
            {
                cfg_var_base rmisConf = MissionData.GetMisConfByConfigData(mis["configdata"]);
                if (!GameDataManager.missionData.is_can_accept_able_rmis(rmisConf))
                {
                    if (GameDataManager.missionData.is_cant_abord_mis(rmisConf.GetInt("id"), campConf))
                        GameDataManager.missionData.AbordMis(rmisConf.GetInt("id"));
                    continue;
                }
                misName = SystemManager.database.GetLanguagePark("rmisName", conf.GetInt("rmis").ToString());
            }
            else
            {
                misName = CfgDatabase.svrMissionConfig.getMisName((uint)conf.GetInt("id"));
            }
            // Special titles with cnt and cntNum fill the name template; see getSpShowMissTitle
            // for how those numbers are derived.
            if (spTitle != null && spTitle.ContainsKey("cnt") && spTitle.ContainsKey("cntNum"))
                misName = DebugTrace.Printf(misName, (string)spTitle["cnt"], (string)spTitle["cntNum"]);
            type = GameDataManager.missionData.get_mis_type((int)mis["misid"]);
            // Daily and entrust missions append a count such as "3/10" from getRmisCnt. An empty
            // count means no progress record, or the cap has been reached, and drops the entry.
            if (type == LINE_ENTRUST || type == LINE_DAILY)
            {
                rmisCnt = getRmisCnt(conf.GetInt("rmis"));
                if (rmisCnt == string.Empty)
                    continue;
                _rmisIsAllComplete = false;
                misName += rmisCnt;
            }
            // Completed activity missions are not listed.
            if (complete && type == LINE_ACT)
                continue;
            misName = titleColor + misName + "[-]";
            sb.Append(misName);
            sb.Append("\n");
            Variant acceptInfo = GameDataManager.missionData.get_accept_mis_info((uint)conf.GetInt("id"));
            Variant goal = GameDataManager.missionData.get_mission_goal(conf, 0);
            string levelMis = string.Empty;
            // When the goal's first attchk minimum is above the role level, levelMis holds a
            // requirement text with links. For example, level 30 against min 35 shows it in place
            // of the hand-in link once goals are met.
            if (goal.ContainsKey("attchk") && role.level < (uint)goal["attchk"][0]["min"])
                levelMis = LevelMisList((int)mis["misid"], (int)goal["attchk"][0]["min"]);
            //限时任务
            if (goal.ContainsKey("tm"))
            {
                // fintm is in seconds, so the server clock in milliseconds is divided by 1000.
                // With fintm 1000 and now 940, 60 seconds remain and are formatted by
                // get_time_ydms; otherwise the timeout label is shown.
                if ((string)acceptInfo != string.Empty && acceptInfo["data"].ContainsKey("fintm"))
                {
                    long now = NetSocket.Connection.cur_server_ms_tm / 1000;
                    if (acceptInfo["data"]["fintm"]._int > now)
                    {
                        sb.Append(hasFinishTimerColor);
                        sb.Append(t_timeLeft);
                        sb.Append(TimerManager.get_time_ydms((uint)(acceptInfo["data"]["fintm"]._int - now), false) + "[-]");
                        _has_tm_mis = true;
                    }
                    else
                    {
                        sb.Append(hasfailTimerColor);
                        sb.Append(t_misLose);
                        sb.Append("[-]");
                    }
                }
                sb.Append("\n");
            }
            // Missions in no_comlete_mis skip this block, so they show only their title and any
            // timer line.
            if (Array.IndexOf(hideMissArr, conf.GetInt("id")) < 0)
            {
                // A completed extension mission adds to branchCompleteCnt. Clan-territory missions
                // add nothing here. Otherwise the hand-in line links AutoMis_<misid> to the award
                // NPC's name, or to complete_mis or complete text when there is no award NPC.
                if (complete)
                {
                    if (type == LINE_EXTENSION)
                        branchCompleteCnt++;
                    cfg_mission_accept accept = conf.GetObj("accept") as cfg_mission_accept;
                    bool clanTerritory = accept.ContainsKey("clan_territory") && accept.GetInt("clan_territory") != 0;
                    if (!clanTerritory)
                    {
                        if (!string.IsNullOrEmpty(levelMis))
                        {
                            sb.Append(levelMis);
                        }
                        else
                        {
                            string npcStr;
                            if (awardNpc > 0)
                                npcStr = SystemManager.database.GetLanguagePark("npcName", awardNpc.ToString());
                            else if (type == LINE_EXTENSION)
                                npcStr = SystemManager.database.GetLanguagePark("mission_manager", "complete_mis");
                            else
                                npcStr = SystemManager.database.GetLanguagePark("mission_manager", "complete");
                            if (awardNpc > 0)
                            {
                                sb.Append(verbColor);
                                sb.Append(talk_npc_title);
                                sb.Append("[-]");
                            }
                            sb.Append("[u]");
                            sb.Append(misDescColor);
                            sb.Append("[url=AutoMis_");
                            sb.Append(mis["misid"]._str);
                            sb.Append("]");
                            sb.Append(npcStr);
                            sb.Append("[/url][-][/u]");
                            if (awardNpc > 0)
                                sb.Append(get_npc_trans_event(awardNpc, (uint)mis["misid"], "onMissTrackClick", "fly"));
                        }
                    }
                }
                else
                {
                    sb.Append(goalDetail["str"]._str);
                }
            }
            // Every entry carries tp (mission id), linetp and, if configured, wm. A line type
            // matched by none of the branches below still yields an entry with tp, linetp and
            // complete, but with no type or str.
            line = type;
            item = new Variant();
            item["tp"] = conf.GetInt("id");
            item["linetp"] = type;
            if (conf.ContainsKey("wm"))
                item["wm"] = conf.GetInt("wm");
            // The branches test different values of line, so at most one runs; each replaces the
            // %s placeholder with that line's title.
            if (line == LINE_MAIN)
            {
                _showAutoGame = false;
                item["type"] = 2;
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_1);
            }
            if (line == LINE_EXTENSION)
            {
                // Extension missions that getSpShowMissTitle marks as not showable are dropped
                // before being added.
                if (spTitle == null || !(bool)spTitle["isCanShow"])
                    continue;
                item["type"] = 6;
                item["ExmistypeTemp"] = GameDataManager.missionData.get_Exmis_type(conf.GetInt("id"));
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_2);
            }
            if (line == LINE_LOOP)
            {
                item["type"] = 8;
                item["str"] = sb.ToString();
            }
            // Daily and entrust entries also record misine 4 and their rmis type, which panels can
            // use to tell normal and clan dailies apart.
            if (line == LINE_DAILY || line == LINE_ENTRUST)
            {
                _showAutoGame = false;
                item["type"] = 4;
                item["misine"] = 4;
                item["rmistype"] = GameDataManager.rmissionData.GetRmisType(conf.GetInt("rmis"));
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_4);
            }
            if (line == LINE_JOB)
            {
                _showAutoGame = false;
                item["type"] = 7;
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_7);
            }
            if (line == LINE_ACT)
            {
                item["type"] = 6;
                item["ExmistypeTemp"] = GameDataManager.missionData.get_Exmis_type(conf.GetInt("id"));
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_8);
            }
            item["complete"] = complete;
            result.Add(item);
        }

        //可接任务
        List<Variant> acceptedRmis = GameDataManager.rmissionData.GetPlayerAcceptedRmis();
        uint rmisId = 0;
        List<cfg_var_base> acceptableList = GameDataManager.missionData.acceptable_mis;
        for (int i = 0; i < acceptableList.Count; i++)
        {
            cfg_var_base acceptable = acceptableList[i];
            uint misid = (uint)acceptable.GetInt("id");
            conf = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
            cfg_mission_accept accept = conf.GetObj("accept") as cfg_mission_accept;
            if (_checkLevelMis(misid))
                continue;
            type = GameDataManager.missionData.get_mis_type((int)misid);
            // For rmis missions, clan-only rmis are skipped for players without a clan, and so are
            // rmis already held or already handled. Example: rmis 7 lists missions 501 and 502 and
            // its current-quality mission is 502; 501 is skipped, 502 is shown, and 7 is recorded
            // so later ones are skipped.
            if (conf.ContainsKey("rmis"))
            {
                rmisId = (uint)conf.GetInt("rmis");
                List<int> clanRmis = CfgDatabase.clientGeneralConfig.GetClanLvlRmis(1);
                if (clanRmis != null && clanRmis.IndexOf((int)rmisId) >= 0 && PlayerManager.characterInfo.clanid <= 0)
                    continue;
                if (RMissionData.IsArrayHasValue(acceptedRmis, (int)rmisId))
                    continue;
                if (GameDataManager.rmissionData.IsRmisCanAccept((int)rmisId))
                {
                    // An rmis that cannot be accepted now is recorded and skipped, so none of its
                    // missions appear.
                    if (conf.GetInt("id") == GameDataManager.rmissionData.GetPlayerRmisCurrQualMis(rmisId))
                        acceptedRmis.Add((Variant)rmisId);
                    else
                        continue;
                }
                else
                {
                    acceptedRmis.Add((Variant)rmisId);
                    continue;
                }
            }
            // Acceptable entries use dailyColor and title colours instead of the accepted-mission
            // colours.
            sb = new StringBuilder();
            sb.Append(dailyColor);
            sb.Append("%s[-]");
            uint npcId = (uint)accept.GetInt("npc");
            cfg_npc_npc npc = CfgDatabase.svrNpcConfig.get_npc_data(npcId);
            string misName;
            if (conf.ContainsKey("rmis"))
                misName = SystemManager.database.GetLanguagePark("rmisName", rmisId.ToString());
            else
                misName = CfgDatabase.svrMissionConfig.getMisName(misid);
            Variant spTitle = getSpShowMissTitle((int)misid);
            if (spTitle != null && spTitle.ContainsKey("cnt") && spTitle.ContainsKey("cntNum"))
                misName = DebugTrace.Printf(misName, (string)spTitle["cnt"], (string)spTitle["cntNum"]);
            // The remaining count is appended in dailyNumberColor; an empty count drops the entry,
            // as in the accepted loop.
            if (type == LINE_ENTRUST || type == LINE_DAILY)
            {
                if (acceptable.ContainsKey("rmis"))
                    rmisCnt = getRmisCnt(acceptable.GetInt("rmis"));
                if (rmisCnt == string.Empty)
                    continue;
                _rmisIsAllComplete = false;
                misName = misName + dailyNumberColor + rmisCnt + "[-]";
            }
            misName = dailytitleColor + misName + "[-]";
            sb.Append(misName);
            sb.Append("\n");
            // Each unmet accept requirement appends a requirement text and suppresses the accept
            // link. Level and joblvl compare with min; carrlvl must reach the configured equal
            // value.
            bool showAccept = true;
            if (accept.ContainsKey("attchk"))
            {
                List<cfg_attchk_base> attchks = accept.GetObj("attchk") as List<cfg_attchk_base>;
                for (int k = 0; k < attchks.Count; k++)
                {
                    // Uses level_ here, whereas the accepted loop compares role.level.
                    if (attchks[k].name == "level" && PlayerManager.characterInfo.level_ < attchks[k].min)
                    {
                        sb.Append(LevelMisList((int)misid, attchks[k].min));
                        showAccept = false;
                    }
                    else if (attchks[k].name == "joblvl" && PlayerManager.characterInfo.joblvl < attchks[k].min)
                    {
                        sb.Append(LevelMisList((int)misid, attchks[k].min));
                        showAccept = false;
                    }
                    else if (attchks[k].name == "carrlvl" && PlayerManager.characterInfo.carrlvl < attchks[k].equal)
                    {
                        sb.Append(CarrlvlMisList((int)misid, attchks[k].equal));
                        showAccept = false;
                    }
                }
            }
            // Ids in no_comlete_mis never show an accept link, even when every requirement is met.
            if (Array.IndexOf(hideMissArr, conf.GetInt("id")) > -1)
                showAccept = false;
            if (showAccept)
            {
                bool needBook = false;
                bool needSkexp = false;
                bool skexpEnough = false;
                Variant bookInfo = null;
                string acceptStr = string.Empty;
                // Clan-territory missions get no accept line. Otherwise the link text is chosen in
                // order: the accept NPC's name, a skexp progress text, skill-book progress for job
                // missions that need a book, or generic accept text.
                bool clanTerritory = accept.ContainsKey("clan_territory") && accept.GetInt("clan_territory") != 0;
                if (!clanTerritory)
                {
                    // A configured NPC takes priority over skexp and the skill book, which are
                    // then not shown on this line.
                    if (npc != null)
                    {
                        acceptStr = SystemManager.database.GetLanguagePark("npcName", npc.id.ToString());
                    }
                    else if (accept.ContainsKey("skexp"))
                    {
                        int skexp = PlayerManager.characterInfo.skexp;
                        skexpTitle = SystemManager.database.GetLanguagePark("transfer", "need_skexp_tile");
                        acceptStr = SystemManager.database.GetLanguagePark("transfer", "need_skexp_txt");
                        string needStr;
                        // Requirements of 100000 or more are shortened: 250000 gives floor(2.5) =
                        // 2, then "0" and the unit text, so "20" plus the unit. Smaller values
                        // print in full.
                        if (accept.GetInt("skexp") >= 100000)
                            needStr = Math.Floor(accept.GetInt("skexp") / 100000d) + "0" + SystemManager.database.GetLanguagePark("team_lvl", "teamlvl_profit");
                        else
                            needStr = accept.GetInt("skexp").ToString();
                        if (skexp >= accept.GetInt("skexp"))
                            acceptStr = DebugTrace.Printf(acceptStr, "[00FF00]" + skexp + "[-]", needStr);
                        else
                            acceptStr = DebugTrace.Printf(acceptStr, "[FF0000]" + skexp + "[-]", needStr);
                        // The player's own skexp shows green when it reaches the requirement and
                        // red when it falls short; skexpEnough picks the link target below.
                        needSkexp = true;
                        if (skexp >= accept.GetInt("skexp"))
                            skexpEnough = true;
                    }
                    else if (type == LINE_JOB && isNeedLearenBook(conf))
                    {
                        needBook = true;
                        bookInfo = getTranserMisLearnSkillName(conf);
                        if (bookInfo != null)
                            acceptStr = bookInfo["str"]._str;
                    }
                    else
                    {
                        acceptStr = SystemManager.database.GetLanguagePark("mission", "accept");
                    }
                    if (npc != null)
                    {
                        sb.Append(verbColor);
                        sb.Append(talk_npc_title);
                        sb.Append("[-]");
                    }
                    // The book-learning path opens the skill UI only while bookInfo reports that
                    // the book level is too low; otherwise, or when no book config was found
                    // (bookInfo null), it falls through to the normal accept link.
                    if (needBook && bookInfo != null && !(bool)bookInfo["isCanAcept"])
                    {
                        sb.Append(dailyOpenUIColor);
                        sb.Append("[url=openui_skill_2]");
                        sb.Append(acceptStr);
                        sb.Append("[/url][-]");
                    }
                    else if (needSkexp)
                    {
                        // Enough skexp links to AutoMis_, which runs the mission; otherwise the
                        // link goes to LearnBook_ with the mission id.
                        sb.Append(skexpTitle);
                        sb.Append(dailyOpenUIColor);
                        if (skexpEnough)
                            sb.Append("[url=AutoMis_");
                        else
                            sb.Append("[url=LearnBook_");
                        sb.Append(misid);
                        sb.Append("]");
                        sb.Append(acceptStr);
                        sb.Append("[/url][-]");
                    }
                    else
                    {
                        sb.Append(dailyOpenUIColor);
                        sb.Append("[url=AutoMis_");
                        sb.Append(misid);
                        sb.Append("]");
                        sb.Append(acceptStr);
                        sb.Append("[/url][-]");
                    }
                    sb.Append(get_npc_trans_event(npcId, misid, "onMissTrackClick", "fly"));
                }
            }
            // The no_accept_mis list is read from config on every acceptable mission rather than
            // cached.
            List<int> noAcceptMis = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("no_accept_mis");
            if (noAcceptMis.IndexOf(conf.GetInt("id")) < 0)
                sb.Append(_newline);
            // Missions that need skexp or a skill book get an extra hint line. For the book, the
            // hint links openui_skill_2_1.
            if (accept.ContainsKey("skexp"))
            {
                sb.Append(SystemManager.database.GetLanguagePark("mission", "getskexp"));
                sb.Append(_newline);
            }
            if (type == LINE_JOB && isNeedLearenBook(conf))
            {
                sb.Append("[url=openui_skill_2_1]");
                sb.Append(SystemManager.database.GetLanguagePark("mission", "getskbook"));
                sb.Append("[/url]");
                sb.Append(_newline);
            }
            // Acceptable entries have no linetp or complete key, so misSortByComplete treats them
            // as equal to anything. An ACT or other unmatched line type leaves only tp and wm.
            line = type;
            item = new Variant();
            item["tp"] = (Variant)misid;
            if (conf.ContainsKey("wm"))
                item["wm"] = conf.GetInt("wm");
            if (line == LINE_MAIN)
            {
                _showAutoGame = false;
                item["type"] = 2;
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_1);
            }
            else if (line == LINE_EXTENSION)
            {
                // Unlike the accepted loop, the extension title here comes from spTitle, which may
                // be a configured special title.
                if (spTitle == null || !(bool)spTitle["isCanShow"])
                    continue;
                item["type"] = 6;
                item["ExmistypeTemp"] = GameDataManager.missionData.get_Exmis_type(conf.GetInt("id"));
                item["str"] = DebugTrace.Printf(sb.ToString(), (string)spTitle["title"]);
            }
            else if (line == LINE_JOB)
            {
                item["type"] = 7;
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_7);
            }
            else if (line == LINE_LOOP)
            {
                item["type"] = 8;
                item["str"] = sb.ToString();
            }
            else if (line == LINE_DAILY || line == LINE_ENTRUST)
            {
                _showAutoGame = false;
                item["type"] = 4;
                item["str"] = DebugTrace.Printf(sb.ToString(), _misTitle_type_4);
                // rmistype is 0 for daily-type missions that have no rmis.
                if (conf.ContainsKey("rmis"))
                    item["rmistype"] = GameDataManager.rmissionData.GetRmisType(conf.GetInt("rmis"));
                else
                    item["rmistype"] = 0;
            }
            result.Add(item);
        }

        //副本关卡
        levelStr = getLevelStr();
        // Level recommendations go in as one entry with tp 0 and type 12, and only when
        // getLevelStr finds a level with attempts left.
        if (!string.IsNullOrEmpty(levelStr))
        {
            Variant levelItem = new Variant();
            levelItem["tp"] = 0;
            levelItem["str"] = levelStr;
            levelItem["type"] = 12;
            result.Add(levelItem);
        }
        //自动游戏推荐
        if (sb.ToString() == string.Empty || _showAutoGame)
        {
            // Added when no mission got as far as building text, or when no main, daily, entrust
            // or accepted job mission cleared _showAutoGame.
            Variant autoItem = new Variant();
            autoItem["tp"] = 1;
            autoItem["str"] = _recommendAutoGame();
            autoItem["type"] = 0;
            result.Add(autoItem);
        }
        //答题
        if (PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("dati"))
        {
            // The quiz entry uses tp "2" and type 4 and appears only at or above the configured
            // dati level.
            item = new Variant();
            item["tp"] = "2";
            item["type"] = 4;
            item["str"] = SystemManager.database.GetLanguagePark("mission_manager", "main_dati");
            if (GameDataManager.playerFunData.answerdata != null)
            {
                // Fewer than 20 answers in set 1 always shows the entry. From 20 answers on, it
                // needs a ProbOfAnswer(1) of at least 0.6; it then shows while award_flag is not 1
                // if set 2 exists, or while EndTime has not passed if set 2 is absent.
                if (GameDataManager.playerFunData.answerdata[1].Count < 20)
                {
                    result.Add(item);
                }
                else if (GameDataManager.playerFunData.ProbOfAnswer(1) >= 0.6)
                {
                    if (GameDataManager.playerFunData.answerdata.ContainsKey(2) && GameDataManager.playerFunData.answerdata[2].Count >= 0)
                    {
                        if (GameDataManager.playerFunData.award_flag != 1)
                            result.Add(item);
                    }
                    else if (GameDataManager.playerFunData.EndTime >= NetSocket.Connection.cur_server_tm)
                    {
                        result.Add(item);
                    }
                }
            }
        }
        // The final order comes from misSortByMisline. List.Sort is not stable, so entries whose
        // misline ranks equal may change relative order between builds.
        result.Sort(new Comparison<Variant>(misSortByMisline));
        refreshBranchMissBtnState(branchCompleteCnt);
        return result;
    }
    public void refreshRmis()
    {
    }
    protected string getRmisCnt(int rmis)
    {
        // Returns "done/cap" text, or an empty string when the player has no record, the config is
        // missing, or the cap has been reached.
        Variant rmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo(rmis);
        if (rmisInfo != null)
        {
            int cnt = 0;
            cfg_mission_rmis rmisCfg = GameDataManager.rmissionData.GetRmisDesc(rmis);
            // Type 1 derives the count as dalycnt minus the record's cnt, so dalycnt 10 and cnt 7
            // gives "3/10". Types 2 and 3 use fincnt directly, and fincnt 10 of 10 returns empty.
            if ((int)rmisInfo["type"] == 1)
                cnt = rmisCfg.dalycnt - rmisInfo["cnt"]._int;
            else if ((int)rmisInfo["type"] == 2 || (int)rmisInfo["type"] == 3)
                cnt = (int)rmisInfo["fincnt"];
            if (rmisCfg != null)
            {
                if (cnt >= rmisCfg.dalycnt)
                    return string.Empty;
                return cnt + "/" + rmisCfg.dalycnt;
            }
        }
        return string.Empty;
    }
    public string get_npc_trans_event(uint npc_id, uint misid = 0, string onClkNm = "onMissTrackClick", string fly = "fly")
    {
        return string.Empty;
    }
    public Variant get_mission_goal(Variant data)
    {
        // Prefers the goal for the player's class (carr) from carr_goal, falling back to the
        // shared goal when that class has no entry.
        if (data == null)
            return null;
        if (data.ContainsKey("carr_goal"))
        {
            Variant carrGoal = data["carr_goal"];
            int carr = PlayerManager.characterInfo.carr;
            if (carrGoal.ContainsKey(carr))
                return carrGoal[carr];
        }
        return data["goal"];
    }
    public void AutoMis(uint misid)
    {
        // Does nothing when the mission has no config for the player's camp.
        cfg_var_base conf = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
        if (conf == null)
            return;
        // The rmis type is computed up front because both the panel-opening paths below branch on
        // it.
        int rmisType = 0;
        if (conf.ContainsKey("rmis"))
            rmisType = GameDataManager.rmissionData.GetRmisType(conf.GetInt("rmis"));
        cfg_mission_awards awards = conf.GetObj("awards") as cfg_mission_awards;
        // Completed daily and entrust missions with no award NPC open the clan task tab or the
        // task panel, as in setMissions, and then still fall through to the action dispatch below.
        if (awards.npc <= 0)
        {
            int type = GameDataManager.missionData.get_mis_type((int)misid);
            if ((type == LINE_DAILY || type == LINE_ENTRUST) && GameDataManager.missionData.is_mis_complete(misid))
            {
                List<int> clanRmis = CfgDatabase.clientGeneralConfig.GetClanLvlRmis(1);
                int otherCnt = 0;
                for (int i = 0; i < clanRmis.Count; i++)
                {
                    if (clanRmis[i] == conf.GetInt("rmis"))
                    {
                        GUIManager.ClanPanel.ShowPad(true);
                        GUIManager.ClanPanel.SetTog("ClanTask");
                    }
                    else
                    {
                        otherCnt++;
                    }
                }
                if (otherCnt == clanRmis.Count)
                {
                    if (rmisType == NORMAL_RMISSION)
                        GUIManager.TaskPanel.ShowPad(true, 3);
                    else if (rmisType == RJ_RMISSION)
                        GUIManager.TaskPanel.ShowPad(true, 4);
                }
            }
        }
        // Dispatch depends on the config: storyline missions without rmis, rmis missions, and
        // everything else take separate paths.
        bool accepted = GameDataManager.missionData.is_accepted_mis(misid);
        cfg_mission_accept accept = conf.GetObj("accept") as cfg_mission_accept;
        AIActDoMission doMission;
        // Storyline (misline) missions walk their line with AIActDoMisLine once accepted, and also
        // for misline 1 before acceptance.
        if (conf.ContainsKey("misline") && conf.GetInt("misline") > 0 && !conf.ContainsKey("rmis"))
        {
            if (accepted || conf.GetInt("misline") == 1)
            {
                PlayController.Instance.components.aiMgr.stop();
                AIActDoMisLine doMisLine = new AIActDoMisLine(APP.createGroup("misline", conf.GetInt("misline")));
                PlayController.Instance.components.aiMgr.doAct(doMisLine);
            }
            else
            {
                // An unaccepted storyline mission with no accept NPC is accepted by a direct
                // request, with no movement.
                uint npcId = (uint)accept.GetInt("npc");
                if (npcId <= 0)
                {
                    c2s_accept_mis req = new c2s_accept_mis();
                    req.misid = misid;
                    NetworkManager.ClientHandle.Send(req);
                }
                else
                {
                    PlayController.Instance.components.aiMgr.stop();
                    AIActDoMisLine doMisLine = new AIActDoMisLine(APP.createGroup("misline", conf.GetInt("misline")));
                    PlayController.Instance.components.aiMgr.doAct(doMisLine);
                }
            }
        }
        else if (conf.ContainsKey("rmis"))
        {
            // rmis missions with no accept NPC run at once when accepted; otherwise they open the
            // clan or task panel so the player can take them there.
            if (accept.npc <= 0)
            {
                if (accepted)
                {
                    PlayController.Instance.components.aiMgr.stop();
                    doMission = new AIActDoMission(APP.createGroup("misid", misid));
                    PlayController.Instance.components.aiMgr.doAct(doMission);
                }
                else
                {
                    List<int> clanRmis = CfgDatabase.clientGeneralConfig.GetClanLvlRmis(1);
                    int otherCnt = 0;
                    for (int i = 0; i < clanRmis.Count; i++)
                    {
                        if (clanRmis[i] == conf.GetInt("rmis"))
                        {
                            GUIManager.ClanPanel.ShowPad(true);
                            GUIManager.ClanPanel.SetTog("ClanTask");
                        }
                        else
                        {
                            otherCnt++;
                        }
                    }
                    if (otherCnt == clanRmis.Count)
                    {
                        if (rmisType == NORMAL_RMISSION)
                            GUIManager.TaskPanel.ShowPad(true, 3);
                        else if (rmisType == RJ_RMISSION)
                            GUIManager.TaskPanel.ShowPad(true, 4);
                    }
                }
            }
            else
            {
                // The NPC to approach is the award NPC once the mission is complete, otherwise the
                // accept NPC. With neither, the mission action runs without movement.
                int npcId = 0;
                if (GameDataManager.missionData.is_mis_complete(misid))
                {
                    if (awards.npc > 0)
                        npcId = awards.npc;
                }
                else if (accept.npc > 0)
                {
                    npcId = accept.npc;
                }
                if (npcId > 0)
                {
                    // The current AI is stopped, then doMission is queued before the cross-map
                    // move to that NPC.
                    PlayController.Instance.components.aiMgr.stop();
                    AIActCrossMapMove move = new AIActCrossMapMove(APP.createGroup("npcid", npcId));
                    doMission = new AIActDoMission(APP.createGroup("misid", misid));
                    PlayController.Instance.components.aiMgr.doAct(doMission);
                    PlayController.Instance.components.aiMgr.doAct(move);
                }
                else
                {
                    PlayController.Instance.components.aiMgr.stop();
                    doMission = new AIActDoMission(APP.createGroup("misid", misid));
                    PlayController.Instance.components.aiMgr.doAct(doMission);
                }
            }
        }
        else
        {
            // Missions outside the storyline and rmis paths queue their action without stopping
            // the current AI.
            doMission = new AIActDoMission(APP.createGroup("misid", misid));
            PlayController.Instance.components.aiMgr.doAct(doMission);
        }
    }

    public void AutoAceptMission(uint misid)
    {
        // Only missions with no accept NPC are accepted here, by a direct request; others do
        // nothing.
        cfg_var_base conf = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
        cfg_mission_accept accept = conf.GetObj("accept") as cfg_mission_accept;
        uint npcId = (uint)accept.npc;
        if (npcId <= 0)
        {
            c2s_accept_mis req = new c2s_accept_mis();
            req.misid = misid;
            NetworkManager.ClientHandle.Send(req);
        }
    }
    public Variant get_goal_detail(cfg_var_base mis, Variant cur = null, string color = "#FF0000",
                                   string onClkNm = "onMissTrackClick", bool isaccept = true,
                                   string onOverNm = "onMissTrackOver", string onOutNm = "onMissTrackOut")
    {
        // doneColor is the colour of finished pzckp, pzkp and kp steps; the color argument is used
        // while they are unfinished.
        string doneColor = "#ffffff";
        if (mis == null)
            return null;
        // The first call loads the goal templates, so later calls only format text.
        if (!_isInitStr)
        {
            _isInitStr = true;
            initMissGoalText();
        }
        string splitStr = string.Empty;
        string lineStr = string.Empty;
        // Every step is added under key "0"; _get_mis_goal_detail_info then joins that group's
        // strings in insertion order.
        Variant steps = new Variant();
        steps.setToDct();
        cfg_var_base goalConf = null;
        // The goal comes from carr_goal for the player's class when that dictionary exists,
        // otherwise from the first entry of the goal list.
        cfg_mission_carr_goal_dict carrGoal = mis.GetObj("carr_goal") as cfg_mission_carr_goal_dict;
        if (carrGoal != null)
            goalConf = carrGoal[PlayerManager.characterInfo.carr];
        else
            goalConf = get_goal_conf(mis);
        int misId = mis.GetInt("id");
        int misType = GameDataManager.missionData.get_mis_type(misId);
        string[] links;
        string itemName = string.Empty;
        string detailStr = string.Empty;
        string title = string.Empty;
        string text = string.Empty;
        string activeLink = string.Empty;
        string activeKey = string.Empty;
        string monName = string.Empty;
        string killCntStr = string.Empty;
        // complete starts true and most goal blocks clear it; a few, such as ownskil, enterlvl,
        // finlvlmis and show_welfare, overwrite it outright.
        bool complete = true;
        uint itemCount = 0;
        int realKmCnt = 0;
        int colmCnt = 0;
        uint awardNpc = (uint)(mis.GetObj("awards") as cfg_mission_awards).npc;
        cfg_npc_npc awardNpcData = CfgDatabase.svrNpcConfig.get_npc_data(awardNpc);
        Variant acceptInfo = GameDataManager.missionData.get_accept_mis_info((uint)mis.GetInt("id"));
        string stepStr = string.Empty;
        bool stepComplete = false;
        int kilmonitmCnt = 0;
        // Each block below handles one goal kind and may add steps. splitStr and lineStr stay
        // empty throughout, so the appends that use them add nothing.
        List<int> misTars = goalConf.GetIntList("mis_tar");
        //任务目标
        if (goalConf != null && misTars != null && misTars.Count > 0)
        {
            // With several targets, the mission counts as complete as soon as any one target is
            // complete.
            complete = false;
            for (int i = 0; i < misTars.Count; i++)
            {
                if (GameDataManager.missionData.isMissTarComplete((uint)misTars[i]))
                {
                    complete = true;
                    break;
                }
            }
            // A miscnt or finlvl target writes one step and ends this loop. Forge, market and
            // contrast targets add a step for each target.
            for (int i = 0; i < misTars.Count; i++)
            {
                uint tarId = (uint)misTars[i];
                stepStr = string.Empty;
                activeKey = "miss_" + misId;
                activeLink = SystemManager.database.GetLanguagePark("miss_active_text", activeKey);
                stepComplete = GameDataManager.missionData.isMissTarComplete(tarId);
                cfg_general_mission_tar tar = CfgDatabase.svrGeneralConfig.GetMissTarInfoByMissid((int)tarId);
                if (tar == null)
                    return null;
                // Finds the player's rmis target with the same acpmis. Equal cnt and cnt_tar marks
                // the step done; otherwise the mission_fin text is filled with the two counts.
                if (tar.miscnt.Count > 0)
                {
                    if (PlayerManager.characterInfo.rmistar != null)
                    {
                        stepStr = string.Empty;
                        uint cnt = 0;
                        uint cntTar = 0;
                        for (int k = 0; k < PlayerManager.characterInfo.rmistar.Count; k++)
                        {
                            msg_rmis_tar rmisTar = PlayerManager.characterInfo.rmistar[k];
                            if (rmisTar.acpmis == tar.miscnt[0].acpmis)
                            {
                                if (rmisTar.cnt == rmisTar.cnt_tar)
                                {
                                    stepComplete = true;
                                }
                                else
                                {
                                    stepComplete = false;
                                    text = SystemManager.database.GetLanguagePark("mission_fin", "rmis" + rmisTar.mistarid);
                                    cnt = rmisTar.cnt;
                                    cntTar = rmisTar.cnt_tar;
                                }
                                break;
                            }
                        }
                        // With no matching record, the text left from earlier (empty at first) is
                        // formatted with 0 and 0.
                        stepStr = stepStr + hasitemColor + DebugTrace.Printf(text, cnt.ToString(), cntTar.ToString()) + "[-]";
                    }
                    _add_mis_step(steps, stepStr, stepComplete, 0);
                    break;
                }
                // A finish-level target rates the best clear time against the score-time
                // thresholds of the player's current difficulty.
                if (tar.finlvl.Count > 0)
                {
                    cfg_general_finlvl finlvl = tar.finlvl[0];
                    int ltpid = finlvl.ltpid;
                    title = string.Empty;
                    // When the miss_active_text lookup returns its own key or an empty string, the
                    // link falls back to openui_teamlvl.
                    if (activeLink == activeKey || activeLink == string.Empty)
                        activeLink = "openui_teamlvl";
                    cfg_level_lvl levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)ltpid);
                    // overCnt counts the thresholds the best time exceeds. With thresholds 60, 120
                    // and 180 and besttm 100, only 60 is exceeded, so overCnt is 1 and the ss
                    // title is used.
                    if (finlvl.besttm > 0 && levelConf != null)
                    {
                        Variant diff = GameDataManager.playerEnterData.GetDiff(levelConf);
                        cfg_level_diff_lvl diffLvl = levelConf.diff_lvl[diff["lv"]._int];
                        int overCnt = 0;
                        if (diffLvl != null)
                        {
                            if (diffLvl.score_awd_tm.Count > 0)
                            {
                                List<cfg_level_score_awd_tm> awdTms = diffLvl.score_awd_tm;
                                for (int k = 0; k < awdTms.Count; k++)
                                {
                                    if (finlvl.besttm > awdTms[k].tm)
                                        overCnt++;
                                }
                            }
                            // 0, 1 and 2 pick the sss, ss and s titles; three or more leaves the
                            // plain fin_lvl_title set below.
                            if (overCnt == 0)
                                title = verbColor + fin_lvl_title_sss + "[-]";
                            else if (overCnt == 1)
                                title = verbColor + fin_lvl_title_ss + "[-]";
                            else if (overCnt == 2)
                                title = verbColor + fin_lvl_title_s + "[-]";
                        }
                    }
                    if (title == string.Empty)
                        title = verbColor + fin_lvl_title + "[-]";
                    string levelName = SystemManager.database.GetLanguagePark("levelName", ltpid.ToString());
                    stepStr += title;
                    if (!string.IsNullOrEmpty(levelName))
                    {
                        if (stepComplete)
                            stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + levelName + "[/url][-]";
                        else
                            stepStr += dailyOpenUIColor + "[url=" + activeLink + "]" + levelName + "[/url][-]";
                    }
                    _add_mis_step(steps, stepStr, stepComplete, 0);
                    break;
                }
                // Only the first nonzero of merge, embed, addition and dropatt shapes the step.
                // Each has its own fallback UI link when no active text is configured.
                if (tar.forge.Count > 0)
                {
                    cfg_general_forge forge = tar.forge[0];
                    int stoneTp = 0;
                    if (forge.stntp.Count > 0)
                        stoneTp = forge.stntp[0].tp;
                    // The stone name comes from the first stntp entry, with type 0 when none is
                    // configured.
                    if (forge.merge > 0)
                    {
                        if (activeLink == activeKey || activeLink == string.Empty)
                            activeLink = "openui_compose";
                        text = SystemManager.database.GetLanguagePark("mission_manager", "merge_text");
                        string stoneName = SystemManager.database.GetLanguagePark("stntp_name", "tp_" + stoneTp);
                        text = DebugTrace.Printf(text, forge.merge.ToString(), stoneName);
                        title = verbColor + compose_title + "[-]";
                        stepStr += title;
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (stepComplete)
                                stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                            else
                                stepStr += "[url=" + activeLink + "]" + text + " [/url]";
                        }
                        if (i < misTars.Count - 1)
                            stepStr += splitStr;
                        _add_mis_step(steps, stepStr, stepComplete, 0);
                    }
                    else if (forge.embed > 0)
                    {
                        if (activeLink == activeKey || activeLink == string.Empty)
                            activeLink = "openui_smithy_1";
                        text = SystemManager.database.GetLanguagePark("mission_manager", "embed_text");
                        string stoneName = SystemManager.database.GetLanguagePark("stntp_name", "tp_" + stoneTp);
                        text = DebugTrace.Printf(text, forge.embed.ToString(), stoneName);
                        title = verbColor + flvl_title + "[-]";
                        stepStr += title;
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (stepComplete)
                                stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                            else
                                stepStr += "[url=" + activeLink + "]" + text + " [/url]";
                        }
                        if (i < misTars.Count - 1)
                            stepStr += splitStr;
                        _add_mis_step(steps, stepStr, stepComplete, 0);
                    }
                    else if (forge.addition > 0)
                    {
                        if (activeLink == activeKey || activeLink == string.Empty)
                            activeLink = "openui_addition";
                        text = SystemManager.database.GetLanguagePark("mission_manager", "addition");
                        title = verbColor + compose_title + "[-]";
                        stepStr += title;
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (stepComplete)
                                stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                            else
                                stepStr += "[url=" + activeLink + "]" + text + " [/url]";
                        }
                        if (i < misTars.Count - 1)
                            stepStr += splitStr;
                        _add_mis_step(steps, stepStr, stepComplete, 0);
                    }
                    else if (forge.dropatt > 0)
                    {
                        if (activeLink == activeKey || activeLink == string.Empty)
                            activeLink = "openui_dropatt";
                        text = SystemManager.database.GetLanguagePark("mission_manager", "dropatt");
                        title = verbColor + compose_title + "[-]";
                        stepStr += title;
                        if (!string.IsNullOrEmpty(text))
                        {
                            if (stepComplete)
                                stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                            else
                                stepStr += "[url=" + activeLink + "]" + text + " [/url]";
                        }
                        if (i < misTars.Count - 1)
                            stepStr += splitStr;
                        _add_mis_step(steps, stepStr, stepComplete, 0);
                    }
                }
                // Market and contrast targets both show market_info filled with the sell count and
                // link the market UI until the step completes.
                if (tar.market.Count > 0)
                {
                    title = verbColor + market_title + "[-]";
                    stepStr += title;
                    text = SystemManager.database.GetLanguagePark("mission_manager", "market_info");
                    text = DebugTrace.Printf(text, tar.market[0].sell.ToString());
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (stepComplete)
                            stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                        else
                            stepStr += "[url=openui_market_1]" + text + " [/url]";
                    }
                    if (i < misTars.Count - 1)
                        stepStr += splitStr;
                    _add_mis_step(steps, stepStr, stepComplete, 0);
                }
                if (tar.contrast.Count > 0)
                {
                    title = verbColor + market_title + "[-]";
                    stepStr += title;
                    text = SystemManager.database.GetLanguagePark("mission_manager", "market_info");
                    text = DebugTrace.Printf(text, tar.contrast[0].sell.ToString());
                    if (!string.IsNullOrEmpty(text))
                    {
                        if (stepComplete)
                            stepStr += "[url=AutoMis_" + misId + "]" + text + "[/url]";
                        else
                            stepStr += "[url=openui_market_1]" + text + " [/url]";
                    }
                    if (i < misTars.Count - 1)
                        stepStr += splitStr;
                    _add_mis_step(steps, stepStr, stepComplete, 0);
                }
            }
        }
        //修炼技能
        List<cfg_mission_ownskil> ownskils = goalConf.GetObj("ownskil") as List<cfg_mission_ownskil>;
        // Only the first required skill is checked, and its learned state overwrites complete for
        // the whole mission.
        if (ownskils != null)
        {
            stepStr = string.Empty;
            string skillName = SystemManager.database.GetLanguagePark("skillName", ownskils[0].skil.ToString());
            cfg_skill_skill skillConf = CfgDatabase.svrSkillConfig.get_skill_conf(ownskils[0].skil);
            if (skillConf == null)
                return null;
            int skillType = skillConf.skill_type;
            // Returns null when the skill config is missing, so the caller skips the mission.
            complete = GameDataManager.skillData.isLearnSkill(ownskils[0].skil);
            stepComplete = complete;
            title = verbColor + on_prac_title + "[-]";
            stepStr += title;
            if (complete)
            {
                if (!string.IsNullOrEmpty(skillName))
                    stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + skillName + "[/url][-][-]";
            }
            else
            {
                stepStr += dailyOpenUIColor + "[url=openui_skill_" + skillType + "][ff0000]" + skillName + "[/url][-]";
                // Unlearned skills link the skill UI of their type. The cheat type adds a shop
                // link, and the other cheat type a first-charge link.
                if (skillType == Const.SKILL_TYPE_CHEATS)
                {
                    if (!string.IsNullOrEmpty(go_getitem))
                    {
                        stepStr += "\n";
                        stepStr += dailyOpenUIColor + "[url=openui_shop_1]" + go_getitem + "[/url][-]";
                    }
                }
                else if (skillType == Const.SKILL_TYPE_CHEATS_OTHER && !string.IsNullOrEmpty(go_first_charge))
                {
                    stepStr += "\n";
                    stepStr += dailyOpenUIColor + "[url=openui_firstCharge]" + go_first_charge + "[/url][-]";
                }
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //客户端目标
        int clientGoal = goalConf.GetInt("clientgoal");
        // A client-side goal looks up its record by id in the client goal table.
        if (clientGoal > 0)
        {
            Variant cgoalArr = GameDataManager.missionData.get_mis_cgoal_arr();
            Variant cgoal = cgoalArr[clientGoal.ToString()];
            if (cgoal != null)
            {
                // A completed client goal gives a commit link. Otherwise each unfinished rmis
                // sub-goal is listed as link(fincnt/cnt) followed by {br}.
                if (cgoal.ContainsKey("complete"))
                {
                    stepStr += "[url=AutoMis_" + misId + "]" + SystemManager.database.GetLanguagePark("mission", "commit_mis") + "[/url]";
                    complete = true;
                    stepComplete = true;
                }
                else
                {
                    Variant cgoals = cgoal["cgoals"];
                    string cgoalStr = string.Empty;
                    for (int i = 0; i < cgoals.Length; i++)
                    {
                        Variant oneGoal = cgoals[i];
                        if (oneGoal["type"]._str == "rmis")
                        {
                            int cnt = (int)oneGoal["cnt"];
                            int fincnt = (int)oneGoal["fincnt"];
                            if (fincnt < cnt)
                                cgoalStr += (string)oneGoal["link"] + "(" + fincnt + "/" + cnt + "){br}";
                        }
                    }
                    stepStr += cgoalStr;
                    complete = false;
                    stepComplete = false;
                }
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //操作
        if (goalConf.ContainsKey("operate"))
        {
            stepStr = string.Empty;
            Variant operate = GameDataManager.missionData.get_mis_operate(goalConf.GetStr("operate"));
            // && binds tighter than ||, so this is true when no operate record exists, or when it
            // is complete and the mission is accepted.
            if (operate == null || (bool)operate["complete"] && isaccept)
            {
                stepStr += "[fefefe][url=AutoMis_" + misId + "]" + awardNpcData.name + "onclick='" + onClkNm + "[/url][-]";
                stepStr += get_npc_trans_event(awardNpc, (uint)misId, "onMissTrackClick", "fly");
                complete = true;
                stepComplete = true;
            }
            else
            {
                // Only the getNpcBuff operation keeps the NPC link while unfinished.
                if ("getNpcBuff" == goalConf.GetStr("operate"))
                    stepStr += "[fefefe][url=AutoMis_" + misId + "]" + awardNpcData.name + "onclick='" + onClkNm + "[/url][-]";
                complete = false;
                stepComplete = false;
            }
            stepStr += splitStr;
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //答题
        if (goalConf.ContainsKey("qa"))
        {
            // Completion here follows the qa record for the mission's qamis id; a missing record
            // leaves complete unchanged.
            stepStr = string.Empty;
            uint qamis = (uint)(goalConf.GetObj("qa") as cfg_mission_qa).qamis;
            Variant qa = GameDataManager.missionData.get_mis_qa((int)qamis);
            if (qa != null)
            {
                stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + awardNpcData.name + "[/url][-]";
                if (!(bool)qa["complete"])
                {
                    complete = false;
                    stepComplete = false;
                }
                else
                {
                    stepComplete = true;
                }
            }
            if (onClkNm != "notrans")
                stepStr += get_npc_trans_event(awardNpc, (uint)misId, "onMissTrackClick", "fly");
            stepStr += splitStr;
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //采集怪物
        if (goalConf.ContainsKey("colmon"))
        {
            List<cfg_mission_colmon> colmons = goalConf.GetObj("colmon") as List<cfg_mission_colmon>;
            for (int i = 0; i < colmons.Count; i++)
            {
                stepStr = string.Empty;
                cfg_mission_colmon colmon = colmons[i];
                // Collection counts are read by position, so the i-th colm record must belong to
                // the i-th colmon entry.
                if (acceptInfo != null && acceptInfo["data"] != null && acceptInfo["data"].ContainsKey("colm") && isaccept)
                    colmCnt = (int)acceptInfo["data"]["colm"][i]["cnt"];
                if (colmCnt < colmon.cnt)
                    complete = false;
                string cntStr = "(" + colmCnt + "/" + colmon.cnt + ")";
                string colmonName = SystemManager.database.GetLanguagePark("monName", colmon.monid.ToString());
                // The step counts as done only when the count equals the target exactly.
                stepComplete = colmCnt == colmon.cnt;
                stepStr += "[url=AutoMis_" + misId + "]" + colmonName + cntStr + "[/url]";
                stepStr += splitStr;
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        //收集物品
        if (goalConf.ContainsKey("colitm"))
        {
            // Marks that item changes can alter the track, which lets
            // RefreshMisTrack("itemChange") run.
            _isNeedItemChangeRefresh = true;
            List<cfg_mission_colitm> colitms = goalConf.GetObj("colitm") as List<cfg_mission_colitm>;
            for (int i = 0; i < colitms.Count; i++)
            {
                stepStr = string.Empty;
                cfg_mission_colitm colitm = colitms[i];
                cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)colitm.tpid);
                if (itemConf == null)
                {
                    complete = false;
                    continue;
                }
                // Bag counts are read only for accepted missions; otherwise itemCount keeps its
                // previous value, starting at 0.
                if (isaccept)
                    itemCount = (uint)PlayerManager.bagPacks.GetItemCount(colitm.tpid);
                if (itemCount < colitm.cnt)
                    complete = false;
                // The shown count is capped at the target, so 7 held against 5 needed shows (5/5)
                // and completes the step.
                if (itemCount > colitm.cnt)
                    itemCount = (uint)colitm.cnt;
                string cntStr = "(" + itemCount.ToString() + "/" + colitm.cnt + ")";
                itemName = SystemManager.database.GetLanguagePark("itemname", itemConf.GetInt("id").ToString());
                stepComplete = itemCount == colitm.cnt;
                // With kilmonitm present, the i-th collect item pairs with the i-th kill entry, so
                // that list must be at least as long as colitm. The step then shows the monster to
                // kill before the item.
                if (goalConf.ContainsKey("kilmonitm"))
                {
                    List<cfg_mission_kilmonitm> kilmonitms = goalConf.GetObj("kilmonitm") as List<cfg_mission_kilmonitm>;
                    string killMonName = SystemManager.database.GetLanguagePark("monName", kilmonitms[i].monids[0].ToString());
                    string killTitle;
                    if (i > 0)
                        killTitle = "\n" + SystemManager.database.GetLanguagePark("mission_manager", "kill_mon_title");
                    else
                        killTitle = SystemManager.database.GetLanguagePark("mission_manager", "kill_mon_title");
                    string acquisition = SystemManager.database.GetLanguagePark("mission_manager", "acquisition");
                    stepStr += killmonColor + killTitle + "[-]";
                    if (!string.IsNullOrEmpty(killMonName))
                        stepStr += "[url=AutoMis_" + misId + "]" + killMonName + "[/url]";
                    stepStr += splitStr + lineStr;
                    stepStr += killmonColor + acquisition + "[-]";
                    stepStr += "[url=AutoMis_" + misId + "]" + itemName + cntStr + "[/url]";
                    kilmonitmCnt++;
                }
                else
                {
                    stepStr += "[url=AutoMis_" + misId + "]" + itemName + cntStr + "[/url]";
                }
                // The NPC travel link is added only for items with no level and no position, when
                // an NPC is configured and travel is allowed.
                if (colitm.level_id <= 0 && colitm.pos.Count <= 0 && colitm.npcid > 0 && onClkNm != "notrans")
                    stepStr += get_npc_trans_event((uint)colitm.npcid, 0, "onMissTrackClick", "fly");
                if (goalConf.ContainsKey("kilmonitm"))
                {
                    List<cfg_mission_kilmonitm> allKilmonitms = goalConf.GetObj("kilmonitm") as List<cfg_mission_kilmonitm>;
                    if (kilmonitmCnt < allKilmonitms.Count)
                        stepStr += splitStr;
                }
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        //拥有物品
        if (goalConf.ContainsKey("ownitm"))
        {
            // Owned-item goals follow the colitm counting rules but add a leading "@@" marker to
            // the step text.
            List<cfg_mission_ownitm> ownitms = goalConf.GetObj("ownitm") as List<cfg_mission_ownitm>;
            for (int i = 0; i < ownitms.Count; i++)
            {
                stepStr = string.Empty;
                cfg_mission_ownitm ownitm = ownitms[i];
                cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)ownitm.tpid);
                if (itemConf == null)
                {
                    complete = false;
                    continue;
                }
                if (isaccept)
                    itemCount = (uint)PlayerManager.bagPacks.GetItemCount(ownitm.tpid);
                if (itemCount < ownitm.cnt)
                    complete = false;
                if (itemCount > ownitm.cnt)
                    itemCount = (uint)ownitm.cnt;
                string cntStr = "(" + itemCount.ToString() + "/" + ownitm.cnt + ")";
                stepStr += "@@";
                itemName = SystemManager.database.GetLanguagePark("itemname", itemConf.GetInt("id").ToString());
                stepComplete = itemCount == ownitm.cnt;
                stepStr += "[url=AutoMis_" + misId + "]" + itemName + cntStr + "[/url]";
                stepStr += splitStr;
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        //击杀怪物
        if (goalConf.ContainsKey("kilmon"))
        {
            // Each kill goal takes its monster config. A missing config clears complete and skips
            // that entry.
            List<cfg_mission_kilmon> kilmons = goalConf.GetObj("kilmon") as List<cfg_mission_kilmon>;
            for (int i = 0; i < kilmons.Count; i++)
            {
                stepStr = string.Empty;
                cfg_mission_kilmon kilmon = kilmons[i];
                cfg_monster_mon monConf = CfgDatabase.svrMonsterConfig.get_monster_data((uint)kilmon.monid);
                if (monConf == null)
                {
                    complete = false;
                    continue;
                }
                uint killCnt = 0;
                realKmCnt = kilmon.cnt;
                // For accepted missions the kill count comes from the km record with the same
                // monid.
                if (acceptInfo != null && acceptInfo.ContainsKey("data") && isaccept)
                {
                    // Missing kill records (none sent yet) count as no kills, as an empty list does.
                    List<Variant> kms = acceptInfo["data"]["km"]._arr;
                    if (kms == null)
                        kms = new List<Variant>();
                    for (int k = 0; k < kms.Count; k++)
                    {
                        if (kms[k]["monid"]._int == kilmon.monid)
                        {
                            killCnt = (uint)kms[k]["cnt"];
                            break;
                        }
                    }
                }
                else if (GameDataManager.missionData.is_mis_has_complete((uint)misId))
                {
                    // For a mission already handed in with no live accept data, the target count
                    // is shown as reached.
                    killCnt = (uint)realKmCnt;
                }
                // Capped at the target, so 12 kills against 10 shows (10/10).
                if (killCnt > realKmCnt)
                    killCnt = (uint)realKmCnt;
                if (killCnt < realKmCnt)
                    complete = false;
                killCntStr = "(" + killCnt.ToString() + "/" + realKmCnt + ")";
                bool inLevel = false;
                string levelName = string.Empty;
                if (kilmon.ltpid > 0)
                {
                    inLevel = true;
                    levelName = SystemManager.database.GetLanguagePark("levelName", kilmon.ltpid.ToString());
                }
                if (!string.IsNullOrEmpty(kilmon.name))
                    monName = SystemManager.database.GetLanguagePark("monName", kilmon.name);
                else
                    monName = SystemManager.database.GetLanguagePark("monName", monConf.name);
                title = verbColor + kill_mon_title + "[-]";
                stepStr += title;
                activeKey = "miss_" + misId;
                activeLink = SystemManager.database.GetLanguagePark("miss_active_text", activeKey);
                // Active text is split on "||": the first part links the monster name, and a
                // second part links the level when the monster lives in one.
                links = activeLink.split("||");
                if (killCnt != realKmCnt)
                {
                    stepComplete = false;
                    if (activeLink != activeKey && activeLink != string.Empty)
                    {
                        stepStr += "[url=" + links[0] + "]" + monName + killCntStr + " [/url]";
                        if (links.Length == 2)
                        {
                            if (inLevel)
                                stepStr += "[url=" + links[1] + "]" + DebugTrace.Printf(go_lvl_name, levelName) + "[]";
                            else
                                stepStr += "[url=AutoMis_" + misId + "][/url]";
                        }
                    }
                    else
                    {
                        stepStr += "[url=AutoMis_" + misId + "]" + monName + killCntStr + "[/url]";
                    }
                }
                else
                {
                    stepComplete = true;
                    stepStr += "[url=AutoMis_" + misId + "]" + monName + killCntStr + "[/url]";
                }
                // Removes any empty AutoMis link left by the two-link branch when the monster is
                // not in a level.
                stepStr = stepStr.Replace("[url=AutoMis_" + misId + "][/url]", string.Empty);
                // Daily missions also get a direct award link on each kill step.
                if (misType == LINE_DAILY)
                    stepStr += "[url=directgetawd_" + misId + "]" + SystemManager.database.GetLanguagePark("mission", "complete") + " [/url]";
                if (i != kilmons.Count - 1)
                    stepStr += splitStr;
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        if (goalConf.ContainsKey("pzckp"))
        {
            stepStr = string.Empty;
            List<cfg_mission_pzckp> pzckps = goalConf.GetObj("pzckp") as List<cfg_mission_pzckp>;
            // The pzckp flag from accept data decides completion, but only when that data is
            // present and the mission is accepted; otherwise the earlier value stands.
            if (acceptInfo != null && acceptInfo.ContainsKey("data") && acceptInfo["data"].ContainsKey("pzckp") && isaccept)
                complete = (int)acceptInfo["data"]["pzckp"] == 1;
            // The movetomap_ link joins the first position's map id, x and y with underscores, or
            // uses 0_0_0 when there is no position.
            string movePos = "movetomap_";
            if (pzckps[0].pos.Count <= 0)
                movePos += "0_0_0";
            else
                movePos += pzckps[0].pos[0].mpid + "_" + pzckps[0].pos[0].x + "_" + pzckps[0].pos[0].y;
            if (!complete)
            {
                stepComplete = false;
                stepStr += DebugTrace.Printf(t_goal_detail_kill, color, movePos, pzckps[0].cnt.ToString());
            }
            else
            {
                stepComplete = true;
                stepStr += DebugTrace.Printf(t_goal_detail_kill, doneColor, movePos, pzckps[0].cnt.ToString());
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        if (goalConf.ContainsKey("pzkp"))
        {
            stepStr = string.Empty;
            List<cfg_mission_pzkp> pzkps = goalConf.GetObj("pzkp") as List<cfg_mission_pzkp>;
            // The pzkp and kp blocks count kills from accept data against the first entry's cnt
            // and show "count/cnt".
            uint pzkpCnt = 0;
            if (acceptInfo != null && acceptInfo.ContainsKey("data") && acceptInfo["data"].ContainsKey("pzkp") && isaccept)
                pzkpCnt = (uint)acceptInfo["data"]["pzkp"];
            if (pzkpCnt < pzkps[0].cnt)
                complete = false;
            string movePos = "movetomap_";
            if (pzkps[0].pos.Count <= 0)
                movePos += "0_0_0";
            else
                movePos += pzkps[0].pos[0].mpid + "_" + pzkps[0].pos[0].x + "_" + pzkps[0].pos[0].y;
            string cntStr = pzkpCnt.ToString() + "/" + pzkps[0].cnt;
            if (!complete)
            {
                stepComplete = false;
                stepStr += DebugTrace.Printf(t_goal_detail_kill_total, color, movePos, cntStr);
            }
            else
            {
                stepComplete = true;
                stepStr += DebugTrace.Printf(t_goal_detail_kill_total, doneColor, movePos, cntStr);
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        if (goalConf.ContainsKey("kp"))
        {
            stepStr = string.Empty;
            List<cfg_mission_kp> kps = goalConf.GetObj("kp") as List<cfg_mission_kp>;
            uint kpCnt = 0;
            if (acceptInfo != null && acceptInfo.ContainsKey("data") && acceptInfo["data"].ContainsKey("kp") && isaccept)
                kpCnt = (uint)acceptInfo["data"]["kp"];
            if (kpCnt < kps[0].cnt)
                complete = false;
            string movePos = "movetomap_";
            if (kps[0].pos.Count <= 0)
                movePos += "0_0_0";
            else
                movePos += kps[0].pos[0].mpid + "_" + kps[0].pos[0].x + "_" + kps[0].pos[0].y;
            string cntStr = kpCnt.ToString() + "/" + kps[0].cnt;
            if (!complete)
            {
                stepComplete = false;
                stepStr += DebugTrace.Printf(t_goal_detail_Worldkill, color, movePos, cntStr);
            }
            else
            {
                stepComplete = true;
                stepStr += DebugTrace.Printf(t_goal_detail_Worldkill, doneColor, movePos, cntStr);
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //加入氏族
        if (goalConf.ContainsKey("joinclan"))
        {
            stepStr = string.Empty;
            string clanStr = SystemManager.database.GetLanguagePark("tranmission", "joinclan");
            // A player with no clan fails this goal only for accepted missions; unaccepted
            // previews count the step as done.
            if (PlayerManager.characterInfo.clanid <= 0 && isaccept)
            {
                complete = false;
                stepComplete = false;
            }
            else
            {
                stepComplete = true;
            }
            title = verbColor + clan_title + "[-]";
            stepStr += title;
            // The link follows the overall complete state, not this step's state, so an earlier
            // unmet goal keeps the clan UI link here.
            if (complete)
                stepStr += "[url=AutoMis_" + misId + "]" + clanStr + "[/url]";
            else
                stepStr += "[url=openui_clan_" + misId + "]" + clanStr + "[/url]";
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //属性检查
        if (goalConf.ContainsKey("attchk"))
        {
            // Attribute checks add descriptive steps only and never change complete; each step is
            // marked done.
            List<cfg_attchk_base> attchks = goalConf.GetObj("attchk") as List<cfg_attchk_base>;
            for (int i = 0; i < attchks.Count; i++)
            {
                stepStr = string.Empty;
                cfg_attchk_base attchk = attchks[i];
                string attName = SystemManager.database.GetLanguagePark("attname", attchk.name);
                stepComplete = true;
                string chkStr;
                // lotcnt gets a link of its own. Other attributes show an exact value when equal
                // is set, or min and/or max otherwise.
                if (attchk.name == "lotcnt")
                {
                    chkStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "lotcnt"), attchk.min.ToString());
                    stepStr += "[url=lotcnt]" + chkStr + "[/url]";
                }
                else
                {
                    if (attchk.ContainsKey("equal"))
                    {
                        chkStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "attchkup"), attName, attchk.equal.ToString());
                        stepStr += misDescColor + chkStr + "[-]";
                    }
                    else
                    {
                        if (attchk.ContainsKey("min"))
                        {
                            chkStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "attchkmin"), attName, attchk.min.ToString());
                            stepStr += misDescColor + chkStr + "[-]";
                        }
                        if (attchk.ContainsKey("max"))
                        {
                            chkStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "attchkmax"), attName, attchk.max.ToString());
                            stepStr += misDescColor + chkStr + "[-]";
                        }
                    }
                    // The have text is filled from _get_current_title, which returns an empty
                    // string for this data.
                    if (attchk.ContainsKey("have"))
                    {
                        Variant titleData = new Variant();
                        titleData["achive"] = attchk.have;
                        string curTitle = _get_current_title(titleData);
                        chkStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "attchkhave"), curTitle);
                        stepStr += misDescColor + chkStr + "[-]";
                    }
                }
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        //进入副本
        if (goalConf.ContainsKey("enterlvl"))
        {
            stepStr = string.Empty;
            int enterLvl = goalConf.GetInt("enterlvl");
            string levelName = SystemManager.database.GetLanguagePark("levelName", enterLvl.ToString());
            text = SystemManager.database.GetLanguagePark("mission_manager", "enter_lvl");
            activeKey = "miss_" + misId;
            activeLink = SystemManager.database.GetLanguagePark("miss_active_text", activeKey);
            title = verbColor + enter_lvl_title + "[-]";
            stepStr += title;
            // Unaccepted missions always show the enter-level links, whether or not the level was
            // entered.
            if (!GameDataManager.levelData.has_enter_lvl(enterLvl) || !isaccept)
            {
                complete = false;
                stepComplete = false;
                stepStr += dailyOpenUIColor + "[url=" + activeLink + "]" + DebugTrace.Printf(text, levelName) + "[/url][-]";
                stepStr += splitStr + lineStr;
                stepStr += dailyOpenUIColor + "[url=" + activeLink + "]" + DebugTrace.Printf(go_lvl_name, levelName) + "[/url][-]";
            }
            else
            {
                stepComplete = true;
                stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + DebugTrace.Printf(text, levelName) + "[/url][-]";
            }
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //装备检查
        if (goalConf.ContainsKey("eqpchk"))
        {
            // The check list is turned into a Variant and normalised by FormatEqpchk before use.
            // Its entries share one completion result, since eqpchk is evaluated over the whole
            // list on every pass.
            List<cfg_mission_eqpchk> eqpchks = goalConf.GetObj("eqpchk") as List<cfg_mission_eqpchk>;
            Variant eqpchkData = cfg_root_base.ObjToVariant(eqpchks, string.Empty, false);
            MissionData.FormatEqpchk(eqpchkData);
            for (int i = 0; i < eqpchkData.Count; i++)
            {
                stepStr = string.Empty;
                Variant chk = eqpchkData[i];
                complete = PlayerManager.chks.eqpchk(eqpchkData);
                stepComplete = complete;
                string chkName = chk["name"]._str;
                int chkCnt = 0;
                if (chk.ContainsKey("cnt"))
                    chkCnt = chk["cnt"]._int;
                if (wareEqpMissArr == null)
                    wareEqpMissArr = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("ware_eqp_mis").ToArray();
                string eqpStr = string.Empty;
                activeKey = "miss_" + misId;
                activeLink = SystemManager.database.GetLanguagePark("miss_active_text", activeKey);
                // Here the active text is split on a single '|'. A second part adds a get-item
                // link, and for ware a third part adds two titled links.
                links = activeLink.Split('|');
                if (chkName == "ware_eqp_single")
                {
                    eqpStr = getMisGoalShowinfoByEqpchk(eqpchkData, misId);
                    if (eqpStr == string.Empty)
                        eqpStr = SystemManager.database.GetLanguagePark("mission_manager", "eqp_text_1");
                    title = verbColor + use_eqp_title + "[-]";
                    stepStr += title;
                    if (complete)
                    {
                        stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + eqpStr + "[/url][-]";
                    }
                    else
                    {
                        stepStr += dailyOpenUIColor + "[url=" + links[0] + "]" + eqpStr + "[/url][-]";
                        if (links.Length == 2)
                        {
                            stepStr += splitStr + lineStr;
                            stepStr += dailyOpenUIColor + "[url=" + links[1] + "]" + go_getitem + "[/url][-]";
                        }
                    }
                }
                if (chkName == "ware")
                {
                    eqpStr = getMisGoalShowinfoByEqpchk(eqpchkData, misId);
                    if (eqpStr == string.Empty)
                        eqpStr = SystemManager.database.GetLanguagePark("mission_manager", "eqp_text_1");
                    title = verbColor + use_eqp_title + "[-]";
                    stepStr += title;
                    if (complete)
                    {
                        stepStr += "[e64c2e][url=AutoMis_" + misId + "]" + eqpStr + "[/url][-]";
                    }
                    else
                    {
                        stepStr += dailyOpenUIColor + "[url=" + links[0] + "]" + eqpStr + "[/url][-]";
                        if (links.Length == 2)
                        {
                            stepStr += splitStr + lineStr;
                            stepStr += "\n" + dailyOpenUIColor + "[url=" + links[1] + "]" + go_getitem + "[/url][-]";
                        }
                        else if (links.Length == 3)
                        {
                            // The two extra ware links appear only for mission ids listed in
                            // ware_eqp_mis.
                            string wareTitle1 = SystemManager.database.GetLanguagePark("mission_manager", "ware_eqp_mis_title_1");
                            string wareTitle2 = SystemManager.database.GetLanguagePark("mission_manager", "ware_eqp_mis_title_2");
                            if (Array.IndexOf(wareEqpMissArr, misId) > -1)
                            {
                                stepStr += splitStr + lineStr;
                                stepStr += "\n" + dailyOpenUIColor + "[url=" + links[1] + "]" + wareTitle1 + "[/url][-]";
                                stepStr += splitStr + lineStr;
                                stepStr += "\n" + dailyOpenUIColor + "[url=" + links[2] + "]" + wareTitle2 + "[/url][-]";
                            }
                        }
                    }
                }
                if (chkName == "ware_flvl")
                {
                    eqpStr = getMisGoalShowinfoByEqpchk(eqpchkData, misId);
                    if (eqpStr == string.Empty)
                        eqpStr = SystemManager.database.GetLanguagePark("mission_manager", "eqp_text_1");
                    title = verbColor + use_eqp_title + "[-]";
                    stepStr += title;
                    if (complete)
                    {
                        stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + eqpStr + "[/url][-]";
                    }
                    else
                    {
                        stepStr += dailyOpenUIColor + "[url=" + links[0] + "]" + eqpStr + "[/url][-]";
                        if (links.Length == 2)
                        {
                            stepStr += splitStr + lineStr;
                            stepStr += dailyOpenUIColor + "[url=" + links[1] + "]" + go_getitem + "[/url][-]";
                        }
                    }
                }
                // Refine-level checks name the slot when pos is set, otherwise the generic
                // equipment text.
                if (chkName == "flvl")
                {
                    string flvlStr = SystemManager.database.GetLanguagePark("mission_manager", "flvl");
                    string posName;
                    if (chk.ContainsKey("pos"))
                        posName = APP.GetPosName(chk);
                    else
                        posName = SystemManager.database.GetLanguagePark("mission_manager", "eqp");
                    eqpStr = DebugTrace.Printf(flvlStr, posName, (string)chk["flvl"]);
                    title = verbColor + flvl_title + "[-]";
                    stepStr += title;
                    if (complete)
                        stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + eqpStr + "[/url][-]";
                    else
                        stepStr += dailyOpenUIColor + SystemManager.database.GetLanguagePark("mission_manager", "flvl_1") + eqpStr + "[/url][-]";
                }
                // stns, bcnt and kcnt show the configured count; only stns is a link.
                if (chkName == "stns")
                {
                    eqpStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "stns"), chkCnt.ToString());
                    stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + eqpStr + "[/url][-]";
                }
                if (chkName == "bcnt")
                {
                    eqpStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "bcnt"), chkCnt.ToString());
                    stepStr += dailyOpenUIColor + eqpStr + "[-]";
                }
                if (chkName == "kcnt")
                {
                    eqpStr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("mission_manager", "kcnt"), chkCnt.ToString());
                    stepStr += dailyOpenUIColor + eqpStr + "[-]";
                }
                _add_mis_step(steps, stepStr, stepComplete, 0);
            }
        }
        //通关关卡任务
        if (goalConf.ContainsKey("finlvlmis"))
        {
            // The finish-level-mission goal starts as not complete. Returns null when its config
            // is missing.
            stepStr = string.Empty;
            string lvlmisStr = SystemManager.database.GetLanguagePark("mission_manager", "finlvlmis_text");
            cfg_level_lvlmis lvlmis = CfgDatabase.svrLevelConfig.get_levelmis_info(goalConf.GetInt("finlvlmis"));
            if (lvlmis == null)
                return null;
            uint floor = CfgDatabase.svrLevelConfig.GetLevelMisFloor(lvlmis);
            s2c_get_lvlmis_res lvlmisData = GameDataManager.levelData.get_lvlmis_data();
            complete = false;
            lvlmisStr = DebugTrace.Printf(lvlmisStr, lvlmis.chapter.ToString(), floor.ToString());
            if (lvlmisData != null && lvlmisData.misline != null)
            {
                int lineId = CfgDatabase.svrLevelConfig.GetlvlmisLine((uint)goalConf.GetInt("finlvlmis"));
                List<s2c_get_lvlmis_res.mislineC> mislines = lvlmisData.misline;
                for (int i = 0; i < mislines.Count; i++)
                {
                    // Complete when a progress record on the same line has reached or passed the
                    // target id. Example: target 305 and a record lmisid 310 on that line counts
                    // as done.
                    if (mislines[i].lineid == lineId && mislines[i].lmisid >= goalConf.GetInt("finlvlmis"))
                    {
                        complete = true;
                        break;
                    }
                }
            }
            title = verbColor + fin_lvl_title + "[-]";
            stepStr += title;
            stepComplete = complete;
            if (complete)
                stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + lvlmisStr + "[/url][-]";
            else
                stepStr += dailyOpenUIColor + "[url=openui_CopyMap_1]" + lvlmisStr + "[/url][-]";
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //通关难度副本
        if (goalConf.ContainsKey("finlvldiff"))
        {
            stepStr = string.Empty;
            Variant finlvldiff = cfg_root_base.ObjToVariant(goalConf.GetObj("finlvldiff"), string.Empty, false)[0];
            int diffLtpid = (int)finlvldiff["ltpid"];
            string diffLevelName = SystemManager.database.GetLanguagePark("levelName", diffLtpid.ToString());
            string diffName = SystemManager.database.GetLanguagePark("mission_manager", "lvldiff_" + finlvldiff["diff_lvl"]._str);
            // Done once the level was entered and the mission is accepted. Until then the link
            // uses the mission's configured action, or falls back to enterlvl_<ltpid>.
            if (!GameDataManager.levelData.has_enter_lvl(diffLtpid) || !isaccept)
            {
                complete = false;
                stepComplete = false;
                cfg_client_general_mis misAction = CfgDatabase.clientGeneralConfig.GetMisAction(misId);
                if (misAction != null)
                    stepStr += dailyOpenUIColor + "[url=" + misAction.act + "]" + diffName + diffLevelName + "[/url][-]";
                else
                    stepStr += dailyOpenUIColor + "[url=enterlvl_" + diffLtpid + "]" + diffName + diffLevelName + "[/url][-]";
            }
            else
            {
                stepComplete = true;
                stepStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + diffName + diffLevelName + "[/url][-]";
            }
            stepStr += splitStr;
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        //福利
        if (goalConf.ContainsKey("show_welfare"))
        {
            stepStr = string.Empty;
            string welfareStr = SystemManager.database.GetLanguagePark("sp_miss_goal_text", "miss_" + misId);
            complete = GameDataManager.dmissionData.isAllComplete;
            stepComplete = complete;
            // Welfare completion follows dmissionData.isAllComplete, and a completed welfare step
            // contributes empty text.
            if (complete)
                stepStr = string.Empty;
            else
                stepStr += dailyOpenUIColor + "[url=openui_welfare_1]" + welfareStr + "[/url][-]";
            _add_mis_step(steps, stepStr, stepComplete, 0);
        }
        // Joins the collected step strings; any goal that produced text stops the talk-NPC
        // fallback below.
        detailStr += _get_mis_goal_detail_info(steps);
        //对话NPC
        if (detailStr == string.Empty && goalConf.ContainsKey("talknpc"))
        {
            // Talk-NPC text is used only when no other goal produced text. It names the award NPC
            // once complete, otherwise the talk NPC.
            cfg_npc_npc talkNpc;
            if (complete)
                talkNpc = CfgDatabase.svrNpcConfig.get_npc_data((uint)(mis.GetObj("awards") as cfg_mission_awards).npc);
            else
                talkNpc = CfgDatabase.svrNpcConfig.get_npc_data((uint)goalConf.GetInt("talknpc"));
            title = verbColor + talk_npc_title + "[-]";
            if (talkNpc != null)
            {
                string npcStr = SystemManager.database.GetLanguagePark("npcName", talkNpc.id.ToString());
                detailStr += title;
                detailStr += dailyOpenUIColor + "[url=AutoMis_" + misId + "]" + npcStr + "[/url][-]";
            }
            if (onClkNm != "notrans")
                detailStr += get_npc_trans_event((uint)goalConf.GetInt("talknpc"), (uint)misId, "onMissTrackClick", "fly");
        }
        // Along with str and complete, the result exposes the last kill goal's monster name,
        // required count and "(n/m)" text.
        Variant detail = new Variant();
        detail["monnm"] = monName;
        detail["real_km_cnt"] = realKmCnt;
        detail["kilmon_cnt"] = killCntStr;
        detail["str"] = detailStr;
        detail["complete"] = complete;
        return detail;
    }
    public string LevelMisList(int misid, int level)
    {
        // Returns an empty string when the mission has no mislinks config.
        string str = string.Empty;
        string space = SystemManager.database.GetLanguagePark("mislinks", "space");
        cfg_client_general_mislinks_mis misLinks = CfgDatabase.clientGeneralConfig.GetMisLinksById(misid);
        if (misLinks != null)
        {
            // A level of exactly 66 uses mainline_1 in place of mainline.
            if (level == 66)
                str += SystemManager.database.GetLanguagePark("mislinks", "mainline_1");
            else
                str += SystemManager.database.GetLanguagePark("mislinks", "mainline");
            if (current_mission_levelMisStr_show)
            {
                List<cfg_client_general_link> linkList = misLinks.link;
                if (linkList != null)
                {
                    for (int i = 0; i < linkList.Count; i++)
                        str += DebugTrace.Printf(space, SystemManager.database.GetLanguagePark("mislinks", linkList[i].desc));
                }
            }
            // The level is substituted after the link texts are appended, and the whole text is
            // then wrapped in the space template.
            str = DebugTrace.Printf(str, level.ToString());
            str = DebugTrace.Printf(space, str);
        }
        return str;
    }
    public string CarrlvlMisList(int misid, int carrlvl)
    {
        // Same layout as LevelMisList, with the transfer name for the required carrlvl in place of
        // a level number.
        string str = string.Empty;
        string space = SystemManager.database.GetLanguagePark("mislinks", "space");
        cfg_client_general_mislinks_mis misLinks = CfgDatabase.clientGeneralConfig.GetMisLinksById(misid);
        if (misLinks != null)
        {
            str += SystemManager.database.GetLanguagePark("mislinks", "mainline_2");
            if (current_mission_levelMisStr_show)
            {
                List<cfg_client_general_link> linkList = misLinks.link;
                if (linkList != null)
                {
                    for (int i = 0; i < linkList.Count; i++)
                        str += DebugTrace.Printf(space, SystemManager.database.GetLanguagePark("mislinks", linkList[i].desc));
                }
            }
            str = DebugTrace.Printf(str, SystemManager.database.GetLanguagePark("transfer", "transfar_" + carrlvl));
            str = DebugTrace.Printf(space, str);
        }
        return str;
    }
    //10级引擎，gm,隐藏引擎
    protected bool _checkLevelMis(uint misid)
    {
        // The lvlMisID list is loaded once and searched linearly; true means the id is in that
        // list.
        bool isLevelMis = false;
        if (llids == null)
            llids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("lvlMisID").ToArray();
        for (int i = 0; i < llids.Length; i++)
        {
            if (llids[i] == misid)
            {
                isLevelMis = true;
                break;
            }
        }
        return isLevelMis;
    }
    private int[] llids = null;

    protected bool isNeedLearenBook(cfg_var_base mis_data)
    {
        // True when the accept config carries a skill_book_chk entry.
        cfg_mission_accept accept = mis_data.GetObj("accept") as cfg_mission_accept;
        if (mis_data == null || !accept.ContainsKey("skill_book_chk"))
            return false;
        return true;
    }

    //日常任务活动改变
    private void refreshBranchMissBtnState(int i)
    {
        return;
    }
    //用于任务的排序
    public int misSortByComplete(Variant misA, Variant misB)
    {
        // Completed entries sort before incomplete ones. Returns 0 when the two are alike or
        // either lacks a complete key, as acceptable entries do.
        if (misA.ContainsKey("complete") && misB.ContainsKey("complete"))
        {
            if (misA["complete"])
            {
                if (!misB["complete"])
                    return -1;
            }
            else
            {
                if (misB["complete"])
                    return 1;
            }
        }
        return 0;
    }

    private int[] _missionSortByline = null;

    //每种走线的顺序,数字越大，约靠后
    public int misSortByMisline(Variant misA, Variant misB)
    {
        // The missionSortByline order is loaded once on the first comparison.
        if (_missionSortByline == null)
        {
            _missionSortByline = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("missionSortByline").ToArray();
        }
        // Both entries need a tp that resolves to a mission config for the player's camp;
        // otherwise they compare equal.
        if (misA.ContainsKey("tp") && misB.ContainsKey("tp"))
        {
            cfg_var_base confA = CfgDatabase.svrMissionConfig.get_mission_conf(misA["tp"], PlayerManager.characterInfo.camp);
            cfg_var_base confB = CfgDatabase.svrMissionConfig.get_mission_conf(misB["tp"], PlayerManager.characterInfo.camp);
            if (confA != null && confB != null)
            {
                int lineA = confA.GetInt("misline");
                int lineB = confB.GetInt("misline");
                // Ranks by position in the list. A misline missing from the list has index -1 and
                // sorts before every listed one. With order [1,3,2], misline 3 comes before
                // misline 2.
                if (Array.IndexOf(_missionSortByline, lineA) < Array.IndexOf(_missionSortByline, lineB))
                    return -1;
                if (Array.IndexOf(_missionSortByline, lineA) > Array.IndexOf(_missionSortByline, lineB))
                    return 1;
            }
        }
        return 0;
    }
    public static cfg_var_base get_goal_conf(cfg_var_base mis)
    {
        // A mission with no goal key gets an empty config object, so callers can query it without
        // a null check.
        if (!mis.ContainsKey("goal"))
            return new cfg_empty_var();
        return (mis.GetObj("goal") as List<cfg_mission_goal>)[0];
    }
    
    //宝图相关西路开始
    
    public Variant _playerRmisInfo = null;
    /// <summary>
    /// Tracked normal daily selection, with rmis and misid keys. misid is replaced when the
    /// progress record names a new mission.
    /// </summary>
    public Variant _dailyMissionData = null;
    private bool _initMis = true;
    public Variant _lastData = null;
    public bool _completeAll = false;
    
    /// <summary>
    /// Clan counterpart of the daily selection, read by curRjMisAccept, PlayerRjRmisChanged and
    /// refreshRjMission.
    /// </summary>
    public Variant _dailyRjMissionData = null;
    public Variant _playerRjRmisInfo = null;    
    public Variant _lastRjData = null;
    public bool _RjMissCompleteAll = false;                         //氏族RMis是否完成
    /// <summary>
    /// Quality ceiling: refreshes at or above it are refused, and it is also passed on to
    /// RefreshQualRmis.
    /// </summary>
    public uint _max_qual = 10u;

    /// <summary>
    /// Filled on the first build from the no_comlete_mis config list.
    /// </summary>
    private int[] hideMissArr;
    private string mainBranchColor = string.Empty;
    private string titleColor = string.Empty;
    private string completeColor = string.Empty;
    private string hasFinishTimerColor = string.Empty;
    private string hasfailTimerColor = string.Empty;
    private string verbColor = string.Empty;
    private string misDescColor = string.Empty;
    private string dailytitleColor = string.Empty;
    private string dailydescColor = string.Empty;
    private string dailyColor = string.Empty;
    private string dailyOpenUIColor = string.Empty;
    private string hasitemColor = string.Empty;
    private string killmonColor = string.Empty;
    private string dailyNumberColor = string.Empty;
    /// <summary>
    /// Loaded on the first ware equipment check from ware_eqp_mis.
    /// </summary>
    private int[] wareEqpMissArr = null;
    //剩余可见怪物
    //副本中只有一个小地图。走另外的逻辑
    private bool _initMutilTower = true;
    /// <summary>
    /// Strings for getMultiTowerStr, loaded there once while _initMutilTower is true.
    /// </summary>
    private string _timeoutStr;
    private string _leftFloorMonStr;
    private string _fixedFloorAwdStr;
    private string _extraFloorAwdStr;
    private string _gotoNextFloorStr;
    private string _costYbToNextFloorStr;
    private string _canGoGetAwd;
    private bool _initPointStrFlag = false;
    private string _myLvlPoint;
    private string _enterLvlTmStr;
    private string _hadCostStr;
    private string _nextCountTmStr;
    private string _nextCountNeedStr;
    private string _countRightNow;
    private string _ybcost;
    private string _goldcost;
    private string _enterLvlTime;
    private int _hadCost;
    private int _CountTime;
    private int _nextNeed;
    private string _nextCountNeed;
    //多层爬塔
    private int _mapTimeOut = 0;
    /// <summary>
    /// When set, getMultiTowerStr recomputes _mapTimeOut once for the current map and clears the
    /// flag.
    /// </summary>
    private bool _isMapChange = false;
    private uint _curMapId = 0;
    //多层拉力赛
    private string t_levelFail = string.Empty;
    private string _levelTimeoutStr;

    //是否第一次打开乾岚塬界面
    protected bool _firstOpenLevelPro = true;
    //特殊任务显示标题
    private Variant getSpShowMissTitle(int misid)
    {
        // Returns title and isCanShow, plus cnt and cntNum when the mission has a level-count
        // check.
        Variant back = new Variant();
        cfg_client_general_miss cfg = CfgDatabase.clientGeneralConfig.GetOnlyShowMissObj(misid);
        // Missions without special config get the default extension title and are shown.
        if (cfg == null)
        {
            back["title"] = _misTitle_type_2;
            back["isCanShow"] = true;
            return back;
        }
        string title = _misTitle_type_2; ;
        bool isCanShow = true;
        int cnt = 0;
        int cntNum = 0;
        if (!string.IsNullOrEmpty(cfg.tile))
        {
            title = SystemManager.database.GetLanguagePark("UI_Class_mission_track", cfg.tile);
        }
        // Both LvlCntChk and cnt must be positive for the count check to apply.
        if (cfg.LvlCntChk > 0 && cfg.cnt > 0)
        {
            cnt = getCanShowSingleLvlSpMiss(cfg.LvlCntChk);
            cntNum = GameDataManager.playerEnterData.GetLevelTallCntInfo((uint)cfg.LvlCntChk, 1);
            
            if (cnt <= 0)
                isCanShow = false;
            // With a total of 5 from GetLevelTallCntInfo and 2 attempts left, cnt becomes 3, and
            // the name shows 3 and 5. With none left, the mission is hidden.
            cnt = cntNum - cnt;
            back["title"] = title;
            back["isCanShow"] = isCanShow;
            back["cnt"] = cnt;
            back["cntNum"] = cntNum;
            return back;
        }
        back["title"] = title;
        back["isCanShow"] = isCanShow;
        return back;
    }
    //某副本今日免费总次数
    private int getCanShowSingleLvlSpMiss(int ltpid)
    {
        // Free plus bought attempts for the level, or 0 when there is no count record.
        Variant cntinfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)ltpid, 1);
        if (cntinfo == null)
            return 0;
        return cntinfo["buy_cnt"]._int + cntinfo["free_cnt"]._int;
    }
    //获取传功任务技能
    protected Variant getTranserMisLearnSkillName(cfg_var_base mis_data)
    {
        // Returns null when the accept config has no skill_book_chk.
        string str;
        cfg_skill_skill_book skill_book = null;
        cfg_mission_accept tempAcce = mis_data.GetObj("accept") as cfg_mission_accept;
        if (mis_data == null || !tempAcce.ContainsKey("skill_book_chk"))
            return null;

        if (tempAcce.ContainsKey("skill_book_chk"))
        {
            int skillbookid = 0;
            RoleInfo roleInfo = PlayerManager.characterInfo;
            string t_str = SystemManager.database.GetLanguagePark("transfer", "spneedSkill");
            List<int> bookids = CfgDatabase.clientGeneralConfig.getBookListCampId(1, roleInfo.carr, (int)roleInfo.camp);
            // Takes the first book in the camp and class list whose carr_lvl matches the required
            // carrlvl. If none matches, the loop ends on the last book it loaded.
            for (int i = 0; bookids != null && i < bookids.Count; i++)
            {
                skillbookid = bookids[i];
                skill_book = CfgDatabase.svrSkillConfig.get_book_conf(skillbookid);
                if (skill_book == null)
                    continue;
                List<cfg_mission_skill_book_chk> skill_book_chk = tempAcce.GetObj("skill_book_chk") as List<cfg_mission_skill_book_chk>;
                if (skill_book.carr_lvl == skill_book_chk[0].carrlvl)
                    break;
            }
            if (skill_book != null)
            {
                int bkid = skillbookid;
                string bkName = SystemManager.database.GetLanguagePark("bookName", bkid.ToString());

                t_str = DebugTrace.Printf(t_str, bkName);
                Dictionary<uint, skillbooks> all_books = GameDataManager.skillData.get_book_list();
                int cur_bk_lvl = 0;
                if (all_books.ContainsKey((uint)bkid))
                {
                    cur_bk_lvl = (int)all_books[(uint)bkid].bk_lvl;
                }
                // The needed level is the book's level count minus one: six levels need 5, so a
                // book at 3 shows "(3/5)" with isCanAcept false.
                int need_bk_lvl = skill_book.bk_lvl.Count - 1;
                str = t_str + "(" + cur_bk_lvl + "/" + need_bk_lvl + ")";
                bool isCanAccept = false;
                if (cur_bk_lvl >= need_bk_lvl)
                {
                    isCanAccept = true;
                }
                return APP.createGroup("str", str, "isCanAcept", isCanAccept, "bkid", bkid);
            }
        }
        return null;
    }
    
    //任务副本关卡显示状态
    protected string getLevelStr()
    {
        // Each configured level is skipped when it has no level data, when the player is below its
        // level, or when its mission is neither accepted nor completed.
        cfg_client_general_misTrackShowLevel MisTrackShowLevel = CfgDatabase.clientGeneralConfig.GetMisTrackShowLevel();
        //每层乾岚塬关卡的标题
        string str = string.Empty;
        string dstr = string.Empty;
        int playerlvl = (int)PlayerManager.characterInfo.level;

        for (int i = 0;i < MisTrackShowLevel.mission.Count;i++)
        {
            cfg_client_general_mission tempLvl = MisTrackShowLevel.mission[i];

            cfg_client_general_mission matTtl = tempLvl;
            cfg_level_lvl lvldata = CfgDatabase.svrLevelConfig.get_level_data((uint)matTtl.id);
            if (lvldata == null)
                continue;
            if (matTtl.level > 0)
            {
                if (playerlvl < matTtl.level)
                    continue;
            }
            if (matTtl.mis > 0 )
            {
                if (GameDataManager.missionData.get_accept_mis_info((uint)matTtl.mis) == null && !GameDataManager.missionData.is_mis_has_complete((uint)matTtl.mis))
                    continue;
            }
            //乾岚塬界面的权限开启标题
            string ownLevel_ttl = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "misTitle_type_6");//[b373d8]每日推荐
            // Each level that qualifies starts its own text afresh: its title, then its link.
            dstr = DebugTrace.Printf(string.Empty, ownLevel_ttl);
            //引导达成条件
            string lvlname = SystemManager.database.GetLanguagePark("leveldesc", matTtl.id.ToString());
            //副本剩余挑战次数
            Variant cnt_info = GameDataManager.playerEnterData.get_lvl_cnt_str((uint)matTtl.id);

            string look_tip_str1 = SystemManager.database.GetLanguagePark("scriptenter", "vipbuycnt");//vip可购买次数
            string cntStr = SystemManager.database.GetLanguagePark("LGUIMission", "cntStr");//[FF00FF]剩余%s次
            string leftstr = string.Empty;
            // Remaining attempts show as "free+buy", for example "2+1", or only the free count
            // when none can be bought.
            if ((int)cnt_info["buy_cnt"] > 0)
                leftstr = (string)cnt_info["free_cnt"] + "+" + (string)cnt_info["buy_cnt"];
            else
                leftstr = (string)cnt_info["free_cnt"];
            // A level is listed only while free plus buyable attempts remain above zero.
            if (cnt_info["free_cnt"]._int + cnt_info["buy_cnt"]._int > 0)
            {
                cntStr = DebugTrace.Printf(cntStr, leftstr);
                lvlname += cntStr;
                dstr += "[u][url=" + matTtl.openui + "]" + lvlname + "[/url][/u]";
                str += dstr;
            }
        }
        return str;
    }
    //前往乾岚塬推荐修炼(OK)
    private void get_course_string()
    {
        // Sets the break and indent markup once.
        if (_course_string_flag)
            return;
        t_newline_0Px = "{br}";
        t_table = "         ";
        _course_string_flag = true;
    }
    //乾岚塬经验获取的提示
    private string getPointLvlStr(Variant lvlconf)
    {
        // Labels load once on first call; each line then ends with {br}.
        string str = string.Empty;
        if (!_initPointStrFlag)
        {
            _initPointStrFlag = true;

            _myLvlPoint = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "myLvlPoint");//您的乾岚塬总经验：
            _enterLvlTmStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "enterLvlTm");//进入持续时长：
            _hadCostStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "hadCost");//已花费超过{0}分钟
            _nextCountTmStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "nextCountTm");//下次计时时间：
            _nextCountNeedStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "nextCountNeed");//计时花费：
            _countRightNow = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "countRightNow");//立刻计时
            _ybcost = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "golds");//金子
            _goldcost = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "corns");//玉米
        }
        //玩家乾岚塬修炼经验值
        int myBatpt = 0;
        // Battle points are read only while PlayController.Instance exists, otherwise 0 is shown.
        if(PlayController.Instance != null)
        myBatpt = (int)PlayerManager.characterInfo.batpt;
        str += DebugTrace.Printf(_myLvlPoint, myBatpt.ToString()) + "{br}";
        //进入持续时长
        str += DebugTrace.Printf(_enterLvlTmStr, _enterLvlTime) + "{br}";//进入持续时长：
        //已花费超过{0}分钟
        str += DebugTrace.Printf(_hadCostStr, _hadCost.ToString()) + "{br}";
        //下次计时时间：
        str += DebugTrace.Printf(_nextCountTmStr, _CountTime.ToString()) + "{br}";
        //计时花费：1玉米
        if (lvlconf.ContainsKey("tm_cost"))
        {
            // When both yb and gold are configured, gold is read second and sets the displayed
            // cost. Without tm_cost the previous cost is shown again.
            Variant tm_cost = lvlconf["tm_cost"];
            if (tm_cost.ContainsKey("yb"))
            {
                _nextNeed = tm_cost["yb"];
                _nextCountNeed = _nextNeed.ToString() + _ybcost;

            }
            if (tm_cost.ContainsKey("gold"))
            {
                _nextNeed = tm_cost["gold"];
                _nextCountNeed = _nextNeed.ToString() + _goldcost;
            }
        }
        str += DebugTrace.Printf(_nextCountNeedStr, _nextCountNeed) + "{br}";

        //立刻计时，获得更多金币奖励
        str += _countRightNow + "{br}";
        return str;
    }
    //自动游戏推荐
    protected string _recommendAutoGame()
    {
        // Builds the auto-game recommendation text from configured links, skipping any whose
        // attribute checks the player fails.
        string str = string.Empty;
        List<cfg_client_general_link> rcmLinks = CfgDatabase.clientGeneralConfig.GetAutogameLinks();

        string title = string.Empty;
        string link = string.Empty;
        for (int i = 0; i < rcmLinks.Count;i++)
        {
            string desc = string.Empty;
            cfg_client_general_link tempRcm = rcmLinks[i];
            // Links with no checks are always considered.
            if (tempRcm.check.Count > 0)
            {
                if (!checks.is_attchk(tempRcm.check, PlayerManager.characterInfo, null, false))
                    continue;
            }
            switch (tempRcm.type)
            {
                case 1:
                    // Type 1 operate values must have at least two '_' parts; the second part
                    // names a map in the mapName pack.
                    string[] arrValue = tempRcm.operate.split("_");
                    if (arrValue.Length > 1)
                    {
                        title = "<txt text=\"" + SystemManager.database.GetLanguagePark("UI_Class_mission_track", tempRcm.title) + "\"format='" + tempRcm.format + "'/>";
                        desc = SystemManager.database.GetLanguagePark("UI_Class_mission_track", tempRcm.desc) + SystemManager.database.GetLanguagePark("mapName", arrValue[1]);
                        link = "[fefefe][url=" + tempRcm.operate + "]" + desc + "[/url][-]";
                    }
                    break;
                case 2:
                    title = "<txt text=\"" + SystemManager.database.GetLanguagePark("UI_Class_mission_track", tempRcm.title) + "\"format='" + tempRcm.format + "'/>";
                    link = "<txt text=\"" + SystemManager.database.GetLanguagePark("UI_Class_mission_track", tempRcm.desc) + "\" underline='true' onclick='" + "onMissTrackClick" + "' clickpar='" + tempRcm.operate + "' format='MtTfNPC'/>";
                    break;
                default:
                    break;
            }
            str += title + link;            
        }
        
        return str;
    }
    //根据step排序。
    private static int compareStep(Variant small, Variant big)
    {
        // Subtraction yields ascending order by step.
        return small["step"] - big["step"];
    }
    //task_goal_detail_steps :{step0:{step:1,step_str_array:[{str:"qqqqqqqqq",complete:false},{str:"aaaaaaaaaa",complete:true},{str:"zzzzzzzzzz",complete:false}]},step1:{step:2,step_str_array:[{str:"ttttttttt",complete:false},{str:"rrrrrrr",complete:true},{str:"extend tail",complete:false}]},step2:{step:0,step_str_array:[{str:"wwww",complete:false},{str:"eeeeee",complete:true},{str:"bbbb",complete:false},{str:"not head",complete:false},{str:"tail line",complete:false}]}}
    //step为一总个线是几步，如果step为2则从step1开始显示，为1则从step0开始显示，显示完全后切换显示位置置-1。
    protected void _add_mis_step(Variant mis_steps_arr, string mis_str, bool complete, int step = 0)
    {
        if (mis_steps_arr != null)
        {
            // A step group is created the first time its key appears; strings then append to it in
            // call order.
            if (!mis_steps_arr.ContainsKey(step.ToString()))
            {
                mis_steps_arr[step.ToString()] = APP.createGroup("step", step, "step_str_array", new Variant());
            }
            mis_steps_arr[step.ToString()]["step_str_array"].pushBack(APP.createGroup("str", mis_str, "complete", complete));
        }
    }
    public string get_killMon_trans_event(int mapid, int x, int y, string onClkNm = "onMissTrackClick", string fly = "fly")
    {
        return string.Empty;
    }
    public string get_Goal_trans_event(uint misid, string onClkNm = "onMissTrackClick", string fly = "fly")
    {
        // Builds a transMis_<misid> link with the move caption, indented by leading spaces.
        string str = string.Empty;
        str = "     [u][url=transMis_" + misid + "]" + SystemManager.database.GetLanguagePark("zhuanzhi", "move") + "[/url][/u]";
        return str;
    }
    protected string _get_need_item_str(Variant uitem, int mid)
    {
        // Delegates to MissionData.get_need_item_str.
        return GameDataManager.missionData.get_need_item_str(uitem, mid);
    }
    public string _get_current_title(Variant data)
    {
        string title = string.Empty;
        if (data == null || !data.ContainsKey("achive"))
        {
            return title;
        }
        string goal_str = string.Empty;
        return goal_str;
    }
    //显示氏族联赛、军团联赛和拉力赛的取巧任务的内容
    private string getMisGoalShowinfoByEqpchk(Variant eqpchk, int misid)
    {
        // Only the first check in the list is described.
        Variant chk = eqpchk[0];
        string chkName = chk["name"];
        //氏族联赛、军团联赛的取巧任务
        //返回方式一
        if (chkName == "ware_eqp_single" || chkName == "ware_flvl")
        {
            List<Variant> tpids = chk["tpids"];
            int needflvl = chk["flvl"];
            // Two or more item ids use the mission's special text. A single id shows its item
            // name, prefixed by the refine-level text when flvl is above 0.
            if (tpids.Count >= 2)
            {
                return SystemManager.database.GetLanguagePark("sp_miss_goal_text", "miss_" + misid);
            }
            else
            {
                int tpid = tpids[0];
                string tp_name = SystemManager.database.GetLanguagePark("itemname", tpid.ToString());
                if (needflvl > 0)
                {
                    string chkstr = SystemManager.database.GetLanguagePark("mission_manager", "flvl_info");
                    chkstr = DebugTrace.Printf(chkstr, needflvl.ToString());
                    return chkstr + tp_name;
                }
                else
                {
                    return tp_name;
                }

            }
        }
        else if (chkName == "ware")
        {
            string chkstr = SystemManager.database.GetLanguagePark("sp_miss_goal_text", "miss_" + misid);
            // With both cnt and qual set, the special text is filled with how many equipped items
            // match that quality.
            if (chk.ContainsKey("cnt") && chk.ContainsKey("qual"))
            {
                Variant t_chk = new Variant();
                t_chk.pushBack(APP.createGroup("name", "qual", "equal", chk["qual"]));
                int cnt = PlayerManager.chks.GetEquipCntByChk(t_chk);
                chkstr = DebugTrace.Printf(chkstr, cnt.ToString());
            }
            return chkstr;
        }
        return string.Empty;
    }
    //获取乾岚塬完成步骤的顺序并排序
    protected string _get_mis_goal_detail_info(Variant mis_steps_arr)
    {
        List<Variant> arr = new List<Variant>();
        foreach (Variant item in mis_steps_arr._dct)
        {
            arr.Add(item);
        }
        // Groups are sorted by step, and the first group with any strings is joined and returned.
        // Later groups are not read, so with get_goal_detail's single group 0 this is the whole
        // text.
        arr.Sort(new Comparison<Variant>(compareStep));
        for (int i = 0; i < arr.Count; i++)
        {
            List<Variant> str_arr = arr[i]["step_str_array"];
            int __i = 0;
            while (__i < str_arr.Count)
            {
                string str = string.Empty;
                for (__i = 0; __i < str_arr.Count; __i++)
                {
                    str += str_arr[__i]["str"];
                }
                return str;
            }  
        }
        return string.Empty;
    }
    //获取任务中的多层爬塔详细信息
    //注释此处会导致乾岚源单层副本不会首次显示
    private string getMultiTowerStr(Variant lvlconf)
    {
        // Strings load once, when _initMutilTower is true.
        string temp_tip_str = string.Empty;
        if (_initMutilTower)
        {
            _initMutilTower = false;
            _timeoutStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "mutilTimeout");//距离时间结束仅剩{0}
            _leftFloorMonStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "leftFloorMon");//本层剩余{0}怪物
            _canGoGetAwd = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "canGoGetAwd");//[b373d8][url=点击前往]【在此可获得奖励】[/url][-]
            _fixedFloorAwdStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "fixedFloorAwd");//[ea2314]本层额外本层额外已得镇TD币:获得{0}[-]
            _extraFloorAwdStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "extraFloorAwd");//[ea2314]剩余可获得{0}
            _costYbToNextFloorStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "costYbToNextFloor");//[b373d8]在此[url=gotonext]【进入下层】[/url][-]（{0}玉米）
            _levelTimeoutStr = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "level_timeout");//副本时间到了，马上退出乾岚塬！
            t_newline_0Px = "{br}";
        }

        string str = string.Empty;
        string ncm = string.Empty;
        // The current map id selects the floor's map config, the next-floor config and the
        // remaining monster count.
        uint maxid = MapManager.Instance._mapInfo.param.id;
        int lefMons = CfgDatabase.svrLevelConfig.GetMonCntLeft((int)maxid);
        cfg_level_diff_lvl_map levelolimap = CfgDatabase.svrLevelConfig.GetLevelMapById(lvlconf["tpid"], 1, maxid);
        cfg_level_dir_enter_km nextMap = CfgDatabase.svrLevelConfig.GetLevelNextMapById(lvlconf["tpid"], 1, maxid);
        long curTm = NetSocket.Connection.cur_server_tm;
        cfg_client_general_npcLevel npclvlCfg = CfgDatabase.clientGeneralConfig.GetNpcLevelConf((uint)lvlconf["tpid"]);
        //第一个特殊提示内容
        if (npclvlCfg != null && !string.IsNullOrEmpty(npclvlCfg.misdesc))
        {
            str += SystemManager.database.GetLanguagePark("UI_Class_mission_track", npclvlCfg.misdesc) + t_newline_0Px;
        }
        //超时时间
        if (_isMapChange && levelolimap != null)
        {
            // Example: a server time of 1,000,000 ms with a map tm_out of 300 sets _mapTimeOut to
            // 1300 seconds. The level's tm_out is used when the map has none.
            _isMapChange = false;
            if (levelolimap.tm_out > 0)
            {
                _mapTimeOut = (int)(curTm / 1000) + levelolimap.tm_out;
            }
            else if (lvlconf.ContainsKey("tm_out"))
            {
                _mapTimeOut = (int)(curTm / 1000) + lvlconf["tm_out"];
            }
        }
        // The timeout line is formatted with temp_tip_str, which is empty here.
        str += DebugTrace.Printf(_timeoutStr, (temp_tip_str)) + t_newline_0Px;
        //本层剩余怪物信息

        if (levelolimap != null && levelolimap.awdfin.Count > 0)
        {
            // A floor with completion awards shows the award link in place of the
            // remaining-monster line.
            str += _canGoGetAwd + t_newline_0Px;
        }
        else
        {
            //获取当前地图场景的npc
            List<Map_npcInfo> npcinfo = MapManager.Instance.getNpcs();

            cfg_client_general_npcLevel_level levelCfg;
            for (int i = 0; i < npcinfo.Count; i++)
            {
                uint npcId = npcinfo[i].nid;
                levelCfg = CfgDatabase.clientGeneralConfig.GetNpcLevelData(lvlconf["tpid"], (int)npcId);
                if (levelCfg != null)
                {
                    break;
                }
            }
            str += DebugTrace.Printf(_leftFloorMonStr, (lefMons.ToString())) + t_newline_0Px;
        }
        if (nextMap != null)
        {
            // Next-floor rewards are rendered item by item, and their line is added only when the
            // result is not empty.
            Variant levelclimbcfg = cfg_root_base.ObjToVariant(nextMap);
            if (levelclimbcfg["awd"])
            {
                List<Variant> awdarr = levelclimbcfg["awd"];
                for (int i = 0; i < awdarr.Count; i++)
                {
                    ncm += APP.Instance.GetAwardItemsText(awdarr[i], APP.createGroup("flag", true, "short", true, "changeline", " ", "trans", true));
                }
            }
        }
        if (ncm!=(string.Empty))
        {
            //本层可额外获得的奖励
            str += DebugTrace.Printf(_fixedFloorAwdStr, (ncm)) + t_newline_0Px;
        }
        return str;
    }

    
    public bool IsMissionColiTm(Variant item)
    {
        // True when any accepted mission's goal has a colitm entry with the same tpid as the item.
        foreach (KeyValuePair<int, Variant> pair in GameDataManager.missionData.misacept._uintdct)
        {
            Variant mis = pair.Value;
            Variant goal = mis["goal"];
            if (goal.ContainsKey("colitm"))
            {
                List<Variant> colitm_list = goal["colitm"];
                for (int i = 0; i < colitm_list.Count; i++)
                {
                    Variant colitm = colitm_list[i];
                    if (colitm["tpid"]._int == item["tpid"]._int)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    //客户端巡逻任务
    public Variant getRmisData(string[] arr)
    {
        // arr holds rmis ids as strings. Returns the first accepted, still-valid mission in those
        // rmis, as rmis and misid.
        Variant mission = null;
        
        // Accepted missions in a listed rmis that is no longer acceptable are aborted when allowed
        // and not returned.
        foreach (KeyValuePair<int, Variant> pair in GameDataManager.missionData.misacept._uintdct)
        {
            Variant mis = pair.Value;
            cfg_var_base conf = MissionData.GetMisConfByConfigData(mis["configdata"]);
            
            if (System.Array.IndexOf(arr, (conf.GetInt("rmis")).ToString()) != -1)
            {
                if (!GameDataManager.missionData.is_can_accept_able_rmis(conf))
                {
                    if (GameDataManager.missionData.is_cant_abord_mis(conf.GetInt("id"), null))
                    {
                        GameDataManager.missionData.AbordMis(conf.GetInt("id"));
                    }
                }
                else
                {
                    mission = APP.createGroup("rmis", conf.GetInt("rmis"), "misid", mis["misid"]);
                    return mission;
                }
            }
            
        }
        // Next, the first acceptable mission that is its rmis's current-quality mission, provided
        // that rmis can be accepted.
        List<cfg_var_base> mis_list = GameDataManager.missionData.acceptable_mis;
        cfg_var_base cur_mis;
        uint rmisid = 0;
        for (int i = 0; i < mis_list.Count; i++)
        {
            cur_mis = mis_list[i];
            if (Array.IndexOf(arr, (cur_mis.GetInt("rmis")).ToString()) == -1)
                continue;
            cfg_var_base current_mis_confg = CfgDatabase.svrMissionConfig.get_mission_conf((uint)cur_mis.GetInt("id"), PlayerManager.characterInfo.camp);
            if (current_mis_confg.ContainsKey("rmis"))
            {
                rmisid = (uint)current_mis_confg.GetInt("rmis");
                if (GameDataManager.rmissionData.IsRmisCanAccept((int)rmisid) && current_mis_confg.GetInt("id") == GameDataManager.rmissionData.GetPlayerRmisCurrQualMis(rmisid))
                {
                    mission = APP.createGroup("rmis", cur_mis.GetInt("rmis"), "misid", cur_mis.GetInt("id"));
                    return mission;
                }
            }
        }
        // If none qualified, returns only the last rmis id seen, or null when no acceptable
        // mission in the list carried an rmis.
        if (rmisid != 0)
        {
            mission = APP.createGroup("rmis", rmisid);
        }
        return mission;
    }
    public void onLevelCntChange()
    {
        // Rebuilds and stores the track when level attempt counts change, because getLevelStr
        // depends on them.
        _refreshMissionTrack();        
    }

    public void OnEnterLevel(s2c_enter_lvl_res level_info)
    {
        cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(level_info.ltpid);

        List<int> lvls = CfgDatabase.clientGeneralConfig.GetLvlDirIds();
    }
}
