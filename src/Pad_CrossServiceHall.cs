/*
 * Drives a cross-server hall panel with two tabs: a single-player arena page (rank, record, daily
 * task and win-count rewards, grade and weekly rank rewards, matchmaking) and a boss page that
 * lists configured bosses with their damage-rank and drop rewards. Toggle changes go through
 * LeftOptionChanged. The arena tab loads the arena config into _curArenaConf, sends data requests
 * and redraws at once from data the game data managers already hold. The boss tab requests boss
 * info and redraws the boss cards. Start must fill _monidArr and tm before it builds _bossDataArr.
 * Match progress lives in _metchState, which the public OnArenaMetch and OnArenaMetched entry
 * points advance, while matchCtrl shows the match window.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using XLua;

[Hotfix]
public class Pad_CrossServiceHall : PadBase
{
    //匹配过程状态
    public const int metch_NO_metch = -1;
    public const int metch_metchING = 0;
    public const int metch_metchED = 1;

    //背景图
    public UITexture bg;

    //左边界面
    public GameObject[] TogglesObj;
    public UIGrid ToggleGrid;
    public GameObject Parent;

    /// <summary>
    /// Match overlay that OnEnable hides again each time the panel is enabled.
    /// </summary>
    public GameObject CrossMatch;
    public UILabel MatchTips;

    /// <summary>
    /// Index into toggles that OnEnable selects; OnDisable resets it to 0, so the panel comes back
    /// on the first toggle.
    /// </summary>
    public int CurrentToggles;
    public UIToggle[] toggles;

    //单人
    public GameObject SingleContent;  //单人界面
    public GameObject RankAwd;//段位界面
    public GameObject WeekAwd;//每周积分

    //BOSS 战
    public GameObject BossContent;//boss 
    public GameObject ModelParent;  //父节点

    public GameObject BossRankAwd; //Boss 榜单
    
    //人宠信息
    public UILabel WeekScoreLab; //周积分
    public UILabel WeekRankLab;//本周排名
    public UILabel LeftTimesLab;//今日剩余挑战次数
    public UILabel MyRecordNameLab;//战绩名称
    public UILabel MyRecordValueLab;//战绩 
    public UISprite MyRankSlider;//段位滑条
    public UISprite MyRankIcon;//段位图标
    public TextureManager MyRankTitle;//段位等级
    public UILabel MyRankScoresLab;//段位分数
    public UILabel OpenTimeLab;//开启时间
    public UISprite[] WinTimes;//获胜次数
    public UILabel RndTaskGoalLab; //每日跨服任务
    public UILabel RndTaskAwdLab;
    public UIButton RndTaskGetBtn;
    public UILabel WinTaskGoalLab;//获胜次数任务
    public UILabel WinTaskAwdLab;
    public UIButton WinTaskGetBtn;

    //排名奖励
    public TextureManager LastRankLvl; //昨日排名
    public GuiBagItem[] CurrentRankAwds;//当前排名
    public GuiBagItem[] NextRankAwds;//下一排名
    public UIButton GetBtn;
    public UILabel GetBtnLab;
    public UILabel NextGetTimeLab;
    public UILabel RankAwdTips;

    //周积分排名
    public GuiBagItem[] MyWeekRankAwds;
    public UIScrollView WeekRankScrollView;
    public UILabel WeekRankTips;
    /// <summary>
    /// One row per weekly rank reward tier; setArenaUIInfo fills rows up to the config count and
    /// hides the rank label of any row beyond it.
    /// </summary>
    public WeekRankData[] WeekRankAwdData;

    //右下按钮
    public UIButton StartMatchBtn;

    //是否处于匹配状态
    public int _metchState = metch_NO_metch;


    //Boss 信息
    public UILabel bossTime;
    public UILabel bossCondition;
    public UIButton EnterBossBtn;
    public UILabel labEnter;
    public UILabel labBossRank;
    public UITexture MainTexture;

    public UILabel[] leftTitle;

    //x 适配
    [Header("X适配")]
    public UIAnchor anchorFit;

    /// <summary>
    /// Sets the same starting state as the field initialisers. _hurtArr starts empty, so the first
    /// _createBoosHurtTmpl call finds no cached "mid" and builds rows. bossLenth starts at 5 until
    /// SetBoosInfo replaces it with the real number of bosses.
    /// </summary>
    public Pad_CrossServiceHall()
    {
        _curArenaConf = null;
        _metchState = metch_NO_metch;
        _isFirstOpen = true;
        localdata = new List<cfg_client_general_achieve>();
        _curCwinTarIndex = -1;
        _hurtArr = new Cross.Variant();
        bossLenth = 5;
        _monidArr = new Cross.Variant();
        tm = new List<cfg_tmchk>();
    }
    protected Cross.Variant _curEnterData = null;
    /// <summary>
    /// Cleared by onArenaOpen, so the weekly reward table is built automatically only on the first
    /// arena open that has a config; OpenWeekAwd rebuilds it on demand after that.
    /// </summary>
    protected bool _isFirstOpen = true;
    /// <summary>
    /// Set by openUI; most arena methods return early while it is null, so openUI has to run before
    /// them.
    /// </summary>
    public cfg_level_arena _curArenaConf = null;
    protected override void Awake()
    {
        base.Awake();
        // The X-adaptation anchor is adjusted right after the base pad's own Awake.
        AdjustForIpx(anchorFit);
    }


    private void InitLabel()
    {
        // Fills the fixed captions from the language tables once, from Start.
        labEnter.text = SystemManager.database.GetLanguagePark("kuafu", "enter");
        labBossRank.text = SystemManager.database.GetLanguagePark("kuafu", "awards1");
        bossTime.text = SystemManager.database.GetLanguagePark("arena", "activity_time");
        bossCondition.text = SystemManager.database.GetLanguagePark("arena", "activity_lvl");
        MatchTips.text = SystemManager.database.GetLanguagePark("arena", "ready_desc");
        WeekRankTips.text = SystemManager.database.GetLanguagePark("arena", "arena_jlyjff") + "\n" + SystemManager.database.GetLanguagePark("arena", "arena_need_jf");

        // Entries 0 and 1 share the "title1" text and entry 2 uses "title"; from index 3 on, the
        // key is built from the index, e.g. index 4 reads "tips_4".
        for (int i = 0; i < leftTitle.Length; i++)
        {
            if (i < 2)
                leftTitle[i].text = SystemManager.database.GetLanguagePark("kuafu", "title1");
            else if (i == 2)
                leftTitle[i].text = SystemManager.database.GetLanguagePark("kuafu", "title");
            else
                leftTitle[i].text = SystemManager.database.GetLanguagePark("kuafu", "tips_" + i);
        }
    }

    /// <summary>
    /// Cache of the cross-war achievement tiers, loaded by refreshArenaUI the first time it finds
    /// the list empty and reused afterwards.
    /// </summary>
    List<cfg_client_general_achieve> localdata = new List<cfg_client_general_achieve>();

    /// <summary>
    /// Written by getLvlCntInfo: the cost type of the arena level's entry cost, or 0 when that cost
    /// has no positive type.
    /// </summary>
    protected int _curCostTp = 0;
    protected override void OnEnable()
    {
        // Shows the main content with the match overlay hidden, selects the toggle at
        // CurrentToggles and loads the "bg1" background asynchronously; OnDisable unloads that
        // same texture.
        base.OnEnable();
        Parent.SetActive(true);
        CrossMatch.SetActive(false);
        toggles[CurrentToggles].Set(true);
        LuaHelper.LoadTexture("bg1", (texture) =>
        {
            bg.mainTexture = texture;
        });
    }
    /// <summary>
    /// Reward items for the player's own weekly rank tier. SetWeekArenaList sets it and setSelfAwds
    /// reads it, drawing nothing while it is null.
    /// </summary>
    private List<cfg_general_itm> SelfAwds = null;

    /// <summary>
    /// Index in the win-count reward list of the first tier not yet claimed, or -1 when none is
    /// left; GetLsAwd reads it to choose which reward to request.
    /// </summary>
    protected int _curCwinTarIndex = -1;
    /// <summary>
    /// Mission id the daily cross task points at, chosen in SetRMis and committed by GetDayAwd.
    /// </summary>
    protected uint _curMis = 0;
    /// <summary>
    /// Repeat-mission id taken from the first type-5 repeat mission in SetRMis; GetDayAwd asks for
    /// its info again after committing.
    /// </summary>
    protected uint _curRmis = 0;
    /// <summary>
    /// Server time of the last automatic mission accept in SetRMis, used to keep at least 30 * 1000
    /// between accept requests.
    /// </summary>
    protected long _curAcpRmisTm = 0;
    protected int _getRmisDataCnt = 0;
    /// <summary>
    /// Deferred SetCwinAwdMis call that refreshArenaUI builds while today's arena data is missing;
    /// SetRMis runs it with the daily win count once that data exists and clears it first, so it
    /// runs at most once.
    /// </summary>
    private System.Action<int> misAction = null;
    protected override void Start()
    {
        // Order matters: _cacheMonId fills _monidArr and tm, which _cacheBossData then reads to
        // build _bossDataArr.
        base.Start();
        _cacheMonId();
         _cacheBossData();
         InitLabel();
    }

    public GameObject AwdRed;

    public override void ShowPad(bool isshow)
    {
        base.ShowPad(isshow);
        // Each time the pad is shown, the left toggles are shown or hidden again for the player's
        // current level and career level.
        if (isshow)
        {
            CheckToggleShow();
        }
    }

    public void LeftOptionChanged()
    {
        // Only acts when the sender toggle has become selected and belongs to group 390, so the
        // deselect event from the toggle it replaces in the group is ignored.
        if (UIToggle.current.value && UIToggle.current.group == 390)
        {
            if (UIToggle.current.name == "SingleWar")
            {
                // openUI has to run before onArenaOpen, because onArenaOpen returns early while
                // _curArenaConf is null.
                openUI();
                SingleContent.SetActive(true);
                BossContent.SetActive(false);
                 onArenaOpen();
            }
            else if (UIToggle.current.name == "BossWar")
            {
                SingleContent.SetActive(false);
                BossContent.SetActive(true);
                // Requests fresh server info for each cached boss, then draws the cards at once
                // from the data cached so far.
                _getNewBoosInfo();
                _refreshKuafuBossUI();
                // Also asks for world-boss respawn times; RefreshKillBoos redraws the cards when
                // it is given a kill update.
                GameDataManager.worldboss.send_get_wrdboss_respawntm(true);
            }

            // Analytics event keyed by this object's name and the handler, e.g. "Click_" + name +
            // "_LeftOptionChanged" with a count of 1.
            PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_LeftOptionChanged", 1);
             
        }
    }

    #region 活动开关
    private void CheckToggleShow()
    {
        OpenSystemPageData OpenSystemPageDataOne = SystemManager.database.getOpenSystemPageDataById((int)PAGE_ID.pageForCross, 1);
        // Toggle i is shown only when the cross page's open-page entry with id i + 1 is unlocked
        // for the player's level and career level; locked ones are hidden.
        for (int i = 0; i < TogglesObj.Length; ++i)
        {
            OpenSystemPageData OpenSystemPageDataTemp = SystemManager.database.getOpenSystemPageDataById((int)PAGE_ID.pageForCross, i + 1);
            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, OpenSystemPageDataTemp.OpenLevel, PlayerManager.characterInfo.carrlvl, OpenSystemPageDataTemp.OpenCarrlvl))
            {
                TogglesObj[i].SetActive(false);
                continue;
            }

            TogglesObj[i].SetActive(true);
        }

        // The grid is enabled after visibility changes so it works on the final set of visible
        // toggles.
        ToggleGrid.enabled = true;
    }

    /// <summary>
    /// 是有有活动未开启
    /// </summary>
    /// <returns></returns>
    public bool isOpenCross()
    {
        // Returns true as soon as one page entry exists and is still locked for the player. Ids
        // with no entry are skipped, and an empty TogglesObj gives false.
        bool isOpen = false;
        for (int i = 0; i < TogglesObj.Length; ++i)
        {
            OpenSystemPageData OpenSystemPageDataOne = SystemManager.database.getOpenSystemPageDataById((int)PAGE_ID.pageForCross, i + 1);
            if (OpenSystemPageDataOne != null && !UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, OpenSystemPageDataOne.OpenLevel, PlayerManager.characterInfo.carrlvl, OpenSystemPageDataOne.OpenCarrlvl))
            {
                isOpen = true;
                break;
            }
        }

        return isOpen;
    }
    #endregion

    #region 匹配相关
    protected void enterMetch()
    {
        // Nothing happens without an arena config or when the entry checks fail. While already
        // queued, only the match window is reopened; otherwise a check-in request is sent for the
        // arena id.
        if (_curArenaConf == null)
        {
            return;
        }

        if (!isCanEnterArena())
        {
            return;
        }

        if (_metchState == metch_metchING)
        {
            matchCtrl.ShowMatch();
        }
        else
        {
            GameDataManager.levelData.check_in_arena((uint)_curArenaConf.id);
        }
    }
    protected bool isCanEnterArena()
    {
        // Checks in order: attribute requirements, then the time windows, then remaining free
        // entries. Only the attribute check shows a tip when it fails; the other two fail without
        // a message.
        RoleInfo role = PlayerManager.characterInfo;

        if (_curArenaConf.attchk.Count > 0 && !checks.is_attchk(_curArenaConf.attchk, role))
        {
            string popTip = SystemManager.database.GetLanguagePark("crosswar", "noenough_attchk");
            UIToolTipManager.Instance.ShowPopTipMessage(popTip, PopTipMsgType.SYSMSG_TYPE_MIDMSG);

            return false;
        }
        long composeActivityfirsttm = GameDataManager.activityData.firstracttmt;
        long composeActivitycombinetm = GameDataManager.activityData.combracttm;
        long serv_tm = NetSocket.Connection.cur_server_tm;
        // The time check is evaluated against server time together with the activity's first-open
        // and combined times; it is skipped when the config has no time checks.
        if (_curArenaConf.tmchk.Count > 0 && !checks.check_tm(serv_tm, _curArenaConf.tmchk, composeActivityfirsttm, composeActivitycombinetm))
        {
            return false;
        }
        Cross.Variant cntInfo = getLvlCntInfo((uint)_curArenaConf.battle_lvl);
        // Fails when no free entry is left, but a free_cnt of exactly -100 is let through; e.g. 0
        // fails, 3 passes and -100 passes.
        if (cntInfo["free_cnt"]._int <= 0 && cntInfo["free_cnt"]._int != -100)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 取消匹配
    /// </summary>
    protected void cancelMetch()
    {
        // A cancel check-in is sent only while queued with a config; the state goes back to
        // not-matching in every case, including after a match has been found.
        if (_metchState == metch_metchING && _curArenaConf != null)
        {
            GameDataManager.levelData.check_in_arena((uint)_curArenaConf.id, false, true);
        }
        _metchState = metch_NO_metch;
    }
    #endregion

    #region 匹配成功界面相关
    protected void onUImetchClose()
    {

    }
    protected void onUImetchHide()
    {

    }
    #endregion

    #region pk主界面
    /// <summary>
    /// 打开
    /// </summary>
    public void openUI()
    {
        //准备界面
        bool isOpen = false;
        // Looks up the cross-server system unlock by its display name; if no entry matches or the
        // player lacks the level, the method returns and leaves _curArenaConf as it was.
        for (int i = 0; i < SystemManager.database.OpenSystemDatas.Length; i++)
        {
            OpenSystemData temp = SystemManager.database.OpenSystemDatas[i];

            if (temp.OpenName == "跨服")
            {
                isOpen = UIUtility.LevelAndCarrlvlEnough((int)PlayerManager.characterInfo.level, temp.OpenLevel, PlayerManager.characterInfo.carrlvl, temp.OpenCarrlvl);
                break;
            }
        }

        if (!isOpen)
        {
            return;
        }

        cfg_level_arena_dict arenaCfg = CfgDatabase.svrLevelConfig.GetArenaConf();
        if (arenaCfg == null)
        {
            return;
        }
        cfg_level_arena arenaData_ = null;
        // Keeps the last non-null entry of ValueList, so with several arena configs the final one
        // wins; if every entry is null, _curArenaConf becomes null.
        for (int i = 0; i < arenaCfg.ValueList.Count; i++)
        {
            if (arenaCfg.ValueList[i] != null)
            {
                arenaData_ = arenaCfg.ValueList[i];
            }
        }

        _curArenaConf = arenaData_;
    }

    /// <summary>
    /// 打开竞技场界面时
    /// </summary>
    protected void onArenaOpen()
    {
        // Needs openUI to have set _curArenaConf. Builds the weekly reward table only on the first
        // open, then requests cross-war awards, arena info, the weekly list and the daily arena
        // data. refreshArenaUI then redraws at once from whatever is already cached, before those
        // requests are answered.
        if (_curArenaConf == null)
        {
            return;
        }
        if (_isFirstOpen)
        {
            _isFirstOpen = false;
            setArenaUIInfo();
        }
        GameDataManager.awardData.GetCrossWarrAward();
        GameDataManager.arenaData.get_arena_info();
        GameDataManager.arenaData.GetWeekArenaList(0, 0, 0);
        GameDataManager.arenaData.GetDailyArenaInfo((uint)base_activity_cfg_view.actid.ARENA_MISS);
       
        refreshArenaUI();
    }

    public void refreshArenaUI()
    {
        // Redraws the arena tab from cached data. It returns early while the panel is inactive,
        // without a config, or while no server arena record exists for the config id.
        if (!this.gameObject.activeSelf)
        {
            return;
        }

        if (_curArenaConf == null)
        {
            return;
        }

        NetSocket.Request.s2c_arena arenadata = GameDataManager.arenaData.get_arena_info_by_id((uint)_curArenaConf.id);

        if (arenadata == null)
        {
            return;
        }

        // Updates the yesterday-reward red dot before the rest of the tab.
        CheckYestAwdRed();
        // Collects display values so setArenaInfo can render them in one pass.
        Cross.Variant arenaInfo = new Cross.Variant();

        Cross.Variant cntInfo = getLvlCntInfo((uint)_curArenaConf.battle_lvl);
        arenaInfo["daycnt"] = cntInfo["free_cnt"];
        arenaInfo["hexp"] = PlayerManager.characterInfo.hexp;

        arenaInfo["fcnt"] = arenadata.fcnt;
        arenaInfo["win"] = arenadata.win;
        arenaInfo["lose"] = arenadata.lose;
        // Draws are derived rather than stored: e.g. fcnt 10, win 6 and lose 3 give a level value
        // of 1.
        arenaInfo["level"] = arenadata.fcnt - arenadata.win - arenadata.lose;
        // Win rate is win / fcnt as a percentage with one decimal, e.g. 6 of 10 gives "60.0%";
        // with zero wins it shows "0%" without dividing.
        if (arenadata.win != 0)
        {
            arenaInfo["rate"] = (100f * arenadata.win / arenadata.fcnt).ToString("f1") + "%";
        }
        else
        {
            arenaInfo["rate"] = 0 + "%";
        }

        // Rank name, title texture and icon all come from the achievement entry for the current
        // points.
        cfg_client_general_achieve clientAchieve = CfgDatabase.clientGeneralConfig.GetCrossWarAchieve(arenadata.pt);
        arenaInfo["dw"] = SystemManager.database.GetLanguagePark("division", clientAchieve.lvl);
        cfg_client_general_achieve achieveList = new cfg_client_general_achieve();
        if (localdata.Count <= 0)
        {
            localdata = CfgDatabase.clientGeneralConfig.GetCrossAchieves();
        }
        // Finds the tier whose range [min, max) holds pt, e.g. min 1000 and max 1500 take pt 1000
        // to 1499; with no match, achieveList stays the fresh instance created above and its min
        // and max are used.
        for (int i = 0; i < localdata.Count; i++)
        {
            if (arenadata.pt >= localdata[i].min && arenadata.pt < localdata[i].max)
            {
                achieveList = localdata[i];
                break;
            }
        }

        int max = 0;
        int min = 0;
        if (achieveList != null)
        {
            max = achieveList.max;
            min = achieveList.min;
        }
        //滑动条
        arenaInfo["dw_img"] = clientAchieve.lvl;
        arenaInfo["img"] = clientAchieve.img;
        arenaInfo["pt"] = arenadata.pt;
        // Slider fill is progress inside the tier: e.g. min 1000, max 1500 and pt 1200 give 200 /
        // 500 = 0.4.
        int min1 = arenadata.pt - min;
        int max1 = max - min;
        MyRankSlider.fillAmount = 1f * min1 / max1;
        // With win-count award data present, the daily win task is drawn now when today's arena
        // data is cached, otherwise it is deferred through misAction until SetRMis has that data.
        NetSocket.Request.s2c_award_res cwin = GameDataManager.awardData.Get_cwin();
        if (cwin != null)
        {
            arenaInfo["cwin"] = cwin.win;
            s2c_ply_msg dayArenaData = GameDataManager.missionData.GetArenaDayData();
            if (dayArenaData != null)
            {
                SetCwinAwdMis(cwin, (uint)arenadata.pt, dayArenaData.daily_arena_win_cnt);
            }
            else
            {
                misAction = (cnt) =>
                {
                    SetCwinAwdMis(cwin, (uint)arenadata.pt, cnt);
                };
            }
        }
        else
        {
            arenaInfo["cwin"] = 0;
        }

        // Entry checks are run again here so the match button follows the current counts.
        arenaInfo["isCanEnter"] = isCanEnterArena();
        setArenaInfo(arenaInfo);
    }
    private void setArenaInfo(Cross.Variant arenaInfo)
    {
        MyRecordNameLab.text = SystemManager.database.GetLanguagePark("newpanel", "totalsession");
        // Five stacked values, one per line: total fights, wins, losses, draws and win rate.
        MyRecordValueLab.text = arenaInfo["fcnt"]._str + "\n" + arenaInfo["win"]._str + "\n" + arenaInfo["lose"]._str + "\n" + arenaInfo["level"]._str + "\n" + arenaInfo["rate"]._str;
        if (MyRankTitle != null)
        {
            MyRankTitle.LoadTextureNow(arenaInfo["dw_img"]._str);
        }
        MyRankIcon.spriteName = arenaInfo["img"]._str;
        MyRankIcon.MakePixelPerfect();
        MyRankScoresLab.text = arenaInfo["pt"]._str;

        // Entry counts are queried again, and the label changes only when getLvlCntInfo returns
        // data.
        Cross.Variant cntInfo = getLvlCntInfo((uint)_curArenaConf.battle_lvl);
        if (cntInfo != null)
        {
            LeftTimesLab.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "daycnt"), new string[] { cntInfo["free_cnt"]._str });
        }

        string winTimeStr = arenaInfo["cwin"]._str;

        // Two digit sprites show the win streak. More than two digits shows "99", two digits show
        // both digits, and one digit goes in the right sprite with the left sprite set to "0" and
        // faded to near-zero alpha, e.g. "7" shows as a faint 0 and a 7.
        for (int i = 0; i < WinTimes.Length; i++)
        {
            WinTimes[i].spriteName = "0";
        }
        if (winTimeStr.Length > 2)
        {
            WinTimes[0].alpha = 1;
            WinTimes[0].spriteName = "9";
            WinTimes[1].spriteName = "9";
        }
        else if (winTimeStr.Length == 2)
        {
            WinTimes[0].alpha = 1;
            WinTimes[0].spriteName = winTimeStr[0].ToString();
            WinTimes[1].spriteName = winTimeStr[1].ToString();
        }
        else
        {
            WinTimes[0].spriteName = "0";
            {
                WinTimes[0].alpha = 0.01f;
            }
            WinTimes[1].spriteName = winTimeStr[0].ToString();
        }

        // Match button state follows the isCanEnterArena result from refreshArenaUI.
        StartMatchBtn.isEnabled = arenaInfo["isCanEnter"];


    }
    protected Cross.Variant getLvlCntInfo(uint curltpid)
    {
        // Reads difficulty 1 of the level. When its entry cost has a positive type, counts come
        // from the shared pool named by the first share of the first cost; otherwise they come
        // from the player enter-data helper.
        cfg_level_lvl cfglvl = CfgDatabase.svrLevelConfig.get_level_data(curltpid);
        cfg_level_diff_lvl diffLvl = cfglvl.diff_lvl[1];
        _curCostTp = 0;

        Cross.Variant info = null;
        if (diffLvl.cost_ch.tp > 0)
        {
            info = new Cross.Variant();
            cfg_level_cost_ch costChInfo = diffLvl.cost_ch;
            _curCostTp = costChInfo.tp;
            uint hsTp = (uint)costChInfo.cost[0].share[0].tp;
            cfg_general_level_share cfgltpShare = CfgDatabase.svrGeneralConfig.GetLevelShare(hsTp);
            msg_lvlshare serTpShare = GameDataManager.levelData.GetLvlShareByTp(hsTp);
            // With both server and config share data, buy_cnt is adjusted for VIP status and
            // free_cnt is the server's remaining count.
            if (serTpShare != null && cfgltpShare != null)
            {
                int buyCount = (int)serTpShare.buycnt;
                int costbuy = 0;
                int totalCount = cfgltpShare.buycnt + cfgltpShare.vipbuycnt;

                if (serTpShare.costbuycnt > 0)
                {
                    costbuy = serTpShare.costbuycnt;
                }

                // VIP: while bought plus cost-bought stays below buycnt + vipbuycnt, vipbuycnt is
                // added; e.g. buycnt 2, vipbuycnt 3, bought 1 and costbuy 0 give 1 < 5, so buy_cnt
                // is 4.
                if (GameDataManager.vipInfoData.isVip())
                {
                    if (buyCount + costbuy < totalCount)
                    {
                        buyCount = buyCount + cfgltpShare.vipbuycnt;
                    }
                }
                else
                {
                    // Non-VIP: once bought plus cost-bought exceeds the plain buycnt, vipbuycnt is
                    // taken off with a floor of 0; e.g. buycnt 2 and vipbuycnt 3 turn 4 bought
                    // into 1, and 3 bought into 0.
                    if (buyCount + costbuy > cfgltpShare.buycnt)
                    {
                        if (buyCount > cfgltpShare.vipbuycnt)
                        {
                            buyCount = buyCount - cfgltpShare.vipbuycnt;
                        }
                        else
                        {
                            buyCount = 0;
                        }
                    }
                }
                info["buy_cnt"] = buyCount;
                info["free_cnt"] = (int)serTpShare.cntleft;
            }
            else if (cfgltpShare != null)
            {
                // Without server share data, counts come from config alone: a VIP gets the total
                // in "cnt", others get the plain buy count in "buy_cnt", and free_cnt is the
                // config dailyrep. If neither source exists, an empty Variant is returned.
                if (GameDataManager.vipInfoData.isVip())
                {
                    info["cnt"] = cfgltpShare.buycnt + cfgltpShare.vipbuycnt;
                }
                else
                {
                    info["buy_cnt"] = cfgltpShare.buycnt;
                }
                info["free_cnt"] = cfgltpShare.dailyrep;
            }
        }
        else
        {
            info = GameDataManager.playerEnterData.get_lvl_cnt_str(curltpid);
        }
        return info;
    }
    protected void setArenaUIInfo()
    {
        // Builds the weekly rank reward table from config. Each slot shows gold first, then bound
        // currency, then the first item; when an award lists exactly two items, the second
        // overwrites the first in the same slot. Slots and rows beyond the config are hidden.
        List<cfg_general_w_hexp_rnk_awd> w_hexp_rnk_awd_list = CfgDatabase.svrGeneralConfig.Get_w_hexp_rnk_awd();
        if (w_hexp_rnk_awd_list != null)
        {
            for (int i = 0; i < WeekRankAwdData.Length; ++i)
            {
                if (i < w_hexp_rnk_awd_list.Count)
                {
                    cfg_general_w_hexp_rnk_awd tmpWeekRank = w_hexp_rnk_awd_list[i];
                    WeekRankAwdData[i].RankLab.gameObject.SetActive(true);
                    // The rank label puts minidx and maxidx into the language template, e.g. a
                    // tier from 4 to 10.
                    WeekRankAwdData[i].RankLab.text = string.Format(SystemManager.database.GetLanguagePark("newpanel", "ranklab"), tmpWeekRank.minidx, tmpWeekRank.maxidx);
                    int j = 0;
                    int counts = WeekRankAwdData[i].RankAwds.Length;
                    for (j = 0; j < counts; ++j)
                    {
                        if (j < tmpWeekRank.awd.Count)
                        {
                            cfg_general_awd tmpAwdCfg = tmpWeekRank.awd[j];
                            WeekRankAwdData[i].RankAwds[j].SetActive(true);
                            if (tmpAwdCfg.gld > 0)
                            {
                                WeekRankAwdData[i].RankAwds[j].SetValue(453);
                                WeekRankAwdData[i].RankAwds[j].SetItemNum(tmpAwdCfg.gld);
                            }
                            else if (tmpAwdCfg.bndyb > 0)
                            {
                                WeekRankAwdData[i].RankAwds[j].SetValue(1610);
                                WeekRankAwdData[i].RankAwds[j].SetItemNum(tmpAwdCfg.bndyb);
                            }
                            else if (tmpAwdCfg.itm.data.Count > 0)
                            {
                                cfg_general_itm tmpItemCfg = tmpAwdCfg.itm.data[0];
                                WeekRankAwdData[i].RankAwds[j].SetValue(tmpItemCfg.id);
                                WeekRankAwdData[i].RankAwds[j].SetItemNum(tmpItemCfg.cnt);
                                WeekRankAwdData[i].RankAwds[j].SetLock(tmpItemCfg.bnd == 1);
                                if (tmpAwdCfg.itm.data.Count == 2)
                                {
                                    cfg_general_itm tmpItemCfg2 = tmpAwdCfg.itm.data[1];
                                    WeekRankAwdData[i].RankAwds[j].SetValue(tmpItemCfg2.id);
                                    WeekRankAwdData[i].RankAwds[j].SetItemNum(tmpItemCfg2.cnt);
                                    WeekRankAwdData[i].RankAwds[j].SetLock(tmpItemCfg2.bnd == 1);
                                }
                            }
                        }
                        else
                        {
                            WeekRankAwdData[i].RankAwds[j].SetActive(false);
                        }
                    }
                }
                else
                {
                    WeekRankAwdData[i].RankLab.gameObject.SetActive(false);
                }
            }
        }
        // Ends by drawing the player's own tier, which only shows once SetWeekArenaList has stored
        // SelfAwds.
        setSelfAwds(null);

    }
    public void SetWeekArenaList(s2c_award_res data)
    {
        // Returns while the panel is inactive, so SelfAwds is not updated in that case either.
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        WeekScoreLab.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "weekpt"), new string[] { data.cw_hexpt.ToString() });
        // A negative self_idx shows as "--".
        WeekRankLab.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "weekidx"), new string[] { data.self_idx >= 0 ? data.self_idx.ToString() : "--" });
        List<cfg_general_w_hexp_rnk_awd> w_hexp_rnk_awd_list = CfgDatabase.svrGeneralConfig.Get_w_hexp_rnk_awd();
        cfg_general_w_hexp_rnk_awd t = null;
        // Walks the tiers in config order and stops at the first whose index range holds self_idx
        // with enough weekly points, or at a minidx-0 tier (marked as the last one) whose points
        // requirement is met. If neither stops the loop, t ends as the last tier.
        foreach (var item in w_hexp_rnk_awd_list)
        {
            t = item;
            if (data.self_idx >= item.minidx && data.self_idx <= item.maxidx && data.cw_hexpt >= item.need_w_hexpt)
            {
                break;
            }
            //最后一条
            if (item.minidx == 0 && data.cw_hexpt >= item.need_w_hexpt)
            {
                break;
            }
        }
        cfg_general_awd tt = null;
        // Within that tier, the first award whose attribute checks pass is picked; if none passes,
        // tt is left on the last award visited.
        foreach (var item in t.awd)
        {
            tt = item;
            if (item.attchk.Count > 0)
            {
                if (checks.is_attchk(tt.attchk, PlayerManager.characterInfo))
                {
                    break;
                }
            }
        }

        // Only stores the items; they are drawn when setArenaUIInfo next calls setSelfAwds.
        SelfAwds = tt.itm.data;
    }

    private void setSelfAwds(List<cfg_general_itm> awd)
    {
        // The argument is replaced by SelfAwds when that is set, and the method returns when it is
        // null, so the value passed in is not what gets drawn.
        if (SelfAwds != null)
        {
            awd = SelfAwds;
        }
        else
            return;
        for (int i = 0; i < MyWeekRankAwds.Length; ++i)
        {
            if (i < awd.Count)
            {
                MyWeekRankAwds[i].gameObject.SetActive(true);
                MyWeekRankAwds[i].SetValue(awd[i].id);
                MyWeekRankAwds[i].SetItemNum(awd[i].cnt);
                // The lock shows only for a bound flag of exactly 1; any other value shows no
                // lock.
                if (awd[i].bnd > 0)
                {
                    MyWeekRankAwds[i].SetLock(awd[i].bnd == 1);
                }
                else
                {
                    MyWeekRankAwds[i].SetLock(false);
                }
            }
            else
            {
                MyWeekRankAwds[i].gameObject.SetActive(false);
            }
        }
    }


    protected void SetCwinAwdMis(s2c_award_res cwin, uint curpt, int daily_arena_win_cnt)
    {
        // Picks the first win-count tier whose ccnt is not listed in cwin.gotawd; null entries are
        // skipped. With every tier claimed, the task shows as empty.
        List<cfg_general_arena_cwin_awd> winTimeAwds = CfgDatabase.svrGeneralConfig.GetArenaCwinAwd();
        cfg_general_arena_cwin_awd tarWinTime = null;
        _curCwinTarIndex = -1;
        foreach (var item in winTimeAwds)
        {
            if (item == null)
            {
                continue;
            }
            bool isRcv = false;
            for (int i = 0; i < cwin.gotawd.Count; ++i)
            {
                if (item.ccnt == cwin.gotawd[i])
                {
                    isRcv = true;
                    break;
                }
            }
            if (isRcv)
            {
                continue;
            }
            else
            {
                tarWinTime = item;
                _curCwinTarIndex = winTimeAwds.IndexOf(tarWinTime);
                break;
            }
        }
        cfg_general_arena_cwin_awd cmpWinTime = tarWinTime;

        if (_curCwinTarIndex < 0)
        {
            SetCwinMis(null);
            return;
        }
        cfg_general_hexp tarHexp = null;
        // Finds the reward band of that tier whose point range holds curpt, both ends included.
        for (int i = 0; i < tarWinTime.hexp.Count; ++i)
        {
            if ((tarWinTime.hexp[i].ptmin <= curpt) && curpt <= tarWinTime.hexp[i].ptmax)
            {
                tarHexp = tarWinTime.hexp[i];
                break;
            }
        }
        // Counts every tier, null ones included, for the claimed/total progress, e.g. 2 claimed of
        // 5 gives "2/5".
        uint winaddrward = 0;
        foreach (var item in winTimeAwds)
        {
            winaddrward++;
        }
        Cross.Variant info = new Cross.Variant();
        // If no band covers curpt, SetCwinMis is not called and the labels keep their earlier
        // text.
        if (tarHexp != null)
        {
            // The claim button is enabled once today's arena wins reach the tier's ccnt, e.g. 3
            // wins against a ccnt of 3.
            info["istarfin"] = (daily_arena_win_cnt >= cmpWinTime.ccnt);
            info["tar"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "cwin_tar"),
                new string[] { cmpWinTime.ccnt.ToString(),
                    cwin.max_cwin >= 0 ? (cwin.max_cwin + "/" + cmpWinTime.ccnt) : "0" });
            info["awd"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "cwin_awd"),
                new string[] { 
                    tarHexp.val.ToString(),
                    tarHexp.w_hexpt.ToString()});
            info["mispro"] = cwin.gotawd.Count + "/" + winaddrward;
            info["isfin"] = false;
            if (cwin.gotawd.Count >= winaddrward)
            {
                info["isfin"] = true;
            }
            SetCwinMis(info);
        }

    }


    public void SetCwinMis(Cross.Variant info)
    {
        // Null means no tier is left: shows the no-task text, clears the reward text and disables
        // the claim button.
        if (info == null)
        {
            WinTaskGoalLab.text = SystemManager.database.GetLanguagePark("newpanel", "notask");
            WinTaskAwdLab.text = string.Empty;
            WinTaskGetBtn.isEnabled = false;
            return;
        }
        WinTaskGoalLab.text = info["tar"]._str;
        WinTaskAwdLab.text = info["awd"]._str;
        WinTaskGetBtn.isEnabled = info["istarfin"];
    }

    public void SetRMis()
    {
        // Collects the repeat missions whose type is 5 and uses the first. Nothing is drawn until
        // today's arena data exists, but any pending misAction runs first with the daily win
        // count.
        List<cfg_mission_rmis> rmisList = new List<cfg_mission_rmis>();
        cfg_mission_rmis_dict allRmis = CfgDatabase.svrMissionConfig.get_rmiss();
        var enumerate = allRmis.GetEnumerator();
        while (enumerate.MoveNext())
        {
            if ((enumerate.Current.Value).type == 5
                && enumerate.Current.Value != null)
            {
                rmisList.Add(enumerate.Current.Value);
            }
        }
        enumerate.Dispose();

        if (rmisList == null || rmisList.Count <= 0)
        {
            return;
        }

        s2c_ply_msg data = GameDataManager.missionData.GetArenaDayData();
        if (data == null)
        {
            return;
        }
        if (misAction != null)
        {
            System.Action<int> pending = misAction;
            misAction = null;
            pending(data.daily_arena_win_cnt);
        }

        _curRmis = (uint)rmisList[0].id;
        // If the player's progress for this repeat mission is not cached, it is requested and the
        // method returns; the task is drawn on a later call.
        Cross.Variant curRmisInfo = GameDataManager.rmissionData.GetPlayerRmisInfo((int)_curRmis);
        if (curRmisInfo == null)
        {
            GameDataManager.arenaData.get_rmis_info(_curRmis);
            return;
        }
        _curMis = 0;

        // A mission from the set that the player has already accepted is preferred.
        for (int i = 0; i < rmisList[0].mis.Count; ++i)
        {
            if (GameDataManager.missionData.is_accepted_mis((uint)rmisList[0].mis[i].id))
            {
                _curMis = (uint)rmisList[0].mis[i].id;
                break;
            }
        }

        Cross.Variant info = new Cross.Variant();
        info["isfin"] = false;
        // Once the finished count reaches dalycnt, the task shows as empty.
        if (curRmisInfo["fincnt"]._int >= rmisList[0].dalycnt)
        {
            info["isfin"] = true;
            SetDailyMis(null);
            return;
        }
        else
        {
            info["isfin"] = false;
            // With no accepted mission, the server-suggested mission id is used and accepted
            // automatically, at most once per 30 * 1000 of server time.
            if (_curMis == 0)
            {
                _curMis = curRmisInfo["misid"];
                if (!info["isfin"] && NetSocket.Connection.cur_server_tm - _curAcpRmisTm > 30 * 1000)
                {
                    GameDataManager.rmissionData.accept_mis(curRmisInfo["misid"]);
                    _curAcpRmisTm = NetSocket.Connection.cur_server_tm;
                }
            }
        }

        RoleInfo role = PlayerManager.characterInfo;
        cfg_var_base curMisConf = CfgDatabase.svrMissionConfig.get_mission_conf(_curMis, role.camp);
        info["istarfin"] = false;
        cfg_var_base goalConf = Mission.get_goal_conf(curMisConf);

        // Goal text comes from whichever goal key the mission has, daily entries or daily wins,
        // each with current/target progress; a mission with neither leaves tar unset and the
        // button disabled.
        if (goalConf.ContainsKey("daily_enterlvl_cnt"))
        {
            List<cfg_mission_daily_enterlvl_cnt> infoDailyEnterLvlCnt = (goalConf.GetObj("daily_enterlvl_cnt") as List<cfg_mission_daily_enterlvl_cnt>);
            info["tar"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "daily_enterlvl_cnt"),
                new string[] { infoDailyEnterLvlCnt[0].enter_cnt.ToString(),
                    data.daily_enter_arena_cnt >= 0 ? (data.daily_enter_arena_cnt + " / " + infoDailyEnterLvlCnt[0].enter_cnt) : "0" });
            info["istarfin"] = data.daily_enter_arena_cnt >= infoDailyEnterLvlCnt[0].enter_cnt;
        }
        else if (goalConf.ContainsKey("daily_arena_win_cnt"))
        {
            info["tar"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "daily_arena_win_cnt"),
                new string[] { goalConf.GetInt("daily_arena_win_cnt").ToString(),
                    (data.daily_arena_win_cnt >= 0 ? data.daily_arena_win_cnt.ToString() : "0") + "/" + goalConf.GetInt("daily_arena_win_cnt") });
            info["istarfin"] = (data.daily_arena_win_cnt >= goalConf.GetInt("daily_arena_win_cnt"));
        }

        // Reward text uses the hexp value of the first award, when it has one.
        cfg_mission_awards awards = (curMisConf.GetObj("awards") as cfg_mission_awards);
        cfg_mission_award award = awards.award[0];
        if (award.ContainsKey("hexp"))
        {
            info["awd"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("arena", "daily_arena_awd"),
                new string[] { award.GetInt("hexp").ToString() });
        }
        info["mispro"] = curRmisInfo["fincnt"]._str + "/" + rmisList[0].dalycnt;
        SetDailyMis(info);
    }

    public void SetDailyMis(Cross.Variant info)
    {
        if (info == null)
        {
            RndTaskGoalLab.text = SystemManager.database.GetLanguagePark("newpanel", "notask");
            RndTaskAwdLab.text = string.Empty;
            RndTaskGetBtn.isEnabled = false;
            return;
        }
        RndTaskGoalLab.text = info["tar"]._str;
        RndTaskAwdLab.text = info["awd"]._str;
        RndTaskGetBtn.isEnabled = info["istarfin"];
    }

    //增加周排名次数
    public void AddWeekRankTimes()
    {
        // Opens the buy-entry dialog through BuyCntFunction, which returns while no arena config
        // is set.
        BuyCntFunction();
    }

    //结算每日跨服任务
    public void GetDayAwd()
    {
        // Commits the current mission, then requests the repeat-mission info again so the task
        // line can refresh.
        GameDataManager.missionData.comit_mis(_curMis);
        GameDataManager.rmissionData.requestRmisInfo(_curRmis);
    }

    //获取胜场奖励
    public void GetLsAwd()
    {
        // Reads the list again and checks the saved index against it, so -1 or an index past the
        // end sends nothing; the request carries the tier's ccnt.
        List<cfg_general_arena_cwin_awd> cwinAwd = CfgDatabase.svrGeneralConfig.GetArenaCwinAwd();
        if (_curCwinTarIndex < 0 || _curCwinTarIndex >= cwinAwd.Count)
        {
            return;
        }
        cfg_general_arena_cwin_awd tarWinTime = cwinAwd[_curCwinTarIndex];
        GameDataManager.awardData.FetchArenaCwinAwd((uint)tarWinTime.ccnt);
    }

    //打开积分排行榜
    public void OpenRank()
    {
        // Sets the shared PadBase.needCallBack flag before opening the rank pad on its
        // CrossService toggle.
        PadBase.needCallBack = true;
        GUIManager.PadRank.SetCurToggle("CrossService");
        GUIManager.PadRank.ShowPad(true);

        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenRank", 1);
    }
    //打开商店
    public void OpenShop()
    {
        PadBase.needCallBack = true;
        // The shop page is chosen before the pad is shown, and the hexp sub-tab after it.
        GUIManager.PadShop.SetCurrentToggle((int)ShopHallPageId.HallShopPageConjurationShop);
        GUIManager.PadShop.ShowPad(true);

        GUIManager.PadShop.SetTog("hexpShop");

        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenShop", 1);
    }
    //开始匹配
    public void StartMatch()
    {
        enterMetch();
    }

    //开启每周积分榜界面
    public void OpenWeekAwd()
    {
        WeekAwd.SetActive(true);
        // The reward table is rebuilt on every open, which also redraws the player's own tier from
        // SelfAwds.
        setArenaUIInfo();
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenWeekAwd", 1);
    }
    //关闭每周积分榜界面
    public void CloseWeekAwd()
    {
        WeekAwd.SetActive(false);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_CloseWeekAwd", 1);
    }

    //开启奖励界面
    public void OpenRankAwd()
    {
        RankAwd.SetActive(true);
        // Grade rewards are worked out again each time the popup opens.
        onGradeAwdOpen();
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenRankAwd", 1);
    }

    //关闭段位奖励
    public void CloseRankAwd()
    {
        RankAwd.SetActive(false);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_CloseRankAwd", 1);
    }

    /// <summary>
    /// 显示段位奖励
    /// </summary>
    private void SetGradeAwds(Cross.Variant awd, bool isCurrent)
    {
        // Fills either the current or the next grade reward slots. If an entry has more than one
        // of skexp, w_hexpt and hexp, the later key overwrites the slot, so hexp wins. Slot clicks
        // are replaced with a no-op.
        GuiBagItem[] awdItems = isCurrent ? CurrentRankAwds : NextRankAwds;
        for (int i = 0; i < awdItems.Length; ++i)
        {
            if (i >= awd.Length)
            {
                awdItems[i].gameObject.SetActive(false);
                continue;
            }
            awdItems[i].gameObject.SetActive(true);
            if (awd[i].ContainsKey("skexp"))
            {
                awdItems[i].SetValue(480);
                awdItems[i].SetItemNum(awd[i]["skexp"]._int);
            }
            if (awd[i].ContainsKey("w_hexpt"))
            {
                awdItems[i].SetValue(481);
                awdItems[i].SetItemNum(awd[i]["w_hexpt"]._int);
            }
            if (awd[i].ContainsKey("hexp"))
            {
                awdItems[i].SetValue(482);
                awdItems[i].SetItemNum(awd[i]["hexp"]._int);
            }
            awdItems[i].ActionOnClick = (item) => { };
        }
    }

    /// <summary>
    /// 段位打开界面
    /// </summary>
    public void onGradeAwdOpen()
    {
        // Finds the grade reward whose range holds yesterday's points pt_y, both ends included.
        // The next grade is the entry with id + 1, or the same entry at the top grade.
        if (_curArenaConf == null)
        {
            return;
        }

        NetSocket.Request.s2c_arena arenadata = GameDataManager.arenaData.get_arena_info_by_id((uint)_curArenaConf.id);
        if (arenadata == null)
        {
            return;
        }
        cfg_general_arena_grade_awd_dict arenaGradeAwd = CfgDatabase.svrGeneralConfig.GetArenaGradeAwd();
        if (arenaGradeAwd == null)
        {
            return;
        }
        cfg_general_arena_grade_awd curArenaGradeAwd = null;
        foreach (var item in arenaGradeAwd.ValueList)
        {
            if (item.ptmin <= arenadata.pt_y && item.ptmax >= arenadata.pt_y)
            {
                curArenaGradeAwd = item;
                break;
            }
        }

        if (curArenaGradeAwd != null)
        {
            cfg_general_arena_grade_awd nextArenaGradeAwd = null;
            if (arenaGradeAwd.ContainsKey(curArenaGradeAwd.id + 1))
            {
                nextArenaGradeAwd = arenaGradeAwd[curArenaGradeAwd.id + 1];
            }
            else
            {
                nextArenaGradeAwd = curArenaGradeAwd;
            }

            Cross.Variant currentAwd = UIUtility.GetAwardItems(
                cfg_root_base.ObjToVariant(curArenaGradeAwd));
            SetGradeAwds(currentAwd, true);
            currentAwd = UIUtility.GetAwardItems(
                cfg_root_base.ObjToVariant(nextArenaGradeAwd));
            SetGradeAwds(currentAwd, false);

            cfg_client_general_achieve curArenaGradeCfg = CfgDatabase.clientGeneralConfig.GetCrossWarAchieve(arenadata.pt_y);
            // Splits the grade into groups of five, e.g. grade 7 gives (7 - 1) / 5 = 1 and 7 - 5 =
            // 2, and grade 5 gives 0 and 5.
            uint preGrade = (uint)(curArenaGradeCfg.grade - 1) / 5;
            uint subGrade = ((uint)(curArenaGradeCfg.grade)) - preGrade * 5;
            // A positive arena_yest_awd shows the next-reward-time text and disables the claim
            // button; otherwise the "able to get" text shows and the button is enabled.
            if (arenadata.arena_yest_awd > 0)
            {
                fecthAwdProcess(true, arenadata.arena_yest_awd);
            }
            else
            {
                fecthAwdProcess(false, 0);
            }
            if (LastRankLvl != null)
            {
                LastRankLvl.LoadTextureNow(curArenaGradeCfg.lvl);
            }
            GetBtn.isEnabled = !(arenadata.arena_yest_awd > 0);
            RankAwdTips.text = SystemManager.database.GetLanguagePark("ui_text", "awdrule");

            CheckYestAwdRed();
        }
    }

    private void CheckYestAwdRed()
    {
        NetSocket.Request.s2c_arena arenadata = GameDataManager.arenaData.get_arena_info_by_id((uint)_curArenaConf.id);
        if (arenadata == null)
        {
            return;
        }
        // The red dot shows while arena_yest_awd is 0 or less, the same state in which
        // onGradeAwdOpen enables the claim button.
        AwdRed.SetActive(arenadata.arena_yest_awd <= 0);
    }

    private void fecthAwdProcess(bool isRun, int lt)
    {
        // Only isRun decides which hint shows under the claim button.
        if (isRun)
        {
            NextGetTimeLab.text = SystemManager.database.GetLanguagePark("ui_text", "nextawdtm");
        }
        else
        {
            NextGetTimeLab.text = SystemManager.database.GetLanguagePark("olaward", "ableToGet");
        }
    }

    //领取段位奖励
    public void AwdGetBtnFunction()
    {
        // Requests the grade reward whose range holds pt_y, then redraws the grade popup and runs
        // the arena-open sequence again: openUI, requests and redraw.
        NetSocket.Request.s2c_arena arenadata = GameDataManager.arenaData.get_arena_info_by_id((uint)_curArenaConf.id);
        if (arenadata != null)
        {
            cfg_general_arena_grade_awd_dict arenaGradeAwd = CfgDatabase.svrGeneralConfig.GetArenaGradeAwd();
            if (arenaGradeAwd != null)
            {
                foreach (var item in arenaGradeAwd.ValueList)
                {
                    if (item.ptmin <= arenadata.pt_y && item.ptmax >= arenadata.pt_y)
                    {
                        GameDataManager.awardData.GetArenaGradeAwd((uint)item.id);
                        break;
                    }
                }
            }
        }
        onGradeAwdOpen();
        openUI();
        onArenaOpen();
    }
    public void openmetchUI()
    {
        // Only while queued; calls made in any other state do nothing.
        if (_metchState != metch_metchING)
        {//报了名才可以打开匹配界面
            return;
        }
        matchCtrl.ShowMatch();

    }
    public MatchScriptCtrl matchCtrl;
    protected void onMetchOpen(s2c_check_in_lvl_res data = null)
    {
        // Fills the player's card in the match window. Name and fight count both go through the
        // arena_text template, win rate is worked out as in refreshArenaUI, and the streak is
        // added only when win-count data exists.
        s2c_arena arenadata = GameDataManager.arenaData.get_arena_info_by_id((uint)_curArenaConf.id);
        s2c_award_res cwin = GameDataManager.awardData.Get_cwin();
        {
            Cross.Variant metchInfo = new Cross.Variant();
            string plycntStr = SystemManager.database.GetLanguagePark("arena", "arena_text");
            metchInfo["name"] = PlayerManager.characterInfo.name;
            metchInfo["name"] = DebugTrace.Printf(plycntStr, new string[] { metchInfo["name"]._str });
            cfg_client_general_achieve clientAchieve = CfgDatabase.clientGeneralConfig.GetCrossWarAchieve(arenadata.pt);
            metchInfo["dw"] = clientAchieve.lvl;
            metchInfo["pt"] = arenadata.pt;
            metchInfo["plycnt"] = DebugTrace.Printf(plycntStr, new string[] { arenadata.fcnt.ToString() });
            string winrateStr = SystemManager.database.GetLanguagePark("arena", "metch_winrate");
            if (arenadata.win != 0)
            {
                metchInfo["winrate"] = DebugTrace.Printf(winrateStr, new string[] { (100f * arenadata.win / arenadata.fcnt).ToString("f1") });
            }
            else
            {
                metchInfo["winrate"] = DebugTrace.Printf(winrateStr, new string[] { "0" });
            }

            if (cwin != null)
            {
                metchInfo["cwin"] = cwin.cwin;
            }
            matchCtrl.SetSelfInfo(metchInfo);
        }
    }
    public void BuyCntFunction()
    {
        // Needs an arena config, since buy_lvl_cnt_box reads its battle level.
        if (_curArenaConf == null)
        {
            return;
        }
        buy_lvl_cnt_box();
    }
    protected bool buy_lvl_cnt_box(int diff = 1)
    {
        // Refuses with a tip while free entries remain, and returns false without buy config. The
        // price is costyb unless a sell plan is set; then the next purchase costs
        // plan[buyCnt].costbndyb, e.g. after two buys it is plan[2]. Past the end of the plan it
        // refuses with a tip.
        int curltpid = _curArenaConf.battle_lvl;
        cfg_level_lvl cfglvl = CfgDatabase.svrLevelConfig.get_level_data((uint)curltpid);
        int dayResidueCnt = GameDataManager.levelData.get_lvl_residue_cnt((uint)curltpid);
        string msg;
        if (dayResidueCnt > 0)
        {
            msg = SystemManager.database.GetLanguagePark("arena", "cantbuy");
            UIToolTipManager.Instance.ShowPopTipMessage(msg, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return false;
        }
        if (cfglvl.canbuy_enter_lvl_conf.Count <= 0)
        {
            return false;
        }
        int cost = cfglvl.canbuy_enter_lvl_conf[0].costyb;
        int buyCnt = 0;
        int canBuy = GameDataManager.levelData.GetCanBuyCnt((uint)curltpid);
        buyCnt = GameDataManager.levelData.BuyCnt((uint)curltpid);
        if (cfglvl.canbuy_enter_lvl_conf[0].level_sell_plan_id > 0)
        {
            uint plan = (uint)cfglvl.canbuy_enter_lvl_conf[0].level_sell_plan_id;
            cfg_general_level_sell_plan_dict sellConf = CfgDatabase.svrGeneralConfig.Get_level_sell_plan();
            if (sellConf != null)
            {
                if (sellConf.ContainsKey((int)plan))
                {
                    if (buyCnt < sellConf[(int)plan].plan.Count)
                    {
                        cost = sellConf[(int)plan].plan[buyCnt].costbndyb;
                    }
                    else
                    {
                        string msg1 = SystemManager.database.GetLanguagePark("arena", "cantbuy_nobuycnt");
                        UIToolTipManager.Instance.ShowPopTipMessage(msg1, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                        return false;
                    }
                }
            }
        }
        // The item cost is read from difficulty diff, 1 by default; the dialog names an item only
        // when a first cost item exists, otherwise it uses the template without an item.
        cfg_level_diff_lvl diffLv = cfglvl.diff_lvl[diff];
        string itemName = string.Empty;
        int itemCnt = 0;
        if (diffLv != null)
        {
            if (diffLv.cost.Count > 0 && diffLv.cost[0].expenditm.Count > 0)
            {
                itemName = SystemManager.database.GetLanguagePark("itemname", diffLv.cost[0].expenditm[0].tpid.ToString());
                itemCnt = diffLv.cost[0].expenditm[0].cnt;
            }
        }
        string tipmsg = string.Empty;
        if (itemCnt == 0)
        {
            tipmsg = SystemManager.database.GetLanguagePark("scriptenter", "viptolvltip");
            tipmsg = DebugTrace.Printf(tipmsg, new string[] { 
            cost.ToString(),
            canBuy.ToString()
                    });
        }
        else
        {
            tipmsg = SystemManager.database.GetLanguagePark("scriptenter", "viptolvltip_itm");
            tipmsg = DebugTrace.Printf(tipmsg, new string[] { 
            cost.ToString(),
            (itemName + "*"+itemCnt),
            canBuy.ToString()
                    });
        }
        // Confirming the dialog buys exactly one entry for the arena's battle level.
        UIToolTipManager.Instance.ShowDialogTip(tipmsg, () =>
        {
            buyLvlCnt();
        });
        return true;
    }
    public void buyLvlCnt()
    {
        GameDataManager.levelData.buy_lvl_cnt((uint)_curArenaConf.battle_lvl, 1);
    }


    public void OnArenaMetch(s2c_check_in_lvl_res arenaData)
    {
        // Marks the state queued, opens the match window and fills the player's card.
        _metchState = metch_metchING;

        matchCtrl.ShowMatch();

        onMetchOpen(arenaData);
    }

    public void OnArenaMetched(s2c_check_in_lvl_res data)
    {
        // Marks the state matched and passes the opponent data to the match window.
        _metchState = metch_metchED;

        matchCtrl.setEnemyInfo(data);
    }
    #endregion

    #region Boss 排行榜相关
    //跨服Boss的界面
    //成为更改,配置了几条关卡的boss就显示几个 boss; 
    //如果是点击发生改变,则加载上次已经加载过的状态,如果没有则去获取服务器数据,并显示到 ui 之上;

    public GameObject BossRankPanel;
    /// <summary>
    /// Boss cards; SetBoosInfo writes cards 0 to 2, which show three bosses at a time starting at
    /// StartIndex.
    /// </summary>
    public CrossBossCtrl[] crossBoss;

    //打开Boss 排行界面
    public void OpenBossRankAwd()
    {
        BossRankPanel.SetActive(true);
        // Hides the boss models while the rank panel is open; CloseBossRankAwd shows them again.
        for (int i = 0; i < crossBoss.Length; ++i)
        {
            crossBoss[i].isShowBossModel(false);
        }
        _createKillMonAwds();
        // Rank rewards are built for the selected card's boss id, or 0 when no card is selected.
        _createBoosHurtTmpl(GetCurrSelectBossMid());

        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenBossRankAwd", 1);
    }

    public uint GetCurrSelectBossMid()
    {
        // Returns the mid of the first selected card, or 0 when none is selected.
        foreach (CrossBossCtrl ctr in crossBoss)
        {
            if (ctr.isSelect)
            {
                return ctr.mid;
            }
        }
        return 0;
    }

    //关闭Boss 排行界面
    public void CloseBossRankAwd()
    {
        BossRankPanel.SetActive(false);
        for (int i = 0; i < crossBoss.Length; ++i)
        {
            crossBoss[i].isShowBossModel(true);
        }

        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_CloseBossRankAwd", 1);
    }

    public BossAwdCtr bossAwdCtr;

    /// <summary>
    /// One entry per cached boss, in _monidArr order, with mid, img, lvl, awds and position, plus
    /// hurt (top damage name) and kill (killer name) once they are known.
    /// </summary>
    public Cross.Variant _bossDataArr;

    public void RefreshKillBoos(s2c_bsserver_msg_res data)
    {
        if (data == null)
            return;
        // Applies a kill update only when it has a damage list and a killer name. It writes them
        // into every cached boss whose mid equals data.monid, then redraws the cards.
        if (data.dmglist != null && data.dmglist.Count > 0 && data.klname != string.Empty)
        {
            for (int i = 0; i < _monidArr.Length; ++i)
            {
                if (data.monid == (uint)_monidArr[i]["mid"]._int)
                {
                    if (data.dmglist.Count > 0)
                        _bossDataArr[i]["hurt"] = data.dmglist[0].name;
                    if (data.klname != string.Empty)
                        _bossDataArr[i]["kill"] = data.klname;
                }
            }

            _refreshKuafuBossUI();
        }
    }
    private void _getNewBoosInfo()
    {
        // Sends a fresh info request for each cached boss id.
        if (_monidArr.Length <= 0)
        {
            return;
        }
        foreach (var item in _monidArr._dct)
        {
            GameDataManager.levelData.GetBSBossInfo((uint)item["mid"], true);
        }

    }
    private void _createBossTmpl()
    {
        if (_bossDataArr.Length > 0)
        {

        }
    }
    private void _cacheBossData()
    {
        // Builds _bossDataArr from _monidArr: model id for the image, level from the world-boss
        // config, drop items and map position, plus any cached top-damage and killer names. It
        // stops at the first boss without boss config or drop data, leaving later bosses out.
        if (_monidArr == null || _monidArr.Length <= 0)
        {
            return;
        }
        if (_bossDataArr == null)
        {
            _bossDataArr = new Cross.Variant();
        }
        int i = 0;
        for (i = 0; i < _monidArr.Length; ++i)
        {
            string _img = string.Empty;
            Monster model = SystemManager.database.GetMonster(_monidArr[i]["mid"]._int);
            if (model != null)
            {
                _img = model.modelId.ToString();
            }
            cfg_client_general_worldboss_boss bossCfg = CfgDatabase.clientGeneralConfig.getWorldBossConfById(_monidArr[i]["mid"]._int, PlayerManager.characterInfo);
            Cross.Variant bossserverdata = GameDataManager.levelData.GetBSBossInfo((uint)_monidArr[i]["mid"], false);
            Cross.Variant awdVariant = cfg_root_base.ObjToVariant(_getBoosDrupData((uint)_monidArr[i]["mid"]));
            Cross.Variant itmVariant = APP.createGroup("itm", awdVariant);
            if (bossCfg == null || awdVariant == null)
            {
                return;
            }
            _bossDataArr.pushBack(APP.createGroup(
                "mid", _monidArr[i]["mid"],
                "img", _img,
                "lvl", "LV." + bossCfg.level,
                "awds", itmVariant, "_x", _monidArr[i]["x"], "_y", _monidArr[i]["y"]));
            // Writing by index i matches the entry just pushed, provided the array started empty,
            // because the loop stops at the first boss it cannot add.
            if (bossserverdata != null && bossserverdata.ContainsKey("dmglist") && bossserverdata.ContainsKey("klname"))
            {
                if (bossserverdata["dmglist"].Length > 0)
                {
                    _bossDataArr[i]["hurt"] = bossserverdata["dmglist"][0]["name"]._str;
                }

                _bossDataArr[i]["kill"] = bossserverdata["klname"]._str;
            }
        }

    }

    #region Ui之上的数据
    /// <summary>
    /// Damage-rank reward rows for one boss plus its "mid"; kept while the same mid is asked for
    /// again.
    /// </summary>
    private Cross.Variant _hurtArr;
    //创建 boos 相关排行

    private void _createBoosHurtTmpl(uint mid = 0)
    {
        // The same boss as last time returns at once, so reopening the rank panel for one boss
        // does not rebuild the rows.
        if (_hurtArr.ContainsKey("mid") && mid == _hurtArr["mid"])
        {
            return;
        }
        _hurtArr = new Cross.Variant();
        if (mid == 0 && _monidArr.Length > 0)
        {
            mid = (uint)_monidArr[(Cross.Variant)mid]["mid"];
        }
        string _img = string.Empty;
        cfg_general_wboss_dmg_sort killmonAwd = CfgDatabase.svrGeneralConfig.GetKillmonawd(mid);
        if (killmonAwd != null && killmonAwd.awd.Count > 0)
        {
            // For each rank band, the first item id names a drop package. Its items are kept when
            // they have no attribute checks or when the player passes them, and bands whose
            // package is missing are skipped.
            for (int i = 0; i < killmonAwd.awd.Count; ++i)
            {
                uint dropTp = (uint)killmonAwd.awd[i].itm.data[0].id;
                cfg_client_general_dropitmpkg dropConf = CfgDatabase.clientGeneralConfig.GetDropItmpkg(dropTp);
                if (dropConf == null)
                {
                    continue;
                }

                Cross.Variant itmawd = new Cross.Variant();
                foreach (var item in dropConf.itm)
                {
                    if (item.attchk.Count > 0)
                    {
                        if (checks.is_attchk(item.attchk, PlayerManager.characterInfo))
                        {
                            itmawd.pushBack(cfg_root_base.ObjToVariant(item));
                        }
                    }
                    else
                    {
                        itmawd.pushBack(cfg_root_base.ObjToVariant(item));
                    }
                }

                _hurtArr.pushBack(APP.createGroup(
                    "awd", itmawd,
                    "minidx", killmonAwd.awd[i].min,
                    "maxidx", killmonAwd.awd[i].max,
                    "img", _img));
            }
        }
        // The mid is stored after the rows so that the next call with the same id returns early.
        _hurtArr["mid"] = mid;
        bossAwdCtr.InitRankItems(_hurtArr);

        List<cfg_client_general_worldbossDrop_boss_item> bossDropList = _getBoosDrupData(mid);
        if (bossDropList != null)
        {
            bossAwdCtr.InitBossDrop(bossDropList);
        }
    }

    private void _refreshKuafuBossUI(uint mid = 0)
    {
        // Works only while the panel is active: it draws the boss cards when cached data exists,
        // then updates the enter button.
        if (this.gameObject.activeSelf)
        {
            if (_bossDataArr != null && _bossDataArr.Length > 0)
            {
                SetBoosInfo(_bossDataArr);
            }
            _isLvlOpen(null);
        }
    }

    /// <summary>系统开启检测</summary>
    private void _isLvlOpen(Cross.Variant data)
    {
        // Returns early while no time checks are cached, leaving the enter button as it was.
        if (tm == null || tm.Count == 0)
        {
            return;
        }
        uint minLv = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("bslvl");
        uint curLv = PlayerManager.characterInfo.level;
        long curTm = NetSocket.Connection.cur_server_tm;
        start_end_tm time = ConfigUtility.get_tmchk_time(NetSocket.Connection.cur_server_tm / 1000, tm[0], (int)GameDataManager.activityData.firstracttmt, (int)GameDataManager.activityData.combracttm);
        // The enter button is enabled when the player's level reaches the bslvl config value and
        // the current server time lies inside the window worked out from the first time check.
        if (curLv >= minLv && curTm >= time.start_tm && curTm <= time.end_tm)
        {
            EnterBossBtn.isEnabled = true;
        }
        else
        {
            EnterBossBtn.isEnabled = false;
        }
        if (curLv >= minLv && _isLevel)
        {
            _isLevel = false;
        }
    }
    public void EnterBossFunction()
    {
        // Sends a boss-level check-in for the level id configured under ltpid.
        if (showBSBoss())
        {
            uint ltid = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("ltpid");
            GameDataManager.levelData.check_in_bs_boss(ltid);
        }
    }

    private bool showBSBoss()
    {
        return true;
    }
    #endregion

    #region Boss 装备界面

    public UIButton[] bossRadios;

    public void SetBoosInfo(Cross.Variant bossData)
    {
        // A null argument redraws from tempBossData, which MoveLeft and MoveRight rely on.
        if (bossData == null)
        {
            bossData = tempBossData;
            if (bossData == null)
            {
                return;
            }
        }
        tempBossData = bossData;
        bossLenth = bossData.Length;
        int i = 0;
        int bossNum = 3;
        // Cards show entries StartIndex to StartIndex + 2 and the first card becomes selected.
        for (i = 0; i < bossNum; ++i)
        {
            crossBoss[i].SetBossInfo(bossData[i + StartIndex]);
        }
        crossBoss[0].OnClickBg();
        // Arrows hide at either end, e.g. with 5 bosses a StartIndex of 2 hides the right arrow
        // because 2 + 3 >= 5.
        if (StartIndex <= 0)
        {
            LeftArrow.SetActive(false);
            RightArrow.SetActive(true);
        }
        else if ((StartIndex + 3) >= bossLenth)
        {
            LeftArrow.SetActive(true);
            RightArrow.SetActive(false);
        }
        else
        {
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
        }
    }

    public GameObject LeftArrow;
    public GameObject RightArrow;

    private int bossLenth = 5;

    /// <summary>
    /// Index of the boss shown on the first card; MoveLeft stops at 0, and MoveRight only advances
    /// while StartIndex + 3 &lt; bossLenth.
    /// </summary>
    private int StartIndex = 0;
    private Cross.Variant tempBossData;

    public void MoveLeft()
    {
        if (StartIndex > 0)
        {
            StartIndex--;
        }
        SetBoosInfo(null);
    }

    public void MoveRight()
    {
        if (StartIndex + 3 < bossLenth)
        {
            StartIndex++;
        }
        SetBoosInfo(null);
    }
    #region 界面缓存
    //创建 界面boss 信息;

    private Cross.Variant _monidArr;

    /// <summary> boss 装备内容 </summary>
    void _createKillMonAwds()
    {
        // Passes the last-hit items from the boss level's drop set to the reward panel; nothing is
        // drawn when none is found.
        List<cfg_client_general_itm> killmondata = _getBossDataById();
        if (killmondata != null)
        {
            bossAwdCtr.InitLastHit(killmondata);
        }
    }

    private void _setUIShow(string id)
    {
        Debug.Log("1");
    }

    private uint _getRadioIdx(string id)
    {
        // Maps radio ids to indexes: singleBtn is 0, kuafBossbtn is 1, and any other id also gives
        // 0.
        if (id == "singleBtn")
        {
            return 0;
        }

        else if (id == "kuafBossbtn")
        {
            return 1;
        }
        return 0;
    }

    private string _getRadioXmlId(uint idx)
    {
        // The reverse mapping: 0 gives singleBtn, 1 gives kuafBossbtn, and any other index gives
        // an empty string.
        if (idx == 0)
        {
            return "singleBtn";
        }
        else if (idx == 1)
        {
            return "kuafBossbtn";
        }
        return string.Empty;
    }

    /// <summary>
    /// Time checks of the boss level, set by _cacheMonId; _isLvlOpen reads only the first.
    /// </summary>
    private List<cfg_tmchk> tm = new List<cfg_tmchk>();
    /// <summary> 读取killmonAwdData 内容    </summary>
    private List<cfg_client_general_itm> _getBossDataById()
    {

        // Reads the multi-level config for the ltpid level and the player's camp. With several
        // dropex entries, the first one with attribute checks the player passes is used; a single
        // entry is used as it is.
        RoleInfo role = PlayerManager.characterInfo;
        int curLtpId = CfgDatabase.clientGeneralConfig.GetCommonConfInt("ltpid");
        cfg_client_general_multi_level_lvl multiLvlCfg = CfgDatabase.clientGeneralConfig.GetMultiLvlConf(curLtpId, (int)role.camp);
        if (multiLvlCfg == null)
        {
            return null;
        }
        cfg_client_general_dropex curDropEx = null;

        if (multiLvlCfg.diff.Count <= 0 || multiLvlCfg.diff[0].dropex.Count <= 0)
        {
            return null;
        }
        if (multiLvlCfg.diff[0].dropex.Count == 0)
        {
            return null;
        }
        List<cfg_client_general_dropex> dropexList = multiLvlCfg.diff[0].dropex;
        if (dropexList.Count > 1)
        {
            foreach (var item in dropexList)
            {
                if (item.attchk.Count > 0 && _checkAwdAtt(item.attchk))
                {
                    curDropEx = item;
                    break;
                }
            }
        }
        else
            curDropEx = dropexList[0];
        if (curDropEx == null)
        {
            return null;
        }
        return curDropEx.itm;
    }

    protected bool _checkAwdAtt(Cross.Variant atkChk)
    {
        // Fails only when the role has the named property and its value differs from lvl, so it is
        // an exact match, not a minimum; properties the role lacks are ignored and an empty list
        // passes.
        RoleInfo role = PlayerManager.characterInfo;
        bool bEnough = true;
        foreach (Cross.Variant item in atkChk._dct)
        {

            if (role.hasOwnProperty(item["name"]._str) && role.get_value(item["name"]._str) != item["lvl"]._int)
            {
                bEnough = false;
                break;
            }
        }
        return bEnough;
    }

    protected bool _checkAwdAtt(List<cfg_client_general_attchk> atkChk)
    {
        // Same rule as the Variant overload, for typed config lists; e.g. a check of lvl 2 fails
        // for a value of 3.
        RoleInfo role = PlayerManager.characterInfo;
        bool bEnough = true;
        foreach (var item in atkChk)
        {
            if (role.hasOwnProperty(item.name) && role.get_value(item.name) != item.lvl)
            {
                bEnough = false;
                break;
            }
        }
        return bEnough;
    }

    private List<cfg_client_general_worldbossDrop_boss_item> _getBoosDrupData(uint mid)
    {
        // Per-player boss drop list; when the config has none, an error is logged and null is
        // returned.
        List<cfg_client_general_worldbossDrop_boss_item> list = CfgDatabase.clientGeneralConfig.GetBossAwds(mid, PlayerManager.characterInfo);
        if (list != null)
            return list;
        Debug.LogError("bossdata  is null !!  ");
        return null;
    }
    #endregion

    public void ShowKuafuBossRule()
    {

        string msg = SystemManager.database.GetLanguagePark("arena", "arena_boss_rule");
        UIToolTipManager.Instance.ShowHelpTip(msg);
    }

    private void _cacheMonId()
    {
        // Reads the level named by the ltpid config. It keeps its time checks in tm when there are
        // any, and turns its cached monster list into _monidArr when difficulty 1 has map entries;
        // _cacheBossData depends on both.
        uint ltpid = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("ltpid");
        cfg_level_lvl lvlconf = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        if (lvlconf == null)
        {
            return;
        }
        if (lvlconf.tmchk.Count > 0)
        {
            tm = lvlconf.tmchk;
        }
        if (lvlconf.diff_lvl.Count > 0)
        {
            if (lvlconf.diff_lvl[1].map.Count > 0)
            {
                _monidArr = cfg_root_base.ObjToVariant(lvlconf.cache_mons);
            }
        }
    }
    #endregion
    #endregion
    protected override void OnDisable()
    {
        base.OnDisable();
        // Resets the tab index and deselects every toggle, so the next OnEnable starts on the
        // first toggle; then releases the background texture loaded in OnEnable.
        CurrentToggles = 0;
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i].Set(false);
        }
        LuaHelper.UnloadObject("bg1");
    }

    public void Close()
    {
        // Hides the pad through ShowPad, so the base pad's hide handling runs too.
        ShowPad(false);
    }

    private bool _isLevel;
}
