/*
 * Drives an activity hall panel with five tabs: daily online activities, clan war, camp war, a
 * world-level battle tab and a PVP ladder. ShowPad maps a tab id to one of the ChangeTo methods.
 * Each of these activates one of the five tab roots and calls reflushPageData, which either sends
 * server requests or fills the tab from configuration. Server replies come back through public
 * methods such as UpdateCltWarInfo, UpdatePvpRank, FreshData, SetSelfInfo and setlogInfo. The
 * online tab builds its carousel cards on the first opening, guarded by firstOpen, and only
 * refills them afterwards; several steps wait on DelayAction before selecting or spawning. Shared
 * state includes currPanelId, the cached ladder replies, the PVP cooldown timestamp that Update
 * reads every few frames, and row pools for rank, log and reward lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mogo.Util;
using UnityEngine;
using NetSocket.Request;

/// <summary>
/// Panel component derived from PadBase; most public members are UI hooks or reply handlers, and
/// currPanelId decides which tab's data they touch.
/// </summary>
public class ActivityHall : PadBase
{
    /// <summary>
    /// Stays true until ChangeToOnline has run once. refreshDayList reads it to decide whether to
    /// instantiate the carousel cards before filling them, so it must still be true during the
    /// first refresh.
    /// </summary>
    private bool firstOpen = true;

    /// <summary>
    /// Prototype item cloned by CreateGuiBagItems.
    /// </summary>
    public GuiBagItem templateBg;

    /// <summary>
    /// The five tab roots; after any ChangeTo call exactly one of them is active.
    /// </summary>
    public GameObject _Single;
    public GameObject _School;
    public GameObject _Influence;
    public GameObject _Online;
    public GameObject _Pvp;
    /// <summary>
    /// Cloned once per entry of curOpenActs under OnlineList; the first child of each clone carries
    /// the ActivityPrefab and UICenterOnClick components that the paging code looks up.
    /// </summary>
    public GameObject ActPrefab;
    /// <summary>
    /// Parent of the carousel cards; child order matches curOpenActs order, and its parent holds
    /// the UIPanel whose clip SetActInfo nudges.
    /// </summary>
    public Transform OnlineList;

    /// <summary>
    /// Row prototype cloned six times each for the clan and camp rank lists.
    /// </summary>
    public template_act_rank template_rank;
    public GameObject clanWarParent;    //帮派战 左侧本帮战绩 模板父物体
	public GameObject campWarParent;    //阵营战 右侧本阵营战绩 模板父物体
    public UICenterOnChild Child;
    /// <summary>
    /// Both lists stay null until InitClanWar or InitCampWar runs for the first time, and then hold
    /// six rows for the lifetime of the panel.
    /// </summary>
    List<template_act_rank> list_clan_rank;
    List<template_act_rank> list_camp_rank;
    /// <summary>
    /// Index of the centred online card, kept within 0..maxIndex-1 by the wrap-around in
    /// OnClickNextAct and OnClicklastAct.
    /// </summary>
    public int ActIndex = 0;
    /// <summary>
    /// Tab id: 1 online, 2 clan war, 3 camp war, 4 world-level battle, 5 PVP; ShowRule,
    /// ChangeToogle and reflushPageData all branch on it.
    /// </summary>
    public int currPanelId = 1;

    //展示当前活动页签

    public List<Cross.Variant> curOpenActs;

    /// <summary>
    /// Activity entry read by ShowRule (desc1) and EnterLVL (npcid, id, level); it has the shape
    /// produced by translateData.
    /// </summary>
    public Cross.Variant currAct;

    /// <summary>
    /// Written only through SetSchoolTime, SetWarTime and SetWLActstm respectively.
    /// </summary>
    public UILabel SchoolTime;
    public UILabel WarTime;
    public UILabel WLActsTime;
    
    /// <summary>
    /// Set to true whenever the online tab opens.
    /// </summary>
    public UIToggle tog;
    

    public TitleShow _titleShow;

    public UILabel clanNum;
    public UILabel clanowner;

    public UILabel campNum;
    public UILabel campowner;
    public UILabel _labelVacant;
    /// <summary>
    /// Placeholder label object shown by UpdatePvpRank while no side is winning; campowner is shown
    /// instead once a side leads.
    /// </summary>
    public GameObject campowner1;
    /// <summary>
    /// UpdatePvpRank keeps exactly one of this button and its effect variant visible.
    /// </summary>
    public GameObject GetRewardBtn;
    public GameObject GetRewardBtnEff;
    public GameObject InfluenceRed;
    public UISprite title;
    public UISprite titleSp;

    /// <summary>
    /// Drag target wired in Awake and host of the spawned character model on the world-level tab.
    /// </summary>
    public GuiModelBag modelParent;
    public UILabel NameLabel;
    /// <summary>
    /// setAwdState keeps exactly one of these two objects visible.
    /// </summary>
    public GameObject notGetClanAwd;
    public GameObject GetClanAwdEff;
    /// <summary>
    /// Added lazily to modelParent on the first drag.
    /// </summary>
    UIDragRotation _dragRotate;

    /// <summary>
    /// Shown by ShowPad and ChangeToPVP, hidden once a PVP model is clicked.
    /// </summary>
    public GameObject tipsBtn; //信息提示按钮

    public UITexture PVPBG;  // 页签PVP
    public UILabel pvpTime; //计时
    public UILabel pvpCount;    // 计数
    public GameObject RedPoint; // 红点
    public UILabel pvpRank; // 奖励排名
    public UILabel pvpNoneRank; // 未领取奖励但没有上榜的提示
    public UILabel pvpCom;  // 页签战斗力
    public GameObject pvpAward1;    // 第一个奖品父
    public GameObject pvpWward2;    // 第二个奖品父
    public UILabel[] pvpWward;  // 排名奖品名字
    public GameObject pvpNoAward;   // 无排名奖品
    /// <summary>
    /// Filled in reverse order from _PlyPMArray by SetPlyModeChallengeTileInfo.
    /// </summary>
    public ModePanel[] modelPvp;    // 挑战模型
    public GameObject clerEff;  // 点击清时特效
    public GameObject addCountEff;  // 后挑战次数特效
    public GameObject clickEff; // 点击模型特效

    // 战报 
    public GameObject logPanle; // 战报小面板
    public GameObject logPvp;   // 战斗记录实例
    /// <summary>
    /// Grows to the longest log list seen so far; rows are only added, never destroyed.
    /// </summary>
    List<LogTemplate> logPvps = new List<LogTemplate>();    //战报对象池
    public GameObject logPvpParent; // 战斗记录预设父物体
    public UIGrid logGrid;  // 战报grid

    //奖励预览
    public GameObject rewardPanle; //预览界面
    public GameObject rewardItem; //预览界面 奖品item
    public Transform rewardParent; //预览界面 奖品Parent
    public UILabel rewardRank; // 个人当前排行
    public UILabel NOrewardRank; // 未上榜
    /// <summary>
    /// Indexed by item position in the current rank reward inside setRankAwdList.
    /// </summary>
    public GuiBagItem[] MyRankReward; // 个人当前排行奖品

    public UISprite rewardButton;

    /// <summary>
    /// Created once, together with rankAwd, the first time the reward preview opens.
    /// </summary>
    private TemplateReward[] tempRewar;    // 排名奖品列表（复用）

    public GameObject wuxunInfo;//武勋介绍二级界
    public UILabel wuxuninfolable;
    public GameObject jyinfo;//经验介绍二级界面
    public UILabel jingyaninfolable;

    public UITexture charGround;//人物底纹

    /// <summary>
    /// Awake sets the tab labels only when it holds exactly five toggles, ChangeToogle matches its
    /// entries by GameObject name, and SetChallengeTimes treats index 4 as the PVP toggle.
    /// </summary>
    public UIToggle[] AllToggle;

    /// <summary>
    /// These labels get fixed text from the language table in Awake; several of them share the same
    /// key.
    /// </summary>
    public UILabel uilable1;
    public UILabel uilable2;
    public UILabel uilable3;
    public UILabel uilable4;
    public UILabel uilable5;

    public UILabel uilable8;
    public UILabel uilable9;
    public UILabel uilable10;
    public UILabel uilable11;
    public UILabel uilable12;
    public UILabel uilable13;
    public UILabel uilable14;
    public UILabel uilable15;
    public UILabel uilable16;
    public UILabel uilable17;
    public UILabel uilable18;
    public UILabel uilable19;
    public UILabel uilable20;
    public UILabel uilable21;

    /// <summary>
    /// Filled in Awake only when it holds exactly two labels.
    /// </summary>
    public UILabel[] uilables;

    public UITexture Bg;//背景

    /// <summary>
    /// Passed to AdjustForIpx in Awake.
    /// </summary>
    [Header("X适配")]
    public UIAnchor anchorFit; //X适配                           

    /// <summary>
    /// Lower-cased before loading in SetTitleAtlas; GetTitleAtlas has a parameter of the same name
    /// that hides this field inside that method.
    /// </summary>
    private string titleAtlasName = "TitleAll_atlas"; //称号图集

    /// <summary>
    /// Records the atlas name that GetTitleAtlas last started loading.
    /// </summary>
    string CurrentLoadTitleName = string.Empty;

    /// <summary>
    /// Number of carousel cards, set by SetOnlineAct and used as the wrap bound for paging.
    /// </summary>
    int maxIndex = 0;
    /// <summary>
    /// Toggles between 1 and -1 on each SetActInfo pass; see the clip adjustment there.
    /// </summary>
    int refreshOffset = 1;
    /// <summary>
    /// uint.MaxValue means the clan war NPC has not been looked up yet; gotoClanWar fills it on
    /// first use.
    /// </summary>
    private uint cacheNPCid = uint.MaxValue;
    /// <summary>
    /// Set from currAct by EnterLVL and refined by changeCurLtpId; zero makes changeCurLtpId do
    /// nothing.
    /// </summary>
    private uint _curNpcId;
    private uint _curLtpId;
    /// <summary>
    /// refreshDayList does nothing unless this is zero.
    /// </summary>
    private uint _pageIdx;

    /// <summary>
    /// Display-ready activities for today, built by getActsData and sorted by their sortnum.
    /// </summary>
    public List<Cross.Variant> _actDatas;
    /// <summary>
    /// _Day_date holds the server time in milliseconds from the first refresh and is replaced
    /// whenever a refresh falls on a different calendar day; _day_date is its DateTime form.
    /// </summary>
    private bool _is_first_update = true;
    private System.DateTime _day_date = default(System.DateTime);
    private long _Day_date;

    /// <summary>
    /// 设置称号图集
    /// </summary>
    /// <param name="UIName"></param>
    public void SetTitleAtlas(UISprite UIName)
    {
         // The atlas loads as a coroutine on this component; on failure an error is logged and the
         // callback still assigns the null result to the sprite.
         StartCoroutine(
                     LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(),
                       (obj) =>
                       {
                           if (obj == null)
                           {
                               Debug.LogError("xiazai shibai===" + titleAtlasName.ToLower());
                           }
                           LoggerHelper.Info("   download TitleAll_atlas over ",true);
                           UIName.atlas = obj;
                       }));
    }

    /// <summary>
    /// Wires the model drag handler and fills all static labels from the language table once per
    /// component instance.
    /// </summary>
    protected override void Awake()
    {
        #region 初始化ui事件
        UIEventListener.Get(modelParent.gameObject).onDrag += OnDragObject;
        #endregion

        uilable1.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab4");
        uilable2.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab5");
        uilable3.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab6");
        uilable4.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab7");
        uilable5.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab8");

        uilable8.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab9");
        uilable9.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab10");
        uilable10.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab11");
        uilable11.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab7");
        uilable12.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab8");
        uilable13.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab12");
        uilable14.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab7");
        uilable15.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab15");
        uilable16.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab14");
        uilable17.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab16");
        uilable18.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab14");
        uilable19.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab17");
        uilable20.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab18");
        uilable21.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab19");

        clanowner.text = SystemManager.database.GetLanguagePark("activitypanel", "activitypanellab20");
        // If the toggle array is not exactly five long, the tab labels keep their prefab text.
        if (AllToggle.Length == 5)
        {
            // Each toggle has two labels at different child paths, and both get the same text.
            AllToggle[0].transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("UITileClanLog", "online");
            AllToggle[0].transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("UITileClanLog", "online");

            AllToggle[1].transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_tar_name", "rankact_3");
            AllToggle[1].transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_tar_name", "rankact_3");

            AllToggle[2].transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_tar_name", "rankact_2");
            AllToggle[2].transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_tar_name", "rankact_2");

            AllToggle[3].transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_name", "rankact_25");
            AllToggle[3].transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("active_name", "rankact_25");

            AllToggle[4].transform.GetChild(0).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "carrchief");
            AllToggle[4].transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "carrchief");
        }

        if (uilables.Length == 2)
        {
            uilables[0].text = SystemManager.database.GetLanguagePark("active_tar_name", "rankact_3");
            uilables[1].text = SystemManager.database.GetLanguagePark("active_name", "rankact_25");
        }
        AdjustForIpx(anchorFit);
    }

    /// <summary>
    /// timeProcess does its own 5-frame throttling; the click hint effect is checked every 10th
    /// frame and hidden for good once the player's level_ is at least 60.
    /// </summary>
    void Update()
    {
        timeProcess();

        if (Time.frameCount % 10 == 0)
        {
            if (clickEff.activeSelf && PlayerManager.characterInfo.level_ >= 60)
            {
                clickEff.SetActive(false);
            }
        }
    }
    /// <summary>
    /// 创建奖品项
    /// </summary>
    /// <param name="tf"></param>
    /// <param name="column"></param>
    /// <param name="width"></param>
    /// <returns></returns>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        // Clones are placed along x at width * i, so column 3 with width 100 gives x = 0, 100,
        // 200; each clone is initialised through Maincreat and given an empty icon, and a column
        // of 0 returns an empty array.
        GuiBagItem[] items = new GuiBagItem[column];
        Vector3 offset = Vector3.zero;
        for (int i = 0; i < column; ++i)
        {
            GameObject bgObject = GameObject.Instantiate(templateBg.gameObject);
            bgObject.transform.parent = tf;
            offset.x = width * i;
            bgObject.transform.localPosition = offset;
            bgObject.transform.localScale = Vector3.one;
            bgObject.transform.GetComponent<GuiBagItem>().Maincreat();
            bgObject.transform.GetComponent<GuiBagItem>().SetIcon("");
            items[i] = bgObject.transform.GetComponent<GuiBagItem>();
        }
        return items;
    }

    /// <summary>
    /// 创建战报对象
    /// </summary>
    /// <returns></returns>
    public LogTemplate CreateGuiLogItems()
    {
        // The clone is placed at the origin under logPvpParent; setlogInfo asks logGrid to
        // reposition the rows afterwards.
        LogTemplate item = null;
        GameObject logObject = GameObject.Instantiate(logPvp);
        logObject.transform.parent = logPvpParent.transform;
        logObject.transform.localPosition = Vector3.zero;
        logObject.transform.localScale = Vector3.one;
        item = logObject.transform.GetComponent<LogTemplate>();
        return item;
    }

    /// <summary>
    /// 创建 排名 奖励 对象
    /// </summary>
    /// <returns></returns>
    public TemplateReward CreateGuiRewardItems()
    {
        // The clone is activated explicitly, so it shows whatever the active state of the
        // rewardItem template is.
        TemplateReward item = null;
        GameObject rewardObject = GameObject.Instantiate(rewardItem);
        rewardObject.transform.parent = rewardParent;
        rewardObject.transform.localPosition = Vector3.zero;
        rewardObject.transform.localScale = Vector3.one;
        rewardObject.SetActive(true);
        item = rewardObject.transform.GetComponent<TemplateReward>();
        return item;
    }


    //切到单人玩法
    public void ChangeToSingleTog()
    {
        // Returns early when this tab is already showing, so repeated clicks neither reload its
        // data nor restart the title animation.
        if (currPanelId == 4)
            return;

        currPanelId = 4;
        // For id 4, reflushPageData runs _setWLWarInfo, which spawns the placeholder model and
        // requests the tab's data.
        reflushPageData(currPanelId);
        _Online.SetActive(false);
        _School.SetActive(false);
        _Influence.SetActive(false);
        _Single.SetActive(true);
        _Pvp.SetActive(false);
        // Sets the static title sprite and starts the animated title atlas load.
        InitWlxzTitle();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        if (title != null)
          StartCoroutine(GetTitleAtlas("txdy_Atlas", title));
    }

    //无双战州赞美反馈标签
    private void InitWlxzTitle()
    {

        // Sets titleSp to its static sprite at its native pixel size and starts loading the
        // animated atlas into title; nothing is done while title is null.
        if (title != null)
        {
            titleSp.spriteName = "txdy";
            titleSp.MakePixelPerfect();
            StartCoroutine(GetTitleAtlas("txdy_Atlas", title));
        }


    }
    //切换到PVP页签
    public void ChangeToPVP()
    {
        // Unlike the other tab switches, this one has no same-tab guard, so every call resends the
        // PVP requests.
        tipsBtn.SetActive(true);
        currPanelId = 5;
        reflushPageData(currPanelId);
        _Online.SetActive(false);
        _School.SetActive(false);
        _Influence.SetActive(false);
        _Single.SetActive(false);
        _Pvp.SetActive(true);
        // Requests the player's own ladder record from activityData.
        GameDataManager.activityData.GetSelfChallengeInfoMsg();

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }


    /// <summary>
    /// Unloads the sprite's current atlas by its lower-cased name, waits for the new atlas to load,
    /// then restarts a UISpriteAnimation from frame "00" at 12 frames per second. If
    /// LuaPanelManager.Instance is null, the sprite is left with no atlas.
    /// </summary>
    IEnumerator GetTitleAtlas(string titleAtlasName, UISprite item)
    {
        UIAtlas loadedAtlas = null;
        if (item.atlas != null)
        {
            LuaHelper.UnloadObject(item.atlas.name.ToLower());
            item.atlas = null;
        }
        CurrentLoadTitleName = titleAtlasName;
        if (LuaPanelManager.Instance != null)
        {
            // Yielding on the nested coroutine holds this method until the load callback has run,
            // so loadedAtlas is set before it is assigned below.
            yield return LuaPanelManager.Instance.StartCoroutine(
                LuaPanelManager.Instance.LoadAtlas<UIAtlas>(titleAtlasName.ToLower(),
                (obj) =>
                {
                    if (obj == null)
                    {
                        Debug.LogError("Download title name failed  !!!  ===  " + titleAtlasName.ToLower());
                    }
                    loadedAtlas = obj;
                }));

            item.atlas = loadedAtlas;
            item.spriteName = "00";

            var uiSpauit = item.gameObject.GetComponent<UISpriteAnimation>();
            if (uiSpauit == null)
            {
                uiSpauit = item.gameObject.AddComponent<UISpriteAnimation>();
            }
            uiSpauit.enabled = true;
            uiSpauit.framesPerSecond = 12;
            // The sprite list is rebuilt after the atlas is swapped so the animation picks its
            // frames from the new atlas.
            uiSpauit.RebuildSpriteList();
            uiSpauit.ResetToBeginning();
            uiSpauit.Play();
        }
    }


    //切到线上活动
    public void ChangeToOnline()
    {
        // Unlike the other tabs, the online tab always refreshes, even when it is already current.
        currPanelId = 1;
        tog.value = true;
        // Both branches do the same work; refreshDayList must run before firstOpen is cleared,
        // because on the first pass it uses the flag to build the cards.
        if (firstOpen)
        {
            refreshDayList();
            firstOpen = false;
            _Online.SetActive(true);
            _School.SetActive(false);
            _Influence.SetActive(false);
            _Single.SetActive(false);
            _Pvp.SetActive(false);
        }
        else
        {
            refreshDayList();
            _Online.SetActive(true);
            _School.SetActive(false);
            _Influence.SetActive(false);
            _Single.SetActive(false);
            _Pvp.SetActive(false);
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    //切到帮派战
    public void ChangeToSchool()
    {
        // Returns early when the clan tab is already current, so no new territory request is sent.
        if (currPanelId == 2)
            return;

        currPanelId = 2;

        _Online.SetActive(false);
        _School.SetActive(true);
        _Influence.SetActive(false);
        _Single.SetActive(false);
        _Pvp.SetActive(false);
        // The rank rows must exist before reflushPageData reaches OpenFaceUI, because
        // UpdateCltWarInfo and _setOwnClansInfo write into list_clan_rank.
        InitClanWar();
        reflushPageData(currPanelId);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    //切到阵营战
    public void ChangeToInfluence()
    {
        // Returns early when the camp tab is already current.
        if (currPanelId == 3)
            return;

        currPanelId = 3;
        _Online.SetActive(false);
        _School.SetActive(false);
        _Influence.SetActive(true);
        _Single.SetActive(false);
        _Pvp.SetActive(false);

        // Rows are created before _setCampWarInfo, because GetPlayerInfoRes fills list_camp_rank
        // and does nothing while that list is null.
        InitCampWar();
        reflushPageData(currPanelId);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    /// <summary>
    /// Maps currPanelId to a toggle GameObject name and turns on only the toggle whose name matches
    /// exactly and case-sensitively; for an unknown id the name stays empty, so every named toggle
    /// is switched off.
    /// </summary>
    public void ChangeToogle()
    {
        string currName = string.Empty;
        switch (currPanelId)
        {
            case 1:
                currName = "BtnOnline";
                break;
            case 2:
                currName = "Btnschool";
                break;
            case 3:
                currName = "Btninfluence";
                break;
            case 4:
                currName = "BtnSingle";
                break;
            case 5:
                currName = "Btnpvp";
                break;
            default:
                break;
        }
        for (int i = 0; i < AllToggle.Length; i++)
        {
            if (string.Compare(AllToggle[i].name, currName) == 0)
            {
                AllToggle[i].value = true;
            }
            else
            {
                AllToggle[i].value = false;
            }
        }
    }

    //个性化设置
    public override void ShowPad(bool isShow, int id = 1)
    {
        base.ShowPad(isShow);

        if (isShow == true)
        {
            // 当显示当前面板时打开，呼出提示按钮
            tipsBtn.SetActive(true);

            if (id == 1)
                ChangeToOnline();
            else if (id == 2)
                ChangeToSchool();
            else if (id == 3)
                ChangeToInfluence();
            else if (id == 4)
                ChangeToSingleTog();
            else if (id == 5)
                ChangeToPVP();

            ChangeToogle();
        }

    }

    /// <summary>
    /// Both textures load asynchronously and are assigned only when the load returns a texture, so
    /// a failed load keeps the previous one.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        LuaHelper.LoadTexture("bg2", (tex) =>
        {
            if (tex != null)
            {
                Bg.mainTexture = tex;
            }
        });
        LuaHelper.LoadTexture("activity_ground", (tex) =>
        {
            if (tex != null)
            {
                charGround.mainTexture = tex;
            }
        });
    }


    /// <summary>
    /// Releases textures by name, including the two loaded in OnEnable, and clears every toggle so
    /// the next ShowPad starts with no tab selected.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        LuaHelper.UnloadObject("bg2");
        LuaHelper.UnloadObject("activity_select");
        LuaHelper.UnloadObject("activity_mpz");
        LuaHelper.UnloadObject("activity_slz");
        LuaHelper.UnloadObject("activity_jhpd");
        LuaHelper.UnloadObject("activity_qzbg");
        LuaHelper.UnloadObject("activity_wlxz");
        LuaHelper.UnloadObject("activity_xlzd");
        LuaHelper.UnloadObject("activity_base");
        LuaHelper.UnloadObject("activity_base2");
        LuaHelper.UnloadObject("activity_ground");
        LuaHelper.UnloadObject("activity_zzjx");
        LuaHelper.UnloadObject("activitybg_jhpd");
        LuaHelper.UnloadObject("activitybg_mpz");
        LuaHelper.UnloadObject("activitybg_slz");
        LuaHelper.UnloadObject("activitybg_jhpd");
        LuaHelper.UnloadObject("activitybg_qzbg");
        LuaHelper.UnloadObject("activitybg_wlxz");
        LuaHelper.UnloadObject("activitybg_xlzd");
        LuaHelper.UnloadObject("activity_jjkq");
        LuaHelper.UnloadObject("activity_mccj");
        foreach (UIToggle tog in AllToggle)
        {
            tog.Set(false);
        }
    }

    #region PVP页签功能
    /// <summary>
    /// 设置PVP背景图
    /// </summary>
    private void _setPVPBGTexeutre(Texture2D txt)
    {
        // A null texture is ignored and the current background stays.
        if (txt != null)
        {
            PVPBG.mainTexture = txt;
        }
    }
    #endregion

    //激活可移动性
    public void CenterHandle()
    {
        //设置子节点中心时的回调
        UICenterOnChild[] childCenter = OnlineList.GetComponentsInChildren<UICenterOnChild>();
        // Runs once from Start and covers the UICenterOnChild components present at that moment,
        // including one on OnlineList itself; when a card is centred, its first child's
        // ActivityPrefab runs OnClickAct just as a click would.
        foreach (UICenterOnChild cell in childCenter)
        {
            cell.onCenter = delegate(GameObject obj)
            {
                ActivityPrefab act = obj.transform.GetChild(0).GetComponent<ActivityPrefab>();
                if (act != null)
                    act.OnClickAct();
            };
        }
    }

    #region 活动相关
    public void Btn_close()
    {
        ShowPad(false);
    }

    /// <summary>
    /// base.Start runs before the centring callbacks are attached.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        CenterHandle();
    }

    public void InitClanWar()
    {
        #region 活动界面，帮派战报
        // Built once; six rows named rank1 to rank6 are parented at the origin, cleared through
        // CleanClanWar, and each starts its own load of the shared title atlas.
        if (list_clan_rank == null)
        {
            list_clan_rank = new List<template_act_rank>();
            for (int i = 1; i < 7; i++)
            {
                template_act_rank template = GameObject.Instantiate(template_rank);
                template.transform.parent = clanWarParent.transform;
                template.transform.localPosition = Vector3.zero;
                template.transform.localScale = Vector3.one;
                template.gameObject.name = "rank" + i;
                template.gameObject.SetActive(true);
                template.CleanClanWar();
                SetTitleAtlas(template.appellationName);
                list_clan_rank.Add(template);
            }
        }
        #endregion
    }

    public void InitCampWar()
    {
        #region 活动界面，阵营战战报 
        // Same construction as InitClanWar, except that rows are reset with Clean and parented
        // under campWarParent.
        if (list_camp_rank == null)
        {
            list_camp_rank = new List<template_act_rank>();
            for (int i = 1; i < 7; i++)
            {
                template_act_rank template = GameObject.Instantiate(template_rank);
                template.transform.parent = campWarParent.transform;
                template.transform.localPosition = Vector3.zero;
                template.transform.localScale = Vector3.one;
                template.gameObject.name = "rank" + i;
                template.gameObject.SetActive(true);
                template.Clean();
                SetTitleAtlas(template.appellationName);
                list_camp_rank.Add(template);
            }
        }
        #endregion
    }

    /// <summary>
    /// 帮内贡献，帮派战，中间的倒计时，显示下一场，开战时间
    /// </summary>
    public void SetSchoolTime(string txt)
    {
        // Called from UpdateCltWarInfo with the clan war schedule or status text.
        SchoolTime.text = txt;
    }

    public void SetWarTime(string txt)
    {
        // Called from _setCampWarInfo with the camp war schedule or status text.
        WarTime.text = txt;
    }

    public void SetWLActstm(string txt)
    {
        // Called from _setWLWarInfo with the text from getActStarTm.
        WLActsTime.text = txt;
    }

    /// <summary>
    /// 活动说明
    /// </summary>
    public void ShowRule()
    {
        // The online tab shows the translated desc1 of currAct; the other tabs show fixed rule
        // texts, and an unknown tab id shows an empty tip.
        string Rule = string.Empty;

        if (currPanelId == 1)
        {
            if (currAct.ContainsKey("desc1"))
            {
                Rule = currAct["desc1"]._str;
            }
        }
        else if (currPanelId == 2)
        {
            Rule = UIUtility.tansformTxt("city_war", "city_war_rule");
        }
        else if (currPanelId == 3)
        {
            Rule = UIUtility.tansformTxt("city_war", "camp_rule");
        }
        else if (currPanelId == 4)
        {
            Rule = UIUtility.tansformTxt("city_war", "WL_rule");
        }
        else if (currPanelId == 5)
        {
            Rule = UIUtility.tansformTxt("city_war", "arena");
        }

        UIToolTipManager.Instance.ShowHelpTip(Rule);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void ShowCampBUFF()
    {
        string Rule = string.Empty;

        // Shows a fixed language entry as a help tip, whatever tab is current.
        Rule = UIUtility.tansformTxt("script_activity", "campbuff");

        UIToolTipManager.Instance.ShowHelpTip(Rule);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }



    /// <summary>
    /// 1号活动页
    /// </summary>
    public void SetOnlineAct()
    {
        // The loop builds one fewer child than curOpenActs holds, and the last child is created
        // separately below. The total child count therefore equals curOpenActs.Count, and that count
        // is also used as maxIndex for paging.
        for (int i = 0; i < curOpenActs.Count - 1; i++)
        {
            GameObject Ac = GameObject.Instantiate(ActPrefab);
            Ac.name = i.ToString();
            Ac.transform.parent = OnlineList;
            Ac.transform.localScale = new Vector3(1, 1, 1);
        }

        GameObject Ac1 = GameObject.Instantiate(ActPrefab);
        Ac1.name = (curOpenActs.Count - 1).ToString();
        Ac1.transform.parent = OnlineList;
        Ac1.transform.localScale = new Vector3(1, 1, 1);

        maxIndex = curOpenActs.Count;

        // The last card belongs to the pet entry that refreshDayList always appends at the end, so
        // its drop label is hidden, its time text becomes the required-level message filled with
        // pet_go_active, that text is moved to (20, -130), and its second time label is cleared.
        int pet_go_active = CfgDatabase.clientGeneralConfig.GetCommonConfInt("pet_go_active");
        Ac1.GetComponentInChildren<ActivityPrefab>().dropLab.gameObject.SetActive(false);
        Ac1.GetComponentInChildren<ActivityPrefab>().actTime.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_53"), pet_go_active.ToString());
        Ac1.GetComponentInChildren<ActivityPrefab>().actTime.transform.localPosition = new Vector2(20, -130);
        Ac1.GetComponentInChildren<ActivityPrefab>().timeLab.text = string.Empty;
    }

    /// <summary>
    /// 返回当前活动页
    /// </summary>
    public void SetActInfo(List<Cross.Variant> cur)
    {
        // Fills cards in list order and stops at the card count, so extra entries are ignored when
        // the list has grown since the cards were built.
        for (int i = 0; i < cur.Count; i++)
        {
            if (i >= OnlineList.childCount) break;
            ActivityPrefab act = OnlineList.GetChild(i).GetChild(0).GetComponent<ActivityPrefab>();
            act.SetInfo((string)cur[i]["iconimg"], (string)cur[i]["timeStr"], (string)cur[i]["icon"], (string)cur[i]["show"], cur[i]);
        }

        // After a delay of 1, a card is selected. If the tip sprite is active and the first
        // entry's icon is not "sbqzbg", card 1 is selected instead of card 0, which needs at least
        // two cards.
        DelayAction(1, () =>
        {
            if (UIToolTipManager.Instance.TipSprite.isActiveAndEnabled)
            {
                if ((string)cur[0]["icon"] == "sbqzbg")
                {
                    PrefabFirstClick(0);
                }
                else
                {
                    PrefabFirstClick(1);
                }
            }
            else
            {
                PrefabFirstClick(0);
            }
            // Each pass flips refreshOffset and shifts the clip region's x and y by it, while
            // clipOffset.y is set to it directly. Starting from 1, the first pass moves the region
            // by -1 and the next by +1, so two passes return it to where it started.
            refreshOffset = -refreshOffset;
            Vector4 tempRegion = OnlineList.parent.GetComponent<UIPanel>().baseClipRegion;
            OnlineList.parent.GetComponent<UIPanel>().clipOffset = new Vector2(OnlineList.parent.GetComponent<UIPanel>().clipOffset.x, refreshOffset);
            OnlineList.parent.GetComponent<UIPanel>().baseClipRegion = new Vector4(tempRegion.x + refreshOffset, tempRegion.y + refreshOffset, tempRegion.z, tempRegion.w);
        }
        );
    }

    //激活第一个页签时默认执行
    private void PrefabFirstClick(int i)
    {
        // Runs the card's click handler and its centring, the same as a user tap; i must be below
        // OnlineList.childCount.
        OnlineList.GetChild(i).GetChild(0).GetComponent<ActivityPrefab>().OnClickAct();
        OnlineList.GetChild(i).GetChild(0).GetComponent<UICenterOnClick>().OnClick();
    }

    /// <summary>
    /// 手动翻向后一页
    /// </summary>
    public void OnClickNextAct()
    {
        // Wraps forward: with maxIndex 5, index 4 goes to 0.
        if (ActIndex < maxIndex - 1)
        {
            ActIndex++;
        }
        else
        {
            ActIndex = 0;
        }

        // Selecting and centring the new card together keeps the displayed details and the
        // carousel position in step.
        ActivityPrefab activity = OnlineList.transform.GetChild(ActIndex).GetChild(0).GetComponent<ActivityPrefab>();
        UICenterOnClick center = OnlineList.transform.GetChild(ActIndex).GetChild(0).GetComponent<UICenterOnClick>();
        activity.OnClickAct();
        center.OnClick();
    }

    /// <summary>
    /// 手动翻向前一页
    /// </summary>
    public void OnClicklastAct()
    {
        // Wraps backward: with maxIndex 5, index 0 goes to 4.
        if (ActIndex > 0)
        {
            ActIndex--;
        }
        else
        {
            ActIndex = maxIndex - 1;
        }

        ActivityPrefab activity = OnlineList.transform.GetChild(ActIndex).GetChild(0).GetComponent<ActivityPrefab>();
        UICenterOnClick center = OnlineList.transform.GetChild(ActIndex).GetChild(0).GetComponent<UICenterOnClick>();
        activity.OnClickAct();
        center.OnClick();
    }
    #endregion

    /// <summary>
    /// 当前页前后两页灰置
    /// </summary>
    public void SetBesidesGrey()
    {
        // Greys the cards two and one steps on either side of ActIndex modulo the card count. With
        // 5 cards and ActIndex 0 the indices are 3, 4, 1 and 2; with 3 cards they are 1, 2, 1 and
        // 2.
        OnlineList.transform.GetChild((ActIndex + OnlineList.childCount - 2) % OnlineList.childCount).GetChild(0).GetComponent<ActivityPrefab>().SetCenter(false);
        OnlineList.transform.GetChild((ActIndex + OnlineList.childCount - 1) % OnlineList.childCount).GetChild(0).GetComponent<ActivityPrefab>().SetCenter(false);
        OnlineList.transform.GetChild((ActIndex + OnlineList.childCount + 1) % OnlineList.childCount).GetChild(0).GetComponent<ActivityPrefab>().SetCenter(false);
        OnlineList.transform.GetChild((ActIndex + OnlineList.childCount + 2) % OnlineList.childCount).GetChild(0).GetComponent<ActivityPrefab>().SetCenter(false);
    }

    #region
    /// <summary>
    /// 进入至阵营战
    /// </summary>
    public void gotoCampWar()
    {
        // changeCurLtpId updates _curLtpId from the last EnterLVL, while the entry itself uses the
        // fixed ids 501 and 201.
        changeCurLtpId();
        GUIManager.ScriptEnter.EnterScript(501, 201);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void GetCampwarWard()
    {

        // Both claim requests use the camp war level id from config; rank info is re-requested
        // after a delay of 5, so the refresh goes out after the claims.
        uint ltpid = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("campid");
        GameDataManager.awardData.GetPvpRankAwd(ltpid);
        GameDataManager.awardData.GetPvpCampRankAwd(ltpid);

        DelayAction(5, () =>
        {
            GameDataManager.awardData.GetPvpRankInfo(ltpid);
        });
    }

    /// <summary>
    /// 进入至帮派战
    /// </summary>
    public void gotoClanWar()
    {
        // The NPC id is looked up once from a per-camp list, where camp 1 reads index 0 and camp 2
        // reads index 1, and is cached for later calls.
        if (cacheNPCid == uint.MaxValue)
        {
            List<int> cacheNPCs = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("clanWarNPC");
            
            cacheNPCid = (uint)cacheNPCs[(int)(PlayerManager.characterInfo.camp - 1)];
        }
        // The level id comes from the same kind of per-camp list but is read again on every call.
        List<int> Ids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("clanWarid");
        //帮派战id
        uint ltpid = (uint)Ids[(int)PlayerManager.characterInfo.camp - 1];

        // Entry requires a clan id that is neither 0 nor uint.MaxValue; otherwise only a tip is
        // shown.
        if (PlayerManager.characterInfo._clanid > 0 && PlayerManager.characterInfo._clanid != uint.MaxValue)
        {
          
            GUIManager.ScriptEnter.EnterScript(ltpid, cacheNPCid);//设置帮派战的进入
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "cannotJoinByClan"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    public void getClanAwd()
    {
        // The territory key is camp * 2, so camp 1 uses 2 and camp 2 uses 4, the same keys that
        // OpenFaceUI and setAwdState use.
        GameDataManager.levelData.get_clter_office_awd(PlayerManager.characterInfo.camp * 2);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    #endregion

    #region 无双主线
    public void GotoBattle()
    {
        // The level id is indexed by world level and is 0 when the config list is too short; the
        // teleport NPC id is read from config.
        uint ltpid = getCurWLWarLtpid((int)PlayerManager.characterInfo.worldlvl);
        uint telePortTransNPCID = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("WLWarNpc");
        GUIManager.ScriptEnter.EnterScript(ltpid, telePortTransNPCID);
    }
    #endregion

    public void GetAwdRes()
    {
        // The reward state is refreshed only while the clan tab is visible.
        if (_School.activeSelf)
        {
            setAwdState();
        }
    }

    /// <summary>
    /// 设置礼包状态 领取 or 已领取
    /// </summary>
    private void setAwdState()
    {
        // state stays -1 when the player has no office record. Only state 0 shows the effect
        // object; every other value, the missing-record case included, shows notGetClanAwd
        // instead.
        int state = -1;
        int claner_id = -1;
        uint player_id = PlayerManager.characterInfo.cid;
        uint playerCamp = PlayerManager.characterInfo.camp;
        msg_clanter_office_awd office_data = GameDataManager.levelData.get_clanter_office_info(playerCamp * 2, (int)player_id);
        if (office_data != null)
        {
            state = (int)office_data.state;
            claner_id = (int)office_data.clanc;
        }
        if (state == 0)
        {
            notGetClanAwd.SetActive(false);
            GetClanAwdEff.SetActive(true);
        }
        else
        {
            notGetClanAwd.SetActive(true);
            GetClanAwdEff.SetActive(false);
        }
    }

    /// <summary>
    /// Travels to the NPC with a target two units past its position on both axes; the map id is
    /// read before the NPC null check, and nothing happens when the NPC is unknown.
    /// </summary>
    protected void _gotoNpc(uint npcid)
    {
        NpcsInfo npc = LoadConfigManager.svrMapConfig.get_npc_info(npcid);
        uint map_id = LoadConfigManager.svrMapConfig.get_npc_map_id(npcid);
        if (npc != null)
        {
            Cross.Variant data = new Cross.Variant();
            data["map"] = (Cross.Variant)map_id;
            data["npc"] = (Cross.Variant)npcid;
            UIUtility.TrantoNPC(npcid, (uint)(npc.npc_x + 2), (uint)(npc.npc_y + 2), true, data);
        }
    }

    /// <summary>
    /// Takes the NPC and level ids from currAct, lets changeCurLtpId replace the level id, and then
    /// applies the clan and level checks to the replaced id.
    /// </summary>
    public void EnterLVL()
    {
        _curLtpId = _curNpcId = 0;
        _curNpcId = currAct["npcid"]._uint32;
        _curLtpId = currAct["id"]._uint32;
        changeCurLtpId();

        // Levels 502 and 512 additionally require clan membership, with the same test as
        // gotoClanWar.
        if (_curLtpId == 502 || _curLtpId == 512) 
        {
            if (PlayerManager.characterInfo._clanid <= 0 || PlayerManager.characterInfo._clanid == uint.MaxValue)
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "cannotJoinByClan"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return;
            }
        }

        // Without a "level" key nothing happens at all, and the level is not entered.
        if (currAct != null && currAct.ContainsKey("level"))
        {
            // Every non-digit is stripped from the level text and the remaining digits are joined,
            // so "Lv45" gives 45.
            int need_level = System.Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(currAct["level"]._str, "[^0-9]+", ""));
            if (PlayerManager.characterInfo.level >= need_level)
            {
                GUIManager.ScriptEnter.EnterScript(_curLtpId, _curNpcId);
                GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
            }
            else
            {
                string tip = SystemManager.database.GetLanguagePark("scriptenter", "needEnterLevel");
                tip = DebugTrace.Printf(tip, need_level.ToString());
                UIToolTipManager.Instance.ShowPopTipMessage(tip, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
        }
    }

    /// <summary>
    /// Replaces _curLtpId with a better-suited level from the NPC's entry list. Every entry is
    /// visited and later matches overwrite earlier ones, so the last qualifying entry wins; only
    /// ids from 101 to 1999 are ever taken.
    /// </summary>
    public void changeCurLtpId()
    {
        if (_curNpcId == 0 || _curLtpId == 0)
            return;

        cfg_npc_npc npc_cfg = CfgDatabase.svrNpcConfig.get_npc_data(_curNpcId);
        if (npc_cfg.lentry.Count > 0)
        {
            List<int> lentry = npc_cfg.lentry;
            cfg_level_lvl layer_cfg = null;
            for (int i = 0; i < lentry.Count; ++i)
            {
                uint lyaerId = (uint)lentry[i];
                layer_cfg = CfgDatabase.svrLevelConfig.get_level_data(lyaerId);

                // Entries whose world level is accepted by cfg_root_base.ContainsValue are matched
                // on the player's exact world level; all others go through the first difficulty's
                // attribute check below.
                if (cfg_root_base.ContainsValue(layer_cfg.worldlvl))
                {
                  
                    if (layer_cfg.worldlvl == PlayerManager.characterInfo.worldlvl 
                        && lyaerId > 100 && lyaerId < 2000)
                    {
                        _curLtpId = lyaerId;
                    }
                }
                else
                {
                    // Only the first condition of the first difficulty is tested; an entry without
                    // conditions always qualifies.
                    bool attachk = layer_cfg.diff_lvl.ValueList[0].attchk.Count > 0;
                    bool passed = false;
                    if (attachk)
                    {
                        passed = PlayerManager.chks.attchk(PlayerManager.characterInfo, layer_cfg.diff_lvl.ValueList[0].attchk[0]);//检查玩家是否通过关卡权重检查
                    }

                    if (attachk == false || passed == true)
                    {
                        if(lyaerId > 100 && lyaerId < 2000)
                            _curLtpId = lyaerId;
                    }
                }
            }
        }

        // For ids 551 to 560, the id steps upward until isEnterLevel accepts it. If 560 also
        // fails, the id becomes 621 and keeps stepping through 622 to 624 while the check fails,
        // stopping at the first accepted id or at 624.
        if (_curLtpId >= 551 && _curLtpId <= 560)
        {
            bool r = CfgDatabase.svrLevelConfig.isEnterLevel(_curLtpId, PlayerManager.characterInfo.level, PlayerManager.characterInfo.carrlvl, 1);
            while (!r && (_curLtpId >= 551 && _curLtpId < 560))
            {
                ++_curLtpId;
                r = CfgDatabase.svrLevelConfig.isEnterLevel(_curLtpId, PlayerManager.characterInfo.level, PlayerManager.characterInfo.carrlvl, 1);
            }

            if (!r)
                _curLtpId = 621;
            while (!r && (_curLtpId >= 621 && _curLtpId < 624))
            {
                ++_curLtpId;
                r = CfgDatabase.svrLevelConfig.isEnterLevel(_curLtpId, PlayerManager.characterInfo.level, PlayerManager.characterInfo.carrlvl, 1);
            }
        }
    }

    /// <summary>
    /// Loads data for the tab that just opened: 2 clan war, 3 camp war, 4 world-level battle, 5
    /// PVP. Ids 1 and 9999999 do nothing here, because the online tab refreshes through
    /// refreshDayList.
    /// </summary>
    private void reflushPageData(int idx)
    {
        if (idx == 9999999)
        {
        }
        else if (idx == 2)
        {
            OpenFaceUI();
        }
        else if (idx == 3)
        {
            _setCampWarInfo();
        }
        else if (idx == 4)
        {
            _setWLWarInfo();
        }
        else if (idx == 5)
        {
            ShowInfoText();
        }
    }

    /// <summary>
    /// 刷新活动页
    /// </summary>
    private void reflushActsPage()
    {
        refreshDayList();
    }

    //根据配置 刷新 activitys 中所有的任务 [ 先构建左侧显示任务; 再根据左侧选择任务 构建右侧显示数据;这个是构建左侧数据.]
    public void refreshDayList()
    {
        // Nothing is refreshed unless _pageIdx is zero.
        if (_pageIdx != 0)
            return;

        // cur_server_tm is in milliseconds, so it is divided by 1000 before conversion to a date.
        long t = NetSocket.Connection.cur_server_tm;
        System.DateTime date = APP.Instance.timer.ConvertIntDateTime(t / 1000);
        if (_is_first_update)
        {
            _Day_date = t;
            _is_first_update = false;
        }
        else
        {
            _day_date = APP.Instance.timer.ConvertIntDateTime(_Day_date / 1000);
            if (_day_date.Year != date.Year || _day_date.Month != date.Month || _day_date.Day != date.Day)
            {
                _Day_date = t;
            }
        }

        // Builds today's filtered and sorted activity list into _actDatas.
        getActsData(date);
      
        List<Cross.Variant> _curOpenActs = new List<Cross.Variant>();
        // Server seconds shifted by LocalTimeOffset; is_activity_over compares this value with
        // each activity's begin and end.
        long ctm = (NetSocket.Connection.cur_server_tm / 1000 - APP.Instance.timer.LocalTimeOffset());
        for (int i = 0; i < _actDatas.Count; i++)
        {
            var cv = is_activity_over(_actDatas[i], ctm);
            _curOpenActs.Add(cv);
        }

        // A pet activity entry is always appended last; its open flag and coloured status depend
        // only on the player's level and carrlvl against the two config thresholds.
        Cross.Variant newact = new Cross.Variant();
        int pet_go_active = CfgDatabase.clientGeneralConfig.GetCommonConfInt("pet_go_active");
        int pet_go_active_carrlvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("pet_go_active_carrlvl");

        if (UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, pet_go_active, PlayerManager.characterInfo.carrlvl, pet_go_active_carrlvl))
        {
            newact["open"] = 0;
            newact["show"] = "[8DF900]" + SystemManager.database.GetLanguagePark("newpanel", "opening");
        }
        else
        {
            newact["open"] = 1;
            newact["show"] = "[EEE7D1]" + SystemManager.database.GetLanguagePark("board_manager", "t_closed");
        }

        newact["iconimg"] = "萌宠出击";
        newact["icon"] = "mpz";
        newact["timeStr"] = "";
        newact["itms"] = string.Empty;
        _curOpenActs.Add(newact);

        // When two or more "qzbg" entries exist, the isopen values of the first two decide which
        // one stays. First 0 drops the second; first 2 drops the first; first 1 drops the first if
        // the second is 0 and the second if it is 2, and keeps both if it is 1. Other values, and
        // entries after the second, stay.
        List<Cross.Variant> qzbg = new List<Cross.Variant>();
        for (int i = 0; i < _curOpenActs.Count; i++)
        {
            if ((string)_curOpenActs[i]["icon"] == "qzbg")
            {
                qzbg.Add(_curOpenActs[i]);
            }
        }
        if (qzbg.Count > 1)
        {
            if (qzbg[0]["isopen"]._int == 0)
            {
                _curOpenActs.Remove(qzbg[1]);
            }
            else if (qzbg[0]["isopen"]._int == 2)
            {
                _curOpenActs.Remove(qzbg[0]);
            }
            else if (qzbg[0]["isopen"]._int == 1)
            {
                if (qzbg[1]["isopen"]._int == 0)
                {
                    _curOpenActs.Remove(qzbg[0]);
                }
                else if (qzbg[1]["isopen"]._int == 1)
                {

                }
                else if (qzbg[1]["isopen"]._int == 2)
                {
                    _curOpenActs.Remove(qzbg[1]);
                }
            }
        }
        else
        {
            Debug.Log("获取到的奇珍宝阁数量:" + qzbg.Count);
        }

        curOpenActs = _curOpenActs;

        // The first refresh builds the cards and fills them after a delay of 4; later refreshes
        // refill the existing cards right away without rebuilding them.
        if (firstOpen)
        {
            SetOnlineAct();

            DelayAction(4, () =>
            {
                SetActInfo(_curOpenActs);
            }
            );


        }
        else
        {
            SetActInfo(_curOpenActs);

        }
    }

    public void getActsData(System.DateTime now_date)
    {
        // Converting DayOfWeek to text and parsing it back yields the same value, so the day key
        // runs from 0 for Sunday to 6 for Saturday.
        List<Cross.Variant> base_act_datas = CfgDatabase.clientActivityViewConf.get_day_data((int)System.Enum.Parse(typeof(System.DayOfWeek), now_date.DayOfWeek.ToString()));

        // Entries flagged ishort are removed; iterating backwards keeps RemoveAt from skipping the
        // element that shifts into the freed slot.
        for (int i = base_act_datas.Count - 1; i >= 0; --i)
        {
            if (base_act_datas[i].ContainsKey("ishort") && base_act_datas[i]["ishort"]._bool)
            {
                base_act_datas.RemoveAt(i);
            }
        }
        // World-level entries come first and day entries after them; sort_day_data then reorders
        // the combined list.
        List<Cross.Variant> ret = CfgDatabase.clientActivityViewConf.get_worldlvl_data((int)PlayerManager.characterInfo.worldlvl);
        ret.AddRange(base_act_datas);

        _actDatas = sort_day_data(ret);
        if (_actDatas != null)
        {
			List<Cross.Variant> tempDatas = new List<Cross.Variant>();
            Cross.Variant newc = new Cross.Variant();
            for (int ai = 0; ai < _actDatas.Count; ai++)
            {
                Cross.Variant act = _actDatas[ai];
                if (act.ContainsKey("act_tmchk"))
                {
                    newc = act["act_tmchk"];
                }
                else if (act.ContainsKey("tmchk"))
                {
                    newc = act["tmchk"];
                }

                // The NPC id is the text after the first underscore of act_place, so "npc_1001"
                // gives 1001.
                uint npc_id = System.Convert.ToUInt32(act["act_place"]._str.split("_")[1]);
                // Entries whose time check is closed for the player's level, or whose NPC belongs
                // to another camp, are dropped; the rest are converted by translateData.
                if ((newc != null && UIUtility.IsLvlClosed(newc._arr)) || !UIUtility.IsNpcSameCamp(npc_id))
                {
                    continue;
                }
                tempDatas.Add(translateData(act));
            }
            _actDatas = tempDatas;

            long curtm = NetSocket.Connection.cur_server_tm;
            for (int i = 0; i < _actDatas.Count; ++i)
            {
                // Sorting by sortnum places open activities first, then upcoming ones, then ended
                // ones, each group ordered by start time.
                _actDatas[i]["sortnum"] = getActSortNum(_actDatas[i], curtm);
            }
            _actDatas.Sort((small, big) => { return small["sortnum"]._int.CompareTo(big["sortnum"]._int); });
        }

        GameDataManager.playerFunData.UpdateWorldLvl();
    }

    /// <summary>
    /// Builds the display record for one activity: it copies the ids and icons, translates the text
    /// keys through "activity_view_xml", and adds the time string, travel target and award items.
    /// </summary>
    private Cross.Variant translateData(Cross.Variant data)
    {
        Cross.Variant newData = new Cross.Variant();
        newData["id"] = data["id"]._int;
        newData["icon"] = data["icon"];

        newData["iconimg"] = data["iconimg"];

        newData["name"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["name"]);
        newData["level"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["need_lvl"]);
        newData["cnt"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["all_cnt"]);
        newData["desc1"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["desc1"]);
        newData["desc2"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["desc2"]);

        if (data.ContainsKey("showicon"))
        {
            newData["showicon"] = data["showicon"]._bool;
        }

        string timeStr = string.Empty;

        uint npcid = 0;

        uint mapid = 0;

        // allday 1 gives a generic all-day text and allday 2 a text keyed by the activity id.
        // Otherwise the first time window is formatted, so 9:00 to 21:30 gives "09:00-21:30", and
        // transTime shifts it.
        if (data["allday"] != null && (int)data["allday"] == 1)
        {
            timeStr = SystemManager.database.GetLanguagePark("script_activity", "allday");
        }
        else if (data["allday"] != null && (int)data["allday"] == 2)
        {
            timeStr = SystemManager.database.GetLanguagePark("script_activity", data["id"]);
        }
        else
        {
            timeStr = string.Format("{0:D2}:{1:D2}-{2:D2}:{3:D2}",
              data["act_tmchk"][0]["dtb"]["h"]._int,
              data["act_tmchk"][0]["dtb"]["min"]._int,
              data["act_tmchk"][0]["dte"]["h"]._int,
              data["act_tmchk"][0]["dte"]["min"]._int);

            timeStr = transTime(timeStr);
        }

        if (data.ContainsKey("allday"))
        {
            newData["allday"] = data["allday"];
        }

      

        newData["act_tmchk"] = data["act_tmchk"];
        newData["timeStr"] = timeStr;

        // An "npc_" place records npcid, its map id and a "transnpc:" travel target, so "npc_1001"
        // gives "transnpc:1001"; any other place text is used as the travel target unchanged.
        if (data.ContainsKey("act_place") && data["act_place"]._str != string.Empty)
        {
            string[] trans = data["act_place"]._str.split("_");
            if (trans[0] == "npc")
            {
                npcid = System.Convert.ToUInt32(trans[1]);
                newData["npcid"] = npcid;
                mapid = LoadConfigManager.svrMapConfig.get_npc_map_id(npcid);
                newData["mapid"] = mapid;
                Map_npcInfo npc = MapManager.Instance.get_NPC((int)npcid);
                newData["trans"] = "transnpc:" + npcid;
            }
            else
            {
                newData["trans"] = data["act_place"]._str;
            }
        }

        // Only the first drop entry is used. Its item ids become tpid groups, its other fields are
        // copied as strings, and then "itm" is replaced by the groups before they are passed to
        // GetAwardItems.
        if (data.ContainsKey("drop"))
        {
            Cross.Variant drop = data["drop"][0];
            Cross.Variant dropAry = new Cross.Variant();
            Cross.Variant dropItem = drop["items"];
            for (int i = 0; i < dropItem.Count; i++)
            {
                dropAry.pushBack(APP.createGroup("tpid", dropItem._arr[i]._int));
            }
            Cross.Variant awardData = new Cross.Variant();
            awardData.useDct();
            using (var it = drop._udct.GetEnumerator()) { while (it.MoveNext()) awardData[it.Current.Key] = (string)it.Current.Value; }
            awardData["itm"] = dropAry;
            newData["itms"] = UIUtility.GetAwardItems(awardData);
        }

        newData["prize"] = SystemManager.database.GetLanguagePark("activity_view_xml", data["prize"]);

        return newData;
    }

    /// <summary>
    /// 转换活动界面时间到玩家端时间
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    string transTime(string time)
    {
        // Expects "HH:MM-HH:MM", reduces hours mod 24 and minutes mod 60, and shifts both times by
        // LocalTimeOffset seconds on a fixed date, keeping only the clock part. With an offset of
        // 3600, "20:00-22:00" becomes "21:00-23:00" and "23:30-23:50" becomes "00:30-00:50".
        string newTime = string.Empty;
        string[] arry = time.Split('-');
        try
        {
            if (arry.Length > 1)
            {
                string[] time_str_start = arry[0].Split(':');
                string[] time_str_end = arry[1].Split(':');

                int hour_start = int.Parse(time_str_start[0]) % 24;
                int minute_start = int.Parse(time_str_start[1]) % 60;

                int hour_end = int.Parse(time_str_end[0]) % 24;
                int minute_end = int.Parse(time_str_end[1]) % 60;

                //下面为时间转换
                long timezone = APP.Instance.timer.LocalTimeOffset();

                System.DateTime st = new System.DateTime(2000, 1, 1, hour_start, minute_start, 0);
                System.DateTime en = new System.DateTime(2000, 1, 1, hour_end, minute_end, 0);

                st = st.AddSeconds(timezone);
                en = en.AddSeconds(timezone);

                newTime = st.ToString("HH:mm") + "-" + en.ToString("HH:mm");

                return newTime;
            }

            // Text without '-' is returned unchanged, and so is text that fails to parse.
            return time;
        }
        catch
        {
            return time;
        }
    }

    /// <summary>
    /// 设置阵营战信息
    /// </summary>
    public void _setCampWarInfo()
    {
        // An unknown camp war level id returns before anything is shown or requested.
        int campid = CfgDatabase.clientGeneralConfig.GetCommonConfInt("campid");
        cfg_level_lvl config = CfgDatabase.svrLevelConfig.get_level_data((uint)campid);
        if (config == null)
        {
            return;
        }

        string msg = string.Empty;
       
        if (config.tmchk.Count > 0)
        {
            //计算下一计战斗时间
            long ctm = NetSocket.Connection.cur_server_tm;
            long __firstStart = GameDataManager.activityData.firstracttmt;
            long __commonStart = GameDataManager.activityData.combracttm;
            // next_start_tm returns 0 or less while the war is running; otherwise the next start
            // is formatted as month, day and zero-padded hour and minute.
            long startTm = ConfigUtility.next_start_tm(ctm, config.tmchk, __firstStart, __commonStart);
            System.DateTime time = APP.Instance.timer.ConvertIntDateTime(startTm);
            if (startTm <= 0)//活动进行中
            {
                msg = SystemManager.database.GetLanguagePark("script_activity", "doing");
            }
            else
            {
                msg = SystemManager.database.GetLanguagePark("script_activity", "next_city_war");
                msg = DebugTrace.Printf(msg, time.Month.ToString(), time.Day.ToString(), get_time_txt(time.Hour), get_time_txt(time.Minute));
            }
        }
        else
        {
            msg = SystemManager.database.GetLanguagePark("script_activity", "doing");
        }

        SetWarTime(msg);

        // The rank request is sent after the time text is set, whatever the schedule state.
        GameDataManager.awardData.GetPvpRankInfo((uint)campid);
    }

    string get_time_txt(int time)
    {
        // Pads to two digits: 7 gives "07" and 12 gives "12".
        return time >= 10 ? System.Convert.ToString(time) : "0" + System.Convert.ToString(time);
    }

    public void UpdatePvpRank(NetSocket.Request.s2c_award_res data)
    {

        List<msg_pt_plys_ary> pt_arr = new List<msg_pt_plys_ary>();
        if (data.pt_plys_ary != null && data.pt_plys_ary.Count > 0)
        {
            pt_arr = data.pt_plys_ary;
        }
        int arr_num = 0;

        arr_num = data.pvp_pt_awdtm;
        campowner1.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("huodong", "wait1");

        // The effect variant of the reward button shows only when the player has a rank index and
        // pvp_pt_awdtm is below a non-zero pvp_pt_rnk_tm; otherwise the plain button shows.
        if (data.selfidx > 0)
        {
            if (data.pvp_pt_rnk_tm != 0 && arr_num < data.pvp_pt_rnk_tm)
            {
                GetRewardBtn.SetActive(false);
                GetRewardBtnEff.SetActive(true);
            }
            else
            {
                GetRewardBtn.SetActive(true);
                GetRewardBtnEff.SetActive(false);
            }
        }
        else
        {
            GetRewardBtn.SetActive(true);
            GetRewardBtnEff.SetActive(false);
        }

        int win_Side = 0;
        if (data.side_pt != null && data.side_pt.Count > 0)
        {
            win_Side = _getWinSidePt(data.side_pt);
        }

        // 0 means no side data or a tie; only the waiting label is shown, and the rank rows are
        // left as they were.
        if (win_Side == 0)
        {
            campowner1.SetActive(true);
            campowner.gameObject.SetActive(false);
            return;
        }
        else
        {
            campowner1.SetActive(false);
            campowner.gameObject.SetActive(true);
            if (win_Side == 1)
            {
                // Side 1 is labelled "zheng" and any other winning side "xie".
                campowner.text = "zheng";
            }
            else
            {
                campowner.text = "xie";
            }

            if (data.side_wincnt > 0)
            {
                campNum.text = data.side_wincnt.ToString();
            }
            else
            {
                campNum.text = "0";
            }

            // Takes up to six players of the winning camp and starts the sequential queries from
            // row 0.
            _rnkary = _getWinSideRank(win_Side, pt_arr);

            _num = 0;
            getValue();
            return;
        }
    }

    /// <summary>
    /// Sends one player query at a time; GetPlayerInfoRes advances _num and calls back here, so
    /// replies fill the rows in rank order until _rnkary runs out.
    /// </summary>
    void getValue()
    {
        if (_num < _rnkary.Count)
        {
            RemotePlayerManager.Instance.GetPlayerInfoByCid(_rnkary[_num].cid, GetPlayerInfoRes);
        }
    }

    /// <summary>
    /// Fills the row at _num with the player's name and a head sprite built from sex and carr, then
    /// chains the next query; _rnkary has at most six entries, which matches the six rows.
    /// </summary>
    private void GetPlayerInfoRes(uint cid, NetSocket.Request.s2c_query_ply_info_res data)
    {
        if (list_camp_rank == null)
        {
            return;
        }
        list_camp_rank[_num].name.text = data.name;
        list_camp_rank[_num].headWord.gameObject.SetActive(false);
        list_camp_rank[_num].head.spriteName = "head_" + data.sex + "_" + data.carr;
        _num++;
        getValue();

        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
        {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }

    }
    #region get rank 
    /// <summary>
    /// Winning-side players queued for the sequential queries driven by getValue.
    /// </summary>
    protected List<msg_pt_plys_ary> _rnkary = new List<msg_pt_plys_ary>();

    int _num;

    string _start;//开始
    string _progress;//激烈进行中
    string _end;//结束
    protected string _soon;//即将开始
    bool _fstOpFace = true;

    /// <summary>
    /// Indexes the sides by sideid and compares side 1's points with the side of the last array
    /// element. Points 30 against 20 return 1, 10 against 25 return 2, and equal points return 0.
    /// Side 1 must be present, and a repeated sideid makes Dictionary.Add throw.
    /// </summary>
    protected int _getWinSidePt(List<msg_level_sidept> arr)
    {
        int iter = 0;

        Dictionary<uint, msg_level_sidept> dctValue = new Dictionary<uint, msg_level_sidept>();
        for (; iter < arr.Count; ++iter)
        {
            dctValue.Add(arr[iter].sideid, arr[iter]);
        }

        int win_side = 0;
        if (dctValue[1].pt > dctValue[arr[iter - 1].sideid].pt)
        {
            win_side = (int)dctValue[1].sideid;
        }
        else if (dctValue[1].pt < dctValue[arr[iter - 1].sideid].pt)
        {
            win_side = (int)dctValue[2].sideid;
        }
        return win_side;
    }
    /// <summary>
    /// Keeps the server's order of players whose camp equals the winning side and trims the result
    /// to six, so nine matches leave the first six.
    /// </summary>
    protected List<msg_pt_plys_ary> _getWinSideRank(int win_side, List<msg_pt_plys_ary> arr)
    {
        List<msg_pt_plys_ary> ret = new List<msg_pt_plys_ary>();
        for (int iter = 0; iter < arr.Count; ++iter)
        {
            if (arr[iter].camp == win_side)
            {
                ret.Add(arr[iter]);
            }
        }
        if (ret.Count > 6)
        {
            ret.RemoveRange(6, ret.Count - 6);
        }

        return ret;
    }
    #endregion

    #region 排序数据
    /// <summary>
    /// Insertion sort: each item is first marked by set_show_data and then inserted before the
    /// first existing item for which compare_pos(new, existing) is true, or appended when none is.
    /// With [A, B] and no match for C, the result is [A, B, C].
    /// </summary>
    public List<Cross.Variant> sort_day_data(List<Cross.Variant> arr)
    {
        List<Cross.Variant> ret = new List<Cross.Variant>();
        List<Cross.Variant> srcData = arr;
        for (int i = 0; i < srcData.Count; i++)
        {
            set_show_data(srcData[i]);

            if (ret.Count == 0)
            {
                ret.Add(srcData[i]);
            }
            else
            {
                int k = 0;
                for (k = 0; k < ret.Count; k++)
                {
                    if (CfgDatabase.clientActivityViewConf.compare_pos(srcData[i], ret[k]))
                    {
                        ret.Insert(k, srcData[i]);
                        break;
                    }
                    else if (k == ret.Count - 1)
                    {
                        ret.Add(srcData[i]);
                        break;
                    }
                }
            }
        }

        return ret;
    }

    /// <summary>
    /// Returns status * 10000 + hour * 100 + minute, with status 0 open, 1 upcoming and 2 ended.
    /// For a 19:30 to 20:30 window the value is 11930 at 18:00, 1930 at 19:45 and 21930 at 21:00,
    /// so an ascending sort groups by status and then by start time.
    /// </summary>
    protected int getActSortNum(Cross.Variant actdata, long curtm)
    {
        long cur_tm = curtm / 1000;
        Cross.Variant cur = actdata["act_tmchk"][0];
        System.DateTime date = APP.Instance.timer.ConvertIntDateTime(curtm / 1000);
        long end_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dte"]["h"]._int, cur["dte"]["min"]._int, 0, 0);
        long begin_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dtb"]["h"]._int, cur["dtb"]["min"]._int, 0, 0);

        int val = 0;
        // The window is built on today's date, and the moment equal to the start time counts as
        // open.
        if (begin_tm > cur_tm)
        {
            val = 1;
        }
        else if (cur_tm > end_tm)
        {
            val = 2;
        }
        else
        {
            val = 0;
        }

        val = val * 10000 + cur["dtb"]["h"]._int * 100 + cur["dtb"]["min"]._int;
        return val;
    }

    /// <summary>
    /// A started activity only gets is_activity_st set to true; a non-started one also gets is_te
    /// reset to false.
    /// </summary>
    private void set_show_data(Cross.Variant day_t_data)
    {
        bool isval = is_activity_st(day_t_data);
        if (isval)
        {
            day_t_data["is_activity_st"] = true;
        }
        else
        {
            day_t_data["is_activity_st"] = false;
            day_t_data["is_te"] = false;
        }
    }

    /// <summary>
    /// Any entry with an allday key counts as started, whatever its value. Otherwise the start of
    /// the window is exclusive and the end inclusive.
    /// </summary>
    private bool is_activity_st(Cross.Variant day_t_data)
    {
        if (day_t_data.ContainsKey("allday"))
        {
            return true;
        }

        Cross.Variant cur = day_t_data["act_tmchk"][0];
        System.DateTime date = APP.Instance.timer.ConvertIntDateTime(NetSocket.Connection.cur_server_tm / 1000);

        long current_time = NetSocket.Connection.cur_server_tm/1000;

        long begin_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dtb"]["h"]._int, cur["dtb"]["min"]._int, 0, 0);
        long end_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dte"]["h"]._int, cur["dte"]["min"]._int, 0, 0);
        if (begin_tm < current_time && current_time <= end_tm)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Writes isopen into the same Variant and returns it: 3 for allday 1 and 4 for allday 2, both
    /// without show text; otherwise 1 upcoming, 2 ended or 0 open, each with coloured status text.
    /// Now equal to the begin or end time counts as open.
    /// </summary>
    public Cross.Variant is_activity_over(Cross.Variant day_t_data, long c_tm)
    {
        if (day_t_data.ContainsKey("allday") && (int)day_t_data["allday"] == 1)
        {
            day_t_data["isopen"] = 3;
            return day_t_data;
        }
        else if (day_t_data.ContainsKey("allday") && (int)day_t_data["allday"] == 2)
		{
			day_t_data["isopen"] = 4;
			return day_t_data;
		}

        Cross.Variant cur = day_t_data["act_tmchk"][0];
        // The window uses today's date from unshifted server time, while now comes from the c_tm
        // passed by the caller.
        System.DateTime date = APP.Instance.timer.ConvertIntDateTime(NetSocket.Connection.cur_server_tm / 1000);
        long current_time = c_tm;
        long begin_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dtb"]["h"]._int, cur["dtb"]["min"]._int, 0, 0);
        long end_tm = APP.Instance.timer.createByYMDHMS(date.Year, date.Month, date.Day, cur["dte"]["h"]._int, cur["dte"]["min"]._int, 0, 0);
        if (begin_tm > current_time)//未开始
        {
            day_t_data["isopen"] = 1;
            day_t_data["show"] = "[F84316]" + SystemManager.database.GetLanguagePark("scriptenter", "start");
            return day_t_data;

        }
        else if (current_time > end_tm)//已结束
        {
            day_t_data["isopen"] = 2;
            day_t_data["show"] = "[EEE7D1]" + SystemManager.database.GetLanguagePark("board_manager", "t_closed");
            return day_t_data;
        }
        day_t_data["isopen"] = 0;
        day_t_data["show"] = "[8DF900]" + SystemManager.database.GetLanguagePark("newpanel", "opening");
        return day_t_data;
    }
    #endregion

    #region 城市战通知
    private cfg_level_clan_territory _tercon;
    protected string next_city_war = string.Empty;
    protected int _getNum;
    protected int _askNum;

    /// <summary>
    /// Territory 2 is used for camp 2 is 4 and every other camp is 2, the same keys as camp * 2 in
    /// getClanAwd for camps 1 and 2.
    /// </summary>
    public void OpenFaceUI()
    {
        uint cur_camp = PlayerManager.characterInfo.camp;
        uint ter_t = 2;
        if (cur_camp == 2)
        {
            ter_t = 4;
        }
        _tercon = CfgDatabase.svrLevelConfig.get_clan_territory(ter_t);
        if (_tercon != null)
        {
            NetSocket.Request.c2s_clanter territory_data = new NetSocket.Request.c2s_clanter();
            territory_data.tp = (uint)TERR_GET.CLANTER_GET_L1;
            territory_data.clteid = (uint)_tercon.id;
            // The request is sent first, and then any territory data already held by levelData is
            // shown right away.
            NetworkManager.ClientHandle.Send(territory_data);

            NetSocket.Request.s2c_clanter_res data = GameDataManager.levelData.GetClanTerrInfo((uint)_tercon.id);
            if (data != null)
            {
                GameDataManager.levelData.update_clanter_office_info(data, true);
                UpdateCltWarInfo(data);
            }
        }
    }


    /// <summary>
    /// 更新帮派战信息
    /// </summary>
    public void UpdateCltWarInfo(NetSocket.Request.s2c_clanter_res data)
    {
        // Replies are ignored while the panel is hidden.
        if (!IsShow())
        {
            return;
        }

        {
            string message = string.Empty;

            if (_tercon != null)
            {
                LevelData ldata = GameDataManager.levelData;

                long ctm = NetSocket.Connection.cur_server_tm;
                long __firstStart = GameDataManager.activityData.firstracttmt;
                long __commonStart = GameDataManager.activityData.combracttm;
                long startTm = ConfigUtility.next_start_tm(ctm, _tercon.warlvl.tmchk, __firstStart, __commonStart);
                if (startTm <= 0)
                {
                    message = SystemManager.database.GetLanguagePark("city_war", "is_war");
                }
                int territory_id = _tercon.id;
                
                System.DateTime cur_time = APP.Instance.timer.ConvertIntDateTime(ctm / 1000);
                System.DateTime time = APP.Instance.timer.ConvertIntDateTime(startTm);
                next_city_war = SystemManager.database.GetLanguagePark("city_war", "next_city_war");
                next_city_war = DebugTrace.Printf(next_city_war, time.Month.ToString(), time.Day.ToString(), get_time_txt(time.Hour), get_time_txt(time.Minute));
                // When the territory has no owning clan, only the next war time or the
                // war-in-progress text is shown.
                if (ldata.IsCltNotOwn((uint)territory_id))
                {
                    if (startTm > 0)
                    {
                        message = next_city_war;
                    }
                    else
                    {
                        message = SystemManager.database.GetLanguagePark("city_war", "is_war");
                    }
                }
                else
                {
                    if (startTm > 0)
                    {
                        cfg_tmchk tmchk = _tercon.warlvl.tmchk[0];
                        // When a war is ahead, the current minute of the day is compared with the
                        // first window. For 20:00 to 21:00 (1200 to 1260), 19:30 (1170) gives the
                        // next-war text and 21:15 (1275) gives no_citywar; between start and end,
                        // the message stays as set above.
                        if ((cur_time.Hour * 60 + cur_time.Minute) < (tmchk.dtb.h * 60 + tmchk.dtb.min))
                        {
                            message = next_city_war;
                        }
                        else if ((cur_time.Hour * 60 + cur_time.Minute) >= (tmchk.dte.h * 60 + tmchk.dte.min))
                        {
                            message = SystemManager.database.GetLanguagePark("city_war", "no_citywar");
                        }
                    }

                    // A win count of 0 leaves clanNum with its previous text.
                    if (data.cltwar_wincnt > 0)
                    {
                        clanNum.text = data.cltwar_wincnt.ToString();
                    }

                    if (data.show_ply_list.Count > 0)
                    {
                        _setOwnClansInfo(data.show_ply_list);
                    }

                    // The owning clan's name arrives later through getInfo.
                    uint cid = ldata.IsClanHasClte((uint)_tercon.id);

                    GameDataManager.clanData.get_claninfo_by_clanid(cid, getInfo);
                }

                SetSchoolTime(message);
            }
        }
    }

    void getInfo(uint clanid, clan_base_info info)
    {
        clanowner.text = info.clname;
    }

    /// <summary>
    /// For each of the six rows, with rank = row + 1, the config entry whose idx is "rank_camp"
    /// (row 3 in camp 2 gives "3_2") names a clan. The first player of that clan whose name is not
    /// already shown in an earlier row fills the row, and the player's head is requested.
    /// </summary>
    protected void _setOwnClansInfo(List<msg_clanter_show_ply> arr = null)
    {
        _getNum = 0;
        _askNum = 0;
        uint camp = PlayerManager.characterInfo.camp;

        if (camp == 1)
        {
            Debug.Log("camp =1 *6");
        }
        else
        {
            Debug.Log("camp =2 *6");
        }

        if (arr != null)
        {
            List<cfg_client_general_clanWarConf> configs = CfgDatabase.clientGeneralConfig.GetClanWarConf();

            // list_clan_rank must already exist; ChangeToSchool ensures this by calling
            // InitClanWar before OpenFaceUI.
            for (int i = 0; i < list_clan_rank.Count; i++)
            {
                template_act_rank template = list_clan_rank[i];
                int rank = i + 1;
                if (i < arr.Count)
                {
                    for (int j = 0; j < configs.Count; j++)
                    {
                        if (configs[j].idx == (rank + "_" + camp))
                        {
                            cfg_client_general_clanWarConf config = configs[j];

                            for (int k = 0; k < arr.Count; k++)
                            {
                                if (config.clanc == arr[k].clanc)
                                {
                                    bool isSame = true;
                                    for (int k1 = 0; k1 < i; k1++)
                                    {
                                        if (list_clan_rank[k1].name.text == arr[k].name)
                                        {
                                            isSame = false;
                                        }
                                    }

                                    if (isSame)
                                    {
                                        template.UpdateData(arr[k]);
                                        RemotePlayerManager.Instance.GetPlayerInfoByCid(arr[k].cid, template.UpdateDataHead);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Rows past the end of the player list are cleared; a row within range that
                    // finds no matching player keeps its old content.
                    template.CleanClanWar();
                }
               
            }
        }
    }

    #endregion

    #region 无双战州标签

    /// <summary>
    /// Shows the placeholder model once, requests the data for this tab, and shows the next start
    /// time of the level picked by world level.
    /// </summary>
    public void _setWLWarInfo()
    {
        initWLModel();
        uint worldlvl = PlayerManager.characterInfo.worldlvl;
        uint ltpid = getCurWLWarLtpid((int)worldlvl);

        GameDataManager.levelData.GetWorship(1, 0);//无双战神请求
        SetWLActstm(getActStarTm(ltpid));
    }

    protected uint getCurWLWarLtpid(int worldlvl)
    {
        // The world level is used as the list index: with three ids, world level 2 gets the third
        // id and world level 3 gets 0.
        List<int> ltpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("WLWarLvl");
        if (ltpids != null && ltpids.Count > worldlvl)
        {
            return (uint)ltpids[worldlvl];
        }
        return 0;
    }

    protected bool isWLWar(uint ltpid)
    {
        List<int> ltpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("WLWarLvl");
        // True when the id appears anywhere in the WLWarLvl list.
        return ltpids != null && ltpids.Contains((int)ltpid);
    }

    /// <summary>
    /// Same schedule text logic as _setCampWarInfo; an unknown level id returns an empty string.
    /// </summary>
    protected string getActStarTm(uint ltpid)
    {
        cfg_level_lvl lvl = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
        if (lvl == null)
        {
            return string.Empty;
        }

        string starTm = string.Empty;
        if (lvl.tmchk.Count > 0)
        {
            //计算下一计战斗时间
            long ctm = NetSocket.Connection.cur_server_tm;
            long __firstStart = GameDataManager.activityData.firstracttmt;
            long __commonStart = GameDataManager.activityData.combracttm;
            long startTm = ConfigUtility.next_start_tm(ctm, lvl.tmchk, __firstStart, __commonStart);
            System.DateTime time = APP.Instance.timer.ConvertIntDateTime(startTm);
            if (startTm <= 0)//活动进行中
            {
                starTm = SystemManager.database.GetLanguagePark("script_activity", "doing");
            }
            else
            {
                starTm = SystemManager.database.GetLanguagePark("script_activity", "next_city_war");
                starTm = DebugTrace.Printf(starTm, time.Month.ToString(), time.Day.ToString(), get_time_txt(time.Hour), get_time_txt(time.Minute));
            }
        }
        else
        {
            starTm = SystemManager.database.GetLanguagePark("script_activity", "doing");
        }

        return starTm;
    }

    /// <summary>
    /// Shows the player's name and model, then removes the cid from the pending query list.
    /// </summary>
    public void onGetWLPlayerInfoRes(uint cid, NetSocket.Request.s2c_query_ply_info_res data)
    {
        NameLabel.text = data.name;
        AddModeToPanel(data);
        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
        {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }
    }

    public void AddModeToPanel(NetSocket.Request.s2c_query_ply_info_res data)
    {
        // The model is spawned after a delay of 3. Weapon and equipment template ids are used only
        // when active; otherwise 0 is passed with the shift flag off. The noble effect is added
        // only for noblv above 0.
        DelayAction(3, () =>
        {
            uint wuptp = 0;
            bool shiftWu = false;
            if (data.edu_weapon != null && data.edu_weapon.is_active)
            {
                wuptp = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_weapon.id, data.edu_weapon.line);
                shiftWu = true;
            }
            uint etptp = 0;
            bool shiftEd = false;
            if (data.edu_equip != null && data.edu_equip.is_active)
            {
                etptp = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_equip.id, data.edu_equip.line);
                shiftEd = true;
            }
            modelParent.SpawnGuiCharModel(modelParent.transform, (int)data.carr, (int)data.sex, (int)etptp, (int)wuptp, 0f, shiftEd, shiftWu);
            if (data.noblv > 0)
            {
                modelParent.AddWuxunEffectToModel((int)data.noblv, (int)data.camp);
            }
        });
    }

    public void UpDataWLFirst(uint cid)
    {
        // A cid of 0 leaves the placeholder model and name in place.
        if (cid != 0)
        {
            RemotePlayerManager.Instance.GetPlayerInfoByCid(cid, onGetWLPlayerInfoRes);
        }
    }

    /// <summary>
    /// Cleared after the first initWLModel call, so the placeholder model 7107 is spawned at most
    /// once per component.
    /// </summary>
    bool bol = true;
    public void initWLModel()
    {
        if (bol)
        {
            NameLabel.text = SystemManager.database.GetLanguagePark("newpanel", "wait");
            modelParent.SpawnNuiModel(modelParent.transform, 7107, 0, 0);
            bol = false;
        }
    }

    #endregion
    /// <summary>
    /// 旋转模型功能
    /// </summary>
    void OnDragObject(GameObject go, Vector2 deltaPos)
    {
        // UIDragRotation is added on the first drag, and later drags reuse it.
        if (_dragRotate == null)
        {
            _dragRotate = modelParent.gameObject.AddComponent<UIDragRotation>();
        }

        if (_dragRotate != null) _dragRotate.OnDragObject(deltaPos);
    }

    //PVP功能
    #region  core   PVP是界面相关数据 数据接收 Fresh 刷新数据 sets 设置数据 set 设置数据
    /// <summary>
    /// 刷新服务器返回的可挑战的玩家信息面部
    /// </summary>
    /// <param name="data"></param>
    public void FreshData(NetSocket.Request.s2c_olarena_ladder data)
    {
        // The cached ladder reply is replaced only when none is cached or _isChallenged is set;
        // otherwise the incoming data is ignored and the cached reply is shown again.
        if (_challengerPlayerData == null || _isChallenged)
        {
            _challengerPlayerData = data;
            _isChallenged = false;
        }
        SetPlayersInfo(_challengerPlayerData);
    }

    /// <summary>
    /// 设置可挑战玩家的信息
    /// </summary>
    /// <param name="challengeplyInfo"></param>
    public void SetPlayersInfo(NetSocket.Request.s2c_olarena_ladder challengeplyInfo)
    {
        // Converts each challenger into ChallengeData; an empty or missing list returns early,
        // leaving _PlyPMArray empty and the models as they were.
        List<ChallengeData> _playerChallengeInfoArray = new List<ChallengeData>();
        _PlyPMArray = new List<ChallengeData>();
        if (challengeplyInfo.challenge != null)
        {
            for (int i = 0; i < challengeplyInfo.challenge.Count; i++)
            {
                ChallengeData challenge = new ChallengeData(challengeplyInfo.challenge[i]);
                _playerChallengeInfoArray.Add(challenge);
            }

        }
        if (_playerChallengeInfoArray == null || _playerChallengeInfoArray.Count == 0) return;
        _PlyPMArray = _playerChallengeInfoArray;

        for (int i = 0; i < _PlyPMArray.Count; i++)
        {
            // Monster entries have their id replaced by the monster config's mid.
            if (_PlyPMArray[i].ismon)
            {
                cfg_monster_mon cfg = CfgDatabase.svrMonsterConfig.get_monster_data(_PlyPMArray[i].id);
                if (cfg != null)
                {
                    _PlyPMArray[i].id = (uint)cfg.mid;
                }
            }
        }

        SetPlyModeChallengeTileInfo();
    }

    /// <summary>
    /// 设置玩家模型的挑战信息
    /// </summary>
    private void SetPlyModeChallengeTileInfo()
    {
        // Models are filled in reverse: with three models, model 0 shows entry 2 and model 2 shows
        // entry 0, so at least modelPvp.Length entries are needed. The click handler is attached
        // only once.
        for (int i = 0; i < modelPvp.Length; i++)
        {
            modelPvp[i].SetValue(_PlyPMArray[modelPvp.Length - 1 - i]);
            if (modelPvp[i].ActionOnClick == null)
                modelPvp[i].ActionOnClick = OnClickMode;
            modelPvp[i].SetShowAtk(false);
        }
    }

    /// <summary>
    ///   点击人物的回调方法
    /// </summary>
    /// <param name="go"></param>
    public void OnClickMode(ModePanel go)
    {
        // Greys every other model and hides its attack button, then highlights the clicked one.
        for (int i = 0; i < modelPvp.Length; i++)
        {
            if (modelPvp[i] != go)
            {
                modelPvp[i].SetShowAtk(false);
                modelPvp[i].SetModeGray(true);
            }
        }
        go.SetModeGray(false);
        go.SetShowAtk(true);
        tipsBtn.SetActive(false); //玩家点击后，点击排名和退出关闭提示按钮
        if (clickEff.activeSelf)
        {
            clickEff.SetActive(false);
        }
    }
    /// <summary>
    /// 请求每次打开的界面信息
    /// </summary>
    public void ShowInfoText()
    {
        // The challenger list is re-requested only when nothing is cached or after a challenge;
        // the self info request is sent every time.
        if (_challengerPlayerData == null || _isChallenged)
        {
            GameDataManager.activityData.GetChallengePlayerInfo();
        }
        else
        {
            SetPlayersInfo(_challengerPlayerData);
        }
        GameDataManager.activityData.GetSelfChallengeInfoMsg();
    }
    /// <summary>
    /// 设置自己的信息
    /// </summary>
    /// <param name="data"></param>
    public void SetSelfInfo(NetSocket.Request.s2c_olarena_ladder data)
    {
        // After a cooldown clear request, the reply only updates cd and the lock and shows the
        // cost that was cached before the clear; otherwise the full self info is stored and
        // displayed.
        if (isClerTime)
        {
            cd = (int)data.cd;
            // cd_lock is optional in the reply, and the last known value is kept when it is
            // absent.
            if (data.cd_lock != null)
                cd_lock = (bool)data.cd_lock;
            isClerTime = false;
            string cost = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "clearCd"), CostYbForClear.ToString());
            UIToolTipManager.Instance.ShowPopTipMessage(cost, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        else
        {
            int oldawdcnt = _selfChallengeInfo != null ? _selfChallengeInfo.cawdcnt : data.cawdcnt;
            _selfChallengeInfo = data;
            // A count of -9999999 is replaced by the previous count minus one, with a floor of
            // zero: a previous 3 gives 2. Without a previous record, the old count is -9999999
            // itself, so the result is 0.
            if (data.cawdcnt == -9999999)
            {
                if (oldawdcnt > 0) _selfChallengeInfo.cawdcnt = oldawdcnt - 1;
                else _selfChallengeInfo.cawdcnt = 0;
            }
            cd = (int)data.cd;
            if (data.cd_lock != null)
                cd_lock = (bool)data.cd_lock;
            myselfdata();
        }
    }

    protected void myselfdata()
    {
        // Reads the buy limit, the daily challenge limit and the buy cost, which the count text
        // and OnClickAddCount use.
        _firstGetBuyTimes = CfgDatabase.svrGeneralConfig.get_game_general_data_int("today_ladder_buy_cnt");
        _LimitTimes = CfgDatabase.svrGeneralConfig.get_game_general_data_int("olarena_day_plunder_cnt");
        _CostYb = CfgDatabase.svrGeneralConfig.get_game_general_data_int("olarena_buy_cnt_cost_yb");

        SetGetAwardsButton(_selfChallengeInfo);

        if (_selfChallengeInfo != null)
        {
            SetChallengeTimes(_selfChallengeInfo.cawdcnt, _selfChallengeInfo.buycnt);
        }
        if (_selfChallengeInfo.self != null)
        {
            cfg_general_rnk_awd rnkLvl = CfgDatabase.svrGeneralConfig.GetCurRank_awd(_selfChallengeInfo.self.rank);
            if (rnkLvl != null)
            {
                // Item 0 names the noble label and item 1 the experience label; every item also
                // fills pvpWward[i] as "name xcount", so pvpWward must be at least as long as the
                // item list.
                for (int i = 0; i < rnkLvl.itm.Count; i++)
                {
                    cfg_general_itm itm = rnkLvl.itm[i];
                    string TxtID = itm.id.ToString();
                    if (i == 0)
                    {
                        wuxuninfolable.text = SystemManager.database.GetLanguagePark("itemname", TxtID);
                    }
                    if (i == 1)
                    {
                        jingyaninfolable.text = SystemManager.database.GetLanguagePark("itemname", TxtID);
                    }
                    pvpWward[i].text = SystemManager.database.GetLanguagePark("itemname", TxtID) + " x" + itm.cnt;
                }
            }
            // No items shows the no-award marker, one item shows only the first slot, and two or
            // more show both.
            if (rnkLvl == null || rnkLvl.itm.Count == 0)
            {
                pvpWward[0].text = string.Empty;
                pvpWward[1].text = string.Empty;
                pvpAward1.SetActive(false);
                pvpWward2.SetActive(false);
                pvpNoAward.SetActive(true);
            }
            else if (rnkLvl != null && rnkLvl.itm.Count < 2)
            {
                pvpAward1.SetActive(true);
                pvpWward2.SetActive(false);
                pvpWward[1].text = string.Empty;
                pvpNoAward.SetActive(false);
            }
            else if (rnkLvl != null && rnkLvl.itm.Count >= 2)
            {
                pvpWward2.SetActive(true);
                pvpAward1.SetActive(true);
                pvpNoAward.SetActive(false);
            }
            pvpNoneRank.gameObject.SetActive(false);
            // The server rank is zero-based, so rank 0 is shown as 1; myNowRank keeps this 1-based
            // value and is -1 when unranked.
            pvpRank.text = UIUtility.transToArtword((_selfChallengeInfo.self.rank + 1).ToString(), "[h{0}]");
            myNowRank = (int)_selfChallengeInfo.self.rank + 1;
        }
        else
        {
            pvpWward[0].text = string.Empty;
            pvpWward[1].text = string.Empty;
            pvpAward1.SetActive(false);
            pvpWward2.SetActive(false);
            pvpNoAward.SetActive(true);
            pvpRank.text = SystemManager.database.GetLanguagePark("tranlive", "none");
            pvpNoneRank.text = SystemManager.database.GetLanguagePark("tranlive", "none");
            pvpNoneRank.gameObject.SetActive(true);
            myNowRank = -1;
        }

        string pvpcom = PlayerManager.characterInfo.combpt.ToString();
        string comStr = string.Empty;
        //处理换行问题
        for (int i = 0; i < pvpcom.Length; i++)
        {
            // Each digit becomes an art-font tag, so 305 gives "[h3][h0][h5]".
            comStr += string.Format("[h{0}]", pvpcom[i]);
        }
        pvpCom.text = comStr;
    }

    public int GetCostYbForClear()
    {
        return CostYbForClear;
    }
    #endregion
    #region timeCD

    /// <summary>
    /// 匹配时间的倒计时
    /// </summary>
    protected void timeProcess()
    {
        // Runs every 5th frame. cd is an end time in server seconds, and the clear cost is the
        // whole minutes remaining: 150 s gives 2 and 59 s gives 0.
        if (Time.frameCount % 5 == 0)
        {
            long nowTimer = NetSocket.Connection.cur_server_tm / 1000;
            long reTime = 0;
            reTime = cd - nowTimer;
            if (reTime > 0)
            {
                CostYbForClear = (int)reTime / 60;
            }
            else
            {
                CostYbForClear = 0;
            }

            if (reTime > 0)
            {
                string disTimes = UIUtility.get_time((uint)reTime);
                ShowCdTime(disTimes, cd_lock);
            }
            else
            {
                // With no time left, a green 00:00:00 is shown and the lock is ignored.
                ShowCdTime("00:00:00", false);
            }
        }
    }

    /// <summary>
    /// 设置cdtime的显示
    /// </summary>
    /// <param name="str"></param>
    /// <param name="isLock"></param>
    public void ShowCdTime(string cdText, bool isLock)
    {
        // A locked cooldown shows red with the clear effect; otherwise the text is green and the
        // effect is hidden; the effect is switched only when its state changes.
        string setcolor = string.Empty;
        if (isLock)
        {
            if (!clerEff.activeSelf)
            {
                clerEff.SetActive(true);
            }
            setcolor = "[ff0000]";
        }
        else
        {
            if (clerEff.activeSelf)
            {
                clerEff.SetActive(false);
            }
            setcolor = "[00ff00]";
        }
        pvpTime.text = SystemManager.database.GetLanguagePark("newpanel", "challenge") + setcolor + cdText;
    }

    //点击增加挑战次数的回调方法
    public void OnClickAddCount()
    {
        // Buying is allowed only while _buyCount is below _firstGetBuyTimes, and the buy dialog
        // opens only when no challenges are left; otherwise a tip explains why.
        if (_buyCount < _firstGetBuyTimes)
        {
            if (curLeftPvpCount <= 0)
            {
                UIToolTipManager.Instance.ToolPvpBuyCountTip.SetMsg((uint)_CostYb, (uint)_firstGetBuyTimes, _buyCount);
                UIToolTipManager.Instance.ShowToolPvpBuyCountTip();
            }
            else
            {
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "hastimes"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "buyMax"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }
    //点击清除挑战cd回调方法
    public void OnClickClerTime()
    {
        // A cost of 0, which also applies with under a minute left, shows the failure tip instead
        // of the confirmation dialog.
        if (CostYbForClear > 0)
        {
            UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "CloseAllCD"), CostYbForClear.ToString()), () =>
            {
                _onClerTime();
            }, null, true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "CloseCdFail"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    //清除cd的请求消息
    private void _onClerTime()
    {
        // Makes the next SetSelfInfo treat its reply as the result of this clear request.
        isClerTime = true;
        GameDataManager.activityData.sendClearCdTimeMsg();
    }
    /// <summary>
    /// 设置挑战次数
    /// </summary>
    /// <param name="cawdcnt"></param>
    public void SetChallengeTimes(int cawdcnt, int buycont)
    {
        string setcolor = "[00ff00]";
        // Counts below 1 are shown as a red 0 with the add-count effect; the text reads
        // "count/limit".
        if (cawdcnt < 1)
        {
            addCountEff.SetActive(true);
            setcolor = "[ff0000]";
            cawdcnt = 0;
        }
        else
        {
            addCountEff.SetActive(false);
        }
        curLeftPvpCount = cawdcnt;
        _buyCount = buycont;
        pvpCount.text = (setcolor + cawdcnt + "/" + _LimitTimes);
        // The red dot and the main panel marker 12 are updated only when a fifth toggle exists and
        // is active.
        if (AllToggle != null && AllToggle.Length >= 5 && AllToggle[4].gameObject.activeSelf)
        {
            RedPoint.SetActive((cawdcnt > 0));
            GUIManager.MainGUIPanel.RedBack((cawdcnt > 0), 12);
        }
    }


    #region 战报

    List<msg_olarena_logs> logArray = new List<msg_olarena_logs>();
    /// <summary>
    /// 设置战报列表信息
    /// </summary>
    /// <param name="mangerArray"></param>
    public void setlogInfo(List<msg_olarena_logs> mangerArray)
    {
        // A null argument keeps the previous list and re-renders it.
        if (mangerArray != null)
        {
            logArray = mangerArray;
        }
        // The pool grows by the shortfall: 3 rows and 7 logs create 4 new rows.
        if ((logArray.Count - logPvps.Count) > 0)
        {
            for (int i = (logArray.Count - logPvps.Count); i > 0; i--)
            { logPvps.Add(CreateGuiLogItems()); }

        }
        for (int i = 0; i < logPvps.Count; i++)
        {
            // The log rows are filled in reverse so that the newest entry appears first. Rows are
            // only ever added, never removed, so rows beyond the current log length are hidden.
            logPvps[i].gameObject.SetActive(i < logArray.Count);
            if (i < logArray.Count)
                logPvps[i].SetValue(logArray[logArray.Count - 1 - i]);
        }
        logGrid.repositionNow = true;
    }

    public void OnClickOpenLog()
    {
        OpenLog();
    }

    public void OnClickCloseLog()
    {
        CloseLog();
    }

    /// <summary>
    /// 开启战报的小面板
    /// </summary>
    public void OpenLog()
    {
        // The log request is sent before the panel opens.
        GameDataManager.activityData.sendGetChallengeLogMsg();
        logPanle.SetActive(true);
    }

    /// <summary>
    /// 关闭战报的小面板
    /// </summary>
    public void CloseLog()
    {
        logPanle.SetActive(false);
    }
    #endregion

    /// <summary>
    /// 打开排行打开设置排行
    /// </summary>
    public void OnClickRankList()
    {
        // Hides this panel through the GUIManager reference and opens the rank panel on its "Pvp"
        // toggle, with PadBase.needCallBack set first.
        PadBase.needCallBack = true;
        GUIManager.ActivityHallPanel.ShowPad(false);
        GUIManager.PadRank.SetCurToggle("Pvp");
        GUIManager.PadRank.ShowPad(true);
    }



    /// <summary>
    /// Rank reward config, loaded together with the reward rows the first time the preview opens.
    /// </summary>
    cfg_general_olarena_rankawd rankAwd;
    /// <summary>
    /// 设置排行奖励
    /// </summary>
    private void setRankAwdList()
    {
        if (rankAwd == null)
        {
            rankAwd = CfgDatabase.svrGeneralConfig.GetCurRank_awd();
            tempRewar = new TemplateReward[rankAwd.rnk_awd.Count];
            for (int i = 0; i < rankAwd.rnk_awd.Count; i++)
            {
                tempRewar[i] = CreateGuiRewardItems();
                tempRewar[i].SetValue(rankAwd.rnk_awd[i]);
            }
        }


        // myNowRank is 1-based, so it is shifted back to the zero-based rank used by the config:
        // rank 1 reads entry 0.
        cfg_general_rnk_awd curNowAwd = CfgDatabase.svrGeneralConfig.GetCurRank_awd((uint)(myNowRank - 1));

        if (myNowRank > 0)
        {
            rewardRank.gameObject.SetActive(true);
            NOrewardRank.gameObject.SetActive(false);
            rewardRank.text = UIUtility.transToArtword(myNowRank.ToString(), "[h{0}]");
        }
        else
        {
            rewardRank.gameObject.SetActive(false);
            NOrewardRank.gameObject.SetActive(true);
            NOrewardRank.text = SystemManager.database.GetLanguagePark("script_activity", "not_yet");
        }

        // When a reward entry exists, the rank label is shown even if the branch above hid it.
        if (curNowAwd != null)
        {
            rewardRank.gameObject.SetActive(true);
            NOrewardRank.gameObject.SetActive(false);
            for (int i = 0; i < curNowAwd.itm.Count; i++)
            {
                cfg_general_itm itm = curNowAwd.itm[i];
                MyRankReward[i].SetValue(itm.id);
                cfg_var_base varBase = CfgDatabase.svrItemConfig.get_item_conf((uint)itm.id);
                if (varBase.ContainsKey("modatt"))
                {
                    List<cfg_item_modatt> att = varBase.GetObj("modatt") as List<cfg_item_modatt>;
                    if (att[0].nobpt > 0)
                    {
                        // The shown quantity is count times the item's noble points, or else count
                        // times its minimum experience: a count of 2 with 50 points shows 100.
                        // Items without modatt keep the quantity that SetValue sets.
                        MyRankReward[i].SetItemNum(itm.cnt * att[0].nobpt);
                    }
                    else if (att[0].exp.Count > 0)
                    {
                        MyRankReward[i].SetItemNum(itm.cnt * att[0].exp[0].expmin);
                    }
                }
            }
        }
    }

    public void OnClickDayReward()
    {
        rewardPanle.SetActive(true);
        setRankAwdList();
    }

    public void CloseDayReward()
    {
        rewardPanle.SetActive(false);
    }

    public void GetDailyAwards()
    {
        GameDataManager.activityData.SendGetAwards();
    }

    /// <summary>
    ///  点击了武勋的小图标回调
    /// </summary>
    public void OnClickWuxunIcon()
    {
        // The two info popups exclude each other: opening one toggles it and closes the other.
        if (wuxunInfo != null)
        {
            wuxunInfo.SetActive(!wuxunInfo.activeSelf);
        }

        if (jyinfo.activeSelf)
        {
            jyinfo.SetActive(false);
        }
    }

    /// <summary>
    ///  点击经验的小图标回调
    /// </summary>
    public void OnClickJingyanIcon()
    {

        if (jyinfo != null)
        {
            jyinfo.SetActive(!jyinfo.activeSelf);
        }

        if (wuxunInfo.activeSelf)
        {
            wuxunInfo.SetActive(false);
        }
    }

    /// <summary>
    /// 设置领取状态
    /// </summary>
    /// <param name="data"></param>
    public void SetGetAwardsButton(NetSocket.Request.s2c_olarena_ladder data)
    {
        // awdfetched is optional in the reply and keeps its last value when absent; the button
        // turns grey once the reward has been fetched.
        if (data.awdfetched != null)
            awdfetched = (bool)data.awdfetched;
        rewardButton.SetGray(awdfetched);
    }


    public void ClickTipsBtn()
    {
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("pvpatk", "select"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }
    /// <summary>
    /// Last known fetched state, which SetGetAwardsButton uses when the reply omits it.
    /// </summary>
    bool awdfetched = false;
    /// <summary>
    /// Compared against _buyCount in OnClickAddCount and passed as the limit to the buy dialog.
    /// </summary>
    protected int _firstGetBuyTimes;//第1次付费给的价格
    /// <summary>
    /// Denominator of the challenge count text.
    /// </summary>
    protected int _LimitTimes;//数值代码今日限价

    protected int _CostYb;
    protected int _buyCount;

    /// <summary>
    /// Current challengers after monster ids are mapped; SetPlyModeChallengeTileInfo reads it in
    /// reverse.
    /// </summary>
    protected System.Collections.Generic.List<ChallengeData> _PlyPMArray;
    /// <summary>
    ///    服务器返回的可挑战玩家信息
    /// </summary>
    protected NetSocket.Request.s2c_olarena_ladder _challengerPlayerData;
    #endregion

    #region   core
    /// <summary>
    /// When true, the next FreshData or ShowInfoText replaces the cached challenger list.
    /// </summary>
    public bool _isChallenged;
    public bool cd_lock = false;
    /// <summary>
    /// End time of the challenge cooldown in server seconds; 0 until SetSelfInfo stores one.
    /// </summary>
    private int cd = 0;
    /// <summary>
    /// 1-based ladder rank, or -1 when unranked.
    /// </summary>
    private int myNowRank = -1;
    /// <summary>
    /// Set by _onClerTime and cleared by the next SetSelfInfo.
    /// </summary>
    bool isClerTime = false;
    /// <summary>
    /// 返回的服务器排行信息
    /// </summary>
    private NetSocket.Request.s2c_olarena_ladder _selfChallengeInfo;
    /// <summary>
    /// Minutes left on the cooldown, recomputed every 5 frames; it is both the shown cost and the
    /// check in OnClickClerTime.
    /// </summary>
    private int CostYbForClear;
    /// <summary>
    /// Remaining challenges from the last SetChallengeTimes, clamped at 0.
    /// </summary>
    private int curLeftPvpCount = 0;
    #endregion
}
