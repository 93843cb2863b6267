/*
 * Runs the level selection pad: a chaptered floor page reached through the Nine toggle, and a ring
 * of level-entry cards reached through Person (TorP 0) or Teamp (TorP 1), where TorP picks which
 * GetSinglelvlInfos list every lookup reads. Opening goes EnableFuns, CheckToggleShow,
 * everyRefresh, then SelectSet, whose coroutine ends in OnTextureClick. RefreshSingleLvlInfo must
 * run before the entry, sweep and buy handlers, because it resolves _curltpid, _curlvl, _lvlData
 * and CopyCountArr for the entry at _singleRadioIdx, and those handlers read them. Floor data
 * comes from GameDataManager.levelData and from server messages handled in UpdateTowerData;
 * requests go out as c2s_ply_msg or c2s_create_lvl.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cross;
using System;
using System.Linq;
public class Pad_CopyMap : PadBase
{
    #region public
    public UITexture MainBg;
    public UITexture CopySelBg;
    public UIToggle Nine;
    public UIToggle Person;
    public UIButton Destiny;
    private bool isFirstOpen = true;
    public GameObject CopyMapPage;
    public GameObject NinePage;
    public NineContent _NineContent;
    public static int SelectIndex;

    /// <summary>
    /// Page id last passed to openCallBack or reflushPageData: 0 refreshes the floor page, 1 and 4
    /// refresh the selected level entry, and other values only rerun setOpenState.
    /// </summary>
    private int _curRadio;
    private int _curTile;
    private bool _change = false;

    /// <summary>
    /// Index of the card currently centred in the ring. onCenter and TextureClick compare it with
    /// the card GameObject's name parsed as an int; it also indexes needLevel, needCarrlvl,
    /// CopyMapData and the red-dot flag arrays.
    /// </summary>
    private int CurrentType = 0;

    /// <summary>
    /// Serialized widget group for one card in the CopyScrollObj ring; the inspector fills it, and
    /// the texture callbacks address cards by fixed index up to 8.
    /// </summary>
    [System.Serializable]
    public class CardContent
    {
        public UITexture Bgtex;
        public TextureManager NameSprite;
        public GameObject Eff0;
        public GameObject Eff1;
        public UITexture notOpen;
        public UIPanel cPanel;
        public GameObject Red;
    }

    /// <summary>
    /// Ring cards, indexed to match positions in the GetSinglelvlInfos list. SetCardTexture assigns
    /// effect textures only when there are exactly 9; in team mode HideCard parks cards 4 to 8
    /// under hideCard so only 0 to 3 stay in the ring.
    /// </summary>
    public CardContent[] Cards;

    private Cross.Variant _levelList = null;
    /// <summary>
    /// Built by getConf: keyed by multilevel config id, each value a list of room groups holding
    /// cnt, bpt, room, img and diff_lvl.
    /// </summary>
    private Cross.Variant _clientConf = null;
    /// <summary>
    /// Set on the first OpenMultiLevel call and not cleared in this class, so getConf is reached
    /// through that path at most once per instance.
    /// </summary>
    private bool _isFirst;
    public int thisType;
    public GameObject CopyScrollObj;
    public GameObject ContentScrollObj;
    public UIGrid ContentGrid;
    public GameObject DownCotent;
    public UILabel DownDes;
    public GameObject AddItemBtn;
    public UIScrollView ScrollViewIn;
    public UILabel BtnLabel;
    public UILabel BtnLablel1;
    public GameObject DownSweepBtn;
    public UIButton ChallengeBtn;
    public GuiBagItem[] awardItems;
    public UIScrollView itemScroll;
    public GameObject AwardItemPanel;
    /// <summary>
    /// Static card rows built by initTileLvl, one list per config entry; CheckCardCount merges row
    /// i of the CurrentType list with CopyCountArr[i] before handing it to a TemCardCtr.
    /// </summary>
    public Variant CopyMapData = new Variant();
    /// <summary>
    /// Index of the level entry being shown within GetSinglelvlInfos(TorP). In solo mode entries 0
    /// and 1 list one row per ltpid and have no sweep button; entries 2 and up list one row per
    /// difficulty.
    /// </summary>
    public int _singleRadioIdx;
    /// <summary>
    /// Toggle that SelectSet switches on when the pad opens: 1 Nine, 2 Person, 4 the team toggle,
    /// and 3 opens nothing. OnDisable puts it back to 1.
    /// </summary>
    public int Group;
    /// <summary>
    /// Card index that SelectSet forwards to OnTextureClick through OpenCopyType; OnDisable resets
    /// it to 0.
    /// </summary>
    public int SmallGroup = 0;
    /// <summary>
    /// When true, OpenCopyType waits 1.5 seconds before opening the card; OnDisable clears it.
    /// </summary>
    public bool Istrans = false;
    public UIGrid titleGrid;
    /// <summary>
    /// Set false when TextureClick opens a card and true by BackToFirstContent; while it is true,
    /// ClosePad closes the whole pad instead of going back to the ring.
    /// </summary>
    bool isFirst = true;
    /// <summary>
    /// Per-entry flags for the solo and team lists that let a card show its red dot for bought
    /// entries. InitNeedLvl creates both once, all true; they are cleared when the entry is opened
    /// or has no counts left, and stay cleared for the life of the pad.
    /// </summary>
    bool[] setCopyRed1;
    bool[] setCopyRed2;
    /// <summary>
    /// Cleared by openSweepUI once the floor red dot has been seen, after which SetTowerRed keeps
    /// that dot off.
    /// </summary>
    bool setTowerRed = true;
    /// <summary>
    /// Set by BackToFirstContent so the next onCenter event neither opens nor re-highlights a card;
    /// the callback clears it again.
    /// </summary>
    private bool isBackOpt = false;
    


    //组队

    public GameObject TempCard;
    /// <summary>
    /// Card pool for the detail view, grown by CheckCardCount from TempCard and never shrunk; cards
    /// past the current row count are deactivated.
    /// </summary>
    public List<TemCardCtr> CurrentCardList;
    public GameObject SweepContent;
    public GameObject SweepBg;

    public UILabel SweepName;
    public GuiBagItem[] SweepAward;
    public UILabel SweepNeedItem;
    public UILabel SweepNeedMoney;
    public UILabel SweepFreeTimes;
    public UILabel SweepBuyTimes;
    public UILabel SweepCountLabel;

    public SweepPanel nineSweepPanel;
    public TowerReceiveAwd SweepAwd;
    public UILabel SweepTimes;
    public UILabel SweepButton;
    public UILabel SweepLabel1;
    public UILabel SweepLabel2;
    public UILabel SweepLabel3;
    public UILabel temaBtn;
    public GameObject leftBg;
    public GameObject maskBg;
    public Transform hideCard;
    public UILabel lab_limit;

    /// <summary>
    /// Card index read by SetUITexture; SetRadioState writes it just before the call.
    /// </summary>
    int index = -1;

    /// <summary>
    /// First card index whose entry has free entries left, found by everyRefresh, or -999 when
    /// none; ResetCenterFirst centres on it only when it is above 0.
    /// </summary>
    private int smallType = -999;

    /// <summary>
    /// Template id of the first cost item for the open difficulty, set by RefreshSingleLvlInfo and
    /// used by onClickBuyItem to fill the shop request.
    /// </summary>
    int ItemTpid = 0;
    public GameObject SweepRed;
    #endregion

    #region private


    /// <summary>
    /// Server level config for the selected level id. setOpenState overwrites it for each entry it
    /// visits, so RefreshSingleLvlInfo calls setOpenState before setting it. EnterCopyMap,
    /// clkVipBuy, teamCreat and the sweep helpers read it directly and need it set.
    /// </summary>
    private cfg_level_lvl _lvlData = new cfg_level_lvl();

    /// <summary>
    /// Card star count passed to InitDownContent; SweepCopyMap opens the sweep panel only when it
    /// is 3.
    /// </summary>
    private int starNum;


    /// <summary>
    /// Per-card gates from InitNeedLvl, 9 slots each. needLevel 0 means the entry is gated by
    /// needCarrlvl instead; card texts and TextureClick branch on that.
    /// </summary>
    private int[] needLevel = new int[9];
    private int[] needCarrlvl = new int[9];

    /// <summary>
    /// Red-dot widgets: 0 for the floor page, 1 and 2 set by CheckRedPoint for TorP 0 and 1, 3 set
    /// by SetJHQYRedPoint. SetJHQYRedPoint and OnDisable turn on main panel flag 6 when any of them
    /// is active.
    /// </summary>
    public GameObject[] RedPoint;
    public UIButton teamBtn;
    public UILabel[] lab_labels;

    public UILabel ChallengeBtnLabel;

    #endregion

    #region single
    //表示当前副本能否扫荡
    private bool _scriptDropFlush = true;
    /// <summary>
    /// widgetFit is the widget handed to AdjustForIpx in Awake.
    /// </summary>
    [Header("X适配")]
    public UIWidget widgetFit;

    #region level lvl 数据
    /// <summary>
    /// 当前副本难度 1 2 3 
    /// </summary>
    private uint _curlvl = 1;
    /// <summary>
    /// Difficulty 1 to 3 read from the selected card's text by InitDownContent and sent by
    /// StartSweep; it is separate from _curlvl, which RefreshSingleLvlInfo resolves.
    /// </summary>
    private uint curlvl;
    /// <summary>
    /// Shared-count cost type of the current difficulty, reset to 0 and then set by getLvlCntInfo
    /// when cost_ch.tp is positive; it is sent with enter, create and sweep requests.
    /// </summary>
    private uint _curCostTp;
    /// <summary>
    /// Npc id sent with entry requests; the only assignment here is 0, in RefreshTowerDropItemPage.
    /// </summary>
    private uint _npcid;
    /// <summary>
    /// 当前选择副本
    /// </summary>
    private uint _dblvl;

    /// <summary>
    /// Level id resolved from the entry's ltpid list by RefreshSingleLvlInfo; 0 when the list is
    /// empty or getCurLtpid finds no match.
    /// </summary>
    protected int _curltpid = 0;

    #endregion

    /// <summary>
    /// Sweep count chosen in the sweep panel. singleCopyOpenCallBac raises it to at least 1 and
    /// then caps it at free plus bought entries, so with no entries left it ends at 0 and
    /// StartSweep does nothing.
    /// </summary>
    protected int _singleSweepCnt = 1;
    /// <summary>
    /// Free plus bought entries for the current difficulty, as computed in singleCopyOpenCallBac.
    /// </summary>
    protected int _curSSweepMaxCnt = 1;
    /// <summary>
    /// 错误码
    /// </summary>
    public int numErr = 0;
    /// <summary>
    /// Template id of the sweep cost item, set by _setSingleNeedItem and looked up by AddSweepItem.
    /// </summary>
    private uint SweepTpid = 0;

    #endregion

    #region Tower
    //多本战斗数据

    private Variant CopyCountArr;
    /// <summary>
    /// Its sign flips on every ResetCenterFirst call, so consecutive calls write clip values that
    /// differ by 2 (y offset plus or minus 1, region x 93 plus or minus 1).
    /// </summary>
    private int refreshOffset = 1;
    #endregion

    #region 塔 数据
    /// <summary>
    /// Card index MoveScrollView stores for the delayed DelayMoveScroll.
    /// </summary>
    private int GoalIndex = 0;
    protected int _can_buy_reset_cnt = 0;
    protected int _reset_cnt = 0;
    protected int _curChapter = 0;                          //当前选中的章节
    /// <summary>
    /// Set by _refreshTowerPage to data.chapter when that exceeds _maxPage, otherwise to _maxPage.
    /// </summary>
    protected int _curChapterIdx = 4;                       //章节index
    protected int _curIdx = 0;                              //当前选择的层数
    protected int _maxPage = 4;                         //最大章节数
    /// <summary>
    /// Floor group last passed to RefreshTowerDropItemPage, built by GetTowerClientData; EnterLVL,
    /// getSweepChaInfos and UpdateTowerData read its enter, tpid, diff_lvl, index and chapter keys.
    /// </summary>
    private Variant _towerLvlData = null;
    private int _lvlmisLen = 0;
    /// <summary>
    /// Shown floor at which _refreshTowerPage moves on to the next chapter, except in chapter 9,
    /// where it stays on the last floor.
    /// </summary>
    protected int _maxIdx = 18;
    /// <summary>
    /// Set to the capped floor when chapter 9 reaches _maxIdx; with value 18 the floor label and
    /// the tile list show the final floor.
    /// </summary>
    private int nineMax;
    #endregion
    //记录

    private int begin = -1;
    private int end = -1;

    #region 记录
    /// <summary>
    /// Floor records from GetRecord or _onTowerBack; refreshTowerRecord reads the first-clear name
    /// and time from them.
    /// </summary>
    private List<Variant> records = new List<Variant>();
    #endregion
    /// <summary>
    /// Type of the last sweep message handled by SaoDangOpenCB.
    /// </summary>
    protected uint _curSweepType = 30;
    /// <summary>
    /// Records whether openSweepUI hid the floor model, so it is true only when the model was
    /// visible at that moment.
    /// </summary>
    public bool flag = true;

    #region 成就扫荡
    /// <summary>
    /// Chapter chosen in the sweep panel, kept so _sendAddResetCnt can send the sweep after buying
    /// a reset.
    /// </summary>
    protected int _curselectCha = 0;
    protected int _curltpidcopy = 0;
    #endregion

    void Update()
    {
        // CurrentTime trails Time.time: it only moves once more than 1.5 seconds have passed since
        // it was last set.
        if (Time.time - CurrentTime > 1.5f)
        {
            CurrentTime = Time.time;
        }
    }

    protected override void Start()
    {
        base.Start();
        SweepButton.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweep");
        SweepLabel1.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweepAward");
        SweepLabel2.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweepConsume");
        SweepLabel3.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweepCount");
        SweepTimes.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweepCount");
        BtnLabel.text = SystemManager.database.GetLanguagePark("scriptlevel", "enterlvl");
        BtnLablel1.text = SystemManager.database.GetLanguagePark("scriptlevel", "sweep");
        temaBtn.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab12");
        // Clicking the sweep backdrop closes the sweep panel.
        UIEventListener.Get(SweepBg).onClick = OnClickSweepBg;
        // The description label is filled only when exactly one label is wired in the inspector.
        if (lab_labels.Length == 1)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("exam", "examination3"); //副本说明
        }

        // Each toggle carries its caption twice, as the label at child 0 and the label under child
        // 1; both get the same text so the two children read the same.
        Nine.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab21");
        Nine.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("onlineshoppanel", "onlineshoppanellab21");

        Person.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "singleLevel");
        Person.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "singleLevel");


        teamToggle.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lackprompt", "zudui");
        teamToggle.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lackprompt", "zudui");

        Destiny.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("tianmingpanel", "tianminglab12");
        ChallengeBtnLabel.text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab2");


    }

    private void OnClickSweepBg(GameObject go)
    {
        SweepContent.SetActive(false);
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow == true)
        {
            // Showing rebuilds card textures, toggle visibility and counts, then opens the group
            // held in Group.
            EnableFuns();
        }
        else if (isShow == false)
        {
            // Hiding turns all three toggles off through both Set and value, so none is still
            // selected when the pad reopens.
            Nine.Set(false); Person.Set(false); teamToggle.Set(false);
            Nine.value = false; Person.value = false; teamToggle.value = false;
        }
    }

    /// <summary>
    /// Returns the level entry list for the current TorP.
    /// </summary>
    protected System.Collections.Generic.List<cfg_client_general_lvl> getsingleLvlConf()
    {
        var lvlConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        return lvlConf;
    }

    protected override void Awake()
    {
        // Installs the ring's onCenter handler before any centring can happen, then fits widgetFit
        // through AdjustForIpx.
        uicInit();
        AdjustForIpx(null, widgetFit);
    }
    public void uicInit()
    {
        // Centre events drive card highlighting. A centred child with a UIPanel whose name, parsed
        // as an int, differs from CurrentType goes to TextureClick, which only moves the highlight
        // for a different index. A name that is not a number makes Convert.ToInt32 throw. While
        // isBackOpt is set, or when the same card is centred again, the event only clears
        // isBackOpt.
        CopyScrollObj.GetComponent<UICenterOnChild>().onCenter = (GameObject obj) =>
        {
            if (obj != null && obj.GetComponent<UIPanel>() != null)
                if (!isBackOpt && System.Convert.ToInt32(obj.name) != CurrentType)
                {
                    TextureClick(obj);
                }
                else
                {
                    isBackOpt = false;
                }
        };
    }


    void CheckToggleShow()
    {


        // Each toggle is shown only when its open-system page passes LevelAndCarrlvlEnough2 on the
        // player's level and career level.
        var oShow = SystemManager.database.getOpenSystemPageDataById(7, 1);

        if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, oShow.OpenLevel, PlayerManager.characterInfo.carrlvl, oShow.OpenCarrlvl))
        {
            Nine.gameObject.SetActive(false);
        }
        else
        {
            Nine.gameObject.SetActive(true);
        }

        oShow = SystemManager.database.getOpenSystemPageDataById(7, 2);

        if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, oShow.OpenLevel, PlayerManager.characterInfo.carrlvl, oShow.OpenCarrlvl))
        {
            Person.gameObject.SetActive(false);
        }
        else
        {
            // With Nine hidden, Group is forced to 2 so SelectSet opens the Person toggle rather
            // than a hidden one.
            if (!Nine.gameObject.activeSelf)
            {
                Group = 2;
            }
            Person.gameObject.SetActive(true);
        }


        // Pages 3 and 4 are checked only when their page data exists; otherwise Destiny and the
        // team toggle keep their current state. Destiny compares level only.
        oShow = SystemManager.database.getOpenSystemPageDataById(7, 3);
        if (oShow != null)
        {
            if (PlayerManager.characterInfo.level < oShow.OpenLevel)
            {
                Destiny.gameObject.SetActive(false);
            }
            else
            {
                Destiny.gameObject.SetActive(true);
            }
        }

        oShow = SystemManager.database.getOpenSystemPageDataById(7, 4);
        if (oShow != null)
        {
            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, oShow.OpenLevel, PlayerManager.characterInfo.carrlvl, oShow.OpenCarrlvl))
            {
                teamToggle.gameObject.SetActive(false);
            }
            else
            {
                teamToggle.gameObject.SetActive(true);
            }
        }
        // The title grid is enabled only after every toggle's visibility is final.
        titleGrid.enabled = true;
    }
    protected override void OnEnable()
    {
        base.OnEnable();


    }

    void EnableFuns()
    {
        SetCardTexture();
        _NineContent.LoadTex();
        // TorP is reset to 0 before CheckToggleShow and everyRefresh so the counts come from the
        // solo list, and SelectSet runs last on the final Group.
        TorP = 0;
        CheckToggleShow();
        NoOpen.SetActive(false);
        everyRefresh();

        SelectSet(Group, SmallGroup, Istrans);
    }

    /// <summary>
    /// Texture loads are asynchronous; each callback assigns its texture when it arrives.
    /// </summary>
    void SetCardTexture()
    {
        LuaHelper.LoadTexture("bg2", obj =>
        {
            MainBg.mainTexture = obj;
        });
        LuaHelper.LoadTexture("copymap_jzzk", obj =>
        {
            CopySelBg.mainTexture = obj;
        });
        LuaHelper.LoadTexture("copymap_yz", obj =>
        {
            leftBg.transform.GetChild(1).GetComponent<UITexture>().mainTexture = obj;
        });
        LuaHelper.LoadTexture("copymap_jzxz", obj =>
        {
            leftBg.transform.GetChild(2).GetComponent<UITexture>().mainTexture = obj;
        });
        // The effect textures go to all 9 cards in one callback, so this runs only for exactly 9
        // cards; OnDisable unloads these two names a second time to match.
        if (Cards.Length == 9)
        {
            LuaHelper.LoadTexture("copymap_yz", obj =>
            {
                for (int i = 0; i <= 8; i++)
                {
                    Cards[i].Eff0.GetComponent<UITexture>().mainTexture = obj;
                }
            });
            LuaHelper.LoadTexture("copymap_jzxz", obj =>
            {
                for (int i = 0; i <= 8; i++)
                {
                    Cards[i].Eff1.GetComponent<UITexture>().mainTexture = obj;
                }
            });
        }
    }

    /// <summary>
    /// Redraws every ring card's lock text, remaining-count text and red dot for the current TorP
    /// list, and records in smallType the first card with free entries. Cards past the list length
    /// keep the zero-filled gates from InitNeedLvl.
    /// </summary>
    void everyRefresh()
    {
        List<cfg_client_general_lvl> lvlConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        // Reset so the scan below finds the first card with free entries from scratch.
        smallType = -999;
        // needLevel and needCarrlvl must match TorP before the loop reads them.
        InitNeedLvl(TorP);
        for (int i = 0; i < Cards.Length; i++)
        {
            Cards[i].notOpen.gameObject.SetActive(true);
            Cards[i].Red.SetActive(false);
            // Default red colour tag for the lock text; the open branch below replaces both colour
            // and text.
            string color = "[d61414]";
            int serverDays = SystemManager.database.GetServerDays();
            // Day gate: an entry opens once server days exceed optm. Example: optm 2 with 3 server
            // days is open; with 2 days the card reads optm+1 = 3 days plus the level or career
            // requirement.
            if (i < lvlConf.Count && serverDays <= (lvlConf[i].optm))
            {
                string levelZihun;
                if (needLevel[i] == 0)
                {
                    levelZihun = SystemManager.database.GetLanguagePark("transfer", "transfar_" + needCarrlvl[i]) + SystemManager.database.GetLanguagePark("newpanel", "bagpad38");
                }
                else
                {
                    levelZihun = SystemManager.database.GetLanguagePark("singlelvl", "levelstr");
                    levelZihun = DebugTrace.Printf(levelZihun, needLevel[i].ToString());
                }
                string days = DebugTrace.Printf(SystemManager.database.GetLanguagePark("singlelvl", "optmstr"), lvlConf[i].optm + 1 + "");
                Cards[i].notOpen.GetComponentInChildren<UILabel>(true).text = color + days + levelZihun;
            }
            else
            {
                // Entries already past the day gate, or past the end of the list, show only the
                // level or career requirement.
                if (needLevel[i] == 0)
                {
                    Cards[i].notOpen.GetComponentInChildren<UILabel>(true).text = color + SystemManager.database.GetLanguagePark("transfer", "transfar_" + needCarrlvl[i]) + SystemManager.database.GetLanguagePark("newpanel", "bagpad38");
                }
                else
                {
                    Cards[i].notOpen.GetComponentInChildren<UILabel>(true).text = color + DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap2"), needLevel[i].ToString());
                }
            }
            color = "[2A8C0C]";
            // Open entries (in the list, past the day gate, level and career met) replace the lock
            // text with a count line.
            if (i < lvlConf.Count && serverDays > lvlConf[i].optm && UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, needLevel[i], PlayerManager.characterInfo.carrlvl, needCarrlvl[i]))
            {
                Variant countInfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)lvlConf[i].ltpid[0], 1);
                string daycount = SystemManager.database.GetLanguagePark("scriptenter", "leftcnt");
                var lvlData = CfgDatabase.svrLevelConfig.get_level_data((uint)lvlConf[i].ltpid[0]);
                // Buy counts are shown only when the level has a canbuy config whose first entry
                // allows VIP buys (vipbuycnt not 0).
                bool showBuyCnt = true;
                if (lvlData.canbuy_enter_lvl_conf != null && lvlData.canbuy_enter_lvl_conf.Count > 0 )
                {
                    if (lvlData.canbuy_enter_lvl_conf[0].vipbuycnt == 0)
                    {
                        showBuyCnt = false;
                    }
                }
                else
                {
                    showBuyCnt = false;
                }

                int cnt;
                // Priority: free entries, then bought entries, then a VIP hint for non-VIPs, then
                // 0 in red. Free entries always light the red dot; bought entries light it only
                // while the card's flag is still set.
                if (countInfo["free_cnt"]._int > 0)
                {
                    cnt = (int)countInfo["free_cnt"];
                    // Keeps only the lowest card index with free entries, since smallType starts
                    // at -999.
                    if (cnt > 0 && smallType < 0)
                    {
                        smallType = i;
                    }
                    Cards[i].Red.SetActive(true);
                }
                else if (countInfo["buy_cnt"]._int > 0 && showBuyCnt != false)
                {
                    color = "[75400d]";
                    daycount = SystemManager.database.GetLanguagePark("lan_panel", "copymap4");
                    cnt = (int)countInfo["buy_cnt"];
                    if (canRed(i, TorP))
                    {
                        Cards[i].Red.SetActive(true);
                    }
                }
				else if (!PlayerManager.characterInfo.isVip && showBuyCnt != false)
				{
					color = "[666666]";
					daycount = SystemManager.database.GetLanguagePark("multiLvlInfo", "vipCanbuycnt");////成为VIP可获得购买次数
                    // -1 marks a text that has no count to format in.
                    cnt = -1;
                }
                else
                {
                    color = "[d61414]";
                    cnt = 0;
                    // With nothing left the flag is cleared, so the bought-entry dot does not come
                    // back for this card.
                    if (canRed(i, TorP))
                    {
                        CancelRed(i, TorP);
                    }
                }

                if (cnt == -1)
                {
                    Cards[i].notOpen.GetComponentInChildren<UILabel>(true).text = color + daycount;
                }
                else
                {
                    Cards[i].notOpen.GetComponentInChildren<UILabel>(true).text = color + DebugTrace.Printf(daycount, cnt.ToString());
                }
            }
            else
            {
                // Locked entries in the list clear their flag too.
                if (i < lvlConf.Count && canRed(i, TorP)){
                    CancelRed(i, TorP);
                }
            }
        }
        // Asks the ring grid to reposition after the label changes.
        CopyScrollObj.GetComponent<UIGrid>().repositionNow = true;
    }


    /// <summary>
    /// Fills the per-card gates for the given list and, on first use, creates the red-dot flag
    /// arrays for both lists.
    /// </summary>
    public void InitNeedLvl(int torpType)
    {
        List<cfg_client_general_lvl> lvlConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(torpType);
        // Clears all 9 slots so entries missing from a shorter list read as 0.
        for (int i = 0; i < needLevel.LongLength; i++)
        {
            needLevel[i] = 0;
            needCarrlvl[i] = 0;
        }
        // Created once, all true, and sized from lists 0 and 1 whatever torpType is, so flags
        // cleared earlier survive later calls.
        if (setCopyRed1 == null)
        {
            List<cfg_client_general_lvl> lvlConftem = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(0);
            setCopyRed1 = new bool[lvlConftem.Count];
            for (int i = 0; i < setCopyRed1.Length; i++)
            {
                setCopyRed1[i] = true;
            }
        }
        if (setCopyRed2 == null)
        {
            List<cfg_client_general_lvl> lvlConftem = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);
            setCopyRed2 = new bool[lvlConftem.Count];
            for (int i = 0; i < setCopyRed2.Length; i++)
            {
                setCopyRed2[i] = true;
            }
        }
        // Only the first attchk is read and it must exist. A "level" check sets needLevel; any
        // other name sets needCarrlvl and leaves needLevel 0. The list must have at most 9 entries
        // to fit the arrays.
        if (lvlConf.Count != 0)
        {
            for (int i = 0; i < lvlConf.Count; i++)
            {
				if ( lvlConf[i].attchk[0].name == "level") {
					needLevel [i] = lvlConf [i].attchk [0].min;
					
				} else {
					needLevel [i] = 0;
					needCarrlvl [i] = lvlConf [i].attchk [0].min;
				}
            }
        }
    }

    /// <summary>
    /// 检查 普通 精英 英雄副本是否可以挑战
    /// </summary>
    /// <returns></returns>
    public bool RefreshRedData(int torpType)
    {
        // True at the first entry that is past its day gate, meets level and career, and has free
        // entries or bought entries with its flag still set. Unlike everyRefresh, the canbuy
        // config is not consulted.
        List<cfg_client_general_lvl> lvlConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(torpType);
        InitNeedLvl(torpType);
        for (int i = 0; i < lvlConf.Count; i++)
        {
            int serverDays = SystemManager.database.GetServerDays();
            if (serverDays > lvlConf[i].optm && UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, needLevel[i], PlayerManager.characterInfo.carrlvl, needCarrlvl[i]))
            {
                Variant countInfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)lvlConf[i].ltpid[0], 1);
                if (countInfo["free_cnt"]._int > 0)
                {
                    return true;
                }
                else if (countInfo["buy_cnt"]._int > 0 && canRed(i, torpType) == true)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public void SetJHQYRedPoint(bool isShow)
    {
        // RedPoint[3] is shown only when page 7,3 passes the level and career check; hiding needs
        // no check.
        if (isShow == true)
        {
            var oShow = SystemManager.database.getOpenSystemPageDataById(7, 3);
            if (oShow != null)
            {

                if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, oShow.OpenLevel, PlayerManager.characterInfo.carrlvl, oShow.OpenCarrlvl))
                {
                    RedPoint[3].SetActive(isShow);
                }
            }
        }
        else
        {
            RedPoint[3].SetActive(isShow);
        }
        // Main panel flag 6 is recomputed as an OR over all red points: it is cleared first, then
        // set if any is active.
        GUIManager.MainGUIPanel.RedBack(false, 6);
        for (int i = 0; i < RedPoint.Length; i++)
        {
            if (RedPoint[i].activeSelf == true)
            {
                GUIManager.MainGUIPanel.RedBack(true, 6);
            }
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Same OR over the red points as SetJHQYRedPoint, so the main panel dot stays correct
        // after the pad closes.
        GUIManager.MainGUIPanel.RedBack(false, 6);
        for (int i = 0; i < RedPoint.Length; i++)
        {
            if (RedPoint[i].activeSelf == true)
            {
                GUIManager.MainGUIPanel.RedBack(true, 6);
            }
        }
        // Defaults are restored so the next open selects Nine and opens card 0 with no delay.
        Group = 1;
        SmallGroup = 0;
        Istrans = false;

        Nine.Set(false);
        Person.Set(false);
        teamToggle.Set(false);
        _NineContent.UnloadTex();
        LuaHelper.UnloadObject("copymap_jy", false);//精英
        LuaHelper.UnloadObject("copymap_zb", false);//装备
        LuaHelper.UnloadObject("copymap_zj", false);//坐骑
        LuaHelper.UnloadObject("copymap_nj", false);//魔法
        LuaHelper.UnloadObject("copymap_xs", false);//宝石
        LuaHelper.UnloadObject("copymap_zq", false);//宠物蛋
        LuaHelper.UnloadObject("copymap_jymj", false);//经验秘境
        LuaHelper.UnloadObject("copymap_bsmj", false);//爆三秘境

        LuaHelper.UnloadObject("copymap_putong", false);//普通
        LuaHelper.UnloadObject("copymap_jingying", false);//精英
        LuaHelper.UnloadObject("copymap_emeng", false);//恶梦

        LuaHelper.UnloadObject("copymap_fb", false);
        LuaHelper.UnloadObject("fb_zwkf", false);

        LuaHelper.UnloadObject("bg2", false);
        LuaHelper.UnloadObject("copymap_jzzk", false);
        LuaHelper.UnloadObject("copymap_yz", false);
        LuaHelper.UnloadObject("copymap_jzxz", false);
        // Matches SetCardTexture, which loads these two names a second time for the card effects
        // when there are 9 cards.
        if (Cards.Length == 9)
        {
            LuaHelper.UnloadObject("copymap_yz", false);
            LuaHelper.UnloadObject("copymap_jzxz", false);
        }
    }

    protected void SelectSet(int group, int smallgroup = 0, bool IsTrans = false)
    {
        if (group == 1)
        {
            Nine.Set(true);
        }
        else if (group == 2)
        {
            Person.Set(true);
            teamBtn.gameObject.SetActive(false);
        }
        else if (group == 3)
        {
            // Group 3 stops here, so no card opens.
            return;
        }
        else if (group == 4)
        {
            teamToggle.Set(true);
            teamBtn.gameObject.SetActive(true);
        }

        // A coroutine cannot start on an inactive GameObject, so the card opens only while the pad
        // is active.
        if (this.gameObject.activeSelf == true)
        {
            StartCoroutine(OpenCopyType(smallgroup, IsTrans));
        }

    }

    /// <summary>
    /// Shows NinePage for group 1 and CopyMapPage for group 2; any other value hides both.
    /// </summary>
    protected void SelectPage(int group)
    {
        NinePage.SetActive(group == 1);
        CopyMapPage.SetActive(group == 2);
    }

    /// <summary>
    /// Waits 1.5 seconds when IsTrans is set, then opens card smallgroup without the level and day
    /// gates of TextureClick.
    /// </summary>
    IEnumerator OpenCopyType(int smallgroup, bool IsTrans)
    {
        if (IsTrans)
        {
            yield return new WaitForSeconds(1.5f);
        }
        OnTextureClick(smallgroup);
    }

    /// <summary>
    /// Example: OpenUI(4, 2) selects entry 2 and refreshes page 4; a negative subidx keeps the
    /// current entry and a negative idx becomes 0.
    /// </summary>
    public void OpenUI(int idx = 0, int subidx = 0)
    {
        if (subidx >= 0)
        {
            _singleRadioIdx = subidx;
        }
        OpenMultiLevel(idx < 0 ? 0 : idx);
    }

    public void OpenMultiLevel(int data)
    {
        // getConf runs only on the first call and only when _clientConf is still null.
        if (!_isFirst)
        {
            _isFirst = true;
            if (_clientConf == null) { getConf(); }
        }
        openCallBack(data);

    }

    /// <summary>
    /// Joins the client multilevel config with server multi-level rows and room config into
    /// _clientConf.
    /// </summary>
    public void getConf()
    {
        _clientConf = new Variant();
        // 组织数据结果
        // 难度多方案
        List<Variant> multiLevel = CfgDatabase.svrLevelConfig.GetMultiLevel();

        //  客户端配置信息
        List<cfg_client_general_multilevel> cfg_list = CfgDatabase.clientGeneralConfig.GetMultilevel();

        //  服务器配置信息
        cfg_general_room_dict roomCfg = CfgDatabase.svrGeneralConfig.GetRoomInfo();
        foreach (cfg_client_general_multilevel item in cfg_list)
        {
            Variant rooms = new Variant();
            foreach (cfg_client_general_level cl in item.level)
            {
                foreach (Variant info in multiLevel)
                {
                    int roomid = (int)info["room"];
                    // Only the first server row with a matching room is used: the loop breaks
                    // after it whether or not roomCfg has that room, and a room missing from
                    // roomCfg adds nothing.
                    if ((int)info["room"] == cl.room)
                    {
                        cfg_general_room room = null;

                        if (roomCfg.TryGetValue(roomid, out room))
                        {
                            Variant roomInfo = new Variant();
                            roomInfo = APP.createGroup(
                                "cnt", room.cnt,
                                "bpt", room.bpt,
                                "room", roomid,
                                "img", cl.bg,
                                "diff_lvl", info["diff_lvl"]
                                );
                            rooms.pushBack(roomInfo);
                        }
                        break;
                    }
                }
            }
            // Every config id gets its own list, empty when no rooms matched.
            _clientConf[item.id] = rooms;
        }
    }

    public void openCallBack(int data)
    {
        // CopyMapData is rebuilt before reflushPageData so cards built later merge against the
        // current TorP list.
        _curRadio = data;
        initTileLvl();
        reflushPageData(_curRadio);
    }

    //计算当前数据周正服务器发送的数据与客户端配置数据以及玩家个人数据
    protected void initTileLvl()
    {
        // Rebuilt from scratch; row i matches config entry i only while every entry has level
        // data.
        CopyMapData = new Variant();
        //当前进入的组队副本类型
        List<cfg_client_general_lvl> _multiLvlConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        int c = 0;
        for (int i = 0; i < _multiLvlConf.Count; i++)
        {

            cfg_client_general_lvl item = _multiLvlConf[i];
            Variant ltpids = new Variant();

            //当前副本类型
            c = 0;
            cfg_level_diff_lvl tarDiff = new cfg_level_diff_lvl();
            cfg_level_score_awd_tm score = new cfg_level_score_awd_tm();
            uint needexp;
            List<int> arr;
            cfg_client_general_awd tempawd;
            cfg_level_awd_tm_itm itm;
            cfg_level_lvl lvlData;
            string levelString;
            string levelNeed;
            // Solo entries 0 and 1, and every team entry, list one row per ltpid using that
            // level's first difficulty; other solo entries list one row per difficulty of their
            // first ltpid.
            if (i < 2 || TorP == 1)
            {
                arr = item.ltpid;

                foreach (int id in arr)
                {
                    lvlData = CfgDatabase.svrLevelConfig.get_level_data((uint)id);

                    if (lvlData == null) { continue; }

                    // Only the first difficulty of each ltpid is read here.
                    tarDiff = lvlData.diff_lvl.ValueList[0];

                    cfg_client_general_lvldiff_diff clientLvlInfo = CfgDatabase.clientGeneralConfig.GetScriptItem(lvlData.tpid, 1);

                    score = tarDiff.score_awd_tm[0];

                    string info = string.Empty;
                    string levelStr = string.Empty;
                    string changeBtnTitle = string.Empty;
                    string chks = string.Empty;

                    //  经验获取
                    if (clientLvlInfo != null && clientLvlInfo.awd[0].tExp >= 0)
                    {
                        // The client config exp wins when present and not negative; otherwise the
                        // score table's exp is used.
                        tempawd = clientLvlInfo.awd[0];
                        needexp = (uint)tempawd.tExp;
                    }
                    else
                    {
                        needexp = (uint)score.exp;
                    }

                    if (score.itm.Count > 0)
                    {
                        itm = score.itm[0];
                    }
                    else
                    {
                        itm = new cfg_level_awd_tm_itm();
                    }

                    levelNeed = SystemManager.database.GetLanguagePark("singlelvl", "needlvl");
                    //  切换难度需要文本描述
                    if (c == 0)
                    {
                        // The first row gets the explvldesc title; every later row gets
                        // eqplvldesc.
                        changeBtnTitle = SystemManager.database.GetLanguagePark("singlelvl", "explvldesc");
                    }
                    else if (c == 1)
                    {
                        changeBtnTitle = SystemManager.database.GetLanguagePark("singlelvl", "eqplvldesc");
                    }
                    else
                    {
                        changeBtnTitle = SystemManager.database.GetLanguagePark("singlelvl", "eqplvldesc");
                    }

                    // The first attchk decides the requirement text: a carrlvl check formats
                    // career-tier names, a level check formats a min-max level range, and showlvl
                    // bounds replace attchk bounds when present.
                    Variant temp = checks.ChkToObj(tarDiff.attchk[0]);
                    if (temp.ContainsKey("carrlvl"))
                    {
                        chks = SystemManager.database.GetLanguagePark("singlelvl", "carrlvlchk"); // 传奇{0}阶开启
                        string min = SystemManager.database.GetLanguagePark("transfer", "transfar_" + tarDiff.attchk[0].min);
                        string max = SystemManager.database.GetLanguagePark("transfer", "transfar_" + tarDiff.attchk[0].max);
                        if (tarDiff.showlvl.Count > 0)
                        {
                            min = SystemManager.database.GetLanguagePark("transfer", "transfar_" + tarDiff.showlvl[0].min);
                            max = SystemManager.database.GetLanguagePark("transfer", "transfar_" + tarDiff.showlvl[0].max);
                        }

                        // A single-value text is used when max is negative or both bounds map to
                        // the same tier name. Example: min 2 and max 2 give one name, formatted
                        // with carrlvlchk1.
                        if (tarDiff.attchk[0].max < 0 || min == max)
                        {
                            chks = SystemManager.database.GetLanguagePark("singlelvl", "carrlvlchk1");
                            levelNeed = DebugTrace.Printf(chks, min);
                        }
                        else
                        {
                            levelNeed = DebugTrace.Printf(chks, min, max);
                        }
                        chks = levelNeed;
                    }
                    else if (temp.ContainsKey("level"))
                    {
                        //  等级需要的位置  自定义或者根据文本信息处理
                        chks = SystemManager.database.GetLanguagePark("singlelvl", "levelchk"); // "等级需求 {0}-{1}级";
                        if (tarDiff.showlvl.Count > 0)
                        {
                            chks = DebugTrace.Printf(chks, tarDiff.showlvl[0].min.ToString(), tarDiff.showlvl[0].max.ToString());
                            levelNeed = DebugTrace.Printf(levelNeed, tarDiff.showlvl[0].min.ToString(), tarDiff.showlvl[0].max.ToString());
                        }
                        else
                        {
                            chks = DebugTrace.Printf(chks, tarDiff.attchk[0].min.ToString(), tarDiff.attchk[0].max.ToString());
                            levelNeed = DebugTrace.Printf(levelNeed, tarDiff.attchk[0].min.ToString(), tarDiff.attchk[0].max.ToString());
                        }
                    }

                    // The row description is the requirement text followed by the difficulty
                    // title.
                    levelString = chks + changeBtnTitle;

                    ltpids.pushBack(APP.createGroup(
                        "idx", c,
                        "state", "lock",
                        "exp", needexp,
                        "gold", score.gld,
                        "desc", levelString,
                        "needlvl", levelNeed, "type", i
                        ));

                    c++;

                }

                // Pushed even when every ltpid was skipped, keeping this branch's rows aligned
                // with config indices.
                CopyMapData.pushBack(ltpids);
                continue;
            }

            // Multi-difficulty entries read only their first ltpid, or 0 when the list is empty.
            uint tmpltpid = 0;
            if (item.ltpid.Count > 0)
            {
                tmpltpid = (uint)item.ltpid[0];
            }
            lvlData = CfgDatabase.svrLevelConfig.get_level_data(tmpltpid);

            // No row is pushed for a missing level, so later rows shift down by one against the
            // config index.
            if (lvlData == null) { continue; }

            for (int j = 0; j < lvlData.diff_lvl.ValueList.Count; j++)
            {
                tarDiff = lvlData.diff_lvl.ValueList[j];
                score = tarDiff.score_awd_tm[0];

                string chkstr1 = string.Empty;
                // Client config is looked up by the difficulty's lv here, while the ltpid branch
                // always asks for difficulty 1.
                cfg_client_general_lvldiff_diff clientLvlInfo = CfgDatabase.clientGeneralConfig.GetScriptItem(lvlData.tpid, tarDiff.lv);

                //  经验获取
                if (clientLvlInfo != null && clientLvlInfo.awd[0].tExp >= 0)
                {
                    tempawd = clientLvlInfo.awd[0];
                    needexp = (uint)tempawd.tExp;
                }
                else
                {
                    needexp = (uint)score.exp;
                }

                int suipian = 0;
                int petexp = 0;
                int nobv = 0;

                // suipian, petexp and nobv stay 0 unless the score table gives positive values.
                if (score.itm.Count > 0)
                {
                    suipian = score.itm[0].cnt;
                }
                if (score.pet_breeder_pt > 0)
                {
                    petexp = score.pet_breeder_pt;
                }
                if (score.nobpt > 0)
                {
                    nobv = score.nobpt;
                }
                Variant temp;
                // Only the first difficulty row carries needlvl2: carrlvlequal_levelequal for a
                // levelcarrlvl check, otherwise the min value.
                if (tarDiff.attchk != null && tarDiff.attchk.Count > 0 && j == 0)
                {
                    string levelNeed2;
                    if (tarDiff.attchk[0].name == "levelcarrlvl")
                    {
                        levelNeed2 = tarDiff.attchk[0].carrlvlequal + "_" + tarDiff.attchk[0].levelequal;
                    }
                    else
                    {
                        levelNeed2 = tarDiff.attchk[0].min + "";
                    }
                    temp = APP.createGroup(
                     "exp", score.exp,
                     "gold", score.gld,
                     "suipian", suipian,
                     "state", "lock",
                     "idx", j,
                     "chk", chkstr1,
                    "petexp", petexp,
                    "nobv", nobv,
                    "needlvl2", levelNeed2
                     );

                }
                else
                {
                    temp = APP.createGroup(
                    "exp", score.exp,
                    "gold", score.gld,
                    "suipian", suipian,
                    "state", "lock",
                    "idx", j,
                    "chk", chkstr1,
                   "petexp", petexp,
                   "nobv", nobv);
                }

                // Rows of entry 5 get an extra anqi key for the card to read.
                if (i == 5)
                {
                    temp["anqi"] = "anqi";
                }

                ltpids.pushBack(temp);

                c++;
            }

            CopyMapData.pushBack(ltpids);
        }
    }

    #region single
    public bool isShowCarrLvlChk(uint ltpid)
    {
        // 客户端通用配置
        List<int> ltpidList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("singleLvlChkCarrlvl");
        // True only when the common config list singleLvlChkCarrlvl exists and contains ltpid.
        return ltpidList != null && ltpidList.Contains((int)ltpid);
    }

    public void reflushPageData(int idx)
    {
        // Does nothing while the pad is hidden.
        if (IsShow() == false)
        {
            return;
        }

        _curRadio = idx;

        RoleInfo r = PlayerManager.characterInfo;

        // Pages 1 and 4 refresh the selected entry with no forced difficulty; RefreshSingleLvlInfo
        // also runs setOpenState, so it can run twice for those pages.
        if (idx == 0)
        {
            _refreshTowerPage();
        }
        else if (idx == 1)
        {
            RefreshSingleLvlInfo(0);

        }else if (idx == 4)
        {
            RefreshSingleLvlInfo(0);
        }

        setOpenState();
    }

    /// <summary>
    /// For each list entry, resolves its level id and counts and loads the card's background and
    /// title textures through SetRadioState. It leaves _lvlData set to the last entry visited.
    /// </summary>
    private void setOpenState()
    {

        List<cfg_client_general_lvl> multiLvl = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);

        RoleInfo r = PlayerManager.characterInfo;
        int now = (int)NetSocket.Connection.cur_server_tm;

        long firstTm = GameDataManager.activityData.firstracttmt;
        long nowTime = 0;

        for (int i = 0; i < multiLvl.Count; i++)
        {
            cfg_client_general_lvl multi = multiLvl[i];
            // Entries for which chks.attchk returns true are skipped and keep their current
            // textures.
            if (PlayerManager.chks.attchk(r, multi.attchk))
            {
                continue;
            }
            string attReqText = string.Empty;
            string levelchk = string.Empty;
            // A negative optm adds no day text.
            if (multi.optm >= 0)
            {
                attReqText = SystemManager.database.GetLanguagePark("singlelvl", "optmstr");// "开服{0}日后开放";
                attReqText = DebugTrace.Printf(attReqText, (multi.optm + 1).ToString());
            }

            if (multi.attchk.Count > 0 && multi.attchk[0].name == "level")
            {

                levelchk = SystemManager.database.GetLanguagePark("singlelvl", "levelstr") ;
                attReqText += DebugTrace.Printf(levelchk, multi.attchk[0].min.ToString());
            }
            uint ltpid = 0;
            // Entries with several ltpids use the one getCurLtpid picks; an empty list leaves 0.
            if (multi.ltpid.Count > 1)
            {
                ltpid = (uint)getCurLtpid(multi.ltpid);
            }
            else if (multi.ltpid.Count > 0)
            {
                ltpid = (uint)multi.ltpid[0];
            }
            _lvlData = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
            Variant info;
            Variant rslt;
            Variant r_info;
            string colorinfo;
            if (_lvlData != null)
            {

                info = msgToVariant(GameDataManager.levelData.get_lvl_cnt(ltpid));
                // GetDiff picks the difficulty whose counts are read.
                rslt = GetDiff(_lvlData, info);  //  当前开放的等级及难度
                r_info = GameDataManager.playerEnterData.GetLevelCntInfo(ltpid, rslt["lv"]._int);





                // Green when any free or bought entries remain, red otherwise.
                colorinfo = (r_info["free_cnt"]._int + r_info["buy_cnt"]._int) <= 0 ? "[ff0000]" : "[00ff00]";
                if (r_info["free_cnt"]._int > 0)
                {
                    // 普通 精英 英雄
                    SetRadioState(i, false, colorinfo + SystemManager.database.GetLanguagePark("lan_panel", "copymap3") + r_info["free_cnt"]._int, attReqText);
                }
                else if (r_info["buy_cnt"]._int > 0)
                {
                    SetRadioState(i, false, colorinfo + SystemManager.database.GetLanguagePark("lan_panel", "copymap4") + r_info["buy_cnt"]._int, attReqText);
                }
                else
                {
                    SetRadioState(i, false, colorinfo + SystemManager.database.GetLanguagePark("lan_panel", "copymap3") + r_info["free_cnt"]._int, attReqText);
                }
            }
            else
            {
                SetRadioState(i, false, string.Empty, attReqText);
            }
        }

    }

    /// <summary>
    /// idx becomes index, which selects the textures SetUITexture loads.
    /// </summary>
    private void SetRadioState(int idx, bool state, string leftCnt, string desc = "")
    {

        index = idx;
        SetUITexture();
    }

    #region 设置贴图

    /// <summary>
    /// Each case loads a background whose callback routes by texture name, plus a title sprite for
    /// the same card. Team cases 0 to 5 use _setZDTexeutre and 6 to 8 use _setBGTexeutre; every
    /// solo case uses _setBGTexeutre. Any other index is only logged.
    /// </summary>
    public void SetUITexture()
    {
        if (TorP == 1)
        {
            switch (index)
            {
                case 0:
                    LuaHelper.LoadTexture("copymap_jymj", _setZDTexeutre); _SetWordTexture("copymap_jymj"); break;
                case 1:
                    LuaHelper.LoadTexture("copymap_bsmj", _setZDTexeutre); _SetWordTexture("copymap_bsmj"); break;
                case 2:
                    LuaHelper.LoadTexture("copymap_zj", _setZDTexeutre); _SetWordTexture("copymap_fbmj"); break;
                case 3:
                    LuaHelper.LoadTexture("copymap_nj", _setZDTexeutre); _SetWordTexture("copymap_szmj"); break;
                case 4:
                    LuaHelper.LoadTexture("fb_zwkf", _setZDTexeutre); break;
                case 5:
                    LuaHelper.LoadTexture("fb_zwkf", _setZDTexeutre); break;
                case 6:
                    LuaHelper.LoadTexture("copymap_zj", _setBGTexeutre); _SetWordTexture("copymap_zq");  ; break;
                case 7:
                    LuaHelper.LoadTexture("copymap_zq", _setBGTexeutre); _SetWordTexture("copymap_zq"); ; break;
                case 8:
                    LuaHelper.LoadTexture("copymap_zb", _setBGTexeutre); _SetWordTexture("copymap_zq"); ; break;
                default:
                    Debug.Log("idx:" + index);
                    break;
            }
        }
        else
        {
            switch (index)
            {
                case 0:
                    LuaHelper.LoadTexture("copymap_jy", _setBGTexeutre); _SetWordTexture("copymap_jy"); break;
                case 1:
                    LuaHelper.LoadTexture("copymap_zb", _setBGTexeutre); _SetWordTexture("copymap_zb"); break;
                case 2:
                    LuaHelper.LoadTexture("copymap_zj", _setBGTexeutre); _SetWordTexture("copymap_zj"); break;
                case 3:
                    LuaHelper.LoadTexture("copymap_nj", _setBGTexeutre); _SetWordTexture("copymap_nj"); break;
                case 4:
                    LuaHelper.LoadTexture("copymap_xs", _setBGTexeutre); _SetWordTexture("copymap_xs"); break;
                case 5:
                    LuaHelper.LoadTexture("copymap_zq", _setBGTexeutre); _SetWordTexture("copymap_fbfbz"); break;
                case 6:
                    LuaHelper.LoadTexture("copymap_zj", _setBGTexeutre); _SetWordTexture("copymap_zj"); break;
                case 7:
                    LuaHelper.LoadTexture("copymap_nj", _setBGTexeutre); _SetWordTexture("copymap_nj"); break;
                case 8:
                    LuaHelper.LoadTexture("copymap_zq", _setBGTexeutre); _SetWordTexture("copymap_zq"); break;
                default:
                    Debug.Log("idx:" + index);
                    break;
            }
        }

    }

    /// <summary>
    /// Routes a loaded background to a ring card by its name, so one callback serves every case.
    /// fb_zwkf fills cards 2 to 5; a null texture is ignored.
    /// </summary>
    void _setZDTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            switch (txt.name)
            {
                case "copymap_jymj":
                    Cards[0].Bgtex.mainTexture = txt;
                    break;
                case "copymap_bsmj":
                    Cards[1].Bgtex.mainTexture = txt;
                    break;
                case "copymap_zj":
                    Cards[2].Bgtex.mainTexture = txt;
                    break;
                case "copymap_nj":
                    Cards[3].Bgtex.mainTexture = txt;
                    break;
                case "fb_zwkf":
                    Cards[2].Bgtex.mainTexture = txt; Cards[3].Bgtex.mainTexture = txt; Cards[4].Bgtex.mainTexture = txt; Cards[5].Bgtex.mainTexture = txt;
                    break;
            }
        }
    }

    /// <summary>
    /// Routes by name: names shared by two ring cards fill both (copymap_zj cards 2 and 6,
    /// copymap_nj 3 and 7, copymap_zq 5 and 8), and the three difficulty names fill detail cards 0
    /// to 2. Unknown names and a null texture are only logged.
    /// </summary>
    void _setBGTexeutre(Texture2D txt)
    {
        if (txt != null)
        {
            switch (txt.name)
            {
                case "copymap_jy":
                    Cards[0].Bgtex.mainTexture = txt;
                    break;
                case "copymap_zb":
                    Cards[1].Bgtex.mainTexture = txt;
                    break;
                case "copymap_zj":
                    Cards[2].Bgtex.mainTexture = txt; Cards[6].Bgtex.mainTexture = txt;
                    break;
                case "copymap_nj":
                    Cards[3].Bgtex.mainTexture = txt;
                    Cards[7].Bgtex.mainTexture = txt; break;
                case "copymap_xs":
                    Cards[4].Bgtex.mainTexture = txt;
                    break;
                case "copymap_zq":
                    Cards[5].Bgtex.mainTexture = txt; Cards[8].Bgtex.mainTexture = txt;
                    break;

                // These write detail cards 0, 1 and 2, which LoadTexture requests only after
                // CheckCardCount has filled the pool.
                case "copymap_putong":
                    CurrentCardList[0].BgTex.mainTexture = txt;
                    break;
                case "copymap_jingying":
                    CurrentCardList[1].BgTex.mainTexture = txt;
                    break;
                case "copymap_emeng":
                    CurrentCardList[2].BgTex.mainTexture = txt;
                    break;
                default:
                    Debug.Log("动态图片名字：" + txt.name);
                    break;
            }
        }
        else
        {

            Debug.Log("text:" + txt + "...index:" + index);
        }

    }

    /// <summary>
    /// Sets each card's title sprite name and loads it at once; some names set two cards.
    /// </summary>
    void _SetWordTexture(string txt)
    {
        switch (txt)
        {
            case "copymap_jy":
                Cards[0].NameSprite.TextureName = "copymap_jyfbz";
                Cards[0].NameSprite.LoadTextureNow("copymap_jyfbz");
                break;
            case "copymap_zb":
                Cards[1].NameSprite.TextureName = "copymap_zbfbz";
                Cards[1].NameSprite.LoadTextureNow("copymap_zbfbz");
                break;
            case "copymap_zj":
                Cards[2].NameSprite.TextureName = "copymap_zjfbz";
                Cards[2].NameSprite.LoadTextureNow("copymap_zjfbz");
                Cards[6].NameSprite.TextureName = "copymap_shfbz";
                Cards[6].NameSprite.LoadTextureNow("copymap_shfbz");
                break;
            case "copymap_nj":
                Cards[3].NameSprite.TextureName = "copymap_njfbz";
                Cards[3].NameSprite.LoadTextureNow("copymap_njfbz");
                Cards[7].NameSprite.TextureName = "copymap_qhfbz";
                Cards[7].NameSprite.LoadTextureNow("copymap_qhfbz");
                break;
            case "copymap_xs":
                Cards[4].NameSprite.TextureName = "copymap_xsfbz";
                Cards[4].NameSprite.LoadTextureNow("copymap_xsfbz");
                break;
            case "copymap_zq":
                Cards[5].NameSprite.TextureName = "copymap_zqfbz";
                Cards[5].NameSprite.LoadTextureNow("copymap_zqfbz");
                Cards[8].NameSprite.TextureName = "copymap_fbfbz";
                Cards[8].NameSprite.LoadTextureNow("copymap_fbfbz");
                break;
            case "copymap_jymj":
                Cards[0].NameSprite.TextureName = "copymap_jymjz";
                Cards[0].NameSprite.LoadTextureNow("copymap_jymjz");
                break;
            case "copymap_bsmj":
                Cards[1].NameSprite.TextureName = "copymap_bsmjz";
                Cards[1].NameSprite.LoadTextureNow("copymap_bsmjz");
                break;
            case "copymap_fbfbz":
                Cards[6].NameSprite.TextureName = "copymap_zqfbz";
                Cards[6].NameSprite.LoadTextureNow("copymap_zqfbz");
                break;
            case "copymap_fbmj":
                Cards[2].NameSprite.TextureName = "copymap_fbmj";
                Cards[2].NameSprite.LoadTextureNow("copymap_fbmj");
                break;
            case "copymap_szmj":
                Cards[3].NameSprite.TextureName = "copymap_szmjz";
                Cards[3].NameSprite.LoadTextureNow("copymap_szmjz");
                break;
        }
    }

    #endregion

    //selectdif 0表示刷新全部副本界面，大于0表品刷新当前点中的副本难度界面

    public void RefreshSingleLvlInfo(uint selectdif = 0)
    {
        // selectdif 0 keeps the difficulty GetDiff resolves; a positive value forces that
        // difficulty for solo entries 2 and up and raises its detail card. _singleRadioIdx must
        // lie inside the TorP list.
        var _lvlconf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        cfg_client_general_lvl gconf = _lvlconf[_singleRadioIdx];
        if (gconf == null)
        {
            return;
        }
        // Returns before touching any state while the pad is inactive.
        if (!this.gameObject.activeSelf)
        {
            return;
        }
        // Runs first because it overwrites _lvlData for every entry; the selected entry's data is
        // set below.
        setOpenState();
        _curltpid = 0;
        List<int> ltpids = gconf.ltpid;
        // With several ltpids, getCurLtpid picks the last one the player qualifies for; a single
        // ltpid is used as is.
        if (ltpids.Count > 1)
        {
            _curltpid = getCurLtpid(ltpids);
        }
        else if (ltpids.Count > 0)
        {
            _curltpid = ltpids[0];
        }
        _lvlData = CfgDatabase.svrLevelConfig.get_level_data((uint)_curltpid);
        if (_lvlData == null)
        {
            return;
        }
        // info is null when the server record or its best-time list is missing; GetDiff then takes
        // the first difficulty whose attchk passes and which has no level_check.
        Variant info = msgToVariant(GameDataManager.levelData.get_lvl_cnt((uint)_curltpid));
        Variant rslt = GetDiff(_lvlData, info);  //  当前开放的等级及难度
        // singleCopyOpenCallBac below reads this resolved difficulty, before any selectdif
        // override.
        _curlvl = (uint)rslt["lv"];
        // 设置多本固定数据
        singleCopyOpenCallBac();
        // The forced difficulty applies only to solo entries 2 and up.
        if (selectdif != 0 && _singleRadioIdx != 1 && _singleRadioIdx != 0 && TorP != 1)
        {
            _curlvl = selectdif;
        }


        // Solo entries 0 and 1 and all team entries get one row per ltpid; other solo entries get
        // one row per difficulty, with rows below the resolved difficulty marked pass.
        if (TorP == 0)
        {
            if (_singleRadioIdx < 2)
            {
                selectSingleLvl(_singleRadioIdx, _curltpid);
            }
            else
            {
                selectArmorLvl(_singleRadioIdx, (int)_curlvl, rslt["lv"]._int);  //选择副本   难度
            }
        }
        else
        {
            selectSingleLvl(_singleRadioIdx, _curltpid);
        }
        cfg_level_diff_lvl diff = null;
        // Stops when _curlvl names no difficulty of this level, leaving the count text and buttons
        // as they were.
        if (!_lvlData.diff_lvl.TryGetValue((int)_curlvl, out diff))
        {
            return;
        }
        if (diff == null) return;

        Variant item = new Variant();
        string needLvlStr = string.Empty;

        // Requirement text from the first level check: need_lvl when it has a max, need_lvl_nomax
        // otherwise; missing keys format as empty strings.
        if (diff.attchk.Count > 0)
        {
            List<cfg_attchk_base> chks = diff.attchk;
            cfg_attchk_base chkObj = null;
            foreach (var chk in chks)
            {
                if ("level" == chk.name)
                {
                    chkObj = chk;
                    break;
                }
            }
            if (chkObj != null)
            {
                if (chkObj.ContainsKey("max"))
                {
                    needLvlStr = SystemManager.database.GetLanguagePark("team_lvl", "need_lvl");   // 需求等级{0}-{1}级             
                }
                else
                {
                    needLvlStr = SystemManager.database.GetLanguagePark("team_lvl", "need_lvl_nomax");
                }
                string minStr = string.Empty; string maxStr = string.Empty;
                if (chkObj.ContainsKey("min")) { minStr = chkObj.min + ""; }
                if (chkObj.ContainsKey("max")) { maxStr = chkObj.max + ""; }
                needLvlStr = DebugTrace.Printf(needLvlStr, minStr, maxStr);
            }
        }

        // Counts for this exact level and difficulty, used for the text below and separate from
        // getLvlCntInfo's shared counts.
        Variant lvlCnt = GameDataManager.playerEnterData.GetLevelCntInfo((uint)(_curltpid), (int)_curlvl);

        string lastcnt = SystemManager.database.GetLanguagePark("team_lvl", "last_cnt");
        string buycnt = SystemManager.database.GetLanguagePark("multiLvlInfo", "singCanbuycnt");     ///剩余购买次数 {0}
        string vipbuycnt = SystemManager.database.GetLanguagePark("multiLvlInfo", "vipCanbuycnt");       ///成为VIP可获得购买次数
        item = APP.createGroup(
            "needLvl", needLvlStr,
            "last_cnt", DebugTrace.Printf(lastcnt, (string)lvlCnt["free_cnt"]),
            "curlvl", _curlvl,
            "last_buy_cnt", DebugTrace.Printf(buycnt, (string)lvlCnt["buy_cnt"]));

        DownDes.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("scriptenter", "leftcnt"), item["last_cnt"]._str);


        // Buying is offered only when the canbuy config exists and its first entry allows VIP
        // buys.
        bool showBuyCnt = true;
        if (_lvlData.canbuy_enter_lvl_conf != null && _lvlData.canbuy_enter_lvl_conf.Count > 0)
        {
            if (_lvlData.canbuy_enter_lvl_conf[0].vipbuycnt == 0)
            {
                showBuyCnt = false;
            }
        }
        else
        {
            showBuyCnt = false;
        }



        // Bottom text priority: free entries (or no buying) show the free count; then bought
        // entries; with none left, solo non-VIPs get the VIP hint, solo VIPs the bought count, and
        // team players the help hint. singleLimitColor is prefixed each time.
        if ((lvlCnt["free_cnt"]._int > 0) || showBuyCnt == false)
        {
            DownDes.text = singleLimitColor + DownDes.text;
        }
        else if (lvlCnt["buy_cnt"]._int > 0)
        {
            DownDes.text = singleLimitColor + item["last_buy_cnt"]._str;
        }
        else
        {
            if (TorP != 1)
            {
                if (PlayerManager.characterInfo.vip <= 0)
                {
                    DownDes.text = singleLimitColor + vipbuycnt;     ///成为VIP可获得购买次数
                }
                else
                {
                    DownDes.text = singleLimitColor + item["last_buy_cnt"]._str;
                }
            }
            else
            {
                //  队伍都没有次数
                DownDes.text = singleLimitColor + SystemManager.database.GetLanguagePark("multiLvlInfo", "CanHelpCnt"); ///相互帮助可增加挑战次数
            }
        }

        if (TorP == 0)
        {
            DownDes.transform.localPosition = new Vector2(-30, -255);
        }
        else
        {
            DownDes.transform.localPosition = new Vector2(80, -255);
        }

        // Default add-count button position; it moves down 15 units when a cost item line is added
        // below.
        addCountBtn.transform.localPosition = new Vector3(130, -250);


        // For any non-zero selectdif, the matching detail card is raised after a delay. Example:
        // selectdif 2 raises CurrentCardList[1], which CheckCardCount must already have created.
        if (selectdif != 0)
        {

            DelayAction(1, () =>
            {

                CurrentCardList[(int)selectdif - 1].TogUpCard();
            });

        }
        // No cost: the add-item button hides, the sweep panel closes, and ItemTpid keeps its old
        // value.
        if (diff.cost.Count <= 0)
        {
            AddItemBtn.SetActive(false);
            SweepClose();
            return;
        }
        List<cfg_level_expenditm> needitem = diff.cost[0].expenditm;
        // Only the first cost item is shown. Its name turns red (f90808) when the bag holds fewer
        // than needed, e.g. 1 owned against 2 needed.
        if (needitem.Count > 0)
        {
            cfg_level_expenditm tmpData = needitem[0];
            int tmptpid = tmpData.tpid;
            int tmpNum = tmpData.cnt;
            int haveNum = (int)PlayerManager.bagPacks.pkg_get_item_count_bytpid((uint)tmptpid);
            string offName = SystemManager.database.GetLanguagePark("itemname", tmpData.tpid + "");
            string DesStr = SystemManager.database.GetLanguagePark("team_lvl", "needitem");
            if (tmpNum > haveNum)
            {
                DesStr = SystemManager.database.GetLanguagePark("team_lvl", "needitem");
                offName = SystemManager.database.GetLanguagePark("lan_panel", "copymap7") + "[f90808]" + offName;
                DesStr = DebugTrace.Printf(DesStr, offName, tmpData.cnt.ToString());
            }
            else
            {
                offName = SystemManager.database.GetLanguagePark("lan_panel", "copymap7") + offName;
                DesStr = SystemManager.database.GetLanguagePark("team_lvl", "needitem");
                DesStr = DebugTrace.Printf(DesStr, offName, tmpData.cnt.ToString());
            }


            DesStr = CfgDatabase.clientGeneralConfig.TransToSuperText(DesStr);
            // The item name line goes above the count text and is closed with [-] so its colour
            // does not carry into the count.
            DownDes.text = offName + "[-]" + "\n" + DownDes.text;

            ItemTpid = tmptpid;
            AddItemBtn.SetActive(true);
            SweepNeedItem.transform.parent.FindChild("AddItemBtn").gameObject.SetActive(true);
            addCountBtn.transform.localPosition = new Vector3(130, -265);
            AddItemBtn.transform.localPosition = new Vector3(170, -236);
        }
        SweepClose();
    }

    //附具体数据
    protected void singleCopyOpenCallBac()
    {
        // Null when _lvlData is unset or _curlvl is not one of its difficulties; the sweep panel
        // is then left untouched.
        Variant _singleMax = getLvlCntInfo((uint)_curltpid);
        if (_singleMax == null)
        {
            return;
        }
        msg_lvls_info srcinfo = GameDataManager.levelData.get_lvl_cnt((uint)_curltpid);
        _curSSweepMaxCnt = _singleMax["buy_cnt"]._int + _singleMax["free_cnt"]._int;

        Variant lvldata = GameDataManager.levelData.GetItems(_curltpid, (int)_curlvl);
        // The getLvlCntInfo check above has already confirmed that _curlvl exists, so this lookup
        // finds it.
        cfg_level_diff_lvl tartm = _lvlData.diff_lvl[((int)_curlvl)];
        List<cfg_level_score_awd_tm> scoreawd_tm = tartm.score_awd_tm;

        int freecnt = _singleMax["free_cnt"]._int;
        int buycnt = _singleMax["buy_cnt"]._int;
        // Clamp order: raise to 1 first, then cap at free plus bought. Example: free 2, bought 1
        // and count 5 give 3; with no entries the count ends at 0.
        if (_singleSweepCnt < 1)
        {
            _singleSweepCnt = 1;
        }
        if (_singleSweepCnt > (freecnt + buycnt))
        {
            _singleSweepCnt = freecnt + buycnt;
        }

        string[] NeedItem = _setSingleNeedItem(_lvlData, _curlvl);
        // Profit uses the last score row, multiplied by the sweep count.
        string[] AwdNum = _setCalProfit(scoreawd_tm[scoreawd_tm.Count - 1], _singleSweepCnt != 0 ? _singleSweepCnt : 1);
        string needYb = _setConYb(_curltpid);
        string NameStr = SystemManager.database.GetLanguagePark("team_lvl", "check_" + _curltpid);
        string Lvlstr = SystemManager.database.GetLanguagePark("team_lvl", "diff_" + _curlvl);
        // Only solo entries above 1 have a sweep panel to fill.
        if (_singleRadioIdx > 1)
        {
            InitSweepContent(NameStr, lvldata, AwdNum, NeedItem, needYb, freecnt, buycnt, _singleSweepCnt);
        }

    }


    /// <summary>
    /// Builds award strings in the order gold, exp, item, each only when positive; InitSweepContent
    /// matches them to award slots by position.
    /// </summary>
    string[] _setCalProfit(cfg_level_score_awd_tm data, int num)
    {
        List<string> value = new List<string>();
        int proportion = 10000;
        string separate = SystemManager.database.GetLanguagePark("team_lvl", "teamlvl_profit");

        // Gold and exp are multiplied by num, then divided by 10000 with integer division.
        // Example: gld 50000 and num 3 give 150000 / 10000 = 15; gld 3000 and num 1 give 0.
        if (data.gld > 0)
        {
            value.Add((data.gld * num / proportion).ToString() + separate);   //(1/10000)兑率;
        }

        if (data.exp > 0)
        {
            value.Add((data.exp * num / proportion).ToString() + separate);
        }

        // Item counts are multiplied by num with no scaling.
        if (data.itm.Count > 0)
        {
            value.Add((data.itm[0].cnt * num).ToString());
        }

        return value.ToArray();
    }

    /// <summary>
    /// Cost line for the sweep, read from _curltpid's counts: nothing needed when free entries
    /// cover it; otherwise the first canbuy entry's costyb with the number of entries to buy.
    /// Example: free 2, sweep 5, costyb 20 gives 20 for 3 buys; free 0 and sweep 5 gives 20 for 5.
    /// </summary>
    string _setConYb(int curltpid)
    {
        Variant lvlCnt = getLvlCntInfo((uint)_curltpid);
        List<cfg_level_canbuy_enter_lvl_conf> conto = _lvlData.canbuy_enter_lvl_conf;
        if (lvlCnt["free_cnt"]._int > 0)
        {

            if ( lvlCnt["free_cnt"]._int >= _singleSweepCnt)
            {
                string needstr = SystemManager.database.GetLanguagePark("team_lvl", "need_no");
                return SystemManager.database.GetLanguagePark("rideskill", "needYb_n") + "  " + needstr;
            }

            string needstr2 = string.Empty;
            // With no positive costyb configured the line ends after the label.
            if (conto != null && conto.Count > 0 && conto[0].costyb > 0)
            {
                int needYb = conto[0].costyb;
                needstr2 = SystemManager.database.GetLanguagePark("team_lvl", "needitem_green");
                needstr2 = DebugTrace.Printf(needstr2, needYb.ToString(), (_singleSweepCnt - lvlCnt["free_cnt"]._int).ToString());
            }
            return SystemManager.database.GetLanguagePark("rideskill", "needYb_n") + "  " + needstr2;
        }

        string needstr3 = string.Empty;

        if (conto != null && conto.Count > 0 && conto[0].costyb > 0)
        {
            string desc = conto[0].costyb.ToString();
            needstr3 = SystemManager.database.GetLanguagePark("team_lvl", "needitem_green");

            needstr3 = DebugTrace.Printf(needstr3, desc, _singleSweepCnt.ToString());
        }

        return SystemManager.database.GetLanguagePark("rideskill", "needYb_n") + "  " + needstr3;
    }


    /// <summary>
    /// Reads the difficulty from the _lvlData and _curlvl fields. Returns one line: none when the
    /// difficulty has no cost, otherwise the first cost item with the sweep count as the needed
    /// amount, in red when the bag holds fewer. Example: 2 owned against a sweep of 3 gives red.
    /// </summary>
    string[] _setSingleNeedItem(cfg_level_lvl lvldata, uint curlvl)
    {
        List<string> value = new List<string>();
        cfg_level_diff_lvl tartm = _lvlData.diff_lvl[((int)_curlvl)];
        if (tartm.cost.Count <= 0)
        {
            string needstr1 = SystemManager.database.GetLanguagePark("team_lvl", "need_no");
            value.Add(SystemManager.database.GetLanguagePark("rideskill", "needItm_n") + "  " + needstr1);
            return value.ToArray();
        }
        List<cfg_level_expenditm> needitem = tartm.cost[0].expenditm;
        if (needitem.Count > 0)
        {
            cfg_level_expenditm tmpData = needitem[0];
            int tmptpid = tmpData.tpid;

            // Stored for AddSweepItem.
            SweepTpid = (uint)tmptpid;

            int haveNum = (int)PlayerManager.bagPacks.pkg_get_item_count_bytpid((uint)tmptpid);
            string offName = SystemManager.database.GetLanguagePark("itemname", tmpData.tpid.ToString());
            string DesStr = string.Empty;
            if (_singleSweepCnt > haveNum)
            {
                DesStr = SystemManager.database.GetLanguagePark("team_lvl", "needitem");
                offName = "[f90808]" + offName;
                DesStr = DebugTrace.Printf(DesStr, offName, _singleSweepCnt.ToString());
            }
            else
            {
                DesStr = SystemManager.database.GetLanguagePark("team_lvl", "needitem");
                DesStr = DebugTrace.Printf(DesStr, offName, _singleSweepCnt.ToString());
            } value.Add(SystemManager.database.GetLanguagePark("rideskill", "needItm_n") + "  " + DesStr);
        }
        return value.ToArray();

    }

    public void CloseAwardItemPanel()
    {
        AwardItemPanel.SetActive(false);
    }
    /// <summary>
    /// Shows the award panel with one slot per award item up to the slot count, hides the remaining
    /// slots and scrolls back to the start; a null award list leaves the panel as it was.
    /// </summary>
    private void _setSingleLvlAwd(int data, uint lv)
    {
        Variant awards = GameDataManager.levelData.GetItems(data, (int)lv);
        if (awards != null)
        {
            AwardItemPanel.SetActive(true);
            for (int i = 0; i < awardItems.Length; i++)
            {
                if (i < awards.Count)
                {
                    awardItems[i].gameObject.SetActive(true);
                    awardItems[i].SetValue((int)awards[i]["id"]);
                    awardItems[i].SetItemNum((int)awards[i]["cnt"], 0);
                }
                else
                {
                    awardItems[i].gameObject.SetActive(false);
                }
            }
            itemScroll.SetDragAmount(0, 0, false);
        }
    }

    /// <summary>
    /// Rates a level record against a difficulty's score table. The difficulty comes from data's
    /// diff_lvl, or from diff_lvl when it is not -1, and a diff_lvl missing from _lvlData throws.
    /// Returns 0 for null input or when no threshold is met.
    /// </summary>
    protected int _getCurSorce(Cross.Variant data, int diff_lvl = -1)
    {
        if (_lvlData == null || data == null)
            return 0;

        int besttm = 0;

        cfg_level_diff_lvl level_diff = null;
        if (data.ContainsKey("diff_lvl") && _lvlData.diff_lvl.ContainsKey(data["diff_lvl"]._int))
        {
            level_diff = _lvlData.diff_lvl[data["diff_lvl"]._int];
        }

        if (diff_lvl != -1)
        {
            level_diff = _lvlData.diff_lvl[diff_lvl];
        }

        int rslt = 0;
        if (level_diff != null)
        {
            if (level_diff.score_awd_tm.Count > 0)
            {
                // When data's diff_lvl and fin_diff entries are the same object, the top-level
                // besttm is used; otherwise the best time for the requested difficulty is looked
                // up in diff_besttm.
                if (object.ReferenceEquals(data["diff_lvl"], data["fin_diff"])
                    && data.ContainsKey("diff_besttm"))
                {
                    besttm = (int)data["besttm"];
                }
                else if (data.ContainsKey("diff_besttm"))
                {
                    besttm = getBestTm(data["diff_besttm"], diff_lvl);
                }
                // score_awd_tm is sorted ascending by tm, and the rating is Count - i for the
                // first threshold the best time meets. Example: thresholds 60, 120, 180 and best
                // time 100 stop at i 1, giving 2; best time 0 gives 0.
                level_diff.score_awd_tm.Sort(sortdiflvltm);
                for (int i = 0; i < level_diff.score_awd_tm.Count; i++)
                {
                    cfg_level_score_awd_tm item = level_diff.score_awd_tm[i];
                    if (besttm != 0 && besttm <= item.tm)
                    {
                        rslt = level_diff.score_awd_tm.Count - i;
                        break;
                    }
                }
            }
            else if (level_diff.score_awd_km.Count > 0)
            {
                // Kill-count tables are sorted ascending by cnt and scanned from the top, so the
                // rating is the 1-based position of the highest cnt reached. Example: cnt 10, 20,
                // 30 with kmcnt 25 gives 2.
                level_diff.score_awd_km.Sort(sortdiflvlkm);
                for (int i = level_diff.score_awd_km.Count; i > 0; i--)
                {
                    cfg_level_score_awd_km item = level_diff.score_awd_km[i - 1];

                    if ((int)data["kmcnt"] >= item.cnt)
                    {
                        rslt = i;
                        break;
                    }
                }
            }
        }

        return rslt;
    }

    /// <summary>
    /// Ascending comparer on tm for List.Sort.
    /// </summary>
    protected int sortdiflvltm(cfg_level_score_awd_tm a, cfg_level_score_awd_tm b)
    {
        int adif = a.tm;
        int bdif = b.tm;
        if (adif > bdif)
        {
            return 1;
        }
        else if (adif < bdif)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Ascending comparer on cnt for List.Sort.
    /// </summary>
    protected int sortdiflvlkm(cfg_level_score_awd_km a, cfg_level_score_awd_km b)
    {
        int adif = a.cnt;
        int bdif = b.cnt;
        if (adif > bdif)
        {
            return 1;
        }
        else if (adif < bdif)
        {
            return -1;
        }

        return 0;
    }

    /// <summary>
    /// Returns the besttm of the entry whose diff_lvl matches, or 0 when none does.
    /// </summary>
    protected int getBestTm(Cross.Variant arr, int difflvl)
    {
        foreach (Cross.Variant item in arr._dct)
        {
            if ((int)item["diff_lvl"] == difflvl)
            {
                return item["besttm"]._int;
            }
        }

        return 0;
    }

    /// <summary>
    /// Turns the server level record into the Variant shape that _getCurSorce, GetDiff and
    /// level_check read. Returns null when the record or its per-difficulty list is missing, which
    /// callers treat as no progress.
    /// </summary>
    protected Cross.Variant msgToVariant(msg_lvls_info msg)
    {
        if (msg == null || msg.diff_besttm == null)
        {
            return null;
        }
        Cross.Variant item = new Cross.Variant();
        for (int i = 0; i < msg.diff_besttm.Count; i++)
        {
            item.pushBack(APP.createGroup(
                "diff_lvl", msg.diff_besttm[i].diff_lvl,
                "besttm", msg.diff_besttm[i].besttm));
        }
        Cross.Variant rslt = new Cross.Variant(); //  保存到结果里面
        rslt = APP.createGroup(
            "cntleft", msg.cntleft,
            "fin_diff", msg.fin_diff,
            "fcnt", msg.fcnt,
            "besttm", msg.besttm,
            "score", msg.score,
            "lastetm", msg.lastetm,
            "kmcnt", msg.kmcnt,
            "diff_besttm", item
            );
        return rslt;
    }


    /// <summary>
    /// Builds CopyCountArr with one row per difficulty of the entry's first ltpid. Rows below
    /// maxlvl are pass, maxlvl is open, higher rows are lock, and the row at lvlidx is selected.
    /// Example: 3 difficulties, maxlvl 2 and lvlidx 3 give pass, open, lock with the third
    /// selected.
    /// </summary>
    protected void selectArmorLvl(int idx, int lvlidx, int maxlvl)
    {
        List<cfg_client_general_lvl> _lvlconf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        cfg_client_general_lvl gconf = _lvlconf[idx];
        uint ltpid = 0;
        if (gconf.ltpid.Count > 0)
        {
            ltpid = (uint)gconf.ltpid[0];
        }
        cfg_level_lvl lvldata = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        msg_lvls_info srcinfo = GameDataManager.levelData.get_lvl_cnt(ltpid);
        Variant li = new Variant();
        // Missing level data leaves CopyCountArr as it was.
        if (lvldata == null) { return; }
        Variant info = msgToVariant(srcinfo);
        for (int i = 0; i <= lvldata.diff_lvl.ValueList.Count - 1; i++)
        {
            string state = string.Empty;
            cfg_level_diff_lvl tarDiff = lvldata.diff_lvl.ValueList[i];
            // The rating takes the difficulty explicitly so _getCurSorce reads that difficulty's
            // table.
            int score = _getCurSorce(info, tarDiff.lv);

            // Item id and count come from the first item of the first score row, or stay 0.
            int itm_id = 0; int itm_cnt = 0;
            if (tarDiff.score_awd_tm.Count > 0 && tarDiff.score_awd_tm[0].itm.Count > 0)
            {
                cfg_level_awd_tm_itm itm = tarDiff.score_awd_tm[0].itm[0];
                itm_id = itm.id;
                itm_cnt = itm.cnt;
            }

            bool select = false;
            if (i + 1 < maxlvl)
            {
                state = "pass";
            }
            else if (i + 1 == maxlvl)
            {
                state = "open";
            }
            else
            {
                state = "lock";
            }

            if (i + 1 == lvlidx)
            {
                select = true;
            }

            li.pushBack(APP.createGroup(
                "state", state,
                "score", score,
                "diff_lvl", tarDiff.lv,
                "select", select,
                "itm_id", itm_id,
                "itm_cnt", itm_cnt
            ));
        }


        CopyCountArr = li;
    }

    /// <summary>
    /// Builds CopyCountArr with one row per ltpid of the entry, compared numerically with curltpid:
    /// smaller is pass, larger is lock, equal is open and selected. States follow numeric order
    /// rather than list position; with curltpid 0 every row is lock. Levels without data get no
    /// row.
    /// </summary>
    protected void selectSingleLvl(int idx, int curltpid)
    {

        List<cfg_client_general_lvl> _lvlconf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        cfg_client_general_lvl gconf = _lvlconf[idx];
        List<int> ltpids = gconf.ltpid;
        cfg_level_diff_lvl level;
        cfg_level_lvl lv;
        Variant curDiff;
        Variant li = new Variant();

        for (int i = 1; i <= ltpids.Count; i++)
        {
            uint t_ltpid = (uint)ltpids[i - 1];
            lv = CfgDatabase.svrLevelConfig.get_level_data(t_ltpid);
            curDiff = msgToVariant(GameDataManager.levelData.get_lvl_cnt(t_ltpid));
            if (lv == null) { continue; }
            level = lv.diff_lvl.ValueList[0];
            string state;
            int curscore = _getCurSorce(curDiff, level.lv);
            // Entry 0 rows carry no item fields; other entries add the first score item.
            if (idx != 0)
            {
                int itm_id = 0; int itm_cnt = 0;
                if (level.score_awd_tm.Count > 0 && level.score_awd_tm[0].itm.Count > 0)
                {
                    cfg_level_awd_tm_itm itm = level.score_awd_tm[0].itm[0];
                    itm_id = itm.id;
                    itm_cnt = itm.cnt;
                }

                if (t_ltpid < curltpid)
                {
                    state = "pass";
                    li.pushBack(APP.createGroup(
                        "state", state,
                        "score", curscore,
                        "itm_id", itm_id,
                        "itm_cnt", itm_cnt
                       ));
                }
                else if (t_ltpid > curltpid)
                {
                    state = "lock";
                    li.pushBack(APP.createGroup(
                        "state", state,
                        "score", curscore,

                        "itm_id", itm_id,
                        "itm_cnt", itm_cnt
                ));
                }
                else
                {
                    state = "open";
                    li.pushBack(APP.createGroup(
                        "state", state,
                        "score", curscore,
                        "select", true,
                        "itm_id", itm_id,
                        "itm_cnt", itm_cnt
                       ));
                }
            }
            else
            {
                if (t_ltpid < curltpid)
                {
                    state = "pass";
                    li.pushBack(APP.createGroup(
                        "state", state,
                        "score", curscore

                       ));
                }
                else if (t_ltpid > curltpid)
                {
                    state = "lock";
                    li.pushBack(APP.createGroup(
                        "state", state,
                        "score", curscore

                ));
                }
                else
                {
                    state = "open";
                    li.pushBack(APP.createGroup(
                        "state", state,

                        "score", curscore,
                        "select", true
                       ));
                }
            }
        }
        CopyCountArr = li;
    }

    #endregion



    /// <summary>
    /// Finds the difficulty to open. It walks difficulties in order, and for each whose attchk
    /// passes and whose level_check passes (or which has none) records its lv, continuing only
    /// while lv is at or below fin_diff. Example: difficulties 1, 2, 3 all passing with fin_diff 1
    /// give 2; fin_diff 3 gives 3. Without lvlinfo only difficulties with no level_check count, and
    /// the first one ends the walk. The default lv is 1.
    /// </summary>
    protected Cross.Variant GetDiff(cfg_level_lvl lvlconf, Cross.Variant lvlinfo)
    {
        int maxidx = 0;
        int level = 1;
        if (lvlconf.diff_lvl.Count > 0)
        {

            List<cfg_level_diff_lvl> diffarr = lvlconf.diff_lvl.ValueList;
            RoleInfo r = PlayerManager.characterInfo;
            for (int i = 0; i < diffarr.Count; i++)
            {
                cfg_level_diff_lvl diff = diffarr[i];
                // Difficulties with a null or empty attchk are skipped.
                if (diff != null && diff.attchk != null && diff.attchk.Count > 0 &&
                    checks.is_attchk(diff.attchk, r))
                {
                    if (diff.level_check.Count <= 0 || (lvlinfo != null && level_check(diff.level_check[0], lvlinfo["diff_besttm"])))
                    {
                        level = diff.lv;
                        if (lvlinfo != null && diff.lv <= (int)lvlinfo["fin_diff"])
                        {
                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            // max is the last difficulty index, or 0 when there are none.
            maxidx = diffarr.Count - 1;
        }


        return APP.createGroup(
            "lv", level,
            "max", maxidx
            );
    }

    //参数二 难度等级信息
    protected bool level_check(cfg_level_level_check check, Cross.Variant difbest)
    {
        Cross.Variant valitm = null;
        // Looks for difficulty check.diff_lvl in the best-time list; the check passes only when
        // that record exists and its besttm is at or below score_awd_tm. Example: threshold 120
        // and besttm 90 pass; no record fails.
        for (int i = 0; i < difbest._dct.Count; i++)
        {
            Cross.Variant item = difbest._dct[i];
            if (item["diff_lvl"]._int == check.diff_lvl)
            {
                valitm = item;
                break;
            }
        }

        if (valitm == null || (int)valitm["besttm"] > check.score_awd_tm)
        {

            return false;
        }
        return true;
    }

    //返回给定通关数据里面给定副本的 有效的ltpid 多个ltpid
    protected int getCurLtpid(List<int> ltpids)
    {
        cfg_level_lvl lv;
        // The list must be non-empty, since ltpids[0] is read first.
        uint cur_ltpid = (uint)ltpids[0];
        bool isspass = false;
        // Scans from the last ltpid down and returns the first whose level data exists and whose
        // requirement the player meets; showlvl's first entry replaces attchk when present, a null
        // requirement passes and an empty one fails. Example: for [a, b, c], where the player fits
        // b's range but not c's, b is returned. With no match the result is 0.
        for (int wi = ltpids.Count - 1; wi >= 0; wi--)
        {
            int qtpid = ltpids[wi];
            lv = CfgDatabase.svrLevelConfig.get_level_data((uint)qtpid);
            if (lv != null)
            {
                cur_ltpid = (uint)qtpid;
                List<cfg_attchk_base> demandArr;
                if (lv.diff_lvl.ValueList[0].showlvl.Count > 0)
                {
                    demandArr = new List<cfg_attchk_base>();
                    cfg_attchk_base att = new cfg_attchk_base();
                    att.min = lv.diff_lvl.ValueList[0].showlvl[0].min;
                    att.max = lv.diff_lvl.ValueList[0].showlvl[0].max;
                    att.name = lv.diff_lvl.ValueList[0].showlvl[0].name;
                    demandArr.Add(att);
                }
                else
                {
                    demandArr = lv.diff_lvl.ValueList[0].attchk;
                }
                if (demandArr != null)
                {
                    if (demandArr.Count > 0 && PlayerManager.chks.config_util_attchk(demandArr, PlayerManager.characterInfo.getChecksData()))
                    {
                        isspass = true;
                        break;
                    }
                }
                else
                {
                    isspass = true;
                    break;
                }
            }
        }
        if (!isspass)
        {
            cur_ltpid = 0;
        }
        return (int)cur_ltpid;
    }


    /// <summary>
    /// Solo mode enters the level or spends a bought entry; team mode requires a team of at least 3
    /// with the player as leader. Both paths play the click sound.
    /// </summary>
    public void EnterCopyMap()
    {
        // Counts for the current difficulty; _lvlData must already be set.
        Variant cntInfo = getLvlCntInfo((uint)_lvlData.tpid);
        if (TorP == 0)
        {
            // Clears PadBase.cachePb and PadBase.callback before leaving for the level.
            PadBase.cachePb = null;
            PadBase.callback = null;            
            // A missing free_cnt key falls through to entering directly.
            if (cntInfo.ContainsKey("free_cnt") && cntInfo["free_cnt"]._int <= 0)
            {
                if (cntInfo.ContainsKey("buy_cnt") && cntInfo["buy_cnt"]._int > 0)
                {
                    clkVipBuy();
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-410"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }

            }
            else
            {
                GameDataManager.levelData.enter_scritp((uint)_lvlData.tpid, _npcid, (int)_curlvl, false, (int)_curCostTp); // 进入副本
            }
        }
        else
        {
            if (!GameDataManager.teamData.selfHasTeam)
            {
                string teamStr = SystemManager.database.GetLanguagePark("lan_panel", "copymap8");
                UIToolTipManager.Instance.ShowPopTipMessage(teamStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                OnTeamBtnClick();
            }
            else
            {
                int curNum = GameDataManager.teamData.TeamPlayNum();
                // 3 is the same member count that TeamDataRefresh colours green.
                if (curNum >= 3)
                {
                    if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
                    {
                        teamCreat();
                    }
                    else
                    {
                        string teamStr = SystemManager.database.GetLanguagePark("lan_panel", "copymap9");
                        UIToolTipManager.Instance.ShowPopTipMessage(teamStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    }

                }
                else
                {
                    string teamStr = SystemManager.database.GetLanguagePark("lan_panel", "copymap10");
                    UIToolTipManager.Instance.ShowPopTipMessage(teamStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    OnTeamBtnClick();
                }
            }
        }


        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OnGetPlyData(NetSocket.Request.s2c_query_ply_info_res data)
    {
        if (data != null)
        {
            // With player data, numErr picks the teampCopy message and the player's name is
            // formatted into it; without data, a fixed copymap11 message is shown.
            string erErrStr = SystemManager.database.GetLanguagePark("teampCopy", numErr.ToString());
            string jiejueStr = DebugTrace.Printf(erErrStr, data.name);
            UIToolTipManager.Instance.ShowPopTipMessage(jiejueStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
        {
            string jiejueStr = SystemManager.database.GetLanguagePark("lan_panel", "copymap11");
            UIToolTipManager.Instance.ShowPopTipMessage(jiejueStr, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }

    }

    public void OnTeamBtnClick()
    {
        // Hides this pad and opens the team panel on page 1. If the player is in a team and
        // SetSelectCopMap returns false for CurrentType, a dialog offers _yesLeave.
        ShowPad(false);
        GUIManager.Teampanel.ShowPad(true, 1);
        if (GameDataManager.teamData.selfHasTeam && GUIManager.Teampanel.SetSelectCopMap(CurrentType,true) == false)
        {
            UIToolTipManager.Instance.ShowDialogTip("当前秘境与所在队伍目标不符, 是否退出队伍?", GUIManager.Teampanel._yesLeave, null, true);

        }
    }

    /// <summary>
    /// 组队数据生成
    /// </summary>
    private void teamCreat()
    {
        NetSocket.Request.c2s_create_lvl req = new NetSocket.Request.c2s_create_lvl();
        req.npcid = 0;
        req.ltpid = (uint)_lvlData.tpid;
        // Creates the room on the first difficulty; cost_tp is set only when the difficulty uses
        // shared counts.
        req.diff_lvl = (uint)_lvlData.diff_lvl.ValueList[0].lv;
        if (_curCostTp != 0)
        {
            req.cost_tp = (int)_curCostTp;
        }
        NetworkManager.ClientHandle.Send(req);
    }



    public void SweepCopyMap()
    {
        cfg_level_lvl gconf = CfgDatabase.svrLevelConfig.get_level_data((uint)_lvlData.tpid);
        uint needLevel=0;
        if (gconf == null)
        {
            Debug.Log("svrLevelConfig为空");
        }
        // needLevel stays 0 when wipeneedlvl is not positive, which lets any level pass.
        if (gconf.wipeneedlvl>0)
        {
            needLevel = (uint)gconf.wipeneedlvl;
        }
        // The sweep panel opens only for a card with 3 stars and for a VIP or a player at
        // needLevel or above; it is then refreshed by singleCopyOpenCallBac.
        if (starNum==3)
        {
            if (PlayerManager.characterInfo.isVip || PlayerManager.characterInfo.level>=needLevel)
            {
                SweepContent.SetActive(true);
                singleCopyOpenCallBac();
            }
            else
            {
                UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap12"), needLevel.ToString()), PopTipMsgType.SYSMSG_TYPE_CENTER3);
            }           
        }else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "copymap13"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
        }
        
    }

    private void InitSweepContent(string NameStr, Variant awardItem, string[] itemNum, string[] NeedItem, string YbStr, int freeCnt, int butCnt, int sweepCount)
    {
        SweepName.text = NameStr;
        // Award slot i shows awardItem[i]'s id with itemNum[i] as its label, and slots past
        // itemNum are hidden. An exception from a short awardItem is caught and the slot stays
        // visible.
        for (int i = 0; i < SweepAward.Length; i++)
        {
            if (i < itemNum.Length)
            {
                SweepAward[i].gameObject.SetActive(true);
                try
                {
                    SweepAward[i].SetValue((int)awardItem[i]["id"]);
                    SweepAward[i].ShowSpecialNum(itemNum[i]);
                }
                catch
                {
                    Debug.Log(string.Empty);
                }

            }
            else
            {
                SweepAward[i].gameObject.SetActive(false);
            }
        }
        SweepNeedMoney.text = YbStr;
        if (NeedItem != null && NeedItem.Length > 0)
        {
            SweepNeedItem.text = NeedItem[0];
            // The add-item button hides on difficulty 1 when there is a need line and shows on
            // difficulties 2 and 3 when there is none; in other cases it keeps its state.
            if (_curlvl == 1)
            {
                SweepNeedItem.transform.parent.FindChild("AddItemBtn").gameObject.SetActive(false);
            }
        }
        else
        {
            SweepNeedItem.text = SystemManager.database.GetLanguagePark("lan_panel", "copymap22");
            if (_curlvl == 2 || _curlvl == 3)
            {
                SweepNeedItem.transform.parent.FindChild("AddItemBtn").gameObject.SetActive(true);
            }
        }



        SweepFreeTimes.text = SystemManager.database.GetLanguagePark("scriptlevel", "freeTime") + freeCnt;
        SweepBuyTimes.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("multiLvlInfo", "singCanbuycnt"), butCnt.ToString());
        SweepCountLabel.text = sweepCount + "";
    }

    public void SweepClose()
    {
        SweepContent.SetActive(false);
    }

    public void StartSweep()
    {
        // A count of 0 or less, which the clamp gives when no entries remain, sends nothing.
        if (_singleSweepCnt <= 0)
        {
            return;
        }
        Variant lvlCnt = getLvlCntInfo((uint)_curltpid);
        int freeSweep = 0;
        int buySweep = 0;
        if (_singleSweepCnt <= lvlCnt["free_cnt"]._int)
        {
            freeSweep = _singleSweepCnt;
            buySweep = 0;
        }
        else if (_singleSweepCnt > lvlCnt["free_cnt"]._int)
        {
            freeSweep = lvlCnt["free_cnt"]._int;
            buySweep = _singleSweepCnt - lvlCnt["free_cnt"]._int;
        }
        // Sweeping past the free count asks first, quoting the need-item and money lines from the
        // panel, and the request goes out only on confirm. Example: 2 free entries and 3 sweeps
        // ask.
        if (_singleSweepCnt > lvlCnt["free_cnt"]._int)
        {
            UIToolTipManager.Instance.ShowSystemTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap15"), SweepNeedItem.text, SweepNeedMoney.text), () =>
            {
                if (curlvl == 0 || curlvl > 3)
                {
                    UnityEngine.Debug.Log("当前副本难度:" + curlvl);
                }
                // Sends the difficulty from the card text (curlvl) with _curltpid and the current
                // cost type; values outside 1 to 3 are logged but still sent.
                GameDataManager.playerFunData.SweepSingleLvl((uint)_curltpid, curlvl, (uint)_singleSweepCnt, _curCostTp);
            }, () => { });
        }
        else
        {
            if (curlvl == 0 || curlvl > 3)
            {
                UnityEngine.Debug.Log("当前副本难度:" + curlvl);
            }
            GameDataManager.playerFunData.SweepSingleLvl((uint)_curltpid, curlvl, (uint)_singleSweepCnt, _curCostTp);
        }
    }

    /// <summary>
    /// 限次数物品购买
    /// </summary>
    /// <returns></returns>
    bool buy_Sweep_lvl(int tpid, int freeCnt = 0, int buyCnt = 0, int diff = 1)
    {
        // Returns true for any arguments.
        return true;
    }

    public void AddSweepItem()
    {
        // Looks up the sweep cost item set by _setSingleNeedItem and returns early when it has no
        // config.
        cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf(SweepTpid);
        if (conf == null)
        {
            return;
        }
    }

    public void AddSweepNum()
    {
        // The redraw in singleCopyOpenCallBac clamps the new count. Example: at a cap of 3, adding
        // gives 4 and the clamp brings it back to 3.
        _singleSweepCnt++;
        singleCopyOpenCallBac();
    }

    public void MinusSweepNum()
    {
        // Likewise raised back to at least 1, unless no entries remain.
        _singleSweepCnt--;
        singleCopyOpenCallBac();
    }

    /// <summary>
    /// 获取当前难度需要的剩余挑战信息
    /// </summary>
    /// <returns></returns>
    protected Variant getLvlCntInfo(uint curltpid)
    {

        // Returns free_cnt and buy_cnt for the current difficulty, or null when _lvlData is unset
        // or lacks _curlvl. The curltpid argument is used only when the difficulty has no shared
        // cost.
        if (_lvlData == null || !_lvlData.diff_lvl.ContainsKey((int)_curlvl))
        {
            return null;
        }
        cfg_level_diff_lvl tarDiff = _lvlData.diff_lvl[((int)_curlvl)];
        // _curCostTp is reset here so it always reflects the difficulty last counted.
        _curCostTp = 0; Variant rslt;
        // Difficulties with a cost_ch type draw counts from a shared pool named by the first share
        // entry of the first cost.
        if (tarDiff.cost_ch.tp > 0)
        {
            rslt = new Variant();
            cfg_level_cost_ch tartm = tarDiff.cost_ch;
            _curCostTp = (uint)tartm.tp;
            int share = tartm.cost[0].share[0].tp;
            cfg_general_level_share shareConfig = CfgDatabase.svrGeneralConfig.GetLevelShare((uint)share);
            msg_lvlshare curShare = GameDataManager.levelData.GetLvlShareByTp((uint)share);
            if (curShare != null && shareConfig != null)
            {
                uint buycnt = curShare.buycnt;
                int costBuycnt = 0;
                int max = shareConfig.buycnt + shareConfig.vipbuycnt;
                // costbuycnt is added only when it differs from -9999999; otherwise 0 is added.
                if (curShare.costbuycnt != -9999999)
                {
                    costBuycnt = curShare.costbuycnt;
                }
                // VIPs get vipbuycnt added while buy plus cost stays below buycnt plus vipbuycnt;
                // non-VIPs past the base buycnt lose the VIP part, floored at 0. Example with base
                // 2 and VIP 3: a VIP with share 1 and cost 0 sees 4; a non-VIP with share 4 sees
                // 1.
                if (PlayerManager.characterInfo.vip > 0)
                {
                    // buy + cost 小于最大值的时候显示需要加上vip购买次数
                    if (buycnt + costBuycnt < max)
                    {
                        buycnt += (uint)shareConfig.vipbuycnt;
                    }
                }
                else
                {
                    if (buycnt + costBuycnt > shareConfig.buycnt)
                    {
                        if (buycnt > shareConfig.vipbuycnt)
                        {
                            buycnt -= (uint)shareConfig.vipbuycnt;
                        }
                        else
                        {
                            buycnt = 0;
                        }
                    }
                }

                rslt = APP.createGroup(
                    "buy_cnt", buycnt,
                    "free_cnt", curShare.cntleft
                    );

            }
            else if (shareConfig != null)
            {
                // No share record yet: the full daily free entries and the base buy count, plus
                // the VIP part for VIPs.
                int needVipbuycnt = 0;
                if (PlayerManager.characterInfo.vip > 0)
                {
                    needVipbuycnt = shareConfig.buycnt + shareConfig.vipbuycnt;
                }
                else
                {
                    needVipbuycnt = shareConfig.buycnt;
                }

                rslt = APP.createGroup(
                    "buy_cnt", needVipbuycnt,
                    "free_cnt", shareConfig.dailyrep
                    );

            }
        }
        else
        {
            // Non-shared difficulties read per-level counts from playerEnterData.
            rslt = GameDataManager.playerEnterData.get_lvl_cnt_str(curltpid);
        }
        // With a shared cost but no share config, the result is the empty Variant created above.
        return rslt;
    }

    /// <summary>
    /// Entry through a bought count: refused with a notice while free entries remain; with no
    /// bought entries, VIPs get a notice and others a dialog leading to the VIP panel; otherwise
    /// the level is entered with the buy flag set.
    /// </summary>
    public void clkVipBuy()
    {
        string notice = string.Empty;
        Variant lvlCnt = getLvlCntInfo((uint)_lvlData.tpid);
        if (lvlCnt["free_cnt"]._int > 0)
        {
            notice = SystemManager.database.GetLanguagePark("scriptenter", "nobuy");
            UIToolTipManager.Instance.ShowPopTipMessage(notice, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
            if (lvlCnt["buy_cnt"]._int <= 0)
            {
                if (PlayerManager.characterInfo.vip > 0u)
                {
                    notice = SystemManager.database.GetLanguagePark("scriptenter", "nobuycnt");
                    UIToolTipManager.Instance.ShowPopTipMessage(notice, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
                else
                {
                    // 弹提示
                    notice = SystemManager.database.GetLanguagePark("scriptenter", "notbecomeVip");
                    string sureBtn = SystemManager.database.GetLanguagePark("addpoint", "know_becomevip");
                    UIToolTipManager.Instance.ShowDialogTip(notice, GUIManager.MainGUIPanel.OnClickVip, null, true, sureBtn);
                }
            }
            else
            {
                GUIManager.ScriptEnter.ToEnterScript((uint)_lvlData.tpid, (int)_npcid, (int)_curlvl, true);
            }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void onClickBuyItem()
    {
        // Opens the shop for one ItemTpid item paid with gold; after buying, RefreshSingleLvlInfo
        // redraws the counts and cost line at the resolved difficulty.
        TempShop shop = new TempShop();
        shop.buyType = "shop";
        shop.tpid = (uint)ItemTpid;
        shop.npcid = 0;
        shop.mktp = 7;
        shop.buydata = null;
        shop.gift_cid = -1;
        shop.cnt = 1;
        shop.usegold = true;
        // The callback passes no selectdif, so any forced difficulty is dropped on redraw.
        shop.buyCallback = () =>
        {
            RefreshSingleLvlInfo();

        };
        UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void LeftOptionValueChanged()
    {
        //进入副本选择左侧菜单
        if (UIToggle.current.value && UIToggle.current.group == 310)
        {
            // Reacts only when a group 310 toggle turns on. Every switch first restores the solo
            // layout: challenge button on, team button off, cards 2 to 8 back in the ring, and
            // cards 7, 5 and 8 reordered among their siblings.
            ChallengeBtn.gameObject.SetActive(true);
            teamBtn.gameObject.SetActive(false);
            HideCard(2, false);
            HideCard(3, false);
            HideCard(4, false);
            HideCard(5, false);
            HideCard(6, false);
            HideCard(7, false);
            HideCard(8, false);

            Cards[7].cPanel.transform.SetSiblingIndex(1);
            Cards[5].cPanel.transform.SetSiblingIndex(8);
            Cards[8].cPanel.transform.SetSiblingIndex(6);
            // Nine uses the solo list, and OpenUI() selects entry 0 and opens page 0, the floor
            // page.
            if (UIToggle.current.name == "Nine")
            {
                TorP = 0;
                OpenUI();
                CopyMapPage.SetActive(false);
                NinePage.SetActive(true);
            }
            else if (UIToggle.current.name == "Person")
            {
                // Person: solo list, back to the ring, Group 2, entry SmallGroup on page 1, then
                // counts and centring.
                TorP = 0;
                NinePage.SetActive(false);
                CopyMapPage.SetActive(true);
                BackToFirstContent();
                Group = 2;
                OpenUI(1, SmallGroup);
                singleCopyOpenCallBac();
                everyRefresh();
                ResetCenterFirst();
            }
            else if (UIToggle.current.name == "Adventure")
            {

            }
            else if (UIToggle.current.name == "Teamp")
            {

                // Teamp: team list; cards 4 to 8 are parked so the ring holds 0 to 3, which
                // ResetCenterFirst wraps around.
                TorP = 1;
                NinePage.SetActive(false);
                CopyMapPage.SetActive(true);
                ChallengeBtn.gameObject.SetActive(false);
                teamBtn.gameObject.SetActive(true);
                
                HideCard(4, true);
                HideCard(5, true);
                HideCard(6, true);
                HideCard(7, true);
                HideCard(8, true);
                TeamDataRefresh();
                BackToFirstContent();
                Group = 4;
                OpenUI(4, SmallGroup);
                singleCopyOpenCallBac();
                everyRefresh();
                ResetCenterFirst();
            }
            // teamOrPerson runs last so the widgets match the final TorP.
            teamOrPerson();
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
    }

    public void TextureClick(GameObject obj)
    {
        // Tapping the centred card opens it after the level and day gates; tapping another card
        // only moves the highlight and makes that card CurrentType.
        int clickedType = Convert.ToInt32(obj.name);
        if (clickedType == CurrentType)
        {
            // Level gate: a career-tier message when needLevel is 0, a level message otherwise.
            if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, needLevel[CurrentType], PlayerManager.characterInfo.carrlvl, needCarrlvl[CurrentType]))
            {
                if (needLevel[CurrentType] == 0)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("transfer", "transfar_" + needCarrlvl[CurrentType]) + SystemManager.database.GetLanguagePark("newpanel", "bagpad38"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
                else
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap16"), needLevel[CurrentType].ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
                return;
            }
            //开服天数是否开放
            cfg_client_general_lvl openServer = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP)[CurrentType];
            // Day gate: blocked while optm is non-zero and at or above server days. Example: optm
            // 3 blocks on day 3 and opens on day 4; optm 0 never blocks here.
            if (openServer.optm != 0 && openServer.optm >= SystemManager.database.GetServerDays())
            {
                string needText;
                if (needLevel[CurrentType] == 0)
                {
                    needText = SystemManager.database.GetLanguagePark("transfer", "transfar_" + needCarrlvl[CurrentType]) + SystemManager.database.GetLanguagePark("newpanel", "bagpad38");
                }
                else
                {
                    needText = SystemManager.database.GetLanguagePark("singlelvl", "levelstr");
                    needText = DebugTrace.Printf(needText, needLevel[CurrentType].ToString());
                }
                string openText = DebugTrace.Printf(SystemManager.database.GetLanguagePark("singlelvl", "optmstr"), (openServer.optm + 1) + "");
                UIToolTipManager.Instance.ShowPopTipMessage(openText + needText, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
            // From here ClosePad goes back to the ring instead of closing the pad.
            isFirst = false;
            CopyScrollObj.SetActive(false);
            _singleRadioIdx = CurrentType;
            RefreshSingleLvlInfo();
            InitContentScrollIn();
        }
        else
        {
            // When Cards[1] is in the ring, the old highlight is cleared too; otherwise only the
            // new one is set.
            if (Cards[1].cPanel.transform.parent == CopyScrollObj.transform)
            {
                ToggleCenterEff(clickedType, true);
                ToggleCenterEff(CurrentType, false);
                CurrentType = clickedType;
            }
            else
            {
                ToggleCenterEff(clickedType, true);
                CurrentType = clickedType;
            }
        }

    }
    /// <summary>
    /// A centred card draws above its neighbours (panel depth 108 against 105, Eff1 at 300) and
    /// shows Eff1 instead of Eff0.
    /// </summary>
    public void ToggleCenterEff(int index, bool isCenter)
    {
        if (isCenter)
        {
            Cards[index].cPanel.depth = 108;
			Cards[index].Eff1.GetComponent<UITexture> ().depth = 300;
        }
        else
        {
            Cards[index].cPanel.depth = 105;
        }
        Cards[index].Eff1.SetActive(isCenter);
        Cards[index].Eff0.SetActive(!isCenter);
    }

    /// <summary>
    /// Moves the card root, which is Bgtex's grandparent, out of the ring into hideCard, or back
    /// under CopyScrollObj.
    /// </summary>
    void HideCard(int index, bool toHide)
    {
        if (toHide)
        {
            Cards[index].Bgtex.transform.parent.parent = hideCard;
        }
        else
        {
            Cards[index].Bgtex.transform.parent.parent = CopyScrollObj.transform;
        }
    }

    public void OnTextureClick(int type)
    {

        // Opens card type without TextureClick's gates, which lets SelectSet open a card directly.
        CurrentType = type;
        CopyScrollObj.SetActive(false);
        _singleRadioIdx = type;
        RefreshSingleLvlInfo();
        InitContentScrollIn();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    void InitContentScrollIn()
    {

        // Nothing to show until RefreshSingleLvlInfo has built CopyCountArr.
        if (CopyCountArr == null)
        {
            return;
        }
        // Hides the limit label and resets singleLimitColor to empty.
        ShowSingleLvlLimit(string.Empty, string.Empty);
        DownCotent.SetActive(true);
        ContentScrollObj.SetActive(true);
        leftBg.SetActive(true);
        maskBg.SetActive(false);
        ContentGrid.enabled = true;
        ContentGrid.repositionNow = true;
        CheckCardCount(CopyCountArr);
        // With 3 or fewer cards the view is nudged slightly after a delay.
        if (CopyCountArr.Count <= 3)
        {
            DelayAction(1, () =>
            {
                ScrollViewIn.Scroll(0.01f);
            });
        }
        //关闭红点
        if (TorP == 0)
        {
            // Opening a card clears its bought-entry dot flag; everyRefresh then redraws the ring.
            setCopyRed1[CurrentType] = false;
        }
        else
        {
            setCopyRed2[CurrentType] = false;
        }
        everyRefresh();
    }

    /// <summary>
    /// Grows the card pool to the row count, fills each card with its merged static and dynamic
    /// row, and hides spare cards. It stops at the first empty merged row, leaving later cards as
    /// they were; exceptions are logged.
    /// </summary>
    void CheckCardCount(Variant CopyCountArr)
    {
        try
        {
            int count = CopyCountArr.Count;
            if (CurrentCardList == null)
            {
                CurrentCardList = new List<TemCardCtr>();
                DebugTrace.Log("Line:2800 Pad_Copymap CurrentCardList is NULL!");

            }
            while (CurrentCardList.Count < count)
            {
                GameObject NewCard = Instantiate(TempCard);
                NewCard.transform.parent = ContentGrid.transform;
                NewCard.transform.localScale = Vector3.one;
                TemCardCtr tMNamm = NewCard.GetComponent<TemCardCtr>();
                NewCard.SetActive(true);
                if (tMNamm != null)
                {
                    CurrentCardList.Add(tMNamm);
                }
            }
            for (int i = 0; i < CurrentCardList.Count; i++)
            {
                if (i < count)
                {
                    CurrentCardList[i].gameObject.name = i + "";
                    Variant sourceData = new Variant();
                    // The static row comes from CopyMapData[CurrentType]; when it is missing an
                    // empty Variant remains, which stops the loop.
                    if (CopyMapData[CurrentType].Count > i)
                    {
                        sourceData = CopyMapData[CurrentType][i].mergeFrom(CopyCountArr[i]);
                    }
                    if (sourceData == null || sourceData.Count == 0)
                    {
                        return;
                    }
                    CurrentCardList[i].InitCard(sourceData, i, _singleRadioIdx, TorP);

                    CurrentCardList[i].gameObject.SetActive(true);
                    // Textures load after InitCard because LoadTexture reads the card's UpText.
                    LoadTexture(_singleRadioIdx, i);
                }
                else
                {
                    CurrentCardList[i].gameObject.SetActive(false);
                }

            }
        }
        catch (Exception e)
        {
            DebugTrace.Log("CopyMap BUG: " + e.Message);
        }
    }

    /// <summary>
    /// Picks the detail card's difficulty background by matching its UpText against the three
    /// difficulty names, then sets the left panel's background and title for entry Num in the
    /// current TorP list.
    /// </summary>
    void LoadTexture(int Num, int i)
    {
        string a = CurrentCardList[i].UpText.text;
        //普通
        if (a.Contains(SystemManager.database.GetLanguagePark("team_lvl", "diffmsg1")))
        {

            LuaHelper.LoadTexture("copymap_putong", _setBGTexeutre);
        }//精英
        else if (a.Contains(SystemManager.database.GetLanguagePark("team_lvl", "diffmsg2")))
        {
            LuaHelper.LoadTexture("copymap_jingying", _setBGTexeutre);
        }//恶梦
        else if (a.Contains(SystemManager.database.GetLanguagePark("team_lvl", "diffmsg3")))
        {
            LuaHelper.LoadTexture("copymap_emeng", _setBGTexeutre);
        }
        string co = string.Empty;
        if (TorP == 0)
        {
            switch (Num)
            {

                case 0:
                    co = "copymap_jy";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_jyfbz");
                    break;
                case 1:
                    co = "copymap_zb";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_zbfbz");
                    break;
                case 2:
                    co = "copymap_zj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_zjfbz");
                    break;
                case 3:
                    co = "copymap_nj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_njfbz");
                    break;
                case 4:
                    co = "copymap_xs";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_xsfbz");
                    break;
                case 5:
                    co = "copymap_zq";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_zqfbz");
                    break;
                case 6:
                    co = "copymap_zj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_shfbz");
                    break;
                case 7:
                    co = "copymap_nj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_qhfbz");
                    break;
                case 8:
                    co = "copymap_zq";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_fbfbz");
                    break;

            }
        }
        else
        {
            switch (Num)
            {

                case 0://经验秘境
                    co = "copymap_jymj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_jymjz");
                    break;
                case 1://星币秘境
                    co = "copymap_bsmj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_bsmjz");
                    break;
                case 2://防爆秘境
                    co = "copymap_zj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_fbmj");
                    break;
                case 3://神装秘境
                    co = "copymap_nj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_szmjz");
                    break;
                case 4:
                    co = "copymap_jymj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_jymjz");
                    break;
                case 5:
                    co = "copymap_jymj";
                    leftBg.transform.GetChild(0).GetComponent<TextureManager>().LoadTextureNow("copymap_jymjz");
                    break;
            }
        }
        if (co != null)
        {
            LuaHelper.LoadTexture(co, (tex) =>
            {
                if (tex != null)
                {
                    leftBg.GetComponent<UITexture>().mainTexture = tex;
                }
            });
        }

    }


    public void BackToFirstContent()
    {
        DownCotent.SetActive(false);
        isFirst = true;
		// Returns to the ring and sets isBackOpt so the next centre event is swallowed; counts and
		// the list's red point are then redrawn.
		isBackOpt = true;
        CopyScrollObj.SetActive(true);
        ContentScrollObj.SetActive(false);
        leftBg.SetActive(false);
        maskBg.SetActive(true);
        everyRefresh();
        CheckRedPoint(TorP);
    }

    public void ResetCenterFirst()
    {
        
        int showID = 0;
        // Flipped before the delayed block, which reads the new value when it runs.
        refreshOffset *= -1;
        UnityEngine.Vector4 clipRegion = CopyScrollObj.transform.parent.GetComponent<UIPanel>().baseClipRegion;
        // After a delay, centres on smallType (if above 0) or card 0, highlights it and clears the
        // highlight on its ring neighbours.
        DelayAction(1, () =>
        {
            if (TorP == 0)
            {
                if (smallType > 0)
                {
                    showID = smallType;
                }
                CopyScrollObj.GetComponent<UICenterOnChild>().CenterOn(Cards[showID].cPanel.transform);
				// The solo ring of 9 wraps: showID 0 clears 8 and 1; showID 8 clears 7 and 0.
				ToggleCenterEff(showID < 1 ? 8 : showID - 1, false);
                ToggleCenterEff(showID, true);
                ToggleCenterEff(showID <= 7 ? showID + 1 : 0, false);
            }
            else if (TorP == 1)
            {
                // The team ring of 4 wraps 3 to 0, and CurrentType's highlight is cleared as well.
                if (Cards[1].cPanel.transform.parent == CopyScrollObj.transform)
                {
                    if (smallType > 0)
                    {
                        showID = smallType;
                    }
                    CopyScrollObj.GetComponent<UICenterOnChild>().CenterOn(Cards[showID].cPanel.transform);
                    ToggleCenterEff(CurrentType, false);
                    ToggleCenterEff(showID < 1 ? 3 : showID - 1, false);
                    ToggleCenterEff(showID, true);
                    ToggleCenterEff(showID < 3 ? showID + 1 : 0, false);
                }
                else
                {
                    CopyScrollObj.GetComponent<UICenterOnChild>().CenterOn(Cards[0].cPanel.transform);
                    ToggleCenterEff(0, true);
                }
            }
            else
            {
                CopyScrollObj.GetComponent<UICenterOnChild>().CenterOn(Cards[0].cPanel.transform);
                ToggleCenterEff(0, true);
            }
            // Clip offset y and region x shift by refreshOffset while the region size is kept.
            CopyScrollObj.transform.parent.GetComponent<UIPanel>().clipOffset = new Vector2(CopyScrollObj.transform.parent.GetComponent<UIPanel>().clipOffset.x, refreshOffset);
            CopyScrollObj.transform.parent.GetComponent<UIPanel>().baseClipRegion = new UnityEngine.Vector4(93 + refreshOffset, refreshOffset, clipRegion.z, clipRegion.w);
        });
        // Runs at once, before the delayed centring.
        CopyScrollObj.GetComponent<UIWrapContent>().SortBasedOnScrollMovement();
    }

    public void ClosePad()
    {
        // On the ring the pad closes; in a detail view an open CloakConvertPanel closes first,
        // otherwise the view goes back to the ring.
        if (isFirst)
        {
            ShowPad(false);
            return;

        }
        if (GUIManager.CloakConvertPanel.IsShow())
        {
            GUIManager.CloakConvertPanel.ShowPad(false);
        }
        else
        {
            BackToFirstContent();
        }
    }

    public void InitDownContent(bool isOpen, string text, int num)
    {
        starNum = num;
        // Difficulty is read from the card text: diff_1 is tried first, then diff_2, and anything
        // else counts as 3.
        if (text.Contains(SystemManager.database.GetLanguagePark("team_lvl", "diff_1")))
        {
            curlvl = 1;
        }
        else if (text.Contains(SystemManager.database.GetLanguagePark("team_lvl", "diff_2")))
        {
            curlvl = 2;
        }
        else
        {
            curlvl = 3;
        }
        // No sweep button for solo entries 0 and 1 or in team mode.
        if (_singleRadioIdx == 0 || _singleRadioIdx == 1 || TorP == 1)
        {
            DownSweepBtn.SetActive(false);

        }
        else
        {
            DownSweepBtn.SetActive(true);
        }

        // isOpen enables or greys the sweep and challenge buttons together.
        if (isOpen)
        {
            DownSweepBtn.GetComponent<UIButton>().enabled = true;
            DownSweepBtn.GetComponent<UISprite>().SetGray(false);
            ChallengeBtn.enabled = true;
            ChallengeBtn.GetComponent<UISprite>().SetGray(false);
        }
        else
        {
            DownSweepBtn.GetComponent<UIButton>().enabled = false;
            DownSweepBtn.GetComponent<UISprite>().SetGray(true);
            ChallengeBtn.enabled = false;
            ChallengeBtn.GetComponent<UISprite>().SetGray(true);
        }

        // Reads the first ltpid of the selected entry, which must exist and have level data.
        var lvvConf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        var lvldata = CfgDatabase.svrLevelConfig.get_level_data((uint)lvvConf[_singleRadioIdx].ltpid[0]);

        bool showBuyCnt = true;
        if (lvldata.canbuy_enter_lvl_conf != null && lvldata.canbuy_enter_lvl_conf.Count > 0)
        {
            if (lvldata.canbuy_enter_lvl_conf[0].vipbuycnt == 0)
            {
                showBuyCnt = false;
            }
        }
        else
        {
            showBuyCnt = false;
        }

        // Solo entries with no buying hide the sweep and add-count buttons.
        if (showBuyCnt == false && TorP == 0)
        {
            DownSweepBtn.gameObject.SetActive(false);
            addCountBtn.gameObject.SetActive(false);
        }
        else if (TorP == 0)
        {
            addCountBtn.gameObject.SetActive(true);
        }
    }

    public void MoveScrollView(int index)
    {
        GoalIndex = index;
        // Debounced: each call cancels a pending move and schedules another 0.1 seconds later, so
        // only the last index is used.
        CancelInvoke("DelayMoveScroll");
        Invoke("DelayMoveScroll", 0.1f);
    }

    void DelayMoveScroll()
    {
        // Springs to x = -174 per card, e.g. index 2 goes to -348, then refreshes that card once
        // the spring finishes.
        SpringPanel springPanel = SpringPanel.Begin(ContentScrollObj, new Vector3((GoalIndex * -174), 29, 0), 8, null);
        springPanel.onFinished = () =>
        {
            CurrentCardList[GoalIndex].RefreshData();
        };
    }

    /// <summary>
    /// Finds each config entry holding the current level id and shows difficulty-1 awards for the
    /// ltpid at index, or the matched one when index is past the list. The break leaves only the
    /// inner loop, so every matching entry is shown in turn.
    /// </summary>
    public void ShowAwardItemWindow(int index)
    {
        List<cfg_client_general_lvl> _lvlconf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        for (int i = 0; i < _lvlconf.Count; i++)
        {
            cfg_client_general_lvl gconf = _lvlconf[i];
            List<int> ltpids = gconf.ltpid;
            for (int j = 0; j < ltpids.Count; j++)
            {
                if (ltpids[j] == _lvlData.tpid)
                {
                    if (ltpids.Count > index)
                    {
                        _setSingleLvlAwd(ltpids[index], 1);
                    }
                    else
                    {
                        _setSingleLvlAwd(ltpids[j], 1);
                    }
                    break;
                }
            }
        }
    }

    #region tower

    #region 塔数据定制
    /// <summary>
    /// Reads the server floor state, resolves the shown chapter and floor, then shows counts and
    /// the tile window.
    /// </summary>
    void _refreshTowerPage()
    {
        int prelvlmis = 0;
        _lvlmisLen = CfgDatabase.svrLevelConfig.get_levelmis_datalen();
        NetSocket.Request.s2c_get_lvlmis_res data = GameDataManager.levelData.get_lvlmis_data();
        SetTowerRed();
        _curChapter = (int)data.chapter;//当前章节
        // Chapter 0 is shown as chapter 1.
        if (_curChapter == 0)
        {
            _curChapter = 1;
        }
        if (data.chapter > _maxPage)//最大章节数
        {
            _curChapterIdx = (int)data.chapter;
        }
        else
        {
            _curChapterIdx = _maxPage;
        }
        int idx = (int)data.idx; //当前层数
        bool isPassThisChapter = data.maxidx == data.idx;  //是否是当前章节的最后层

        //如果是没有闯过，并且层数是第一层
        if (!data.is_enter && data.idx == 0)
        {
            _NineContent.ShowTowerSel(false);
        }
        // Once entered, or past floor 0, the shown floor is one past the server idx.
        if (data.is_enter || idx > 0)
        {
            idx = idx + 1;
        }
        // The floor selector hides at floor 0 and on every sixth floor.
        if (idx % 6 == 0)
        {
            _NineContent.ShowTowerSel(false);
        }
        // At _maxIdx, chapter 9 stays on its last floor (nineMax 18, idx 17) and other chapters
        // move to the next chapter at floor 0. Example: chapter 2 with idx 17 and entered becomes
        // chapter 3, floor 0.
        if (_curChapter == 9 && idx == _maxIdx)
        {

            nineMax = idx;
            idx--;
        }
        else
        {
            if (idx == _maxIdx)
            {
                isPassThisChapter = true;
                _curChapter = _curChapter + 1;
                idx = 0;
            }
        }
        List<cfg_level_lvlmis> allLvlTower = CfgDatabase.svrLevelConfig.get_levelmis_byChapter((uint)_curChapter);
        if (allLvlTower == null)
        {
            return;
        }
        // prelvlmis of the floor whose idx matches, or 0 when none; it anchors the tile window.
        for (int i = 0; i < allLvlTower.Count; i++)
        {
            cfg_level_lvlmis item = allLvlTower[i];
            if (item.idx == idx)
            {
                prelvlmis = item.prelvlmis;
                break;
            }
        }
        // Counts are shown only when non-negative, and the buyable text differs for VIPs.
        if (data.reset_cnt >= 0)
        {

            _reset_cnt = data.reset_cnt;

            string freecnt = UIUtility.GetHtmlText("multiLvlInfo", "freecnt");
            _NineContent.SetResetCnt(DebugTrace.Printf(freecnt, data.reset_cnt.ToString()));
            string vipCanbuyCnt;
            if (PlayerManager.characterInfo.isVip)
            {
                vipCanbuyCnt = UIUtility.GetHtmlText("multiLvlInfo", "vipcanbuycnt");
            }
            else
            {
                vipCanbuyCnt = UIUtility.GetHtmlText("multiLvlInfo", "canbuycnt");               //“可购买次数： {0}”       
            }
            _NineContent.SetRestBuyCnt(DebugTrace.Printf(vipCanbuyCnt, data.can_buy_reset_cnt.ToString()));
        }
        if (data.can_buy_reset_cnt >= 0)
        {
            _can_buy_reset_cnt = data.can_buy_reset_cnt;
        }
        _NineContent.SetChapter(_curChapter);
        _setCurTowerInfo(prelvlmis, _curChapter);
        _setChapter();

    }
    /// <summary>
    /// Hides both dots, then shows them and returns true when the flag is on, data exists, a
    /// chapter has been entered, and resets remain or a VIP can still buy some.
    /// </summary>
    public bool SetTowerRed()
    {
        NetSocket.Request.s2c_get_lvlmis_res data = GameDataManager.levelData.get_lvlmis_data();
        RedPoint[0].SetActive(false);
        SweepRed.SetActive(false);
        if (setTowerRed)
        {
            if (data != null)
            {
                if (data.chapter != 0)
                {
                    if (data.reset_cnt > 0 || (data.can_buy_reset_cnt > 0 && PlayerManager.characterInfo.isVip ))
                    {
                        RedPoint[0].SetActive(true);
                        SweepRed.SetActive(true);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void RefreshTowerDropItemPage(Variant data)
    {
        if (data == null)
        {
            return;
        }
        // Stored for EnterLVL and the sweep list.
        _towerLvlData = data;
        _npcid = 0;
        List<Variant> itemData = GameDataManager.levelData.GetItems(data["tpid"]._int32, data["diff_lvl"]._int32)._arr;
        int cnt = 0;
        string exChange = SystemManager.database.GetLanguagePark("tower", "cnt");
        string exchangeName = SystemManager.database.GetLanguagePark("tower", "exchange");
        Variant item = null;
        int i;
        // Each drop item gets markup with its exchange_i text; item 0 links one click target and
        // the rest another.
        for (i = 0; i < itemData.Count; i++)
        {
            item = itemData[i];
            cnt = PlayerManager.bagPacks.GetItemCount(item["tpid"]._int32);
            exchangeName = SystemManager.database.GetLanguagePark("tower", "exchange_" + i);

            if(i==0){
                item["exchange"] = "<txt text=\"" + exchangeName + " \" onclick='onClkExchange' clickpar='openui:spiritAnmal' format='MtTfExchange'/>";
            }else{
                item["exchange"] = "<txt text=\"" + exchangeName + " \" onclick='onClkExchange' clickpar='openui:mdlg_scoreshop' format='MtTfExchange'/>";
            }
        }
        if (itemData != null)
        {
            _NineContent.SetDropAwd(itemData);
        }
        // In chapter 9 at the cap the floor label shows 18; otherwise it shows index - 1.
        if (_curChapter == 9 && nineMax == 18)
        {
            _NineContent.SetCurFloor("18", data["maxFloor"]._str);
        }
        else
        {
            _NineContent.SetCurFloor((data["index"]._int - 1).ToString(), data["maxFloor"]._str);
        }
        string floor = SystemManager.database.GetLanguagePark("tower", "floor");
        floor = DebugTrace.Printf(floor, data["index"]._str);
        // Fetches the floor records for the first-clear line.
        _onTowerProcess();
    }

    #region
    /// <summary>
    /// Builds tile data for the window of floors around prelvlmis, each with the chapter's floor
    /// count as maxFloor; nothing happens when the chapter or prelvlmis is not found.
    /// </summary>
    protected void _setCurTowerInfo(int prelvlmis, int chapter)
    {
        List<Variant> showInfo = new List<Variant>();
        List<cfg_level_lvlmis> data = CfgDatabase.svrLevelConfig.get_levelmis_byChapter((uint)chapter);   //常量
        if (data == null)
        {
            return;
        }
        //当前章节有多少层
        int chapterLen = data.Count;
        List<cfg_level_lvlmis> curData = _getCurPageInfo(prelvlmis, data);
        if (curData == null)
        {
            return;
        }
        for (int i = 0; i < curData.Count; i++)
        {
            cfg_level_lvlmis item = curData[i];
            if (item != null)
            {
                Variant td = GetTowerClientData((uint)prelvlmis, item);
                td["maxFloor"] = chapterLen;
                showInfo.Add(td);
            }
        }
        //显示层数的信息 
        if (nineMax != 18 || _curChapter != 9)
        {
            // nineMax is passed only at the chapter 9 cap; otherwise 0.
            _NineContent.SetTowerTileInfo(showInfo, 0);
        }
        else
        {
            _NineContent.SetTowerTileInfo(showInfo, nineMax);
        }
    }

    public Variant GetTowerClientData(uint prelvlmis, cfg_level_lvlmis lvlmisData)
    {
        Variant rslt = new Variant();
        string lvl = SystemManager.database.GetLanguagePark("tower", "name");
        // Compares the floor's prelvlmis with the current one: higher is enterable, equal is
        // enterable and selected, lower is neither, and EnterLVL then reports it as passed.
        // Example: with current 5, floors 4, 5 and 6 come out closed, selected and enterable.
        if (prelvlmis < lvlmisData.prelvlmis)
        {
            rslt["enter"] = true;
            rslt["select"] = false;
        }
        else if (prelvlmis == lvlmisData.prelvlmis)
        {
            rslt["enter"] = true;
            rslt["select"] = true;
        }
        else
        {
            rslt["enter"] = false;
            rslt["select"] = false;
        }
        cfg_client_general_lvlmis gconf = CfgDatabase.clientGeneralConfig.GetTowerLvlMis(lvlmisData.tpid);
        uint lvlName = CfgDatabase.svrLevelConfig.GetLevelMisFloor(lvlmisData);
        rslt["bossName"] = SystemManager.database.GetLanguagePark("monName", lvlmisData.lvlmis_boss.ToString());
        rslt["diff_lvl"] = lvlmisData.lvlmis_diff;
        rslt["gen_conf"] = cfg_root_base.ObjToVariant(gconf, string.Empty, false);
        rslt["index"] = lvlName;
        rslt["tpid"] = lvlmisData.tpid;
        rslt["chapter"] = lvlmisData.chapter;
        rslt["lvlname"] = DebugTrace.Printf(lvl, lvlName.ToString());
        return rslt;
    }


    /// <summary>
    /// Returns a 4-floor window aligned to even indices around the matching floor. For example,
    /// found at 5 gives begin 4 and floors 4 to 7, and found at 0 gives 0 to 3. Index 17 starts at
    /// 14 so the window ends on the last floor. end is clamped to len - 1. A prelvlmis that is not
    /// found returns null.
    /// </summary>
    protected List<cfg_level_lvlmis> _getCurPageInfo(int prelvlmis, List<cfg_level_lvlmis> arr)
    {
        int findIndex = -1;
        int len = arr.Count;
        List<cfg_level_lvlmis> rslt = null;
        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].prelvlmis == prelvlmis)
            {
                findIndex = i;
                break;
            }
        }
        if (findIndex != -1)
        {
            rslt = new List<cfg_level_lvlmis>();
            // An even index above 0 starts two earlier, e.g. 4 gives floors 2 to 5.
            if (findIndex % 2 == 0)
            {
                if (findIndex == 0)
                {
                    begin = findIndex;
                }
                else
                {
                    begin = findIndex - 2;
                }
            }
            else
            {
                // Odd index 17 starts three earlier, at 14.
                if (findIndex == 17)
                {
                    begin = findIndex - 3;
                }
                else
                {
                    begin = findIndex - 1;
                }
            }
            // end is capped at the last index; begin and end are fields reused here as scratch.
            end = begin + 3;
            if (end > len - 1)
            {
                end = len - 1;
            }
            while (begin <= end)
            {
                rslt.Push(arr[begin]);
                begin++;
            }
        }
        return rslt;
    }
    #endregion

    #region 本层记录
    public void _onTowerProcess()
    {
        // Replaces records with GetRecord's result across all floors.
        records = GameDataManager.levelData.GetRecord(0, 0, _lvlmisLen);
    }
    public void _onTowerBack(List<Variant> arr)
    {
        // Stores the records and redraws the first-clear line for the current floor.
        records = arr;
        refreshTowerRecord(records, _towerLvlData);
    }

    public void refreshTowerRecord(List<Variant> dataArr, Variant lvlData = null)
    {
        if (dataArr == null)
        {
            return;
        }
        Variant itm = new Variant();
        // The first record with the floor's ltpid supplies the name; with no match or no floor
        // data the not_yet text stays. The label updates only while the pad is shown.
        string name = SystemManager.database.GetLanguagePark("script_activity", "not_yet");
        for (int i = 0; i < dataArr.Count; i++)
        {
            Variant item = dataArr[i];
            if (item != null && lvlData != null)
            {
                if (item["ltpid"]._int32 == lvlData["tpid"]._int32)
                {
                    name = item["name"]._str;
                    string tm = UIUtility.get_time(item["tm"]._uint, true, true);
                    itm["tm"] = tm;
                    break;
                }
            }
        }
        if (IsShow())
        {
            _NineContent.SetFirstPass(name);
        }
        name = CfgDatabase.clientGeneralConfig.TransToSuperText(name);
        itm["name"] = name;
    }
    #endregion
    protected void _setChapter()
    {


    }
    public void EnterLVL()
    {
        string showTip = string.Empty;
        // Needs _towerLvlData from RefreshTowerDropItemPage; closed floors report hadpassed.
        if (_towerLvlData["enter"]._bool)
        {
            PadBase.cachePb = null;
            PadBase.callback = null;
            GUIManager.ScriptEnter.ToEnterScript(_towerLvlData["tpid"]._uint, (int)_npcid, _towerLvlData["diff_lvl"]._int32);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        }
        else
        {
            showTip = SystemManager.database.GetLanguagePark("script_activity", "hadpassed");
            UIToolTipManager.Instance.ShowPopTipMessage(showTip, PopTipMsgType.SYSMSG_TYPE_MSGBOX);
        }
    }

    //得到塔数据
    public Variant Get_towerLvlData()
    {
        return _towerLvlData;
    }

    #endregion 塔数据定制
    public void UpdateTowerData(NetSocket.Request.s2c_ply_msg data)
    {


        // subtp 1 updates reset counts, 2 redraws the floor page, and 3 redraws it and passes
        // sweep items to SaoDangOpenCB; the sweep list refreshes after every subtp.
        if (data.subtp == 1)
        {
            // Only positive values are applied here, so zeros leave the old counts.
            if (data.reset_cnt > 0)
            {
                _reset_cnt = (int)(data.reset_cnt);

                string freecnt = UIUtility.GetHtmlText("multiLvlInfo", "freecnt");

                _NineContent.SetResetCnt(DebugTrace.Printf(freecnt, data.reset_cnt.ToString()));

                string curcanbuycnt = UIUtility.GetHtmlText("multiLvlInfo", "canbuycnt");
            }
            if (data.can_buy_reset_cnt > 0)
            {
                _can_buy_reset_cnt = (int)(data.can_buy_reset_cnt);
            }
        }
        else if (data.subtp == 2)
        {
            _refreshTowerPage();
        }
        else if (data.subtp == 3)
        {
            _refreshTowerPage();
            if (data.itms != null)
            {
                List<cfg_level_lvlmis> chapterList = CfgDatabase.svrLevelConfig.get_levelmis_byChapter(data.chapter);
                int newIdx = (int)data.idx + 1;
                if (data.chapter < _towerLvlData["chapter"]._uint)
                {
                    newIdx = chapterList.Count;
                }
                SaoDangOpenCB(data);
            }
        }
        sweepUIOpenCallBack();
    }

    //成就副本扫荡
    public void SaoDangOpenCB(NetSocket.Request.s2c_ply_msg data)
    {
        // Ignored while the sweep panel is closed; tp 38 shows the received items.
        if (!nineSweepPanel.gameObject.activeSelf)
        {
            return;
        }
        _curSweepType = data.tp;
        if (data.tp == 30)
        {
            string str = SystemManager.database.GetLanguagePark("multiLvlInfo", "havePass");
        }
        else if (data.tp == 38)
        {
            SweepAwd.gameObject.SetActive(true);
            SweepAwd.Setdesc(string.Empty, false);
            SweepAwd.SetItem(data.itms);
        }
    }

    public void openSweepUI()
    {
        nineSweepPanel.gameObject.SetActive(true);
        sweepUIOpenCallBack();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        // Hides the floor model while the panel is open and records in flag whether it was
        // visible.
        if (GUIManager.pad_CopyMap._NineContent.ModelTrans.gameObject.activeSelf)
        {
            GUIManager.pad_CopyMap._NineContent.ModelTrans.gameObject.SetActive(false);
            flag = true;
        }
        else
        {
            flag = false;
        }
        // Seeing the dot once clears it and stops SetTowerRed from showing it again.
        if (RedPoint[0].activeSelf == true)
        {
            setTowerRed = false;
            RedPoint[0].SetActive(false);
            SweepRed.SetActive(false);
        }
    }

    protected void sweepUIOpenCallBack()
    {
        // Refreshes the sweep list and counts only while the pad is shown.
        if (!IsShow())
        {
            return;
        }
        List<Variant> data = getSweepChaInfos();
        nineSweepPanel.SetData(data);
        // This local _lvlData is the floor message, not the level config field.
        NetSocket.Request.s2c_get_lvlmis_res _lvlData = GameDataManager.levelData.get_lvlmis_data();
        nineSweepPanel.SetUIinfo(_lvlData.reset_cnt, _lvlData.can_buy_reset_cnt);
    }

    protected List<Variant> getSweepChaInfos()
    {
        List<cfg_client_general_chapter> cfg_chapter = CfgDatabase.clientGeneralConfig.GetChapterConf();
        List<Variant> multiLevel = CfgDatabase.svrLevelConfig.GetMultiLevel();
        if (cfg_chapter == null)
        {
            return null;
        }
        // Walks chapter config indices 8 down to 0, so the config needs at least 9 entries.
        int chapterIndex = 8;
        Variant item = new Variant();
        int maxLen = cfg_chapter.Count - 1;
        List<Variant> rslts = new List<Variant>();
        for (; chapterIndex >= 0; chapterIndex--)
        {
            item = cfg_root_base.ObjToVariant(cfg_chapter[chapterIndex], string.Empty, false);
            List<cfg_level_lvlmis> curchapter = CfgDatabase.svrLevelConfig.get_levelmis_byChapter(item["id"]._uint);
            item["cur"] = false;
            item["pass"] = false;
            // Chapters other than the current one show their floor count plus 1; the current one
            // shows _towerLvlData's index, so RefreshTowerDropItemPage must have run. Chapters
            // with lower ids are marked passed.
            item["floor"] = curchapter.Count + 1;
            item["maxfloor"] = curchapter.Count;
            item["cahpter"] = chapterIndex + 1;
            item["curCha"] = _curChapter;
            // Free resets plus buyable ones.
            item["maxcnt"] = _reset_cnt + _can_buy_reset_cnt;
            if (item["id"]._int32 == _curChapter)
            {
                item["cur"] = true;
                item["floor"] = _towerLvlData["index"];
            }
            else if (item["id"]._int32 < _curChapter)
            {
                item["pass"] = true;
            }
            rslts.Add(item);

        }
        return rslts;
    }

    public void buycntAndSweep(int cha)
    {
        _curselectCha = cha;
        NetSocket.Request.s2c_get_lvlmis_res _lvlmisData = GameDataManager.levelData.get_lvlmis_data();
        // When reset_cnt is not 0 the sweep goes out at once and the award request follows after
        // DelayAction's delay of 5. At 0, a buy must be possible and affordable before
        // _onClkAddCnt asks for confirmation.
        if (_lvlmisData.reset_cnt == 0)
        {
            uint ownYSCount = PlayerManager.characterInfo.yb;
            // Price key: the buyable maximum minus _can_buy_reset_cnt, e.g. maximum 5 with 3 left
            // gives 2. A negative key or a missing price row stops here.
            int restime = CfgDatabase.svrGeneralConfig.Get_buyLvlmis_reset_maxcnt() - _can_buy_reset_cnt;
            string notice;
            if (_can_buy_reset_cnt <= 0)
            {
                notice = SystemManager.database.GetLanguagePark("lan_panel", "copymap19");
                UIToolTipManager.Instance.ShowDialogTip(notice, null, null, true);
                return;
            }
            if (restime < 0)
            {
                return;
            }
            cfg_general_buy_lvlmis_reset_cnt buycnt = CfgDatabase.svrGeneralConfig.Get_buyLvlmis_reset_cnt(restime);
            if (buycnt == null)
            {
                return;
            }
            // With too little yb, the dialog offers shop page 2 and closes the sweep panel.
            if (ownYSCount < buycnt.cost_yb)
            {
                string ysStr = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
                UIToolTipManager.Instance.ShowDialogTip(ysStr, () =>
                {
                    GUIManager.PadShop.SetCurrentToggle(2);
                    GUIManager.PadShop.ShowPad(true);
                    nineSweepPanel.gameObject.SetActive(false);
                }, null, true, "", "");
            }
            else
            {
                _onClkAddCnt();
            }
        }
        else
        {
            SendSweepTowerMsg(cha);
            DelayAction(5, getTowerSweepAwd);

        }

    }




    void _onClkAddCnt()
    {
        // Uses the same price key as buycntAndSweep and, on confirm, calls _sendAddResetCnt.
        int restime = CfgDatabase.svrGeneralConfig.Get_buyLvlmis_reset_maxcnt() - _can_buy_reset_cnt;
        if (restime < 0)
        {
            return;
        }
        string message = SystemManager.database.GetLanguagePark("team_lvl", "resetcnt");
        cfg_general_buy_lvlmis_reset_cnt buycnt = CfgDatabase.svrGeneralConfig.Get_buyLvlmis_reset_cnt(restime);
        if (buycnt == null)
        {
            return;
        }
        message = DebugTrace.Printf(message, buycnt.cost_yb.ToString());
        string warningAgain = SystemManager.database.GetLanguagePark("UIMBCheck", "not_warning_again");
        UIToolTipManager.Instance.ShowDialogTip(message, _sendAddResetCnt, null, true, "", "");
    }

    protected void _sendAddResetCnt()
    {
        // Sends the buy (subtp 1) before the sweep (subtp 3), then requests the awards after the
        // delay.
        SendlvlTowerMsg(1);
        SendSweepTowerMsg(_curselectCha);
        DelayAction(5, getTowerSweepAwd);

    }

 

    //扫荡下一次性的奖励
    public void getTowerSweepAwd()
    {
        // Requests sweep awards as subtp 4.
        SendlvlTowerMsg(4);
    }

    public void SendlvlTowerMsg(int number)
    {
        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
        req.tp = 30;
        // Every floor message uses tp 30; subtp 4 also carries ltpid 999.
        if (number == 4)
        {
            req.ltpid = 999;
        }
        req.subtp = (uint)number;
        NetworkManager.ClientHandle.Send(req);
    }

    public void SendSweepTowerMsg(int chapter)
    {
        NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
        req.tp = 30;
        // Sweeps the given chapter as subtp 3; replies arrive through UpdateTowerData.
        req.subtp = 3;
        req.chapter = (uint)chapter;
        NetworkManager.ClientHandle.Send(req);
    }
    #endregion
    #region 红点

    /// <summary>
    /// 检查红点状况
    /// 普通 精英 英雄 组队副本
    /// 
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public bool CheckRedPoint(int type)
    {
        // RedPoint[type + 1] follows RefreshRedData; the main panel flag is only ever turned on
        // here.
        if (RefreshRedData(type))
        {
            RedPoint[type + 1].SetActive(true);
            GUIManager.MainGUIPanel.RedBack(true, 6);
            return true;
        }
        else
        {
            RedPoint[type + 1].SetActive(false);
        }
        return false;
    }

    public bool canRed(int index, int torp)
    {
        // The flag arrays must exist, so InitNeedLvl must have run, and index must lie inside the
        // list.
        if (torp == 0)
        {
            return setCopyRed1[index];
        }
        else
        {
            return setCopyRed2[index];
        }
    }

    void CancelRed(int index, int torp)
    {
        // Clears the same flag canRed reads; the arrays must already exist.
        if (torp == 0)
        {
            setCopyRed1[index] = false;
        }
        else
        {
            setCopyRed2[index] = false;
        }
    }
    #endregion

    #region 未开启提示
    void AssignLtpids()
    {
    }

    #endregion

    #region 普通副本刷新

    /// <summary>
    /// Read and written only in Update.
    /// </summary>
    private float CurrentTime;
    #endregion

    public void NoOpenTips()
    {
        List<cfg_client_general_lvl> _lvlconf = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(TorP);
        // Quotes the first entry's first attchk min.
        UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "copymap20"), _lvlconf[0].attchk[0].min + ""), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    public GameObject NoOpen;

    /// <summary>
    /// Colour prefix for the bottom count text, set by ShowSingleLvlLimit; it is null before the
    /// first call, which concatenates as an empty string.
    /// </summary>
    string singleLimitColor;

    public void ShowSingleLvlLimit(string limit, string color)
    {
        singleLimitColor = color;
        // Shows lab_limit only for a non-empty limit.
        if (limit == string.Empty)
        {
            lab_limit.gameObject.SetActive(false);
        }
        else
        {
            lab_limit.gameObject.SetActive(true);
            lab_limit.text = limit;
        }
    }

    public UIToggle teamToggle;

    /// <summary>
    /// 0 reads the solo entry list and 1 the team list; config lookups, the card layout and the
    /// entry paths branch on it.
    /// </summary>
    private int TorP = 0;
    public UILabel teamLab;
    public UIButton addCountBtn;

    public int GetTemCardCount()
    {
        // CopyCountArr must already have been built.
        return CopyCountArr.Count;
    }

    void TeamDataRefresh()
    {
        string TeamStr = SystemManager.database.GetLanguagePark("teampCopy", "teamLab");
        int memberCount = GameDataManager.teamData.TeamPlayNum();
        string cnt = string.Empty;
        // Green at 3 or more members, the count EnterCopyMap needs, and red below that.
        if (memberCount >= 3)
        {
            cnt = "00FF00";
        }
        else
        {
            cnt = "FF0000";
        }
        teamLab.text = DebugTrace.Printf(TeamStr, cnt, memberCount.ToString());
    }

    void teamOrPerson()
    {
        // Team mode shows the member count and hides both add buttons; solo mode does the reverse.
        if (TorP == 1)
        {
            teamLab.gameObject.SetActive(true);
            addCountBtn.gameObject.SetActive(false);
            AddItemBtn.gameObject.SetActive(false);
        }
        else
        {
            teamLab.gameObject.SetActive(false);
            addCountBtn.gameObject.SetActive(true);
            AddItemBtn.gameObject.SetActive(true);
        }
    }

    public void OpenCopyMapTip()
    {
        // The help text key follows TorP.
        if (TorP == 0)
        {
			UIToolTipManager.Instance.ShowHelpTip( SystemManager.database.GetLanguagePark ( "fuben","help1") );
        }
        else
        {
			UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark ( "fuben","help2") );
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void OpenDestiny()
    {
        // Clears PadBase.cachePb and PadBase.callback and sets needCallBack before opening the
        // destiny pad.
        PadBase.cachePb = null;
        PadBase.callback = null;
        PadBase.needCallBack = true;
        GUIManager.pad_Destiny.ShowPad(true);
    }
}
