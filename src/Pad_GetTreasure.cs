/*
 * Runs a treasure panel with seven tabbed pages: world drop list, neutral multi-player maps, world
 * bosses, upgrade-boss maps, the Sinister zone, single bosses and new single bosses. A toggle in
 * group 310 sets _pageIdx (0 to 6) and shows that page's objects. onOpenWorldBoss then calls
 * reflushPageData, which runs that page's builder from client config and GameDataManager data. The
 * builders write shared state (_curLvlData, _curlvl, _curCostTp, NeutralMapDownData, monsterArr,
 * checkRed) that the enter, buy and sweep handlers read later, so a page must be built before its
 * buttons act. Respawn countdowns compare respawn times with server time in seconds, and Update
 * ticks the upgrade-boss countdowns every frame.
 */
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using UnityEngine;
using System;
using Mogo.Util;
using Cross;
using System.Linq;
using Object = UnityEngine.Object;
using NetSocket;
using NetSocket.Request;
using UnityEngine.UI;

public class Pad_GetTreasure : PadBase
{
    private const int NUM = 8;

    private const int _onePageMax = 8;
    private const int DELAY = 500;

    public UITexture Bg;
    public UITexture ClipBg1;
    public UITexture ClipBg2;
    public UILabel SinisterZoneTips;

    public GameObject WorldTrusteeship;
    public GameObject NeutralMap;
    public GameObject WorldBossMap;
    public GameObject UpLvBossMap;
    public GameObject SingleBossMap;
    public GameObject NewSingleMap;
    public GameObject BossMapRightPanel;

    public UIToggle Trusteeship;
    public GameObject NeutralRed;
    public GameObject SingleBossRed;
    public GameObject NewSingleRed;
    public UIToggle Neutral;
    public UIToggle WorldBoss;
    public UIToggle UpLvBoss;
    public UIToggle SinisterZone;
    public UIToggle SingleBoss;
    public UIToggle newSingle;
    public UIGrid ToggleGrid;
    public WorldTrusteeshipCtr[] WorldTrusteeshipChild;

    public NeutralMapCtr[] NeutralMapChild;
    public GuiBagItem[] NeatralMapAwards;
    public UIScrollView NeatralMapScrollView;
    public UILabel LastText;
    public UILabel ItemText;

    public List<WorldBossChild> WorldBossChilds;
    public List<SingleBossChild> SingleBossChilds;
    public List<NewSingleChild> NewSingleChilds;
    public GuiBagItem[] worldBossAwards;
    public UILabel KillerName;
    public UIScrollView BossAwardScrollView;
    public GameObject BuyitemBtn;
    public GameObject ShowcntBtn;
    public GameObject Modeldrag;
    public GameObject worldRightPart;
    public GameObject singleRightPart;
    public GameObject newSingleRightPart;
    public UIToggle[] diffTog;
    public UILabel freeCntLab;
    public UILabel VIPCntLab;
    public GameObject singleLock;
    public UISprite[] singleStars;
    public UpLvMapCtr[] UpLvMapChild;
    public GuiBagItem[] UpLvMapAwards;
    public UIScrollView UpLvMapScrollView;
    public UILabel UpLvLastText;
    public UILabel UpLvItemText;
    public GameObject UpLvShowcntBtn;
    public GameObject UpLvBuyitemBtn;
    /// <summary>
    /// Chooses which left toggle OpenContent switches on: 1 Trusteeship, 2 Neutral, 3 WorldBoss, 4
    /// UpLvBoss, 5 SinisterZone, 6 SingleBoss, 7 newSingle. OnDisable resets it to 2, so a caller
    /// that wants another page must set it before the panel is enabled.
    /// </summary>
    public int OpenType = 2;
    /// <summary>
    /// Sub-entry that is first-clicked on the neutral page, and on the upgrade-boss page when
    /// OpenType is 4. OnDisable resets it to 0.
    /// </summary>
    public int SmallType = 0;
    /// <summary>
    /// Index of the selected entry in SingleBossChilds. Other code sets it, and it must stay inside
    /// the list or the lookups in selectSinBoss, RefreshSingleData and getLvlCntInfo fail.
    /// </summary>
    [HideInInspector] public int singleType;
    /// <summary>
    /// Index of the selected entry in WorldBossChilds; selectBoss refreshes that child.
    /// </summary>
    [HideInInspector] public int worldType;
    /// <summary>
    /// Index of the selected entry in NewSingleChilds, read by GotoWorldBoss and selectNewSingle.
    /// </summary>
    [HideInInspector] public int newSingleType;
    /// <summary>
    /// When not -1, overrides SmallType as the neutral map entry that _SetMultilevelTitle
    /// first-clicks. OnDisable resets it to -1.
    /// </summary>
    public int urlType = -1;
    public UILabel[] titlelab;
    public UILabel btnLab;
    public BossInfoPanel bossInfoPanel;

    public UILabel TakeTreasureLab;
    public UILabel gotolab;
    public UILabel UpLvBossMapBtnlab;

    public UILabel monName;
    public UILabel monMap;
    public UILabel monState;

    public UILabel newSingleState;
    public UILabel newSingleTime;

    public GameObject buyVIP;

    public SingleSweepAwd singleSweeppanel;
    public UILabel[] lab_labels;


	[Header ("X适配")]
	public UIWidget uiwidgetFit;

    /// <summary>
    /// Free entry count left after RefreshSingleCnt takes out the VIP share. When it and
    /// singleVIPCnt are both zero, single-boss entry and sweep show an error tip instead of acting.
    /// </summary>
    private int singleCnt;
    private int singleVIPCnt;
    public GameObject Effect;

    /// <summary>
    /// Selected neutral map row. The tab handler sets it to -1 so the next InitNeutralMapDown call
    /// is not skipped by its same-index check.
    /// </summary>
    int CurrentNeutralIndex;

    /// <summary>
    /// Cost type of the selected level's entry cost, or 0 when it has none. The cost builders reset
    /// it, and enter and sweep requests pass it on.
    /// </summary>
    private int _curCostTp;
    public Transform bossModelTrs;

    /// <summary>
    /// Monster id of the selected boss. It is used for travel in GotoTrans and for
    /// normal-difficulty drops in RefreshShown.
    /// </summary>
    private int CurrentBossMid;
    /// <summary>
    /// Monster id of the second-difficulty boss. InitWorldBoss overwrites it only when the message
    /// carries "mid2", so otherwise it keeps the previous boss's value.
    /// </summary>
    private int CurrentBossMid2;
    private int CurrentSelectBoss;
    /// <summary>
    /// First value of the "Reincarnation" common config list. A new single boss can be entered
    /// below its open level when carrlvl reaches this value.
    /// </summary>
    private int carrLimit;

    /// <summary>
    /// Current page: 0 trusteeship, 1 neutral, 2 world boss, 3 upgrade boss, 4 Sinister zone, 5
    /// single boss, 6 new single boss. Builders and button handlers branch on it.
    /// </summary>
    public uint _pageIdx = 0;
    /// <summary>
    /// Item tpid used to preselect the world boss that drops it. Zero means none, and setShowData
    /// then selects the first row.
    /// </summary>
    int _composeTpid = 0;

    int CurrentUpLvIndex;

    /// <summary>
    /// 当前多人等级配置的ltpid
    /// </summary>
    protected int _multiLvlConfLtpid;
    /// <summary>
    /// Level config of the entry last built by a cost builder. EnterNeutralMap and clkVipBuy read
    /// it, so they depend on that builder having run.
    /// </summary>
    protected cfg_level_lvl _curLvlData;
    /// <summary>
    /// Difficulty key into _curLvlData.diff_lvl, taken from GetDiff's "lv" value. getLvlCntInfo
    /// treats 0 as 1.
    /// </summary>
    protected int _curlvl;
    /// <summary>
    /// Item and count required by the current level's entry cost. buyitem buys them and
    /// SetItemColor re-checks them against the bag.
    /// </summary>
    private int itemId;
    private int itemCnt;
    uint oldltpid;

    /// <summary>
    /// Award Variant for the selected level and difficulty. _setSingleLvlAwd fills it on both the
    /// neutral and the upgrade-boss pages, and the callers show one award slot per element.
    /// </summary>
    public Variant NeutralMapDownData;

    public BossArea[] BossInfo;
    public BossArea[] UpLvBossInfo;

    /// <summary>
    /// Distinct boss configs found across all difficulties of the selected multi-level. The
    /// builders rebuild it on every call.
    /// </summary>
    public List<cfg_client_general_worldboss_boss> monsterArr = new List<cfg_client_general_worldboss_boss>();



    /// <summary>
    /// Lets reflushPageData2 read the "live" text into _live only on its first run.
    /// </summary>
    private bool _isfirstOpen = true;
    /// <summary>
    /// Cached world boss rows as Variants keyed by mid. GetAllBossData adds to them, and
    /// tofreshSingle, onBossliveChange and onLevelUp update them in place.
    /// </summary>
    private List<Variant> _worldBossData = new List<Variant>();
    private string _live = string.Empty;
    /// <summary>
    /// Rows whose boss is still dead when setShowData last ran.
    /// </summary>
    private List<Variant> _leftData = new List<Variant>();
    private bool _hasPro;
    private bool _needPro;
    private bool _hasListener = false;
    private int bossLength;
    private int _curPage = 1;
    private int _maxPage = 1;
    private bool _toOpen;
    private long _startTm;
    private uint _midOpen;
    private bool _tipPro;
    private int _lastmid;

    protected override void Awake()
    {
        // Start value for the Sinister zone id. SetSinisterZone replaces it with an entry from the
        // "xianedidai" list.
        SinisterId = CfgDatabase.clientGeneralConfig.GetCommonConfInt("jinzhongSTFB");

        // Drag handlers are registered once here. Each one adds its UIDragRotation lazily on the
        // first drag.
        UIEventListener.Get(Modeldrag).onDrag += new UIEventListener.VectorDelegate(DragModel);

        UIEventListener.Get(UpLvBossInfo[0].modepanel.gameObject).onDrag += DragModel1;
        UIEventListener.Get(UpLvBossInfo[1].modepanel.gameObject).onDrag += DragModel2;

        SinisterZoneTips.text = SystemManager.database.GetLanguagePark("leveldesc", "level_tips_933");
        initlab();
        // Star counts per difficulty: index 0 for the first difficulty toggle, index 1 for the
        // second. RefreshStarData fills them and RefreshShown reads them.
        starCnt = new int[2] {0, 0};
        // Only the first element of the list is used as the carrlvl limit.
        carrLimit = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("Reincarnation")[0];

        AdjustForIpx(null, uiwidgetFit);
    }

