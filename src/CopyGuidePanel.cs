/*
 * Drives the in-level guide HUD. OnEnterLevel reads the level's config and picks one of three
 * displays: a tower view (OpenScriptTowerInfo), a timed scripted "Simple" view with star tiers and
 * kill count (OpenScriptCompt), or a mode-specific guide that _setLevelDesc chooses from client
 * config. The end time, start time, current level data, mode and kill counters are shared fields;
 * OnLeaveLevel clears them and restores the main UI. Update moves the left and top containers
 * frame by frame, driven by the state codes that click handlers and timers set. While the scripted
 * view is open, Update also refreshes the countdown and the award tier. The purchase handlers
 * build a TempShop request and open the shop confirmation pad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cross;
using UnityEngine;
using Debug = UnityEngine.Debug;
using NetSocket.Request;
using XLua;
using System.Net.Sockets;
using LitJson;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
//引导面板
public class CopyGuidePanel : PadBase
{


    /// <summary>
    /// TopContainer2 is the banner that slides between y=90 and y=0; TopContainer1 is shown in its
    /// place once the banner has slid back up.
    /// </summary>
    public GameObject TopContainer1;
    public GameObject TopContainer2;
    /// <summary>
    /// LeftContainer1 rests at x=-379 when tucked away and at x=0 when shown; Update snaps it to
    /// exactly these values.
    /// </summary>
    public GameObject LeftContainer1;
    public GameObject ItemParent;
    /// <summary>
    /// Root of the scripted view; every animation and timer step in Update runs only while this
    /// object is active.
    /// </summary>
    public GameObject Simple;
    public GameObject SimpleLeft;
    public GameObject Tower;
    public TowerGuide _towerGuide;
    public GameObject Point;
    public PointGuide _pointGuide;
    public GameObject Marry;
    public MarryGuide _marryGuide;
    public BattleGuide _battleGuide;
    public GameObject Battle;
    public TreasureGuide _treasureGuide;
    public GameObject Treasure;
    public ClanWarGuide _clanWarGuide;
    public GameObject ClanWar;
    public PracticeGuide _practiceGuide;
    public GameObject Practice;
    public FightGuide _fightGuide;
    public GameObject Fight;
    public GetTreasureGuide _getTreasureGuild;
    public CrossBossGuide _crossBossGuild;
    public GameObject Pvp;
    public PvpGuide _getPvpGuild;
    public GameObject SingleBoss;
    public SingleBossGuide _SingleBossGuide;
    public GameObject NewSingle;
    public NewSingleGuide _NewSingleGuide;
    public UILabel timeRemain;
    public UILabel killCount;
    public UILabel info;
    public UILabel score;
    public UISprite btn_arrow;
    public UIButton LeftBuyExp;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
    public GameObject OtherBottom;
    public GameObject EXEBottom;
    /// <summary>
    /// Two-slot parallel arrays filled by _setLeftInEXELVL; each button's GameObject name holds the
    /// item tpid that OnClickBuyExeItem parses.
    /// </summary>
    public GuiBagItem[] EXEShowItems;
    public UIButton[] EXEShowBtns;
    public UILabel[] EXEShowItemPrices;
    public UILabel[] alllabs;
    public UILabel[] simplelabs;
    /// <summary>
    /// Created lazily by setAward with 8 slots, then reused for the rest of the panel's life.
    /// </summary>
    GuiBagItem[] bagitems;
    /// <summary>
    /// 0 = idle, 1 = sliding right towards x=0, 2 = sliding left towards x=-379.
    /// </summary>
    int leftState = 0;
    /// <summary>
    /// Result of the last finished left slide: 1 = shown at x=0, 2 = tucked at x=-379; it starts as
    /// tucked, and OnClickLeftFade uses it to pick the direction.
    /// </summary>
    int before = 2;
    /// <summary>
    /// 0 = idle, 1 = banner sliding down to y=0, 2 = banner sliding up to y=90.
    /// </summary>
    int UpDownState = 0;
    float _endlvlTm = 0f;
    /// <summary>
    /// Set true by OpenScriptCompt; enables the countdown and award refresh in Update and lets
    /// RefreshVkmData run.
    /// </summary>
    bool isCompt = false;
    /// <summary>
    /// Realtime of the last setAward call; Update uses it to limit award refreshes to one every 2
    /// seconds.
    /// </summary>
    float gap = 0f;
    /// <summary>
    /// _checkBossList is readonly, so the constructor is the only place it can be filled.
    /// </summary>
    public CopyGuidePanel()
    {
        _checkBossList = new List<int>
        {
            7851, 7852, 7853, 7854, 7855, 7856
        };
    }
    /// <summary>
    /// Level tpid saved by _delayChangePKState for the delayed SendPKStateLeaveLvl; -1 means
    /// nothing is pending.
    /// </summary>
    int _pkStateDateTpid = -1;
    bool _fristScriptCompt = true;
    /// <summary>
    /// Index of the award tier currently shown; -1 makes the next setAward apply whichever tier is
    /// current, and OnLeaveLevel resets it.
    /// </summary>
    int CurrentAwardType = -1;
    protected cfg_client_general_diff _curLvlLayers;
    public s2c_enter_lvl_res _curLvlData;
    public cfg_client_general_diff _curClientConf;
    public int _curMode;
    /// <summary>
    /// Both values are whole seconds of server time; _endTm feeds the countdown and getRemaintime,
    /// and _startTm is the base setAward measures elapsed time from.
    /// </summary>
    public double _endTm;//结束时间，千万别写死
    private double _startTm;//开始时间，千万别写死
    readonly List<int> _checkBossList;
    bool _isClkNext = false;
    /// <summary>
    /// _leftNum counts kills: it starts at the server's cur_km_cnt and LevelKill adds one per kill.
    /// _totalNum is read from the difficulty config only while it is 0.
    /// </summary>
    uint _totalNum = 0;
    uint _leftNum = 0;
    bool _firstTower = true;
    Variant _towerInfo;//塔防关卡相关数据
    int _lvlmisLen = 0;
    int _towerEndTm = 0;
    /// <summary>
    /// Looks up one language key per label, "alllabs0", "alllabs1" and so on; simplelabs must have
    /// at least three entries.
    /// </summary>
    private void initLab()
    {
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "alllabs" + i);
        }
        simplelabs[0].text = SystemManager.database.GetLanguagePark("copyguidepanel", "simplelabs0");
        simplelabs[1].text = SystemManager.database.GetLanguagePark("copyguidepanel", "simplelabs1");
        simplelabs[2].text = SystemManager.database.GetLanguagePark("copyguidepanel", "simplelabs2");
    }
    /// <summary>
    /// Text is reapplied on every enable, so a language change shows up the next time the panel
    /// opens.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        initLab();
    }
    /// <summary>
    /// Hides every guide view and restores the normal bottom bar, so the next level starts from a
    /// neutral layout whatever it showed before.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        Simple.SetActive(false);
        Marry.SetActive(false);
        Tower.SetActive(false);
        Point.SetActive(false);
        Battle.SetActive(false);
        Treasure.SetActive(false);
        ClanWar.SetActive(false);
        Practice.SetActive(false);
        Fight.SetActive(false);
        Pvp.SetActive(false);
        SingleBoss.SetActive(false);
        NewSingle.SetActive(false);
        OtherBottom.SetActive(true);
        EXEBottom.SetActive(false);
        _crossBossGuild.gameObject.SetActive(false);
        _getTreasureGuild.gameObject.SetActive(false);
    }

    //进入第一个关卡
    public void OnPlayerIn()
    {
        // Timed intro: after 2 s the left container slides out to x=0 and the banner drops; after
        // 5 s the banner rises and the left container slides back to x=-379. The left moves only
        // start if the container is at rest at the matching end.
        APP.Instance.timer.doOnce(2000, OnStarLeftFadeOut);
        APP.Instance.timer.doOnce(2000, OnClickTopDown);
        APP.Instance.timer.doOnce(5000, OnClickTopUp);
        APP.Instance.timer.doOnce(5000, OnClickLeftFadeIn);
    }


    /// <summary>
    /// OutLevel runs only from the dialog's confirm callback; the SDK event name includes this
    /// GameObject's name.
    /// </summary>
    public void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitlvl"), delegate()
        {
            GameDataManager.levelData.OutLevel();
        });
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickExit");
    }
    //购买经验
    public void OnClickBuyExp()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // The item id comes from the common config key "exp_item"; if the item config has no entry
        // for it, nothing opens.
        uint tpid = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("exp_item");
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
        if (conf == null)
            return;
        TempShop temp = new TempShop();
        temp.buyType = "shop";
        temp.tpid = tpid;
        temp.mktp = 1;
        temp.npcid = 0;
        temp.gift_cid = -1;
        temp.cnt = 1;
        temp.buydata = null;
        UIToolTipManager.Instance.ShowShopSecondPad(true, temp);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickBuyExp");
    }

    public void OnClickLeftFade()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // before == 1 means the container is currently shown, so the click tucks it away;
        // otherwise it brings it out.
        if (before == 1)
        {
            OnClickLeftFadeIn();
        }
        else
        {
            OnClickLeftFadeOut();
        }
    }

    public void OnClickLeftFadeIn()
    {
        // Starts the slide left only from rest at x=0; a click during a slide is ignored. Exact
        // float equality holds because Update snaps the position to 0 or -379.
        if (LeftContainer1.transform.localPosition.x == 0)
        {
            leftState = 2;
        }
    }

    public void OnStarLeftFadeOut()
    {
        // Starts the slide right only from rest at x=-379.
        if (LeftContainer1.transform.localPosition.x == -379f)
        {
            leftState = 1;
        }
    }
    /// <summary>
    /// Same start rule as OnStarLeftFadeOut, used for clicks.
    /// </summary>
    public void OnClickLeftFadeOut()
    {
        if (LeftContainer1.transform.localPosition.x == -379f)
        {
            leftState = 1;
        }
    }
    public void OnClickTopDown()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        TopContainer1.SetActive(false);
        TopContainer2.SetActive(true);
        // Placing the banner at y=90 lets Update drop it 12 units a frame: 90 → 78 → … → 6 → -6,
        // which after 8 frames is snapped to 0.
        TopContainer2.transform.localPosition = new Vector3(0f, 90f, 0f);
        UpDownState = 1;
    }

    public void OnClickTopUp()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Only changes the state; if the drop has not finished, Update reverses it from wherever
        // the banner is.
        UpDownState = 2;
    }
    /// <summary>
    /// Moves are a fixed distance per frame, so their speed depends on frame rate. Left slides move
    /// 40 per frame: from -379 the container passes 0 after 10 frames (-379+400=21) and is snapped
    /// back to 0.
    /// </summary>
    void Update()
    {
        if (Simple.activeSelf)
        {
            if (leftState == 1)
            {
                LeftContainer1.transform.localPosition += new Vector3(40f, 0f, 0f);
                Vector3 current = LeftContainer1.transform.localPosition;
                if (current.x >= 0)
                {
                    leftState = 0;
                    before = 1;
                    btn_arrow.spriteName = "隐藏";
                    btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "隐藏";
                    LeftContainer1.transform.localPosition = new Vector3(0, 0, 0f);
                }
            }
            else if (leftState == 2)
            {
                LeftContainer1.transform.localPosition += new Vector3(-40f, 0f, 0f);
                Vector3 current = LeftContainer1.transform.localPosition;
                if (current.x <= -379f)
                {
                    leftState = 0;
                    before = 2;
                    btn_arrow.spriteName = "消息";
                    btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "消息";
                    LeftContainer1.transform.localPosition = new Vector3(-379f, 0f, 0);
                }
            }
            if (UpDownState == 1)
            {
                // The drop stops at y=0 and keeps TopContainer2 visible.
                TopContainer2.transform.localPosition += new Vector3(0f, -12f, 0f);
                Vector3 current = TopContainer2.transform.localPosition;
                if (current.y <= 0f)
                {
                    UpDownState = 0;
                    TopContainer2.transform.localPosition = new Vector3(0f, 0f, 0f);
                }
            }
            else if (UpDownState == 2)
            {
                // The rise leaves the position where the threshold was crossed but swaps in
                // TopContainer1.
                TopContainer2.transform.localPosition += new Vector3(0f, 12f, 0f);
                if (TopContainer2.transform.localPosition.y >= 90f)
                {
                    UpDownState = 0;
                    TopContainer1.SetActive(true);
                    TopContainer2.SetActive(false);
                }
            }

            if (isCompt)
            {
                // The countdown label updates every frame, but setAward runs at most once every 2
                // s of real time.
                onComptProcess();
                if (Time.realtimeSinceStartup - gap > 2)
                {
                    gap = Time.realtimeSinceStartup;
                    setAward();
                }
            }
        }
    }
    public int getRemaintime()
    {
        // Server time is in milliseconds and is converted to seconds; the integer division
        // truncates, e.g. 150 s left gives 2 minutes, and the result is negative once past the
        // end.
        var rt_tm = NetSocket.Connection.cur_server_tm / 1000L;
        var diff_tm = (int)_endTm - (int)rt_tm;
        var remainmin = diff_tm / 60;
        return remainmin;
    }
    void onComptProcess()
    {
        var rt_tm = NetSocket.Connection.cur_server_tm / 1000L;
        // The label is written only while the end is still ahead, so it keeps its last value after
        // expiry.
        if (_endTm > rt_tm)
        {
            string time = UIUtility.get_time((uint)_endTm - (uint)rt_tm, true, true);
            this.timeRemain.text = time;
        }
    }
    /// <summary>
    /// Entry point on level entry: first it arranges the level's PK mode, then it branches on
    /// show_course[0], arenaid, clan, the configured camp level id, or none of these, and finally
    /// it sets the end and start times.
    /// </summary>
    public void OnEnterLevel(cfg_level_lvl lvlConf, NetSocket.Request.s2c_enter_lvl_res data)
    {
        string message = string.Empty;
        cfg_client_general_openpkmode_lvl openPKConf = CfgDatabase.clientGeneralConfig.GetOpenPKModeConf(lvlConf.tpid);
        if (openPKConf != null)
        {
            _delayChangePKState(openPKConf);
        }
        cfg_level_lvlmis lvlMisConf = CfgDatabase.svrLevelConfig.get_levelmis_data((uint)lvlConf.tpid);
        cfg_client_general_lvlbuff_lvl lvlbuffConf = CfgDatabase.clientGeneralConfig.lvl_need_buy_buff(lvlConf.tpid);
        var campid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("campid");
        message = "enterlvl";
        // Scripted-course levels: a level-mission config means the tower view; otherwise a
        // difficulty with score awards means the scripted view, and any other difficulty gets the
        // mode guide.
        if (lvlConf.show_course.Count > 0 && lvlConf.show_course[0])
        {
            if (data.km != null && data.sidekm != null)
            {
                for (int i = 0; i < data.km.Count; i++)
                {
                    data.km = data.sidekm[i].km;
                }
            }
            if (lvlMisConf != null)
            {
                GUIManager.CopyEndPanel.isdead= false;
                var towerInfo = GUIManager.pad_CopyMap.GetTowerClientData((uint)lvlMisConf.prelvlmis, lvlMisConf);
                // Tower start = server end minus the level's minutes, e.g. end_tm 10000 with tm 5
                // gives 9700.
                _towerGuide._startTm = data.end_tm - (lvlConf.tm * 60);
                OpenScriptTowerInfo(data, towerInfo);
            }
            else
            {
                if (lvlConf.diff_lvl.Count > 0 && lvlConf.diff_lvl.ContainsKey((int)data.diff_lvl))
                {
                    cfg_level_diff_lvl diffData = lvlConf.diff_lvl[(int)data.diff_lvl];
                    // Time-score awards count only for levels not in the "singleboss" list;
                    // kill-score awards always open the scripted view.
                    if (diffData.score_awd_km.Count > 0 ||
                        (diffData.score_awd_tm.Count > 0 && !_IsSingleBoss(lvlConf.tpid)))
                    {
                        // The delay flag is true when the level has a buy-buff config.
                        OpenScriptCompt(data, (lvlbuffConf != null) );
                        var exeLvlId = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("exeLvlId");
                        // Levels in the "exeLvlId" list also get the purchase bottom bar.
                        if (exeLvlId != null && exeLvlId.Contains(lvlConf.tpid))
                        {
                            _setLeftInEXELVL();
                        }
                    }
                    else
                    {
                        OpenLevelDesc(data);
                    }
                }
            }
        }
        else if (lvlConf.arenaid > 0)
        {
            PlayerManager.Instance.mission.OnEnterLevel(data);
            OpenLevelDesc(data);
            message = "enterarena";
        }
        else if (lvlConf.clan.Count > 0)
        {
            if (lvlConf.show_course.Count <= 0 || lvlConf.show_course[0])
            {
                PlayerManager.Instance.mission.OnEnterLevel(data);
            }
            message = "enterclan";
        }
        else if (lvlConf.tpid == campid)
        {
            GUIManager.MainGUIPanel.SetCampWarid(lvlConf.map[0].id);
            _fightGuide.OnOpenCampWarInfo();
            
        }
        else
        {
            if (lvlConf.show_course.Count <= 0 || lvlConf.show_course[0])
            {
                OpenLevelDesc(data);
                GUIManager.MainGUIPanel.SetCampWarid(lvlConf.map[0].id);
            }
            message = "enternor";
        }
        // message starts as "enterlvl" and each branch only replaces it with another key, so a
        // popup from the "scriptlevel" language table is always shown.
        if (message != string.Empty)
        {
            message = SystemManager.database.GetLanguagePark("scriptlevel", message);
            UIToolTipManager.Instance.ShowPopTipMessage(message, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        if (data.end_tm > 0)
        {
            // _curLvlData is null after OnLeaveLevel unless OpenLevelDesc set it earlier in this
            // call; for treasure levels the end time set there is kept.
            if (_curLvlData == null || !CfgDatabase.svrGeneralConfig.ltpid_is_treasure(_curLvlData.ltpid))
            {
                if (_curLvlData != null && _curLvlData.ltpid == 2087)
                {
                    //命运十字的关卡时间，从进入关卡时算起，不从任务领取算起
                    _endTm = NetSocket.Connection.cur_server_tm / 1000L + 300;
                }
                else
                {
                    // Otherwise the server's end time is taken as is.
                    _endTm = data.end_tm;
                }
            }
        }
        //开始时间
        _startTm = data.end_tm - (lvlConf.tm * 60);
        GUIManager.pad_CopyMap.ShowPad(false);
        cfg_client_general_autogamelvl autogame = CfgDatabase.clientGeneralConfig.GetAutogameLvl((uint)lvlConf.tpid);
        if (autogame != null)
        {
            // The flag is only ever set here, never cleared.
            SystemManager.instance.needAutoGame = true;
        }
    }

    /// <summary>
    /// Swaps the bottom bar for the purchase bar and fills its two slots with fixed items and
    /// prices. The first button is disabled and grayed if the player already has the buff
    /// BuffHasPanda checks for.
    /// </summary>
    void _setLeftInEXELVL()
    {

        OtherBottom.SetActive(false);
        EXEBottom.SetActive(true);
        EXEShowItems[0].SetValue(44652);
        EXEShowBtns[0].name = "44652   ";
        EXEShowItemPrices[0].text = "638";
        EXEShowItems[1].SetValue(221);
        EXEShowBtns[1].name = "221";
        EXEShowItemPrices[1].text = "20";

        EXEShowBtns[0].enabled = true;
        EXEShowBtns[1].enabled = true;
        EXEShowBtns[0].GetComponent<UISprite>().SetGray(false);
        if (PlayerManager.characterInfo.BuffHasPanda())
        {
            EXEShowBtns[0].enabled = false;
            EXEShowBtns[0].GetComponent<UISprite>().SetGray(true); 
        }
        
        UIToolTipManager.Instance.ShowRollTipMessage(SystemManager.database.GetLanguagePark("misjingyan", "1"), 2);
    }

    protected void _delayChangePKState(cfg_client_general_openpkmode_lvl data)
    {
        if (data != null)
        {
            // Only a non-negative pk_state schedules the delayed switch; the tpid is stored
            // because the callback takes no arguments.
            if (data.pk_state >= 0)
            {
                _pkStateDateTpid = data.tpid;
                DelayAction(1, SendPKStateLeaveLvl);
            }
        }
    }
	public void SendPKStateLeaveLvl()
	{
        // Re-reads the config by the saved tpid and sends only when the player's state differs;
        // the saved tpid is cleared only after a send.
        cfg_client_general_openpkmode_lvl conf = CfgDatabase.clientGeneralConfig.GetOpenPKModeConf(_pkStateDateTpid);
        if (conf != null && PlayerManager.characterInfo.pk_state != conf.pk_state)
        {
            GameDataManager.generalData.SendPKState((uint)conf.pk_state, 1);
            _pkStateDateTpid = -1;
        }
   }
    private void startAuto()
    {
        GUIManager.MainGUIPanel.AutoGame();
    }

    public void OpenScriptCompt(NetSocket.Request.s2c_enter_lvl_res data, bool delay = false)
    {
        if (_fristScriptCompt)
        {
            _fristScriptCompt = false;
            
        }
        isCompt = true;
        // Levels in the "zuduilevel" list keep the main track UI and hide the scripted left panel;
        // all others hide the main UI.
        bool zudui = CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("zuduilevel", (int)data.ltpid);
        if (zudui)
        {
            GUIManager.MainGUIPanel.ShowMainTrackUI();
            SimpleLeft.SetActive(false);
        }
        else
        {
            GUIManager.MainGUIPanel.HideMainUI();
            SimpleLeft.SetActive(true);
        }
        _leftNum = data.cur_km_cnt;
        // Simple must be active before UpdateKillCount, which writes the label only while this
        // view is shown.
        Simple.SetActive(true);
        ShowPad(true);
        UpdateKillCount();
        RefreshVkmData();
        OnPlayerIn();
    }


    /// <summary>
    /// Finds the award tier for the elapsed time: the tiers are sorted by tm, and the first one
    /// with tm ≥ elapsed is current. With tiers 60, 120 and 180 and 90 s elapsed, index 1 is chosen
    /// (2 of 3 stars). If the tier has not changed, the method returns early, so labels and icons
    /// refresh only on a change.
    /// </summary>
    void setAward()
    {
        if (bagitems == null)
        {
            bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, 8, 85);
        }
        cfg_level_lvl lvlconf = GameDataManager.levelData.get_curr_lvl_conf();
        if (lvlconf == null) return;
        uint diff = GameDataManager.levelData.current_diff;
        cfg_level_diff_lvl diffLvl = lvlconf.diff_lvl[(int)diff];
        int exp = 0;
        int gld = 0;
        List<cfg_level_awd_tm_itm> items = null;
        if (diffLvl.score_awd_tm.Count > 0)
        {
            List<cfg_level_score_awd_tm> awdlist = diffLvl.score_awd_tm;
            // Sorts the config list in place; the subtraction comparer orders it by ascending tm.
            awdlist.Sort((cfg_level_score_awd_tm small, cfg_level_score_awd_tm big) => { return small.tm - big.tm; });
            for (int ii = 0; ii < awdlist.Count; ii++)
            {
                var tm = awdlist[ii].tm;
                var cur = NetSocket.Connection.cur_server_tm/ 1000L - _startTm;
                // items == null makes only the first matching tier apply; if all tiers have
                // passed, none applies and the icons fall back to script items or stay hidden.
                if (items == null && cur <= tm)
                {
                    if (ii == CurrentAwardType)
                    {
                        return;
                    }
                    SetStar(ii);
                    CurrentAwardType = ii;
                    exp = awdlist[ii].exp;
                    gld = awdlist[ii].gld;
                    items = awdlist[ii].itm;
                }
                if (ii == 0)
                {
                    Star1.GetComponentInChildren<UILabel>().text = tm + SystemManager.database.GetLanguagePark("newpanel", "completeLvl");
                }
                if (ii == 1)
                {
                    Star2.GetComponentInChildren<UILabel>().text = tm + SystemManager.database.GetLanguagePark("newpanel", "completeLvl"); ;
                }
                if (ii == 2)
                {
                    Star3.GetComponentInChildren<UILabel>().text = tm + SystemManager.database.GetLanguagePark("newpanel", "completeLvl");;
                    // When the level has a finish check, the third star's label names the monster
                    // to kill instead of showing a time.
                    if (lvlconf != null && lvlconf.fin_check.Count > 0)
                    {
                        var monid = (uint)lvlconf.fin_check[0].km[0].mid;
                        var info = CfgDatabase.svrMonsterConfig.get_monster_data(monid);
                        Star3.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("UI_Class_mission_track", "kill_mon_text") + SystemManager.database.GetLanguagePark("monName",info.name);
                    }
                }
            }
        }
        string strText = SystemManager.database.GetLanguagePark("levelstrategy", "tips_" + lvlconf.tpid);
        // The language text stores line breaks as the two characters "\n"; they are turned into
        // real newlines here.
        info.text = strText.Replace("\\n", "\n");
        for (int i = 0; i < bagitems.Length; i++)
        {
            bagitems[i].gameObject.SetActive(false);
        }
        // Per-difficulty script items take precedence; only without them does the current tier's
        // exp, gold and first item get shown.
        cfg_client_general_lvldiff_diff script = CfgDatabase.clientGeneralConfig.GetScriptItem(lvlconf.tpid, (int)diff);
        if (script != null &&
            script.awd != null &&
            script.awd.Count > 0 &&
            script.awd[0].item != null)
        {
            for (int i = 0; i < bagitems.Length; i++)
            {
                if (i < script.awd[0].item.Count)
                {
                    bagitems[i].gameObject.SetActive(true);
                    bagitems[i].SetValue(script.awd[0].item[i].id);
                }
                else
                {
                    break;
                }
            }
        }
        else
        {
            if (items != null)
            {
                int index = 0;
                // Fixed display ids stand for exp and gold; index packs the shown icons into the
                // first slots.
                if (exp > 0)
                {
                    bagitems[index].gameObject.SetActive(true);
                    bagitems[index].SetValue(454);
                    index++;
                }
                if (gld > 0)
                {
                    bagitems[index].gameObject.SetActive(true);
                    bagitems[index].SetValue(453);
                    index++;
                }
                if (items.Count > 0)
                { 
                    bagitems[index].gameObject.SetActive(true);
                    bagitems[index].SetValue(items[0].id);
                }
            }
        }
    }
    /// <summary>
    /// star is a tier index: 0 shows all three stars, 1 grays the first, and 2 grays the first two.
    /// Tiers 1 and 2 also drop the banner and raise it again after 3 s; any other index changes
    /// nothing.
    /// </summary>
    void SetStar(int star)
    {
           
        if (star == 0)
        {
            Star1.GetComponent<UISprite>().spriteName = "星星常态";
            Star2.GetComponent<UISprite>().spriteName = "星星常态";
            Star3.GetComponent<UISprite>().spriteName = "星星常态";
            score.text = "(3/3)";
        }
        else if (star == 1)
        {
            Star1.GetComponent<UISprite>().spriteName = "星星灰态";
            Star2.GetComponent<UISprite>().spriteName = "星星常态";
            Star3.GetComponent<UISprite>().spriteName = "星星常态";
            OnClickTopDown();
            APP.Instance.timer.doOnce(3000, OnClickTopUp);
            score.text = "(2/3)";
        }
        else if (star == 2)
        {
        
            Star1.GetComponent<UISprite>().spriteName = "星星灰态"; ;
            Star2.GetComponent<UISprite>().spriteName = "星星灰态"; ;
            Star3.GetComponent<UISprite>().spriteName = "星星常态";
            OnClickTopDown();
            APP.Instance.timer.doOnce(3000, OnClickTopUp);
            score.text = "(1/3)";
        }
    }
    public void OpenLevelDesc(NetSocket.Request.s2c_enter_lvl_res data)
    {
        _setLevelDesc(data);
    }
    protected void _setLevelDesc(NetSocket.Request.s2c_enter_lvl_res data)
    {
        cfg_client_general_diff clientLvl = null;
        // When all UI is hidden for the level, the client config and mode lookups are skipped and
        // _curMode keeps its previous value.
        bool noWindowconfig = CfgDatabase.clientGeneralConfig.GetHidAllUI((int)data.ltpid);
        
        if (!noWindowconfig)
        {
            clientLvl = _getCurLvlConf(data);
            // A missing client or mode config returns before any state or visibility changes.
            if (clientLvl == null)
                return; //初级关卡类型,营地不显示
            var cmd = CfgDatabase.clientGeneralConfig.GetMultiLvlConf((int)data.ltpid, (int)PlayerManager.characterInfo.camp);
            if (cmd == null)
            {
                return;
            }
            else
            {
                _curMode = cmd.mode;
            }
        }
        var lvlConf = CfgDatabase.svrLevelConfig.get_level_data(data.ltpid);
        // End time precedence: if the end is still unset, join time plus timeout (e.g. jointm 5000
        // with tm_out 600 gives 5600) or else now plus timeout; with no timeout, the server end
        // time.
        if (_endTm == 0 && data.jointm > 0 && lvlConf.tm_out > 0)
        {
            _endTm = data.jointm + (uint)lvlConf.tm_out;
        }
        else if (_endTm == 0 && lvlConf.tm_out > 0)
        {
            _endTm = NetSocket.Connection.cur_server_tm / 1000L + (uint)(lvlConf.tm_out);
        }
        else if (data.end_tm > 0 && lvlConf.tm_out <= 0)
        {
            _endTm = data.end_tm;
        }
        // Any value other than -9999999 is added to the end as an extra offset in seconds.
        if (data.add_join_tm != -9999999)
        {
            _endTm = _endTm + data.add_join_tm;
        }
        _curLvlData = data;
        _curClientConf = clientLvl;
        string levelname = SystemManager.database.GetLanguagePark("levelName", data.ltpid.ToString());
        // Every view is hidden before the mode branch turns one on.
        Simple.SetActive(false);
        Tower.SetActive(false);
        Point.SetActive(false);
        Marry.SetActive(false);
        Battle.SetActive(false);
        SingleBoss.SetActive(false);
        NewSingle.SetActive(false);
        Treasure.SetActive(false);
        Pvp.SetActive(false);
        GUIManager.ActivityHallPanel.ShowPad(false);
        Fight.SetActive(false);
        Practice.SetActive(false);
        ClanWar.SetActive(false);
        GUIManager.MainGUIPanel.HideMainUI();
        ShowPad(true);
        _crossBossGuild.gameObject.SetActive(false);

        // Modes are dispatched to their guide; mode 8 and unlisted modes show no guide unless all
        // UI is hidden for the level, in which case the PVP view is shown.
        if (_curMode == 1)
        {
            _getTreasureGuild._setModeD();
        }
        else if (_curMode == 2)
        {
            _battleGuide._setModeB();
        }
        else if (_curMode == 3)
        {
            _treasureGuide._setModeC();
        }
        else if (_curMode == 4)
        {
            _pointGuide._setModeD();
        }
        else if (_curMode == 5)
        {
            _clanWarGuide._setCltwarInfo();
        }
        else if (_curMode == 6)
        {
            _practiceGuide._setModeF();
        }
        else if (_curMode == 7)
        {
            _marryGuide._setModeD();
            GUIManager.MainGUIPanel.ShowMinMap(false);
        }
        else if (_curMode != 8)
        {
            if (noWindowconfig)
            {
                _getPvpGuild.isNeedStart = true;
                Pvp.SetActive(true);
            }
            else if (_curMode == 13)
            {
                _getPvpGuild.isNeedStart = false;
                _crossBossGuild.gameObject.SetActive(true);
                _crossBossGuild._setModeD();
            }
            else if (_curMode == 15)
            {
                _SingleBossGuide._setModeD(false);
            }
            else if (_curMode == 16)
            {
                _NewSingleGuide._setModeD();
            }
        }
    }

    /// <summary>
    /// Also caches the result in _curLvlLayers; a null result leaves the previous cache untouched.
    /// </summary>
    protected cfg_client_general_diff _getCurLvlConf(NetSocket.Request.s2c_enter_lvl_res data)
    {
        //id获取
        var conf = CfgDatabase.clientGeneralConfig.GetMultiLvlDiffConfWithCamp((int)data.ltpid, (int)PlayerManager.characterInfo.camp);
        if (conf == null)
        {
            return null;
        }
        _curLvlLayers = conf;
        return conf;
    }

    public void loseCallback(string type, NetSocket.Request.s2c_lvl_fin data)
    {
        string result = type;
        if (result != null)
        {
            // Only "onNextLvl" sets the flag; OnLeaveLevel consumes it to go on to the next level.
            if (result == "onNextLvl")
            {
                _isClkNext = true;
            }
        }
    }

    public void OnLevelRoundChange(round_change data)
    {

    }

    /// <summary>
    /// Clears all per-level state so the next OnEnterLevel starts from zero end time and mode 0. It
    /// then restores the main UI, resets a non-zero PK state to 0, and opens the next level if it
    /// was requested.
    /// </summary>
    public void OnLeaveLevel(cfg_level_lvl lvlConf, bool isFin)
    {
        CurrentAwardType = -1;

        _endTm = 0;
        _startTm = 0;
        _curMode = 0;
        _curClientConf = null;
        _curLvlData = null;
        _curLvlLayers = null;
        _totalNum = 0;
        _leftNum = 0;
        _towerGuide.istower = false;
        ShowPad(false);
        GUIManager.CopyEndPanel.ShowPad(false);
        
        
        GUIManager.MainGUIPanel.ShowMainUI();
        GUIManager.MainGUIPanel.ShowMinMap(true);
        PlayerManager.Instance.mission.setMissions(0u);
        if (PlayerManager.characterInfo.pk_state != 0u)
        {
            GameDataManager.generalData.SendPKState(0u, 1);
        }
        if (_isClkNext)
        {
            
            _isClkNext = false;
            GUIManager.MainGUIPanel.ShowPad(true);
            GUIManager.pad_CopyMap.EnterLVL();
        }
    }
    public void RefreshVkmData()
    {
        // Runs only after OpenScriptCompt. For levels with a special kill-task config, each
        // monster id that has monster data is registered with the level data for kill tracking.
        if (!isCompt) return;
        var lvl_info = GameDataManager.levelData.get_curr_lvl_info();
        List<cfg_client_general_km> numdata = null;
        //特殊屠魔任务
        var conf = CfgDatabase.clientGeneralConfig.getSpVkmLvlObj(lvl_info);
        if (conf != null)
        {
            numdata = conf.fin_check[0].km;
        }
        int lvlDesAllNumber = 0;
        int mid = 0;
        cfg_monster_mon mon = null;
        int allKill = 0;
        if (numdata != null && numdata.Count > 0)
        {
            for (int i = 0; i < numdata.Count; i++)
            {
                lvlDesAllNumber += numdata[i].cnt;
                mid = numdata[i].mid;
                mon = CfgDatabase.svrMonsterConfig.get_monster_data((uint)mid);
                if (mon == null)
                {
                    continue;
                }
                GameDataManager.levelData.addVkmKillMonData((uint)mid);
                allKill += get_vkm_kill_num(mid);
            }
        }
    }


    private int get_vkm_kill_num(int mid)
    {
        return GameDataManager.levelData.get_vkm_kill_num((uint)mid);
    }
    bool _IsSingleBoss(int ltpid)
    {
        return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("singleboss" , ltpid);
    }

    public uint _getCurMap()
    {
        return MapManager.Instance.currentId;
    }

    /// <summary>
    /// With several drop groups, the first whose attribute check list is non-empty and passes is
    /// used; a single group is used unconditionally. Returns null when there is no client config,
    /// no drops or no match.
    /// </summary>
    public List<cfg_client_general_drop_itm> _getDropItem()
    {
        if (_curClientConf == null)
            return null;
        cfg_client_general_drop drop = null;
        if (_curClientConf.drop.Count <= 0)
            return null;

        if (_curClientConf.drop.Count > 1)
        {
            for (int i = 0; i < _curClientConf.drop.Count; i++)
            {
                cfg_client_general_drop item = _curClientConf.drop[i];
                if (item.attchk.Count > 0 && (GameDataManager.levelData._checkAwdAtt(item.attchk)))
                {
                    drop = item;
                    break;
                }
            }
        }
        else
        {
            drop = _curClientConf.drop[0];
        }
        if (drop == null)
            return null;
        return drop.itm;
    }
    public void LevelKill()
    {
        // Each kill adds one and refreshes whichever view is showing.
        _leftNum++;
        UpdateKillCount();
    }
    void _setModeF()
    {
    }
    void UpdateKillCount()
    {
        // The total is loaded only while it is 0 and a level is current, so it is read once per
        // level until OnLeaveLevel clears it.
        if (_totalNum == 0 && GameDataManager.levelData._cur_level != null)
        {
            uint killnum = 0 ;
            var lvlconf = GameDataManager.levelData.get_curr_lvl_conf();
            if (lvlconf == null)
                return ;
            uint diff = GameDataManager.levelData.current_diff;
            cfg_level_diff_lvl diffLvl = lvlconf.diff_lvl[(int)diff];
            _totalNum = getTotalMonNum(diffLvl);
            if (GameDataManager.levelData._cur_level.km != null)
            {
                for (int i = 0; i < GameDataManager.levelData._cur_level.km.Count; i++)
                {
                    killnum += GameDataManager.levelData._cur_level.km[i].cntleft;
                }
            }
        }
        // The scripted view takes precedence over the tower and point views; the point view uses
        // "/" without spaces.
        if (Simple.activeSelf)
        {
            killCount.text =_leftNum + " / " + _totalNum;
        }
        else if (Tower.activeSelf)
        {
            _towerGuide.SetKillCnt(_leftNum + " / " + _totalNum);
        }
        else if (Point.activeSelf)
        {
            _pointGuide.SetKillCnt(_leftNum + "/" + _totalNum);
        }
    }
    uint getTotalMonNum(cfg_level_diff_lvl data)
    {
        return (uint)data.total_mon_num;
    }
    public void OpenScriptTowerInfo(NetSocket.Request.s2c_enter_lvl_res data, Variant info = null)
    {
        // Hides the other views, shows the tower view, updates the kill count and then passes the
        // data to the tower guide.
        _lvlmisLen = CfgDatabase.svrLevelConfig.get_levelmis_datalen();
        _leftNum = data.cur_km_cnt;
        if (data != null)
        {
            _towerEndTm = (int)data.end_tm;
        }

        if (_firstTower)
        {
            _firstTower = false;
        }
        Simple.SetActive(false);
        Tower.SetActive(true);
        GUIManager.MainGUIPanel.HideMainUI();
        Point.SetActive(false);
        Marry.SetActive(false);
        Battle.SetActive(false);
        Treasure.SetActive(false);
        Fight.SetActive(false);
        Pvp.SetActive(false);
        Practice.SetActive(false);
        ClanWar.SetActive(false);
        _crossBossGuild.gameObject.SetActive(false);
        ShowPad(true);
        UpdateKillCount();
        _towerGuide._scriptTowerOpen(data, info);
    }

    /// <summary>
    /// Stops the current AI, then issues an auto-game action with one node at (x, y), followed by a
    /// cross-map move to the same point on mapid.
    /// </summary>
    public void autokillmon(uint mapid,uint x,uint y)
    {
        PlayController.Instance.components.aiMgr.stop();
        var a1 = new AIActCrossMapMove(APP.createGroup("mpid",mapid,"x",x,"y",y));
        Variant vpoint = new Variant();
        vpoint["nodes"] = new Variant();
        vpoint["nodes"].pushBack(APP.createGroup("x", x, "y", y));
        var AIFindWay = new AIActAutoGame(vpoint);
        PlayController.Instance.components.aiMgr.doAct(AIFindWay);
        PlayController.Instance.components.aiMgr.doAct(a1);

    }

    public void OnClickBuyExeItem(GameObject go)
    {
        TempShop temp = new TempShop();
        temp.buyType = "shop";
        // The tpid is parsed from the button's GameObject name, which _setLeftInEXELVL set.
        temp.tpid = Convert.ToUInt32(go.name);
        temp.npcid = 0;
        temp.mktp = 1;
        temp.buydata = null;
        temp.gift_cid = -1;
        temp.cnt = 1;
        // After buying that item, the first button is disabled and grayed, the same look
        // _setLeftInEXELVL gives when the buff is already present.
        temp.buyCallback = () =>
        {
			if (temp.tpid==44652) // 经验药水id
			{
            	EXEShowBtns[0].enabled = false;
            	EXEShowBtns[0].GetComponent<UISprite>().SetGray(true);
			}
        };
        UIToolTipManager.Instance.ShowShopSecondPad(true, temp);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickBuyExeItem");
    }

}