    private void CheckToggleShow()
    {
        // Each loop pass below reads page data (9, i + 1), so toggle i follows open-page entry i +
        // 1. A toggle with no entry keeps its current active state.
        OpenSystemPageData data = SystemManager.database.getOpenSystemPageDataById(9, 1);
        for (int i = 0; i < 7; i++)
        {
            data = SystemManager.database.getOpenSystemPageDataById(9, i + 1);
            if (data != null)
            {
                // A toggle is hidden when the player's level or carrlvl falls short of that
                // entry's OpenLevel or OpenCarrlvl, and shown otherwise.
                if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, data.OpenLevel, PlayerManager.characterInfo.carrlvl, data.OpenCarrlvl))
                {
                    switch (i)
                    {
                        case 0:
                            Trusteeship.gameObject.SetActive(false);
                            break;
                        case 1:
                            Neutral.gameObject.SetActive(false);
                            break;
                        case 2:
                            WorldBoss.gameObject.SetActive(false);
                            break;
                        case 3:
                            UpLvBoss.gameObject.SetActive(false);
                            break;
                        case 4:
                            SinisterZone.gameObject.SetActive(false);
                            break;
                        case 5:
                            SingleBoss.gameObject.SetActive(false);
                            break;
                        case 6:
                            newSingle.gameObject.SetActive(false);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (i)
                    {
                        case 0:
                            Trusteeship.gameObject.SetActive(true);
                            break;
                        case 1:
                            Neutral.gameObject.SetActive(true);
                            break;
                        case 2:
                            WorldBoss.gameObject.SetActive(true);
                            break;
                        case 3:
                            UpLvBoss.gameObject.SetActive(true);
                            break;
                        case 4:
                            SinisterZone.gameObject.SetActive(true);
                            break;
                        case 5:
                            SingleBoss.gameObject.SetActive(true);
                            break;
                        case 6:
                            newSingle.gameObject.SetActive(true);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        // The grid component is turned on after the active states change, so it runs over the
        // toggles that are now shown.
        ToggleGrid.enabled = true;
    }

    private void initlab()
    {
        titlelab[0].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab1");
        titlelab[1].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab2");
        titlelab[2].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab3");
        titlelab[3].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab4");
        btnLab.text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab5");

        TakeTreasureLab.text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab22");
        gotolab.text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab23");
        UpLvBossMapBtnlab.text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab5");



        // The tab labels are reached by child position. Neutral, SingleBoss and newSingle keep
        // their label at child 2, the other tabs at child 1, and each tab's child 0/0 holds a
        // second copy of the text.
        Neutral.transform.GetChild(2).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_34");
        Neutral.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_34");
        SingleBoss.transform.GetChild(2).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("selfboss", "titlename");
        SingleBoss.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("selfboss", "titlename");
        WorldBoss.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab8");
        WorldBoss.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("uiforge", "uiforge_lab8");
        UpLvBoss.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("mapName", "818");
        UpLvBoss.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("mapName", "818");
        SinisterZone.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activity", "risk1");
        SinisterZone.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activity", "risk1");
        newSingle.transform.GetChild(2).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("selfboss_old", "titlename");
        newSingle.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("selfboss_old", "titlename");

        // The fixed labels are filled only when the array has exactly 17 entries. With any other
        // length they keep their prefab text.
        if (lab_labels.Length == 17)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("mapName", "421");
            lab_labels[1].text = SystemManager.database.GetLanguagePark("activity", "risk2");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("team_lvl", "diffmsg1");
            lab_labels[3].text = SystemManager.database.GetLanguagePark("team_lvl", "diffmsg2");
            lab_labels[4].text = SystemManager.database.GetLanguagePark("activity", "risk3");
            lab_labels[5].text = SystemManager.database.GetLanguagePark("activity", "risk4");
            lab_labels[6].text = SystemManager.database.GetLanguagePark("activity", "risk5");
            lab_labels[7].text = SystemManager.database.GetLanguagePark("activity", "risk6");
            lab_labels[8].text = SystemManager.database.GetLanguagePark("activity", "risk7");
            lab_labels[9].text = SystemManager.database.GetLanguagePark("scriptlevel", "sweep");
            lab_labels[10].text = SystemManager.database.GetLanguagePark("rank_panel", "rankTitleChallenge");
            lab_labels[11].text = SystemManager.database.GetLanguagePark("activity", "risk2");
            lab_labels[12].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab17");
            lab_labels[13].text = SystemManager.database.GetLanguagePark("activity", "risk8");
            lab_labels[14].text = SystemManager.database.GetLanguagePark("snaxing", "tiaojian");
            lab_labels[15].text = SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab17");
            lab_labels[16].text = SystemManager.database.GetLanguagePark("activity", "risk2");
        }

    }

    protected override void Start()
    {
        base.Start();
        // Sends one c2s_get_line_info request when the panel starts.
        requestLineData();
    }

    private void requestLineData()
    {
        c2s_get_line_info msg = new c2s_get_line_info();
        NetworkManager.ClientHandle.Send(msg);
    }

    public void CenterFinish()
    {
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // The background loads asynchronously. The callback puts the same texture on the full
        // background and both clip backgrounds, and skips all three if loading gave null.
        LuaHelper.LoadTexture("bg1", delegate(Texture2D tex)
            {
                if (null != tex)
                {
                    Bg.mainTexture = tex;
                    ClipBg1.mainTexture = tex;
                    ClipBg2.mainTexture = tex;
                }
            });
        // Toggle visibility is refreshed before OpenContent so the selected page reflects the
        // player's current level.
        CheckToggleShow();
        OpenContent(OpenType);
        // The VIP purchase button is shown only to players who are not VIP.
        buyVIP.SetActive(!PlayerManager.characterInfo.isVip);
    }

    private void OpenContent(int type)
    {
        // Exactly one toggle is set on, the one whose number matches type. A type outside 1 to 7
        // leaves them all off.
        Trusteeship.Set(type == 1);
        Neutral.Set(type == 2);
        WorldBoss.Set(type == 3);
        UpLvBoss.Set(type == 4);
        SinisterZone.Set(type == 5);
        SingleBoss.Set(type == 6);
        newSingle.Set(type == 7);
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        // Resets the entry parameters so the next opening starts on the neutral page with its
        // first or default entry. Callers must set them again after each close.
        OpenType = 2;
        SmallType = 0;
        urlType = -1;

        Trusteeship.Set(false);
        Neutral.Set(false);
        WorldBoss.Set(false);
        UpLvBoss.Set(false);
        SinisterZone.Set(false);
        SingleBoss.Set(false);
        newSingle.Set(false);
        // Releases the "bg1" texture that OnEnable loaded.
        LuaHelper.UnloadObject("bg1", false);
    }

    public void Close()
    {
        ShowPad(false);
    }

    public void LeftOptionValueChanged()
    {
        // Acts only when the current toggle turned on and belongs to group 310. The toggle that
        // turned off also passes through here and only plays the click sound.
        if (UIToggle.current.value && UIToggle.current.group == 310)
        {
            if (UIToggle.current.name == "Trusteeship")
            {
                _pageIdx = 0;
                UpLvBossMap.SetActive(false);
                WorldTrusteeship.SetActive(true);
                NeutralMap.SetActive(false);
                WorldBossMap.SetActive(false);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(false);
                SinisterContent.SetActive(false);
                BossMapRightPanel.SetActive(false);
                onOpenWorldBoss();
            }
            else if (UIToggle.current.name == "NeutralMap")
            {
                // Set to -1 so the first row click always rebuilds, even if it is the same row as
                // before.
                CurrentNeutralIndex = -1;
                _pageIdx = 1;
                UpLvBossMap.SetActive(false);
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(true);
                ScrollViewNeutral.SetActive(true);
                WorldBossMap.SetActive(false);
                SinisterContent.SetActive(false);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(false);
                BossMapRightPanel.SetActive(false);
                // Rebuilds cost text, the boss list and awards for the current neutral index
                // before the page refresh below.
                _setMultiLvlInfo();
                onOpenWorldBoss();
            }
            else if (UIToggle.current.name == "WorldBoss")
            {
                _pageIdx = 2;
                UpLvBossMap.SetActive(false);
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(false);
                WorldBossMap.SetActive(true);
                SinisterContent.SetActive(false);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(false);
                BossMapRightPanel.SetActive(true);
                onOpenWorldBoss();
                worldRightPart.SetActive(true);
                singleRightPart.SetActive(false);
                newSingleRightPart.SetActive(false);
            }
            else if (UIToggle.current.name == "UpLvBoss")
            {
                // Set to -1 so InitUpLvMapDown does not skip the first click on this tab.
                CurrentUpLvIndex = -1;
                _pageIdx = 3;
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(false);
                WorldBossMap.SetActive(false);
                UpLvBossMap.SetActive(true);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(false);
                SinisterContent.SetActive(false);
                BossMapRightPanel.SetActive(false);
                newSingleRightPart.SetActive(false);
                onOpenWorldBoss();
            }
            else if (UIToggle.current.name == "SinisterZone")
            {
                _pageIdx = 4;
                // The Sinister zone reuses the NeutralMap object but hides its scroll list and
                // shows SinisterContent. _sinisIndex is set to -1 so SetSinisterZone(0) in the
                // refresh is not skipped.
                _sinisIndex = -1;
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(true);
                WorldBossMap.SetActive(false);
                UpLvBossMap.SetActive(false);
                SinisterContent.SetActive(true);
                ScrollViewNeutral.SetActive(false);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(false);
                BossMapRightPanel.SetActive(false);
                newSingleRightPart.SetActive(false);
                // Binds one PetMapCtr per configured Sinister entry before onOpenWorldBoss fills
                // the page.
                InitSinisterCtr();

                onOpenWorldBoss();
            }
            else if (UIToggle.current.name == "SingleBoss")
            {
                _pageIdx = 5;
                UpLvBossMap.SetActive(false);
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(false);
                WorldBossMap.SetActive(false);
                SinisterContent.SetActive(false);
                SingleBossMap.SetActive(true);
                NewSingleMap.SetActive(false);
                BossMapRightPanel.SetActive(true);
                onOpenWorldBoss();
                worldRightPart.SetActive(false);
                singleRightPart.SetActive(true);
                newSingleRightPart.SetActive(false);
            }
            else if (UIToggle.current.name == "NewSingle")
            {
                _pageIdx = 6;
                UpLvBossMap.SetActive(false);
                WorldTrusteeship.SetActive(false);
                NeutralMap.SetActive(false);
                WorldBossMap.SetActive(false);
                SinisterContent.SetActive(false);
                SingleBossMap.SetActive(false);
                NewSingleMap.SetActive(true);
                BossMapRightPanel.SetActive(true);
                onOpenWorldBoss();
                worldRightPart.SetActive(false);
                singleRightPart.SetActive(false);
                newSingleRightPart.SetActive(true);
            }

        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    //荒野托管
    private void InitTrusteeshipContent()
    {
        // All slots are hidden first, then one slot is filled per config row for the player's
        // camp. The row count must not exceed WorldTrusteeshipChild.Length.
        for (int i = 0; i < WorldTrusteeshipChild.Length; i++)
        {
            WorldTrusteeshipChild[i].gameObject.SetActive(false);
        }

        List<cfg_client_general_worldDrop> wc = CfgDatabase.clientGeneralConfig.GetWorldDropConf((int)PlayerManager.characterInfo.camp);
        for (int i = 0; i < wc.Count; i++)
        {
            var mg = wc[i];
            // The map name comes from the "mapName" language table, keyed by the row's mapid.
            string mapName = SystemManager.database.GetLanguagePark("mapName", mg.mapid.ToString());//地图名称            
            WorldTrusteeshipChild[i].InitTrusteeship(i, mg.tpid, mg.mapid, mapName, (uint)mg.x, (uint)mg.y, mg.lvl);
        }
    }

    /// <summary>
    /// 选中中立地图
    /// </summary>
    /// <param name="index"></param>
    /// <param name="text"></param>
    public void InitNeutralMapDown(int index, string text, uint tpid = 0)
    {
        // Clicking the row that is already selected does nothing.
        if (CurrentNeutralIndex == index)
        {
            return;
        }

        CurrentNeutralIndex = index;
        // Cleared before the rebuild, so if _setMultiLvlInfo returns early no award list is left
        // from the previous row.
        NeutralMapDownData = null;
        // _setMultiLvlInfo returns the remaining-count text, or an empty string when the level has
        // no entry cost or its config is missing.
        LastText.text = _setMultiLvlInfo();

        if (NeutralMapDownData == null)
        {
            for (int i = 0; i < NeatralMapAwards.Length; i++)
            {
                NeatralMapAwards[i].gameObject.SetActive(false);
            }
            return;
        }

        var d = NeutralMapDownData;
        int itemsLength = NeutralMapDownData.Length;

        // Each award slot shows the item id of the matching award element. Slots past the award
        // count are hidden; awards past the slot count are not shown.
        for (int i = 0; i < NeatralMapAwards.Length; i++)
        {

            if (i < itemsLength)
            {
                NeatralMapAwards[i].gameObject.SetActive(true);
                NeatralMapAwards[i].SetValue(NeutralMapDownData._arr[i]["id"]._int);
            }
            else
            {
                NeatralMapAwards[i].gameObject.SetActive(false);
            }
        }

        NeatralMapScrollView.SetDragAmount(0.0f, 0.0f, false);
        // With no cost text, the label shows the caller's text and the count button is hidden.
        if (LastText.text == string.Empty)
        {

            LastText.text = text;
            ShowcntBtn.SetActive(false);
        }
        else
        {
            ShowcntBtn.SetActive(true);
        }

        // The label's name stores the tpid as a string.
        LastText.name = tpid.ToString();
    }


    /// <summary>
    /// 点击探险
    /// </summary>
    public void EnterNeutralMap()
    {
        // 无止境回廊
        if (_pageIdx == 4 && _sinisIndex == 0)
        {
            // The Sinister zone's first entry enters SinisterDataLtpid on SinisterMapID. Every
            // other case enters the level last built into _curLvlData.
            var DataArr = GameDataManager.playerEnterData.get_lvl_cnt_str((uint)SinisterDataLtpid);
            if (DataArr != null)
            {
                // cachePb and callback are members of PadBase, not declared in this class. They
                // are cleared before the level request is made.
                cachePb = null;
                callback = null;
                GameDataManager.levelData.enter_scritp((uint)SinisterDataLtpid, 0, _curlvl, false, _curCostTp, false, -1, SinisterMapID);
            }
        }
        else
        {
            // Without a built level config, the click only plays the sound.
            if (_curLvlData != null)
            {
                var DataArr = GameDataManager.playerEnterData.get_lvl_cnt_str((uint)_curLvlData.tpid);
                if (DataArr != null)
                {
                    cachePb = null;
                    callback = null;
                    GameDataManager.levelData.enter_scritp((uint)_curLvlData.tpid, 0, _curlvl, false, _curCostTp, false);
                }
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void selectBoss()
    {
        // worldType must be a valid index into WorldBossChilds.
        WorldBossChilds[worldType].RefreshData();
    }

    public void InitWorldBoss(int index, Variant msg)
    {
        CurrentSelectBoss = index;
        // Every boss message must carry "mid". "mid2" and "ltpid" are optional, and when they are
        // missing the previous values stay.
        CurrentBossMid = msg["mid"]._int;
        if (msg["mid2"] != null)
        {
            CurrentBossMid2 = msg["mid2"]._int;
        }
        if (msg.ContainsKey("ltpid"))
        {
            CurrentBossLtpid = msg["ltpid"]._int;
        }
        // Updates the killer line, drop list and 3D model for this boss.
        _setCurBossInfo(msg);
    }

    private SingleBossChild nowBossItem;

    public void SetNowBossItem(SingleBossChild item)
    {
        nowBossItem = item;
    }

// Update is called once per frame
    void Update()
    {
        if (gameObject.activeSelf)
        {
            // The model's render queue is updated every frame, so it stays above the panel if NGUI
            // reorders its draw calls.
            SetUpRenderQueue();

            for (int i = 0; i < UpLvBossInfo.Length; i++)
            {
                if (UpLvBossInfo[i].isBackTime)
                {
                    // Server time is in milliseconds and is turned into seconds to match NextTime.
                    // For example, NextTime 10060 at server second 10000 shows 60 seconds; at
                    // 10060 or later the boss is shown alive and the countdown stops.
                    var serverTime = NetSocket.Connection.cur_server_tm / 1000;
                    var finalTime = (int)(UpLvBossInfo[i].NextTime - serverTime);
                    if (finalTime > 0)
                    {
                        UpLvBossInfo[i].ReliveTime.text = "[ff0000]" + UIUtility.get_time((uint)finalTime, true, true) + "[-]";
                    }
                    else
                    {
                        UpLvBossInfo[i].Kill.SetActive(false);
                        UpLvBossInfo[i].isBackTime = false;
                        UpLvBossInfo[i].ReliveTime.text = SystemManager.database.GetLanguagePark("worldBosssLvl", "alive");
                    }
                }
            }
        }
    }

    private void SetUpRenderQueue()
    {
        UIDrawCall dcs = null;
        if (bossModelTrs != null)
        {
            //获得UIdrawcall 的排序队列
            for (int i = 0; i < UIDrawCall.activeList.size; i++)
            {
                // Takes the last active draw call whose panel is named "Pad_GetTreasure". If none
                // is found, the model keeps its current queue.
                if (UIDrawCall.activeList[i].panel.name == "Pad_GetTreasure")
                {
                    dcs = UIDrawCall.activeList[i];
                }
            }
        }

        if (dcs != null)
        {
            // One above the panel's final queue, so the model draws over the panel's widgets. For
            // example, 3005 becomes 3006.
            int _finalQuene = dcs.finalRenderQueue + 1;
            setFinalQueu(bossModelTrs, _finalQuene);
        }
    }

    void setFinalQueu(Transform trans, int _finalQuee)
    {
        // Reading .materials or .material gives this renderer its own material instances, so only
        // this model's materials change, not the shared assets.
        foreach (SkinnedMeshRenderer _sk in trans.GetComponentsInChildren<SkinnedMeshRenderer>())
        {
            int _length = _sk.materials.Length;
            for (int _i = 0; _i < _length; _i++)
            {
                _sk.materials[_i].renderQueue = _finalQuee;
            }
        }

        foreach (MeshRenderer _m in trans.GetComponentsInChildren<MeshRenderer>())
        {
            _m.material.renderQueue = _finalQuee;
        }

        foreach (ParticleRenderer _p in trans.GetComponentsInChildren<ParticleRenderer>())
        {
            _p.material.renderQueue = _finalQuee;
        }

        foreach (ParticleSystem _pa in trans.GetComponentsInChildren<ParticleSystem>())
        {
            _pa.GetComponent<Renderer>().material.renderQueue = _finalQuee;
        }
    }

    public void GotoWorldBoss()
    {
        if (_pageIdx == 5)
        {
            // Single boss page. The checks run in order: second difficulty locked (curMaxDiff
            // below 1), then no entries left, then level. The first one that fails shows its tip.
            if (diffTog[1].value && SingleBossChilds[singleType].curMaxDiff < 1)
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("team_lvl", "premise1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            else if (singleCnt == 0 && singleVIPCnt == 0)
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-410"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            else if (nowBossItem != null)
            {
                // Difficulty 1 when the first difficulty toggle is on, otherwise 2.
                var isNormal = diffTog[0].value ? 1 : 2;
                if (PlayerManager.characterInfo.level_ >= nowBossItem.openLvl)
                    GameDataManager.levelData.enter_scritp((uint)CurrentBossLtpid, 0, isNormal, false, _curCostTp, false);
                if (PlayerManager.characterInfo.level_ < nowBossItem.openLvl)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("selfboss", "lv_notEnough"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                }
            }
        }
        else if (_pageIdx == 6)
        {
            // New single boss page. A dead boss blocks entry. Otherwise entry needs the child's
            // openLevel or a carrlvl of at least carrLimit.
            if (NewSingleChilds[newSingleType].isDead)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("selfboss", "reborn"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
            else if (PlayerManager.characterInfo.level >= NewSingleChilds[newSingleType].openLevel || PlayerManager.characterInfo.carrlvl >= carrLimit)
            {
                GameDataManager.levelData.enter_scritp((uint)CurrentBossLtpid, 0, 1, false, 0, false);
            }
            else if (PlayerManager.characterInfo.level < NewSingleChilds[newSingleType].openLevel)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("selfboss", "lv_notEnough"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
        }
        else
        {
            // World boss travel: VIP players take GotoWorldBossNow, which flies. Others walk via
            // GotoTrans(mid, false).
            if (PlayerManager.characterInfo.isVip)
            {
                GotoWorldBossNow();
                return;
            }
            if (GUIManager.MapPanel.getLinCount() > 1)
            {
                var msg = new c2s_change_line();
                msg.idx = 0;
                NetworkManager.ClientHandle.Send(msg);
                GameDataManager.playerFunData.SetChangeLineAction(() => GotoTrans(CurrentBossMid, false));
            }
            else
            {
                GotoTrans(CurrentBossMid, false);
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void GotoWorldBossNow()
    {
        // Same line handling as the non-VIP path, but with flying travel.
        if (GUIManager.MapPanel.getLinCount() > 1)
        {
            var msg = new c2s_change_line();
            msg.idx = 0;
            NetworkManager.ClientHandle.Send(msg);
            GameDataManager.playerFunData.SetChangeLineAction(() => GotoTrans(CurrentBossMid, true));
        }
        else
        {
            GotoTrans(CurrentBossMid, true);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        // Opening the panel requests boss kill info. onOpenWorldBoss refuses to build pages until
        // that killer data exists.
        if (isShow)
            GameDataManager.worldboss.GetBossKilledInfo();
    }

    public void onOpenWorldBoss()
    {
        // Does nothing while the panel is hidden or before any boss killer data is present.
        if (!IsShow() || GameDataManager.playerFunData.GetAllBossKiller() == null) return;
        reflushPageData();
    }

    private void reflushPageData()
    {
        // Page 0 is checked in its own if, not in the else-if chain below, so it rebuilds the drop
        // list and then falls through the remaining checks without a match.
        if (_pageIdx == 0)
        {
            setComPoseItemId(0);
            _setWorldDropInfo();
        }
        if (_pageIdx == 1)
        {
            setComPoseItemId(0);
            _SetMultilevelTitle();
        }
        else if (_pageIdx == 2)
        {
            // Refreshes the cached world boss rows and child widgets first, then the selected
            // child.
            reflushPageData2();
            selectBoss();
        }
        else if (_pageIdx == 5)
        {
            SetSingleBossData();
            selectSinBoss();
        }
        else if (_pageIdx == 3)
        {
            setComPoseItemId(0);
            _SetUpLvlevelTitle();
        }
        else if (_pageIdx == 4)
        {
            setComPoseItemId(0);
            SetSinisterZone(0);
        }
        else if (_pageIdx == 6)
        {
            reflushPageData2();
            // New single bosses are rebuilt before the selected child refreshes.
            InitNewSingleData();
            selectNewSingle();
        }
    }

    public void setComPoseItemId(int tpid)
    {
        _composeTpid = tpid;
    }

    public int getComposeItemId()
    {
        return _composeTpid;
    }

    protected void _setWorldDropInfo()
    {
        InitTrusteeshipContent();
    }

    private List<int> GetTempLtpid()
    {
        if (PlayerManager.characterInfo.camp == 1)
        {
            // Camp 1 and camp 2 each read their own config list; any other camp gets null. Callers
            // index the result directly, so the upgrade-boss page needs camp 1 or 2.
            return CfgDatabase.clientGeneralConfig.GetCommonConfIntList("zhengpaiSTFB");
        }
        else if (PlayerManager.characterInfo.camp == 2)
        {
            return CfgDatabase.clientGeneralConfig.GetCommonConfIntList("xiepaiSTFB");
        }
        return null;
    }

    protected void _SetUpLvlevelTitle()
    {
        var mgs = GetTempLtpid();
        for (int i = 0; i < UpLvMapChild.Length; i++)
        {
            // Slots with a configured ltpid are activated and bound. Other slots get a null config
            // and keep their current active state.
            if (i < mgs.Count)
            {
                var data = CfgDatabase.clientGeneralConfig.GetMultiLvlConf(mgs[i], (int)PlayerManager.characterInfo.camp);
                UpLvMapChild[i].gameObject.SetActive(true);
                UpLvMapChild[i].InitNeutralMap(data, i);
            }
            else
            {
                UpLvMapChild[i].InitNeutralMap(null, i);
            }
        }

        UpLvMapScrollView.SetDragAmount(0.0f, 0.0f, false);
        // The first click goes to SmallType only when the panel was opened on page 4 with
        // SmallType 1 to 3. In every other case it goes to the first entry. For example, OpenType
        // 4 with SmallType 2 clicks the third entry.
        if (OpenType == 4 && SmallType != 0 && SmallType < 4)
        {
            UpLvMapChild[SmallType].FirstClick();
        }
        else
        {
            UpLvMapChild[0].FirstClick();
        }
    }

    public void InitUpLvMapDown(int index, string text, uint tpid = 0)
    {
        if (CurrentUpLvIndex == index)
        {
            return;
        }

        CurrentUpLvIndex = index;

        // Cleared before the rebuild so a failed build leaves every award slot hidden.
        NeutralMapDownData = null;
        // _setUpLvLvlInfo gives the remaining-count text and also fills NeutralMapDownData with
        // this level's awards.
        UpLvLastText.text = _setUpLvLvlInfo();

        if (NeutralMapDownData == null)
        {
            for (int i = 0; i < UpLvMapAwards.Length; i++)
            {
                UpLvMapAwards[i].gameObject.SetActive(false);
            }
            return;
        }

        var d = NeutralMapDownData;
        int itemsLength = NeutralMapDownData.Length;

        for (int i = 0; i < UpLvMapAwards.Length; i++)
        {

            if (i < itemsLength)
            {
                UpLvMapAwards[i].gameObject.SetActive(true);
                UpLvMapAwards[i].SetValue(NeutralMapDownData._arr[i]["id"]._int);
            }
            else
            {
                UpLvMapAwards[i].gameObject.SetActive(false);
            }
        }

        UpLvMapScrollView.SetDragAmount(0.0f, 0.0f, false);
        // With no cost text, the caller's text is shown and the count button is hidden.
        if (UpLvLastText.text == string.Empty)
        {

            UpLvLastText.text = text;
            UpLvShowcntBtn.SetActive(false);
        }
        else
        {
            UpLvShowcntBtn.SetActive(true);
        }

        UpLvLastText.name = tpid.ToString();
    }

    private void DragModel(GameObject go, Vector2 delta)
    {
        // The rotation component goes on the model's first child on the first drag.
        // _setCurBossInfo destroys those children, so the destroyed component then compares equal
        // to null and a new one is added on the next drag.
        if (_dragRotate == null)
        {
            _dragRotate = bossModelTrs.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (_dragRotate != null)
        {
            _dragRotate.OnDragObject(delta);
        }
    }
    private void DragModel1(GameObject go, Vector2 delta)
    {
        if (_dragRotate1 == null)
        {
            _dragRotate1 = UpLvBossInfo[0].modepanel.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (_dragRotate1 != null)
        {
            _dragRotate1.OnDragObject(delta);
        }
    }

    private void DragModel2(GameObject go, Vector2 delta)
    {
        if (_dragRotate2 == null)
        {
            _dragRotate2 = UpLvBossInfo[1].modepanel.transform.GetChild(0).gameObject.AddComponent<UIDragRotation>();
        }
        if (_dragRotate2 != null)
        {
            _dragRotate2.OnDragObject(delta);
        }
    }
    public string _setUpLvLvlInfo()
    {
        var templst = GetTempLtpid();
        // CurrentUpLvIndex must be a valid index into the camp's list; -1 would fail here.
        uint ltpid = (uint)templst[CurrentUpLvIndex];
        var multiConf = CfgDatabase.clientGeneralConfig.GetMultiLvlConf((int)ltpid, (int)PlayerManager.characterInfo.camp);
        _curLvlData = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        if (_curLvlData == null || multiConf == null)
        {
            return string.Empty;
        }

        var diffInfo = GameDataManager.playerEnterData.GetDiff(_curLvlData);
        // GetDiff chooses the difficulty whose diff_lvl entry drives cost, bosses and awards.
        _curlvl = diffInfo["lv"]._int;
        var diff = _curLvlData.diff_lvl[_curlvl];
        //头固费用
        string retext = string.Empty;
        //场景消耗
        _curCostTp = 0;
        // A positive cost type means entry uses a shared counter. The counter text comes from the
        // first cost's first share, and an extra item requirement applies only when expenditm has
        // a positive tpid.
        if (diff.cost_ch.tp > 0)
        {
            UpLvBuyitemBtn.SetActive(true);
            _curCostTp = diff.cost_ch.tp;
            retext = _setLevelNeed(diff.cost_ch.cost[0].share[0].tp);

            if (diff.cost_ch.cost[0].expenditm.Count > 0 && diff.cost_ch.cost[0].expenditm[0].tpid > 0)
            {
                cfg_level_expenditm data = diff.cost_ch.cost[0].expenditm[0];
                itemId = data.tpid;
                itemCnt = data.cnt;
                UpLvItemText.gameObject.SetActive(true);
                UpLvItemText.text = _setCondition(data.tpid, data.cnt);
                UpLvBuyitemBtn.SetActive(true);
            }
            else
            {
                UpLvItemText.gameObject.SetActive(false);
                UpLvBuyitemBtn.SetActive(false);
            }
        }
        else
        {
            UpLvBuyitemBtn.SetActive(false);
        }

        uint bossMid = 0;
        int mapId = (int)ltpid;

        monsterArr = new List<cfg_client_general_worldboss_boss>();
        // Gathers bosses for every difficulty map and adds each config once. The lookup passes
        // _curlvl, not the loop's lvl.
        for (int j = 0; j < multiConf.diff.Count; j++)
        {
            uint lvl = (uint)multiConf.diff[j].lvl;

            bossMid = (uint)multiConf.diff[j].mapid;
            List<cfg_client_general_worldboss_boss> bosses = CfgDatabase.clientGeneralConfig.getWorldBossConfByLtpid(bossMid, (uint)mapId, (uint)_curlvl
                , PlayerManager.characterInfo);

            for (int k = 0; k < bosses.Count; k++)
            {
                if (!monsterArr.Contains(bosses[k]))
                {
                    monsterArr.Add(bosses[k]);
                }
            }
        }

        for (int i = 0; i < UpLvBossInfo.Length; i++)
        {
            if (i < monsterArr.Count)
            {
                var data = monsterArr[i];
                uint respawntm = 0;
                string reliveText = string.Empty;
                long serverTm;
                int difSec = 0;
                if (data == null) continue;

                // A positive difSec means the boss is dead. Its countdown is shown, the kill
                // marker set and NextTime stored so Update can keep ticking it.
                var spwanData = GetBossReviveTime((uint)data.mid);
                if (spwanData != null)
                {
                    respawntm = spwanData.respawntm;
                    serverTm = NetSocket.Connection.cur_server_tm / 1000;
                    difSec = (int)(respawntm - serverTm);
                }
                if (difSec > 0)
                {
                    reliveText = UIUtility.get_time((uint)difSec, true, true);
                    UpLvBossInfo[i].isBackTime = true;
                    UpLvBossInfo[i].Kill.SetActive(true);
                    UpLvBossInfo[i].NextTime = respawntm;
                }
                else if (spwanData == null || difSec <= 0)
                {
                    UpLvBossInfo[i].isBackTime = false;
                    UpLvBossInfo[i].NextTime = 0;
                    UpLvBossInfo[i].Kill.SetActive(false);
                    reliveText = SystemManager.database.GetLanguagePark("worldBosssLvl", "alive");
                }
                UpLvBossInfo[i].ReliveTime.text = reliveText;

                cfg_client_general_worldboss_boss monconfig = CfgDatabase.clientGeneralConfig.getWorldBossConfById(data.mid, PlayerManager.characterInfo);
                int BossModleID = 0;
                // The model id comes from the config's image string. If it does not parse, the id
                // stays 0.
                int.TryParse(monconfig.image, out BossModleID);
                UpLvBossInfo[i].modepanel.SpawnNuiModel(UpLvBossInfo[i].modepanel.transform, BossModleID, monconfig.scale, 0, null, monconfig.y, 0, false);                

                serverTm = NetSocket.Connection.cur_server_tm / 1000;
            }
            else
            {
                UpLvBossInfo[i].isBackTime = false;
                UpLvBossInfo[i].NextTime = 0;
                UpLvBossInfo[i].Kill.SetActive(false);
            }
        }
        // Loads awards for this level and difficulty into NeutralMapDownData for InitUpLvMapDown.
        _setSingleLvlAwd(_curLvlData, _curlvl);

        return retext;
    }

    protected void _SetMultilevelTitle()
    {
        cfg_client_general_multi_level cgcm = CfgDatabase.clientGeneralConfig.GetMultilvlInfo((int)PlayerManager.characterInfo.camp);
        for (int i = 0; i < NeutralMapChild.Length; i++)
        {
            // Reads cgcm.lvl[i] for every child, so the camp's config needs at least as many
            // levels as NeutralMapChild has slots.
            cfg_client_general_multi_level_lvl cgcml = cgcm.lvl[i];
            NeutralMapChild[i].gameObject.SetActive(true);
            NeutralMapChild[i].InitNeutralMap(cgcml, i);
        }

        NeatralMapScrollView.SetDragAmount(0.0f, 0.0f, false);
        // A set urlType wins over SmallType when picking the entry to click first.
        if (urlType != -1)
        {
            NeutralMapChild[urlType].FirstClick();
        }
        else
        {
            NeutralMapChild[SmallType].FirstClick();
        }
    }

    public string _setMultiLvlInfo()
    {
        cfg_client_general_multi_level_lvl multiConfig = null;
        
        int maid = 0;
        // Page 4 reads the Sinister zone's ltpid with config index 1. Other pages look up the
        // ltpid and config from the neutral row index.
        if (_pageIdx == 4)
        {
            maid = SinisterDataLtpid;
            multiConfig = CfgDatabase.clientGeneralConfig.GetSinisterZoneInfo(maid, 1);
        }
        else
        {
            _multiLvlConfLtpid = CfgDatabase.clientGeneralConfig.GetMultilvlInfoLtpidByIndex(CurrentNeutralIndex, (int)PlayerManager.characterInfo.camp);
            // Every early return below gives an empty string and leaves NeutralMapDownData as the
            // caller set it.
            if (_multiLvlConfLtpid == 0)
            {
                return string.Empty;
            }
            maid = _multiLvlConfLtpid;
            multiConfig = CfgDatabase.clientGeneralConfig.GetMultilvlInfoLvlByIndex(CurrentNeutralIndex);
        }

        if (maid == 0)
        {
            return string.Empty;
        }
        if (multiConfig == null)
        {
            return string.Empty;
        }
       
        _curLvlData = CfgDatabase.svrLevelConfig.get_level_data((uint)maid);
        if (_curLvlData == null)
        {
            return string.Empty;
        }

        var diffInfo = GameDataManager.playerEnterData.GetDiff(_curLvlData);
        _curlvl = diffInfo["lv"]._int;
        // The difficulty picked by GetDiff decides the cost, the boss query and the awards.
        var diff = _curLvlData.diff_lvl[_curlvl];
        //头固费用
        string retext = string.Empty;
        _curCostTp = 0;
        //场景消耗
        if (diff.cost_ch.tp > 0)
        {
            BuyitemBtn.SetActive(true);
            _curCostTp = diff.cost_ch.tp;
            retext = _setLevelNeed(diff.cost_ch.cost[0].share[0].tp);
            var cost = diff.cost_ch.cost[0];
            if (cost.expenditm.Count > 0 && cost.expenditm[0].tpid > 0)
            {
                cfg_level_expenditm data = cost.expenditm[0];
                itemId = data.tpid;
                itemCnt = data.cnt;
                ItemText.gameObject.SetActive(true);
                ItemText.text = _setCondition(data.tpid, data.cnt);
                BuyitemBtn.SetActive(true);
            }
            else
            {
                ItemText.gameObject.SetActive(false);
                BuyitemBtn.SetActive(false);
            }
        }
        else
        {
            BuyitemBtn.SetActive(false);
        }

        uint bossMid = 0;
        int mapId = maid;

        monsterArr = new List<cfg_client_general_worldboss_boss>();
        for (int j = 0; j < multiConfig.diff.Count; j++)
        {
            uint lvl = (uint)multiConfig.diff[j].lvl;

            bossMid = (uint)multiConfig.diff[j].mapid;
            List<cfg_client_general_worldboss_boss> bosses = CfgDatabase.clientGeneralConfig.getWorldBossConfByLtpid(bossMid, (uint)mapId, (uint)_curlvl
                , PlayerManager.characterInfo);

            for (int k = 0; k < bosses.Count; k++)
            {
                if (!monsterArr.Contains(bosses[k]))
                {
                    monsterArr.Add(bosses[k]);
                }
            }
        }

        for (int i = 0; i < BossInfo.Length; i++)
        {
            if (i < monsterArr.Count)
            {
                // Boss cards past monsterArr.Count are hidden in the else branch. The others are
                // rebuilt from language and config data on every call.
                BossInfo[i].obj.SetActive(true);

                var data = monsterArr[i];
                uint respawntm = 0;
                string reliveText = string.Empty;
                long serverTm;
                int difSec = 0;
                if (data == null) continue;

                var spwanData = GetBossReviveTime((uint)data.mid);
                if (spwanData != null)
                {
                    respawntm = spwanData.respawntm;
                    serverTm = NetSocket.Connection.cur_server_tm / 1000;
                    // Seconds until respawn. Zero or less means the boss is alive.
                    difSec = (int)(respawntm - serverTm);
                }

                string _monID = data.mid.ToString();

                if (difSec > 0)
                {
                    reliveText = "[2A8C0C]" + UIUtility.get_time((uint)difSec, true, true);
                }
                else if (spwanData == null || difSec <= 0)
                {
                    reliveText = "[2A8C0C]" + SystemManager.database.GetLanguagePark("worldBosssLvl", "alive");
                }

                BossInfo[i].area.text = SystemManager.database.GetLanguagePark("areaName", _monID);
                BossInfo[i].BossName.text = SystemManager.database.GetLanguagePark("monName", _monID);
                BossInfo[i].ReliveTime.text = reliveText;
                BossInfo[i].DropItem.text = "[75400d]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_11") + "[-]" + '\n' + SystemManager.database.GetLanguagePark("gift", _monID);
                // The button's name holds the monster id, which OnClickAttenBeatBoss parses back.
                BossInfo[i].AttionBtn.name = _monID;
                BossInfo[i].AttionBtn.transform.GetChild(0).GetComponent<UILabel>().text= SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab21");

                serverTm = NetSocket.Connection.cur_server_tm / 1000;

                // Both reminder controls start hidden. Only a dead boss (difSec above 0) shows one
                // of them below.
                BossInfo[i].HasAttion.SetActive(false);
                BossInfo[i].AttionBtn.SetActive(false);

                cfg_client_general_worldboss_boss monconfig = CfgDatabase.clientGeneralConfig.getWorldBossConfById(data.mid, PlayerManager.characterInfo);
                BossInfo[i].modepanel.SpawnNuiModel(BossInfo[i].modepanel.transform, SystemManager.database.GetMonster(data.mid).modelId, monconfig.scale, 0, null);

                // Restores the normal countdown position, because the "die" case below moves the
                // label.
                BossInfo[i].ReliveTime.transform.localPosition = new Vector2(40, 128);

                if (difSec > 0)
                {
                    // The PlayerPrefs key beatBoss_<cid>_<mid> holds the respawn time the player
                    // subscribed to. If that time is still in the future, the subscribed marker
                    // shows; otherwise the button and "die" text show.
                    if (PlayerPrefs.HasKey(string.Concat("beatBoss_", PlayerManager.characterInfo.cid, "_", _monID)))
                    {
                        int hasRemainSeconds = PlayerPrefs.GetInt(string.Concat("beatBoss_", PlayerManager.characterInfo.cid, "_", _monID)) - Convert.ToInt32(serverTm);
                        if (hasRemainSeconds > 0)
                        {

                            BossInfo[i].HasAttion.SetActive(true);
                        }
                        else
                        {
                            BossInfo[i].AttionBtn.SetActive(true);
                            
                            BossInfo[i].ReliveTime.text = "[d61414]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
                            BossInfo[i].ReliveTime.transform.localPosition = new Vector2(34, 115);
                        }
                        // A stored time that differs from the current respawntm is from an earlier
                        // death. The key is deleted and the player can subscribe again. For
                        // example, a stored 5000 against a new respawntm of 7000 clears it.
                        if (PlayerPrefs.GetInt(string.Concat("beatBoss_", PlayerManager.characterInfo.cid, "_", _monID)) != respawntm)
                        {
                            PlayerPrefs.DeleteKey(string.Concat("beatBoss_", PlayerManager.characterInfo.cid, "_", _monID));

                            BossInfo[i].AttionBtn.SetActive(true);
                            
                            BossInfo[i].ReliveTime.text = "[d61414]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
                            BossInfo[i].ReliveTime.transform.localPosition = new Vector2(34, 115);
                        }
                    }
                    else
                    {
                        BossInfo[i].AttionBtn.SetActive(true);
                        
                        BossInfo[i].ReliveTime.text = "[d61414]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
                        BossInfo[i].ReliveTime.transform.localPosition = new Vector2(34, 115);
                    }
                }
            }
            else
            {
                BossInfo[i].obj.SetActive(false);
            }
        }
        _setSingleLvlAwd(_curLvlData, _curlvl);
        return retext;
    }

    public void OnClickAttenBeatBoss(GameObject go, GameObject hasBtn)
    {
        // go.name is the monster id that _setMultiLvlInfo wrote into the button name. Without
        // spawn data, respawntm stays 0 and remainSeconds goes negative.
        var diffData = GetBossReviveTime(uint.Parse(go.name));
        uint respawntm = 0;
        if (diffData != null)
        {
            respawntm = diffData.respawntm;
        }
        var serverTm = NetSocket.Connection.cur_server_tm / 1000;
        var remainSeconds = (int)(respawntm - serverTm);
        // Saves the respawn time under the per-character, per-monster key that _setMultiLvlInfo
        // checks.
        PlayerPrefs.SetInt(string.Concat("beatBoss_", PlayerManager.characterInfo.cid, "_", go.name), (int)respawntm);

        if (BossPushMesMgr.Instance != null)
        {
            // When the push manager exists, it gets a reminder keyed by hasBtn.name that fires
            // after remainSeconds.
            BossPushMesMgr.Instance.InsertBossRelivePushMsgInfo(hasBtn.name, 
                SystemManager.database.GetLanguagePark("lan_panel","gettrea1"), remainSeconds);
        }
        go.SetActive(false);
        hasBtn.SetActive(true);
        // Rebuilds the cards so the saved key is reflected at once.
        _setMultiLvlInfo();
    }

    public boss_spawn GetBossReviveTime(uint mid)
    {
        return GameDataManager.worldboss.GetBossData(mid);
    }

    /// <summary>
    /// 设置战场需求
    /// *适配多人战场不同等级
    /// </summary>
    /// <param name="ltpid"></param>
    /// <returns></returns>
    protected string _setLevelNeed(int ltpid)
    {
        string needText = string.Empty;
        cfg_general_level_share gdata = CfgDatabase.svrGeneralConfig.GetLevelShare((uint)ltpid);
        msg_lvlshare msgshare = GameDataManager.levelData.GetLvlShareByTp((uint)ltpid);

        string strcomm = SystemManager.database.GetLanguagePark("script_act", "last_cnt_1");
        // The server's remaining count for this share is used when known. Otherwise the count
        // falls back to the config's daily limit, the effect is shown and the red dot is assumed.
        // A count of zero or less gets the red colour tag.
        if (msgshare != null)
        {
            var have = msgshare.cntleft > 0 ? msgshare.cntleft.ToString() : "[ff0000]" + msgshare.cntleft.ToString();
            needText += DebugTrace.Printf(strcomm, new string[] {have});
            // The effect and the neutral tab's red dot follow whether any entries remain. Page 4
            // always hides the effect.
            Effect.SetActive(msgshare.cntleft != 0);
            if(_pageIdx == 1)
            {
                NeutralRed.SetActive(msgshare.cntleft != 0);
            }
            if(_pageIdx == 4)
            {
                Effect.SetActive(false);
            }

            // Read by CheckRedPoint after the builders run.
            checkRed = msgshare.cntleft != 0;
        }
        else
        {
            string r = gdata.dailyrep > 0 ? gdata.dailyrep.ToString() : "[ff0000]" + gdata.dailyrep.ToString();
            needText += DebugTrace.Printf(strcomm, new string[] { r });
            Effect.SetActive(true);
            if (_pageIdx == 1)
            {
                NeutralRed.SetActive(true);
            }
            if(_pageIdx == 4)
            {
                Effect.SetActive(false);
            }
            checkRed = true;
        }
        return needText;
    }

    private string _setCondition(int tpid, int cnt)
    {
        string condiText = SystemManager.database.GetLanguagePark("script_act", "needitm");
        string contxt = "[ff0000]";
        var itemPackCount = PlayerManager.bagPacks.GetItemCount(tpid);
        // The item text is green when the bag holds at least cnt and red otherwise. For example, 2
        // held against 3 needed is red.
        if (itemPackCount >= cnt)
        {
            contxt = "[00ff00]";
        }
        return condiText + contxt + SystemManager.database.GetLanguagePark("itemname", tpid.ToString()) + "*" + cnt;
    }

    private void _setSingleLvlAwd(cfg_level_lvl data, int lv)
    {
        // Awards for the given level tpid and difficulty go into the shared NeutralMapDownData for
        // the neutral, upgrade-boss and Sinister callers.
        NeutralMapDownData = GameDataManager.levelData.GetItems(data.tpid, lv);
    }

    //重置页面数据
    private void reflushPageData2()
    {
        _needPro = false;

        // The "live" text is read only once, on the first refresh.
        if (_isfirstOpen)
        {
            _isfirstOpen = false;
            _live = SystemManager.database.GetLanguagePark("script_act", "live");
        }

        List<boss_spawn> arr = getWorldBossArr(GameDataManager.worldboss.GetAllBossInfo());
        // Nothing changes when no spawn entry belongs to a world map.
        if (arr != null && arr.Count > 0)
        {
            GetAllBossData(arr, true);
        }
    }

    protected List<boss_spawn> getWorldBossArr(List<boss_spawn> bossArr)
    {
        var worldBosses = new List<boss_spawn>();
        for (int i = 0; i < bossArr.Count; i++)
        {
            boss_spawn waitCheck = bossArr[i];
            // Keeps only bosses whose configured map is in the world map list. Each boss's map
            // index is written into its idx, which changes the passed boss_spawn objects.
            int mapIndex = isWorldBoss(waitCheck);
            if (mapIndex == -1)
            {
                continue;
            }
            waitCheck.idx = (uint)mapIndex;
            worldBosses.Add(waitCheck);
        }
        // Sorted ascending by map index. For example, idx values 3, 0, 1 become 0, 1, 3.
        worldBosses.Sort((small, big) => small.idx.CompareTo(big.idx));
        return worldBosses;
    }

    protected int isWorldBoss(boss_spawn mon)
    {
        // Returns -1 when the boss has no config, otherwise the index of its map in the world map
        // list.
        cfg_client_general_worldboss_boss bossConf = CfgDatabase.clientGeneralConfig.getWorldBossConfById((int)mon.mid, PlayerManager.characterInfo);
        if (bossConf == null)
        {
            return -1;
        }

        return isWorldMap((uint)bossConf.mapid);
    }

    protected int isWorldMap(uint mapid)
    {
        List<cfg_client_general_wm> mapArr = CfgDatabase.clientGeneralConfig.getAllWorldmap();
        // Index of the first world map with this mapid, or -1 when none matches.
        for (int i = 0; i < mapArr.Count; i++)
        {
            if (mapArr[i].mapid == mapid)
            {
                return i;
            }
        }
        return -1;
    }

    private void tofreshSingle(boss_spawn mon)
    {
        for (int i = 0; i < _worldBossData.Count; i++)
        {
            var data = _worldBossData[i];
            // Updates the stored respawn time of the matching cached row. A boss still dead is
            // added to _leftData and marked dead. The scan stops at the first match.
            if (data["mid"]._uint == mon.mid)
            {
                data["respawntm"] = mon.respawntm;
                var serverTm = NetSocket.Connection.cur_server_tm / 1000;

                var respawntm = data["respawntm"]._int - Convert.ToInt32(serverTm);
                if (respawntm > 0)
                {
                    _needPro = true;
                    _leftData.Add(data);
                    onBossliveChange(data["mid"]._int, false);
                }
                return;
            }
        }
    }

    private void GetAllBossData(List<boss_spawn> bossArr, bool needFresh = false)
    {
        // Rows are added only when the cached count differs from the spawn count. IsHadAdd updates
        // the respawn time of rows that already exist.
        if (_worldBossData.Count != bossArr.Count)
        {
            for (int i = 0; i < bossArr.Count; i++)
            {
                boss_spawn data = bossArr[i];
                if (!IsHadAdd(data))
                {
                    cfg_monster_mon monconfig = CfgDatabase.svrMonsterConfig.get_monster_data(data.mid);
                    // A missing monster config, boss config or map name ends the whole method, so
                    // that call neither sorts, refreshes nor shows the list.
                    if (monconfig == null)
                    {
                        return;
                    }
                    cfg_client_general_worldboss_boss bconfig = CfgDatabase.clientGeneralConfig.getWorldBossConfById((int)data.mid, PlayerManager.characterInfo);
                    if (bconfig == null)
                    {
                        return;
                    }
                    // Bosses of the other camp are skipped; camp 0 in config means every camp.
                    if (bconfig.camp > 0 && bconfig.camp != PlayerManager.characterInfo.camp)
                    {
                        continue;
                    }
                    uint mapid = (uint)bconfig.mapid;

                    string mapStr = SystemManager.database.GetLanguagePark("mapName", mapid.ToString() + string.Empty);
                    if (mapStr == null)
                    {
                        return;
                    }
                    string mapstr = mapStr;
                    var descText = SystemManager.database.GetLanguagePark("script_act", "desc2");
                    descText = DebugTrace.Printf(descText, new string[] { bconfig.level.ToString(), mapstr });
                    var mapText = SystemManager.database.GetLanguagePark("script_act", "1line");
                    Variant vo = APP.createGroup("respawntm", data.respawntm, "mid", data.mid, "lvl", bconfig.level.ToString(), "map", mapstr + mapText,
                        "name", SystemManager.database.GetLanguagePark("monName", bconfig.mid.ToString()), "img", bconfig.boss_img.ToString(),
                        "bg", "tilemap_" + data.mid, "script", descText, "pos", bconfig.transpos.ToString());

                    if (!bconfig.color.IsNullOrEmpty())
                    {
                        vo["color"] = bconfig.color;
                    }

                    _worldBossData.Add(vo);
                }
            }

            // Sorted by level ascending, then by mid. For example, level 50 mid 300 comes before
            // level 60 mid 100.
            _worldBossData.Sort((small, big) =>
            {
                if (small["lvl"]._uint < big["lvl"]._uint)
                {
                    return -1;
                }
                if (small["lvl"]._uint > big["lvl"]._uint)
                {
                    return 1;
                }
                return small["mid"]._uint.CompareTo(big["mid"]._uint);
            });
        }

        // Refreshes respawn times and dead flags for every spawn passed in, even when no rows were
        // added.
        if (needFresh)
        {
            for (int i = 0; i < bossArr.Count; i++)
            {
                boss_spawn data = bossArr[i];
                tofreshSingle(data);
            }
        }

        if (IsShow())
        {
            setShowData(_worldBossData);
        }
    }

    private bool IsHadAdd(boss_spawn data)
    {
        for (int i = 0; i < _worldBossData.Count; i++)
        {
            Variant vo = _worldBossData[i];
            // Finding the mid also refreshes that row's respawn time.
            if (vo["mid"]._uint == data.mid)
            {
                vo["respawntm"] = data.respawntm;
                return true;
            }
        }
        return false;
    }

    private void setShowData(List<Variant> arr)
    {

        // _leftData and _needPro are rebuilt from scratch here, so tofreshSingle's additions last
        // only until this runs.
        _leftData = new List<Variant>();
        _needPro = false;
        uint curLv = PlayerManager.characterInfo.level;

        if (arr != null && arr.Count > 0)
        {
            List<Variant> bossRows = new List<Variant>();
            for (int i = 0; i < arr.Count; i++)
            {
                Variant vo = arr[i];
                var serverTm = NetSocket.Connection.cur_server_tm / 1000;

                var respawntm = vo["respawntm"]._int - Convert.ToInt32(serverTm);
                // A respawn time in the past shows the "live" text. Otherwise the row shows a
                // countdown and is recorded in _leftData.
                if (respawntm <= 0)
                {
                    vo["left"] = _live;
                }
                else
                {
                    _needPro = true;
                    vo["left"] = TimerManager.get_time_ydms((uint)respawntm, false);
                    _leftData.Add(vo);
                }
                vo["die"] = (respawntm > 0);
                // A row is dark when its boss is dead or its level is above the player's.
                vo["dark"] = (respawntm > 0 || vo["lvl"]._uint > curLv);
                vo["select"] = false;
                bossRows.Add(vo);
            }
            bool searching = true;
            if (bossRows.Count > 0)
            {
                int composeTpid = getComposeItemId();
                // With a compose item set, the first row whose drop list contains that tpid is
                // selected and the search stops. Without one, the first row is selected. If no row
                // drops the item, none is selected.
                if (composeTpid > 0)
                {
                    for (int i = 0; i < bossRows.Count; i++)
                    {
                        if (!searching)
                        {
                            break;
                        }
                        List<cfg_client_general_worldbossDrop_boss_item> lt = CfgDatabase.clientGeneralConfig.getBossDesc2(bossRows[i]["mid"]._int, PlayerManager.characterInfo);
                        for (int j = 0; j < lt.Count; j++)
                        {
                            cfg_client_general_worldbossDrop_boss_item it = lt[j];
                            if (it.GetInt("tpid") == composeTpid)
                            {
                                bossRows[i]["select"] = true;
                                searching = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    bossRows[0]["select"] = true;
                }
            }

            // One child per row, and extra children are hidden. Rows past the child count are not
            // shown.
            for (int i = 0; i < WorldBossChilds.Count; i++)
            {
                if (i < bossRows.Count)
                {
                    WorldBossChilds[i].InitBossChild(bossRows[i], i);
                }
                else
                {
                    WorldBossChilds[i].gameObject.SetActive(false);
                }
                bossLength = bossRows.Count;
            }
        }
    }

    protected void _setCurBossInfo(Variant data)
    {
        if (data == null)
        {
            return;
        }
        Variant msg = new Variant();
        if (data.ContainsKey("name"))
        {
            msg["nm"] = data["name"];
        }
        if (data.ContainsKey("img"))
        {
            msg["img"] = data["img"];
        }
        // The killer line is empty when no killer is recorded for this mid.
        msg_k_boss killer = GameDataManager.playerFunData.GetBossKiller(data["mid"]._uint);
        if (killer != null)
        {
            msg["killer"] = "[75400d]" + SystemManager.database.GetLanguagePark("ui_text", "WorldBoss_tile_3") + "[-][1585dc]" + killer.name;
        }
        else
        {
            msg["killer"] = string.Empty;
        }
        KillerName.text = (string)msg["killer"];

        List<cfg_client_general_worldbossDrop_boss_item> arr = null;
        int modeId = 0;
        KillerName.gameObject.SetActive(false);
        // Single and new single pages take the model id from the row's "image" value and keep the
        // killer label hidden. Other pages parse it from the world boss config and show the label.
        if (_pageIdx == 5 || _pageIdx == 6)
        {
            arr = CfgDatabase.clientGeneralConfig.getBossDesc2(data["mid"]._int, PlayerManager.characterInfo);
            if (arr == null)
            {
                return;
            }
            modeId =  data["image"]._int;
        }
        else
        {
            cfg_client_general_worldboss_boss bossConfig = CfgDatabase.clientGeneralConfig.getWorldBossConfById(data["mid"]._int, PlayerManager.characterInfo);
            arr = CfgDatabase.clientGeneralConfig.getBossDesc2(data["mid"]._int, PlayerManager.characterInfo);
            if (bossConfig == null || arr == null)
            {
                return;
            }
            int.TryParse(bossConfig.image, out modeId);
            KillerName.gameObject.SetActive(true);
        }
       
        _setCurBossDrop(arr);

        // The old model is destroyed before the new one loads, and that also drops any rotation
        // component added by DragModel.
        NGUITools.DestroyChildren(bossModelTrs);

        StartCoroutine(_CreateUiModel(modeId, bossModelTrs, ()=>
        {
            // After loading, the model is lifted above the panel and its Action parameter is set
            // to 1, then back to -1 after 200 ms if the animator still exists.
            SetUpRenderQueue();
            var anim = bossModelTrs.transform.GetChild(0).GetComponent<Animator>();
            if (anim != null)
            {
                anim.SetInteger("Action", 1);
                TimerHeap.AddTimer(200, 0, () => { if (anim != null) { anim.SetInteger("Action", -1); } });
            }
        }));

        cfg_client_general_boss_pos bpos = CfgDatabase.clientGeneralConfig.GetWordBossPos(data["mid"]._uint);
        int angelX = 0, angelY = 0, angelZ = 0, angelR = 0;
        float scaleX = 0, scaleY = 0, scaleZ = 0;

        // Position, rotation and scale come from the first entry of the boss position config;
        // without one the holder keeps its previous transform. The Euler rotation uses rotX and
        // rotY, and local z is fixed at 200.
        if (bpos != null && bpos.cur.Count > 0)
        {
            cfg_client_general_cur cgc = bpos.cur[0];
            angelX = cgc.posx;
            angelY = cgc.posy;
            angelZ = cgc.rotX;
            angelR = cgc.rotY;
            scaleX = cgc.scaleX;
            scaleY = cgc.scaleY;
            scaleZ = cgc.scaleZ;

            bossModelTrs.transform.localRotation = Quaternion.Euler(angelZ, angelR, 0);
            bossModelTrs.transform.localPosition = new Vector3(angelX, angelY, 200);
            bossModelTrs.transform.localScale = new Vector3(scaleX, scaleY, scaleZ);
        }

    }

    IEnumerator _CreateUiModel(int modelid, Transform parent, Action doneaction)
    {
        var abinfo = GameManager.assetBundleNew.CreateUIModelAB(modelid, parent, false, true, 150, doneaction);

        // Waits one frame at a time until the asset bundle reports done, then registers it for
        // dynamic unloading.
        while (!abinfo.IsDone)
        {
            yield return null;
        }
        AssetBundleManagerNew.AddToMapRelDyUnloadAbInfos(abinfo, true);
    }
    
    UIDragRotation _dragRotate;//脚本

    UIDragRotation _dragRotate1;//脚本

    UIDragRotation _dragRotate2;//脚本

    protected void _setCurBossDrop(List<cfg_client_general_worldbossDrop_boss_item> bossItems)
    {
        // Shows one award slot per drop item and hides the rest, then scrolls the list back to the
        // start.
        int itemsLength = bossItems.Count;
        for (int i = 0; i < worldBossAwards.Length; i++)
        {
            if (i < itemsLength)
            {
                worldBossAwards[i].gameObject.SetActive(true);
                worldBossAwards[i].SetValue(bossItems[i].GetInt("tpid"));
            }
            else
            {
                worldBossAwards[i].gameObject.SetActive(false);
            }
        }
        BossAwardScrollView.SetDragAmount(0.0f, 0.0f, false);
    }

    public void GotoTrans(int mid, bool isFly)
    {
        cfg_client_general_worldboss_boss boss_config = CfgDatabase.clientGeneralConfig.getWorldBossConfById(mid, PlayerManager.characterInfo);
        // Clears _lastmid before the config lookup. An unknown mid makes no move and does not
        // close the panel.
        _lastmid = 0;

        if (boss_config == null)
        {
            return;
        }
        // transpos is split on "_" into map id, x and y. For example, "12_30_40" gives map 12 at
        // (30, 40).
        string[] trans = boss_config.transpos.split("_");
        uint trans_map_id = uint.Parse(trans[0]);
        uint x = uint.Parse(trans[1]);
        uint y = uint.Parse(trans[2]);
        uint mon_x = (uint)boss_config.x;
        uint mon_y = (uint)boss_config.y;
        // Flying travel goes to the transfer point and hands AutoKill over as the "fun" entry.
        // Walking travel calls AutoKill at once. Both then close the panel.
        if (isFly)
        {
            var para = new Variant();
            para.setToDct();
            para["fun"] = new Variant(new Action(() => AutoKill(trans_map_id, mon_x, mon_y)));
            AImgr.goto_map(trans_map_id, x, y, true, para);
        }
        else
        {
            AutoKill(trans_map_id, mon_x, mon_y);
        }
        Close();
    }

    void AutoKill(uint mapint, uint x, uint y)
    {
        // Stops the current AI, then hands the auto-fight act and the cross-map move to the AI
        // manager in that order, both aimed at the monster's coordinates.
        PlayController.Instance.components.aiMgr.stop();
        var ai = new AIActCrossMapMove(APP.createGroup("mpid", mapint, "x", x, "y", y));

        var Param = new Variant();
        Param.setToDct();
        Param["nodes"] = new Variant();
        Param["nodes"].pushBack(APP.createGroup("x", x, "y", y));

        AIActAutoGame autoKillIA = new AIActAutoGame(Param);

        PlayController.Instance.components.aiMgr.doAct(autoKillIA);
        PlayController.Instance.components.aiMgr.doAct(ai);
    }

    private void onBossliveChange(int mid, bool flag)
    {
        for (int i = 0; i < _worldBossData.Count; i++)
        {
            var data = _worldBossData[i];
            if (data["mid"]._int == mid)
            {
                // flag true means alive. For example, flag false sets die to true, and a row that
                // was not dark is flipped to dark.
                data["die"] = !flag;
                uint lv = PlayerManager.characterInfo.level;
                if (data.ContainsKey("dark"))
                {
                    if (data["dark"]._bool != !flag || data["lvl"]._uint > lv)
                    {
                        data["dark"] = !data["dark"]._bool;
                    }
                }
                break;
            }
        }
    }

    public void onLevelUp()
    {
        if (!IsShow()) return;
        uint lv = PlayerManager.characterInfo.level;
        for (int i = 0; i < _worldBossData.Count; i++)
        {
            Variant data = _worldBossData[i];
            // Only dark rows are checked. A row flips to lit once it is alive and its level is no
            // longer above the player's. For example, an alive level-60 row lights up when the
            // player reaches 60.
            if (data["dark"]._bool)
            {
                if (data["dark"]._bool != (data["die"]._bool || data["lvl"]._uint > lv))
                {
                    data["dark"] = !data["dark"]._bool;
                }
            }
        }
    }

    public void _gotoMap(uint mapid, uint x, uint y)
    {
        // Stops the current AI, then starts a cross-map walk to the point.
        PlayController.Instance.components.aiMgr.stop();
        AIActCrossMapMove ai = new AIActCrossMapMove(APP.createGroup("mpid", mapid, "x", x, "y", y));
        PlayController.Instance.components.aiMgr.doAct(ai);
    }

    public void _transMap(uint mapid, uint x, uint y)
    {
        // Transfers to the map point with flying on and no follow-up parameter.
        AImgr.goto_map(mapid, x, y, true, null);
    }

    public void clkVipBuy()
    {

        String notice = string.Empty;
        // Needs _curLvlData from a previous page build. Free entries left, or no buy count left,
        // stop the purchase with a tip.
        var cntInfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)_curLvlData.tpid, 1);
        if (cntInfo["free_cnt"]._int32 > 0)
        {
            notice = SystemManager.database.GetLanguagePark("scriptenter", "nobuy");
            UIToolTipManager.Instance.ShowPopTipMessage(notice, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        if (cntInfo["buy_cnt"]._int32 <= 0)
        {
            notice = SystemManager.database.GetLanguagePark("scriptenter", "nobuycnt");
            UIToolTipManager.Instance.ShowPopTipMessage(notice, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }

        // The Sinister zone also passes its map id to the enter request.
        if (_pageIdx == 4)
        {
            GUIManager.ScriptEnter.ToEnterScript((uint)_curLvlData.tpid, 0, 1, true, false, -1, SinisterMapID);
        }
        else
        {
            GUIManager.ScriptEnter.ToEnterScript((uint)_curLvlData.tpid, 0, 1, true, false);
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void buyitem()
    {
        // Opens the shop's second pad for the required item and count when one exists. After
        // buying, both requirement texts are re-coloured against the new bag count.
        if (itemId > 0)
        {
            TempShop shop = new TempShop();
            shop.buyType = "shop";
            shop.tpid = (uint)itemId;
            shop.npcid = 0;
            shop.mktp = 7;
            shop.gift_cid = -1;
            shop.cnt = (uint)itemCnt;
            shop.buydata = null;
            shop.buyCallback = () => { SetItemColor(); };
            UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
        }
    }

    void SetItemColor()
    {
        ItemText.text = _setCondition(itemId, itemCnt);
        UpLvItemText.text = _setCondition(itemId, itemCnt);
    }
    #region 保留中立地图逻辑
    int SinisterId = 0; //无止境回廊 的 tpid
    int SinisterDataLtpid = 0; //无止境回廊 中立地图 数据
    List<int> sinisterTpid;
    public PetMapCtr[] petMapCtrs;

    public UITexture SinisterAd;
    public GameObject SinisterContent;
    public GameObject ScrollViewNeutral;
    public GameObject SelectCardGo;

    /// <summary>
    /// Selected Sinister entry. SetSinisterZone skips a repeat of the same index, so the tab
    /// handler sets it to -1.
    /// </summary>
    private int _sinisIndex = -1;//当前选择秘境的ID

    /// <summary>
    /// Resolved once from the "jinzhongfig" list and kept for later zone selections.
    /// </summary>
    uint SinisterMapID = 0; //无止境回廊 的地图ID

    private bool checkRed;
    private int CurrentBossLtpid;

    // 无止境回廊
    private void InitSinisterCtr()
    {
        sinisterTpid = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("xianedidai");

        // Binds one PetMapCtr per configured tpid; petMapCtrs must be at least as long as the
        // list.
        for (int i = 0; i < sinisterTpid.Count; i++)
        {
            petMapCtrs[i].SetData(i, sinisterTpid[i]);
        }
    }

    public void SetSinisterZone(int index)
    {
        if (_sinisIndex == index)
        {
            return;
        }

        _sinisIndex = index; //保存当前序号

        SinisterId = sinisterTpid[_sinisIndex]; //获得sinisterId

        // The selection card moves down 98 units per entry. For example, index 2 puts it at y =
        // -196.
        SelectCardGo.transform.localPosition = new Vector3(0, _sinisIndex * (-98), 0);
        SelectCardGo.transform.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("sinister", _sinisIndex + string.Empty);

        SinisterDataLtpid = CfgDatabase.clientGeneralConfig.GetSinisterZoneLtpid(SinisterId, (int)PlayerManager.characterInfo.camp); //获得LTPID
        // Without an ltpid for this camp, the index still changes but the page content is not
        // rebuilt.
        if (SinisterDataLtpid == 0)
        {
            return;
        }

        // 无止境回廊 地图切换 
        if (SinisterMapID == 0)
        {
            List<int> test = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("jinzhongfig");
            if (test != null)
            {
                // The map id is picked by camp, with camp 1 reading element 0 and camp 2 element
                // 1.
                SinisterMapID = (uint)test[(int)PlayerManager.characterInfo.camp - 1];
            }
        }
        InitSinisterZoneDown(string.Empty);
    }

    public void InitSinisterZoneDown(string text, uint tpid = 0)
    {
        // _setMultiLvlInfo takes the page 4 branch here and builds the cost text and boss cards
        // for SinisterDataLtpid.
        LastText.text = _setMultiLvlInfo();

        // Awards are read directly for difficulty 1. If there are none, the label fallback and
        // count button are not updated.
        Variant awards = GameDataManager.levelData.GetItems(SinisterDataLtpid, 1);

        if (awards == null)
        {
            return;
        }

        int itemsLength = awards.Length;

        for (int i = 0; i < NeatralMapAwards.Length; i++)
        {
            if (i < itemsLength)
            {
                NeatralMapAwards[i].gameObject.SetActive(true);
                NeatralMapAwards[i].SetValue(awards._arr[i]["id"]._int);
            }
            else
            {
                NeatralMapAwards[i].gameObject.SetActive(false);
            }
        }

        NeatralMapScrollView.SetDragAmount(0.0f, 0.0f, false);
        if (LastText.text == string.Empty)
        {

            LastText.text = text;
            ShowcntBtn.SetActive(false);
        }
        else
        {
            ShowcntBtn.SetActive(true);
        }

        LastText.name = tpid.ToString();
    }

    public override bool CheckRedPoint()
    {
        // Starts false; the builders below set it to true when something can be used.
        checkRed = false;
        _setMultiLvlInfo1();
        InitNewSingleData();
        // Single boss counts are checked only while neither the neutral nor the upgrade-boss page
        // object is active.
        if (!NeutralMap.activeSelf && !UpLvBossMap.activeSelf)
            RefreshSingleData();
        return checkRed;
    }

    public void _setMultiLvlInfo1()
    {
        int maid = 0;
        // Returns early when the neutral row index maps to no ltpid, even on pages 3 and 4. On
        // other pages _curLvlData stays as the last builder left it.
        _multiLvlConfLtpid = CfgDatabase.clientGeneralConfig.GetMultilvlInfoLtpidByIndex(CurrentNeutralIndex, (int)PlayerManager.characterInfo.camp);
        if (_multiLvlConfLtpid == 0)
        {
            return;
        }
        maid = _multiLvlConfLtpid;

        if (_pageIdx == 4)
        {
            maid = SinisterDataLtpid;
            if ((maid == 0))
            {
                return;
            }
            _curLvlData = CfgDatabase.svrLevelConfig.get_level_data((uint)maid);
        }
        else if (_pageIdx == 3)
        {
            var templst = GetTempLtpid();
            uint ltpid = (uint)templst[CurrentUpLvIndex];
            _curLvlData = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        }
        if (_curLvlData == null)
        {
            return;
        }

        var diffInfo = GameDataManager.playerEnterData.GetDiff(_curLvlData);
        _curlvl = diffInfo["lv"]._int;
        var diff = _curLvlData.diff_lvl[_curlvl];
        //头固费用
        //场景消耗
        if (diff.cost_ch.tp > 0)
        {
            BuyitemBtn.SetActive(true);
            // Only the counter check matters here. _setLevelNeed sets checkRed, and its text
            // result is discarded.
            _setLevelNeed(diff.cost_ch.cost[0].share[0].tp);
        }
    }

    private void SetSingleBossData()
    {
        RefurbishSingleBossData();
        RefreshSingleData();
    }

    public void RefurbishSingleBossData()
    {
        // The spawn list from GameDataManager.singleboss supplies each boss's respawn time.
        _SingleBossdata = GameDataManager.singleboss.SingleBossdata();

        if (_singleMapBossData == null) _singleMapBossData = new List<Variant>();


        List<cfg_client_general_selfboss_boss> data = CfgDatabase.clientGeneralConfig.SingleMapBossData();
        _singleMapBossData.Clear();
        for (int i = 0; i < data.Count; i++)
        {
            cfg_client_general_selfboss_boss cgs = data[i];
            int _cd = 0;
            int j;
            // If several spawn entries share the boss id, the last one gives the cd.
            for (j = 0; j < _SingleBossdata.Count; j++)
            {
                if (_SingleBossdata[j].mid == cgs.bossid)
                {
                    _cd = _SingleBossdata[j].respawntm;
                }
            }
            // When the first attribute check is "carrlvl" the level requirement is 0; otherwise it
            // is that check's minimum. The carrlvl requirement comes from a second check when
            // there is one.
            int _level = cgs.attchk[0].name == "carrlvl" ? 0 : cgs.attchk[0].min;
            int _carrlvl = 0;
            if (cgs.attchk.Count >= 2)
            {
                _carrlvl = cgs.attchk[1].min;
            }

            Variant vo = APP.createGroup("ltpid", cgs.ltpid,
                "mid", cgs.bossid,
                "mid2", cgs.bossid2,
                "lvl", cgs.level.ToString(),
                "name", SystemManager.database.GetLanguagePark("monName", cgs.bossid.ToString()),
                "img", cgs.boss_img.ToString(),
                "image", cgs.image,
                "level", _level,
                "carrlvl", _carrlvl,
                "map", SystemManager.database.GetLanguagePark("mapName", cgs.mapid.ToString()),
                "cd", _cd);
            _singleMapBossData.Add(vo);
        }
        // One child per boss row, and extra children are hidden.
        for (int i = 0; i < SingleBossChilds.Count; i++)
        {
            if (i < _singleMapBossData.Count)
                SingleBossChilds[i].InitBossChild(_singleMapBossData[i], i);
            else
            {
                SingleBossChilds[i].gameObject.SetActive(false);
            }
        }
    }

    public void selectSinBoss()
    {
        SingleBossChilds[singleType].RefreshData();
    }

    public void UpdateMonData(string name, string mapName, string state)
    {
        monName.text = name;
        monMap.text = mapName;
        monState.text = state;
    }

    public void OnClickInfoBtn(GameObject go)
    {
        // Button names are 1-based; "1" shows BossInfo[0].
        int index = Convert.ToInt32(go.name) - 1;
        bossInfoPanel.SetValue(BossInfo[index].BossName.text, BossInfo[index].DropItem.text);
        bossInfoPanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// 自动购买VIP
    /// </summary>
    public void BuyVIP()
    {
        ShowPad(false);
        // Closes this panel and opens the shop on toggle 3.
        GUIManager.PadShop.SetCurrentToggle(3);
        GUIManager.PadShop.ShowPad(true);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    #region 单人首领UI/数据处理
    private List<Variant> _singleMapBossData;
    private List<singleBoss_spawn> _SingleBossdata;
    private int[] starCnt;

    public void RefreshSingleData()
    {
        var info = GameDataManager.levelData.GetLvlShareByTp(this.SingleBossChilds[singleType].ltpid);

        // Entry counts come from getLvlCntInfo. A missing count or a free count of zero or less
        // gives 0.
        var cntInfo = getLvlCntInfo(SingleBossChilds[singleType].ltpid);
        uint cnt;
        if (cntInfo != null && (int)cntInfo["free_cnt"] > 0)
            cnt = cntInfo["free_cnt"]._uint;
        else
        {
            cnt = 0;
        }

        RefreshSingleCnt(cnt);
        RefreshSingleBestRec();
        // Shows the single boss red dot, and sets checkRed, when any free or VIP entry remains.
        if (singleVIPCnt != 0 || singleCnt != 0)
        {
            checkRed = true;
            SingleBossRed.SetActive(true);
        }
        else
        {
            SingleBossRed.SetActive(false);
        }
    }

    public void RefreshSingleBestRec()
    {
        var _lvlsinfo = GameDataManager.levelData.get_lvlinfos();
        if (_lvlsinfo == null)
            return;

        SingleBossChild _diffUI;

        foreach (var info in _lvlsinfo)
        {
            // Each level info whose key matches a child's ltpid is scored. A difficulty counts
            // once when its best time is within the first time threshold. The first difficulty
            // must define at least three thresholds.
            if (null != (_diffUI = SingleBossChilds.Find((SingleBossChild obj) => obj.ltpid == info.Key)))
            {
                cfg_level_lvl lvl_data = CfgDatabase.svrLevelConfig.get_level_data(info.Value.ltpid);
                int starCnt = 0;
                if (info.Value.diff_besttm != null && lvl_data.diff_lvl != null && lvl_data.diff_lvl.Count > 0 && lvl_data.diff_lvl.ValueList[0].score_awd_tm != null && lvl_data.diff_lvl.ValueList[0].score_awd_tm.Count >= 3)
                {
                    foreach (var bestTm in info.Value.diff_besttm)
                    {
                        // Best-time records use 1-based difficulties, so difficulty 1 reads
                        // ValueList[0].
                        int diffIdx = (int)bestTm.diff_lvl - 1;
                        if (bestTm.besttm <= lvl_data.diff_lvl.ValueList[diffIdx].score_awd_tm[0].tm)
                        {
                            starCnt++;
                        }
                    }
                }
                _diffUI.RefreshDiffData(starCnt);
            }
        }
    }

    public void RefreshStarData()
    {
        starCnt[0] = 0;
        starCnt[1] = 0;

        var _lvlsinfo = GameDataManager.levelData.get_lvlinfos();
        if (_lvlsinfo == null)
            return;

        // Scores only the selected boss at the difficulty chosen by the toggles. Both counts reset
        // first, so a missing record leaves 0.
        cfg_level_lvl lvl_data = CfgDatabase.svrLevelConfig.get_level_data(this.SingleBossChilds[singleType].ltpid);

        foreach (var info in _lvlsinfo)
        {
            if (this.SingleBossChilds[singleType].ltpid == info.Key)
            {
                if (lvl_data.diff_lvl != null && lvl_data.diff_lvl.Count > 0 && lvl_data.diff_lvl.ValueList[0].score_awd_tm != null && lvl_data.diff_lvl.ValueList[0].score_awd_tm.Count >= 3)
                {
                    int _diffIdx = diffTog[0].value ? 0 : 1;
                    if (info.Value.diff_besttm == null || info.Value.diff_besttm.Count <= _diffIdx)
                        break;

                    // Within the first threshold gives 3 stars, within the second 2, under the
                    // third 1. For example, with thresholds 60, 120 and 180, a best time of 90
                    // gives 2.
                    if (info.Value.diff_besttm[_diffIdx].besttm <= lvl_data.diff_lvl.ValueList[_diffIdx].score_awd_tm[0].tm)
                    {
                        starCnt[_diffIdx] = 3;
                    }
                    else if (info.Value.diff_besttm[_diffIdx].besttm <= lvl_data.diff_lvl.ValueList[_diffIdx].score_awd_tm[1].tm)
                    {
                        starCnt[_diffIdx] = 2;
                    }
                    else if (info.Value.diff_besttm[_diffIdx].besttm < lvl_data.diff_lvl.ValueList[_diffIdx].score_awd_tm[2].tm)
                    {
                        starCnt[_diffIdx] = 1;
                    }

                }
                break;
            }
        }
    }

    protected Variant getLvlCntInfo(uint curltpid)
    {
        // The config is read for the selected single boss's ltpid; curltpid is used only in the
        // else branch below.
        cfg_level_lvl lvl_cfg = CfgDatabase.svrLevelConfig.get_level_data(this.SingleBossChilds[singleType].ltpid);
        if (_curlvl == 0)
            _curlvl = 1;
        if (lvl_cfg == null || !lvl_cfg.diff_lvl.ContainsKey(_curlvl))
            return null;
        cfg_level_diff_lvl lvl_diff_cfg = lvl_cfg.diff_lvl[_curlvl];
        _curCostTp = 0;
        Variant cntInfo;
        // With a cost type, the free count comes from the server's share counter if known, else
        // from the config's daily limit. If neither share record exists, the Variant stays empty.
        if (lvl_diff_cfg.cost_ch.tp > 0)
        {
            cntInfo = new Variant();
            // 部分副本进入次数是前端配置的，和服务端配置对应值掐断了联系，需要特殊处理
            cfg_level_cost_ch costTemp = lvl_diff_cfg.cost_ch;
            _curCostTp = costTemp.tp;
            var shareltpid = costTemp.cost[0].share[0].tp;
            var shareLvlData = CfgDatabase.svrGeneralConfig.GetLevelShare((uint)shareltpid);
            msg_lvlshare _msgshare = GameDataManager.levelData.GetLvlShareByTp((uint)shareltpid);
            if (_msgshare != null && shareLvlData != null)
            {
                cntInfo = APP.createGroup("free_cnt", _msgshare.cntleft);
            }
            else if (shareLvlData != null)
            {
                cntInfo = APP.createGroup("free_cnt", shareLvlData.dailyrep);
            }
        }
        else
        {
            cntInfo = GameDataManager.playerEnterData.get_lvl_cnt_str(curltpid);
        }
        return cntInfo;
    }

    public bool FindInSingleBoss(uint ltpid)
    {
        return SingleBossChilds.Find((SingleBossChild obj) => obj.ltpid == ltpid) != null;
    }

    public void RefreshSingleCnt(uint cnt)
    {
        // A VIP with any count reserves one entry as the VIP entry. For example, cnt 3 gives VIP 1
        // and free 2; a non-VIP with cnt 3 gets free 3.
        if (PlayerManager.characterInfo.isVip)
            singleVIPCnt = cnt <= 0 ? 0 : 1;
        else
            singleVIPCnt = 0;

        if (cnt != 0)
            singleCnt = (int)cnt - singleVIPCnt;
        else
            singleCnt = 0;

        freeCntLab.text = singleCnt + string.Empty;
        VIPCntLab.text = singleVIPCnt + string.Empty;
    }

    public void RefreshSingleAward(int mid)
    {
        List<cfg_client_general_worldbossDrop_boss_item> lt = CfgDatabase.clientGeneralConfig.getBossDesc2(mid, PlayerManager.characterInfo);
        if (lt == null)
        {
            return;
        }

        this._setCurBossDrop(lt);
    }

    public void RefreshStars(int num)
    {
        // Every star is greyed out, then the first num are lit. num must not exceed the number of
        // stars.
        foreach (var star in singleStars)
        {
            star.spriteName = "星星-灰化";
        }

        for (int i = 0; i < num; i++)
        {
            singleStars[i].spriteName = "星星";
        }
    }

    public void RefreshShown(bool isNormalAward)
    {
        // The first difficulty shows CurrentBossMid's drops and starCnt[0]; the second shows
        // CurrentBossMid2's drops and starCnt[1].
        RefreshSingleBestRec();
        if (isNormalAward)
        {
            RefreshSingleAward(CurrentBossMid);
            RefreshStars(starCnt[0]);
        }
        else
        {
            RefreshSingleAward(CurrentBossMid2);
            RefreshStars(starCnt[1]);
        }
    }

    public void LockSingleBoss(bool isLock)
    {
        singleLock.SetActive(isLock);
    }

    public void HandleDiffTog()
    {
        // Acts only on group 49 toggles turning on. Choosing the second difficulty while locked
        // shows a tip and switches back to the first.
        if (UIToggle.current.value && UIToggle.current.group == 49)
        {
            if (diffTog[0].value)
            {
                this.RefreshStarData();
                this.RefreshShown(true);
            }
            else if (diffTog[1].value)
            {
                if (singleLock.activeSelf)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("team_lvl", "premise1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    diffTog[1].Set(false);
                    diffTog[0].Set(true);
                }
                else
                {
                    this.RefreshStarData();
                    this.RefreshShown(false);
                }
            }
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void HandleSingleSweep()
    {
        // Sweeping the first difficulty needs curMaxDiff of at least 1, the second at least 2, and
        // both need an entry left. The sweep sends difficulty 1 or 2 and the current cost type.
        if (diffTog[0].value)
        {
            if (diffTog[0].value && this.SingleBossChilds[singleType].curMaxDiff < 1)
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("team_lvl", "premise1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            else if (this.singleCnt == 0 && this.singleVIPCnt == 0)
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-410"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            else
            {
                GameDataManager.levelData.SingleSweep(this.SingleBossChilds[singleType].ltpid, 1, this._curCostTp);
                this.singleSweeppanel.ShowPad();
            }
        }
        else if (this.SingleBossChilds[singleType].curMaxDiff < 2)
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("team_lvl", "premise2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        else if (this.singleCnt == 0 && this.singleVIPCnt == 0)
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-410"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        else
        {
            GameDataManager.levelData.SingleSweep(this.SingleBossChilds[singleType].ltpid, 2, this._curCostTp);
            this.singleSweeppanel.ShowPad();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void ResetSingelDiffTog()
    {
        // Puts the toggles back on the first difficulty when the second is selected but locked.
        if (diffTog[1].value && singleLock.activeSelf)
        {
            diffTog[1].Set(false);
            diffTog[0].Set(true);
        }
    }
    #endregion
    #region 新多人首领页面刷新逻辑

    List<Variant> _newSingleBossData;

    public void InitNewSingleData()
    {
        _SingleBossdata = GameDataManager.singleboss.SingleBossdata();

        if (_newSingleBossData == null) _newSingleBossData = new List<Variant>();


        List<cfg_client_general_boss> data = CfgDatabase.clientGeneralConfig.NewSingleBossData();
        _newSingleBossData.Clear();

        List<boss_spawn> bossArr = getWorldBossArr(GameDataManager.worldboss.GetAllBossInfo());

        for (int i = 0; i < data.Count; i++)
        {
            cfg_client_general_boss cgs = data[i];
            int _cd = 0;
            int j;
            for (j = 0; j < _SingleBossdata.Count; j++)
            {
                if (_SingleBossdata[j].mid == cgs.bossid)
                {
                    _cd = _SingleBossdata[j].respawntm;
                }
            }
            // Each config row must have at least two attribute checks, because the second one's
            // minimum is read as the carrlvl requirement.
            int _level = cgs.attchk[0].name == "carrlvl" ? 0 : cgs.attchk[0].min;

            Variant vo = APP.createGroup("ltpid", cgs.ltpid,
                "mid", cgs.bossid,
                "lvl", cgs.level.ToString(),
                "name", SystemManager.database.GetLanguagePark("monName", cgs.bossid.ToString()),
                "img", cgs.boss_img.ToString(),
                "image", cgs.image,
                "level", _level,
                "carrlvl", cgs.attchk[1].min,
                "respawntm", _cd);
            _newSingleBossData.Add(vo);
        }
        // One child per row, and extra children are hidden.
        for (int i = 0; i < NewSingleChilds.Count; i++)
        {
            if (i < _newSingleBossData.Count)
                NewSingleChilds[i].InitBossChild(_newSingleBossData[i], i);
            else
            {
                NewSingleChilds[i].gameObject.SetActive(false);
            }
        }

        NewSingleRed.SetActive(false);
        // Shows the red dot and sets checkRed for the first boss that is alive and not locked.
        // NewSingleChilds must have at least as many entries as there are rows.
        for (int i = 0; i < _newSingleBossData.Count; i++)
        {
            if(!NewSingleChilds[i].isDead  && NewSingleChilds[i].LockBg.activeSelf == false)
            {
                NewSingleRed.SetActive(true);
                checkRed = true;
                break;
            }
        }
    }

    public void UpdateNewSingleData(string state, string time)
    {
        newSingleState.text = state;
        newSingleTime.text = time;
    }

    public void selectNewSingle()
    {
        // newSingleType must be a valid index into NewSingleChilds.
        NewSingleChilds[newSingleType].RefreshData();
    }
    #endregion
    #endregion
}
