/*
 * Drives a festival activity panel: a column of tab buttons on the left, each opening a page on
 * the right that lists rewards, ranks or timers. OnEnable works out which tabs are visible from
 * FesOpenStatus, binds every button, starts a once-per-second RunningPerSecond tick and selects
 * the first open tab. FestivalClick stores the tab in CurrentFesIndex, shows that tab's page and
 * sends its data request. Replies come back through InitFestivalContent, which drops any reply
 * whose msgIndex is not the current tab and hands the rest to the matching InitContent method.
 * Each of those methods sets CurrentRunningStatus, which picks the countdown label
 * RunningPerSecond redraws from a goal time and the shared TimeGone counter. Red dots live in
 * redTable and reach the main GUI icon through SetRedTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Mogo.Util;

/// <summary>
/// Overrides PadBase's Awake, OnEnable and OnDisable and calls the base version first in each, so
/// base setup always runs before this panel's own.
/// </summary>
public class Pad_FestivalActive : PadBase
{
    //!!!下面是读表专区!!!
    [Header("读表")]
    public UILabel[] leftlabel;//0.微信关注 1.微信分享
    [Header("X适配")]
    public UIAnchor anchorFit;
    private const int Content1Count = 25;
    private const int Content3Count = 30;
    private const int Content5Count = 30;
    public UILabel[] leftName;//左侧一级名字

    public UITexture MainBg;
    public GameObject rightBg;//右侧背景

    private bool isInit = false;
    /// <summary>
    /// 关闭开服活动，默认初始化为17个，和一级活动类型是17个，17为每日限购，暂时未用上
    /// 0 登陆礼包 1 七日签到 2 充值豪礼 3 登陆抽奖 4 充值返还20 5 成长基金30 6 限购指定交易 7 神秘航海 8 冲级活动 9 战力冲榜 10 限时总冲榜 11 开服目标 12 宝物跨服排行 
    /// 13 跨服跃升榜 14 跨服称号榜 15 宠物跨服排行 16 跨服战力礼包 17 排行榜领奖重复问题修复
    /// </summary>
    public int[] FesOpenStatus = new int[17];
    /// <summary>
    /// Red-dot flag for each tab, where 1 means the dot is shown. The array is indexed from 0 by
    /// tab, but SetRedTable takes a 1-based number, so SetRedTable(11, 1) writes redTable[10],
    /// which is the dot of tab 10. Its length bounds the loop in SetRedTable, and that loop also
    /// indexes LeftButtonRed, so that array needs at least as many entries.
    /// </summary>
    private int[] redTable = new int[17];

    /// <summary>
    /// Right-hand pages. Tabs do not map to pages one-to-one. Tabs 0 to 4 use the page with their
    /// own number. Tabs 5 and 6 share page 4 with tab 4. Tab 7 uses page 5, and tab 8 reuses tab
    /// 2's page 2. Tabs 9 to 16 use pages 6 to 13.
    /// </summary>
    public GameObject[] Contents;

    public UIGrid leftBtnGrid;//一级活动列表
    public UISprite[] LeftButton;//左侧一级按钮们的精灵

    /// <summary>
    /// Dot objects, one per tab. SetRedTable toggles them from redTable, but only while this
    /// panel's GameObject is active.
    /// </summary>
    public GameObject[] LeftButtonRed;
    /// <summary>
    /// Selection frame. FestivalClick reparents it under the chosen tab button, so it moves along
    /// with that button in the grid.
    /// </summary>
    public Transform LeftButtonFrame;

    //活动的倒计时通用变量
    private int TimeGone = 0;
    /// <summary>
    /// Tab currently selected. InitFestivalContent ignores any reply tagged with a different index,
    /// so a late reply for a tab the player already left redraws nothing.
    /// </summary>
    private int CurrentFesIndex = 0;
    /// <summary>
    /// Selects which countdown RunningPerSecond redraws. It is -1 when there is none, and is set by
    /// each InitContent method and by SetTimeByAppOpenAndIndex. For status s above 7, the tick
    /// reads the goal field numbered s+1; for example, status 10 reads Conetnt11GoalTime.
    /// </summary>
    private int CurrentRunningStatus = -1;
    /// <summary>
    /// Total spent, inserted into the header text of tab 5 by InitContent5. It is set only through
    /// setTotalConsume.
    /// </summary>
    private int totalConsumeYb;
    #region 活动一开始的时候变量
    public UILabel Content1_TimeLabel;
    public UITexture Content1_Texture;
    public GameObject Content1_ObjPrefab;
    public GameObject[] Content1_Obj;
    public UIButton[] Content1_GetBtn;
    public UIScrollView Content1_ScrollView;
    /// <summary>
    /// awdIds, tids and actids are parallel lists that InitContent1 rebuilds, one entry per row.
    /// Content1GetBtnClick joins the three entries that share the clicked row index.
    /// </summary>
    private List<uint> awdIds;
    private List<uint> tids;
    private List<uint> actids;
    #endregion
    //1号和2号
    private List<string> loadedTextureNames = new List<string>();
    /// <summary>
    /// State of each day row on the tab-1 page: 1 can be claimed, 2 was claimed, anything else is
    /// still counting down. RunningPerSecond flips a row to 1 when its countdown reaches zero, and
    /// Content2GetBtnClick claims every row that is 1.
    /// </summary>
    private List<int> Content2_Msg = new List<int>();

    /// <summary>
    /// Rows on the tab-1 page that are still counting down. InitContent2 refills the list on each
    /// reply, and RunningPerSecond updates each row's label from its goal time.
    /// </summary>
    private List<Content2Data> Content2TimeObj = new List<Content2Data>();
    public UITexture Content2_Texture;
    public UILabel Content2_TimeLabel;
    public UIButton Content2_GetButton;
    public UIScrollView Content2_ScrollView;

    public UILabel[] Content2_OnLineLabel;
    public UILabel[] Content2_OnLineTimeLabel;
    public GuiBagItem[] Content2_Items;
    public GameObject Content2_leftArrow;//左箭头，初次打开是不可点击的
    public GameObject Content2_rightArrow;//右箭头，初次打开是可点击的

    //3号
    public UIScrollView Content3_ScrollView;
    public UIButton[] Content3_GetBtn;
    public UILabel[] Content3_GetBtnLabel;
    public GameObject Content3_ObjPrefab;
    public UITexture Content3_Texture;
    public UILabel Content3_TimeLabel;
    public GameObject[] Content3_Obj;
    public UILabel[] Content3_Title;
    /// <summary>
    /// One GuiBagItem array per row of page 2, captured in initGO. Only the slots active at that
    /// moment are included, because GetComponentsInChildren without arguments skips inactive
    /// objects.
    /// </summary>
    public List<GuiBagItem[]> Content3_Item = new List<GuiBagItem[]>();
    public UILabel[] Content3_TopLabel;//标题排版两个Label

    //8号
    public string Content3_8Rank = string.Empty;

    //4号
    public UIButton Content4_Button;//击杀boss按钮
    public UITexture Content4_Texture;//天书炼器活动介绍标志
    public UITexture Content4_TextureBig;//天书炼器的描述标志
    public UILabel Content4_Tips;// 环境中的怪物越多，击杀获得的奖品越多
    public GuiBagItem[] Content4_Items;

    //5，6，7号
    public UIScrollView Content5_ScrollVierw;
    public UIButton[] Content5_GetBtn;
    /// <summary>
    /// Cards from the latest reply for tabs 4 and 5. InitContent5 reads this field instead of a
    /// parameter, and Content5GetBtnClick uses it to find the card tp of the clicked row.
    /// </summary>
    private List<msg_cards> Content5_Msg = new List<msg_cards>();
    /// <summary>
    /// Per-row claim states used by tab 6. A value of 2 marks a row as already claimed in
    /// InitContent5.
    /// </summary>
    private List<int> Content5_MsgInt = new List<int>();
    public GameObject[] Content5_Obj;
    public UITexture Content5_Texture;
    public UILabel Content5_TitleLabel;
    public UILabel[] Content5_TopLabel;//标题排版两个Label
    public UILabel[] Content5_Title;
    public GameObject[] Content5_YBObj;
    public GameObject Conttent5_Prefab;
    /// <summary>
    /// One GuiBagItem array per row of page 4. initGO first activates the first five slots of each
    /// row, so every array captures all five.
    /// </summary>
    public List<GuiBagItem[]> Content5_Item = new List<GuiBagItem[]>();
    public UILabel Content5_TimeLabel;
    /// <summary>
    /// Number of page-4 rows that SetChild last made visible. SetChild compares it with the new
    /// count and toggles only the rows that differ.
    /// </summary>
    public int Content5_CurrentShown = 0;

    //6号
    public UITexture Content6_Texture;
    public UITexture Content6_TextureBig;

    //7号
    public UITexture Content7_Texture;
    public UILabel Content7_TimeLabel;
    /// <summary>
    /// Sale slots filled by InitContent7, one per item shown. Slots beyond the item count are
    /// hidden.
    /// </summary>
    public SellItemMgr[] SellItemMgrArr;

    //三类的滚动框体
    public UIScrollView sellScrollView;
    public int ThlbActId = 0;//特惠礼包类活动的ID

    //8号
    public UITexture Content8_Texture;
    public UILabel Content8_MyRank;
    public UILabel Content8_TimeLabel;
    public Transform Content8_itemList;
    public UILabel Content8_MyCost;
    public Transform Content8Rankbg;
    public Transform Content8RankPanel;
    public Transform Content8RankBtn;
    public Transform Content8RankList;
    public UILabel Content8MyRank;
    public UILabel Content8_leftLabel;

    //9号
    public UITexture Content9_Texture;
    public UILabel Content9_TimeLabel;
    public UILabel Content9_Rule;
    public Transform Content9_itemList;


    //10号
    public UITexture Content10_Texture;
    public UILabel Content10_TimeLabel;

    public Transform Content10Parent;
    public UIScrollView Content10SrollView;

    public GameObject[] Content10objs;
    /// <summary>
    /// Content10_Item holds the material slots of each page-9 row, and Content10_RecipeItem holds
    /// each row's result slot. OnEnable rebuilds both from Content10objs, so both lists follow the
    /// order of Content10objs.
    /// </summary>
    private List<GuiBagItem[]> Content10_Item = new List<GuiBagItem[]>();
    private List<GuiBagItem> Content10_RecipeItem = new List<GuiBagItem>();
    public Transform[] Content10GridItem;
    public Transform[] Content10AddGrid;

    public GameObject[] Content10_GetBtn;

    //11号
    public UITexture Content11_Texture;
    public UILabel Content11_TimeLabel;
    public UITexture Content11_TextureBig;
    public UILabel Content11_costLabel;
    public GameObject Content11_btn;
    public GameObject Content11_Addbtn;

    public Transform Content11_ItemParent;
    /// <summary>
    /// Pool of reward slots for the tab-13 page. setAwdPrefab creates more when a drop list is
    /// longer and hides the extras when it is shorter.
    /// </summary>
    private List<GuiBagItem> content11_BagItems = new List<GuiBagItem>();

    //12号
    public UITexture Content12_Texture;
    public UILabel Content12_TimeLabel;
    public UITexture Content12_TextureBig;

    //13号
    public UITexture Content13_Texture;
    public UILabel Content13_TimeLabel;
    public UITexture Content13_TextureBig;
    public GameObject Content13_btn;

    //14号
    public UITexture Content14_Texture;
    public UILabel Content14_TimeLabel;
    public UILabel Content14_Rule;
    public Transform Content14_itemList;

    //各活动的倒计时
    private int Conetnt1GoalTime;
    private int Conetnt3GoalTime;
    private int Conetnt4GoalTime;
    private int Conetnt5GoalTime;
    private int Conetnt6GoalTime;
    private int Conetnt7GoalTime;
    private int Conetnt9GoalTime;
    private int Conetnt10GoalTime;
    private int Conetnt11GoalTime;
    private int Conetnt12GoalTime;
    private int Conetnt13GoalTime;
    private int Conetnt14GoalTime;
    private int Conetnt15GoalTime;
    private int Conetnt16GoalTime;
    private int Conetnt17GoalTime;

    /// <summary>
    /// Number of day rows on the tab-1 page, set by InitContent2. DragToGoalPos treats any target
    /// index at or past this number as the end of the scroll.
    /// </summary>
    private int MoveLength = 6;
    /// <summary>
    /// Always true here, so InitContent2's sibling InitContent3 resets row visibility to the card
    /// count on every call.
    /// </summary>
    private bool firstSet3 = true;
    private List<msg_cards> Content3Msg;
    /// <summary>
    /// Page-4 rows are hidden in bulk only before the first draw. Later draws rely on SetChild to
    /// toggle only the rows whose count changed.
    /// </summary>
    private bool firstSet5 = true;
    private bool firstSet5_1 = true;
    private bool firstSet5_2 = true;
    private bool firstSet5_3 = true;
    private ybract Content3_8Msg;
    /// <summary>
    /// Ranking rows on the tab-10 page, their button names and ContentAwdID are built only on the
    /// first InitConten8 call. Later calls refresh only texts and button states.
    /// </summary>
    private bool firstSetContent8 = true;
    /// <summary>
    /// Award ids of the tab-10 rows, in the order added. OnClickCostRankGetAwd parses the clicked
    /// button's name as an index into this list.
    /// </summary>
    private List<uint> ContentAwdID = new List<uint>();
    /// <summary>
    /// NGUI colour tag put in front of the cost, rank and reward texts on the tab-10 page.
    /// </summary>
    private string A2 = "[75400d]";
    /// <summary>
    /// Sizes the row list of the tab-11 page by entry count only on the first call. Later calls
    /// only rewrite the rows.
    /// </summary>
    private bool firsetSet = true;
    private bool firsetSet14 = true;
    /// <summary>
    /// The recipe list for tab 12 is built from config only once, unless a missing merge config
    /// ends the build early.
    /// </summary>
    private bool firstSet10 = true;
    /// <summary>
    /// Recipes shown on the tab-12 page. Each entry holds the result tpid, the recipe id and the
    /// required materials, and its index matches the row index.
    /// </summary>
    private List<Itm_compose> Content10CostItems;
    /// <summary>
    /// Server time in seconds of the last accepted click on a tab-12 claim button. Content10Click
    /// uses it for a three-second cooldown.
    /// </summary>
    private long curOnclickTime;
    /// <summary>
    /// Snapshot taken by SetItemMerge before a merge: the result tpid, its bag count and the recipe
    /// id. ItemMergeRes compares the bag against it once and records the recipe when the count went
    /// up.
    /// </summary>
    private bool item_mergeRes;
    private int lasteTpid;
    private int lasteCnt;
    private int lastRePice;
    /// <summary>
    /// Binds the tab-13 page buttons only on the first draw. AddClick would replace a handler
    /// anyway, so this only avoids repeating the work.
    /// </summary>
    private bool fitset11 = true;
    private bool fitset12 = true;
    /// <summary>
    /// click12Red and click13Red keep the dots of tabs 14 and 15 on in CheckRedPoint until
    /// FestivalClick visits those tabs and clears them.
    /// </summary>
    private bool click12Red = true;
    private bool fitset13 = true;
    private bool click13Red = true;
    private bool fitset14 = true;
    private bool click14Red = true;

	// Use this for initialization  
	protected override void Awake()
	{
        // Base setup runs first. The fixed label texts below are read from the language table once
        // per instance, not on every enable.
        base.Awake();

        //活动领奖
        Content2_GetButton.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab11");
        for (int i = 0; i < leftName.Length; i++)
        {
            // Tab names use consecutive language keys starting at festivalactivelab18: tab 0 reads
            // lab18 and tab 5 reads lab23.
            leftName[i].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab" + (i + 18));
        }
        Content5_TopLabel[0].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab36");
        Content5_TopLabel[1].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab37");
        Content3_TopLabel[0].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab38");
        Content3_TopLabel[1].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab36");
        Content3_TopLabel[2].text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab37");
        
        string wxTxt = SystemManager.database.GetLanguagePark("festivalactive", "leftlabel_0");
        leftlabel[0].text = wxTxt;
        leftlabel[1].text = wxTxt;
        AdjustForIpx(anchorFit, null);
    }
    //日常红点显示
    public override bool CheckRedPoint()
    {
        // Makes sure the open-status array is filled before it is read. Every open activity then
        // sends the same request its tab would send, so the red-dot state can be refreshed without
        // opening the panel.
        InitOpenStatus();
        for (int i = 0; i < FesOpenStatus.Length; i++)
        {
            if (FesOpenStatus[i] == 1)
            {
                // Tabs 0 to 10 pass -1 as the last argument where FestivalClick passes
                // CurrentFesIndex. InitFestivalContent returns at once for msgIndex -1, so these
                // calls redraw no page directly.
                if (i == 0)
                {
                    GameDataManager.playerFunData.GetActData(3);
                }
                else if (i == 1)
                {
                    //七日签到
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage(101, "awdact", 41, -1);
                }
                else if (i == 2)
                {
                    GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 10, -1, -1);
                }
                else if (i == 4)
                {
                    GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 11, -1, -1);
                }
                else if (i == 5)
                {
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage(103, "awdact", 1, -1);
                }
                else if (i == 6)
                {
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage(102, "awdact", 51, -1);
                }
                else if (i == 8)
                {
                    //成长基金
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "ybract", 2, -1);
                }
                else if (i == 9)
                {
                    //冲级回馈
                    GameDataManager.playerFunData.GetActData(2);
                }
                else if (i == 10)
                {
                    //战力冲榜
                    GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "rankact", 10, -1);
                    
                    
                }
                else if (i == 11)
                {
                    //一级排行，无红点
                }
                else if (i == 12)
                {
                    //宝物跨服排行(目前时间和活动的内容都是写死的）
                    InitFestivalContent(null, null, null, 12, null, null, null);
                }
                else if (i == 13)
                {
                    int itemId = Convert.ToInt32(CfgDatabase.clientGeneralConfig.GetCommonConf("need_itemid"));
                    // Turns on the dot of tab 13, which is SetRedTable(14), while the bag holds at
                    // least one item with the id read from need_itemid.
                    if (PlayerManager.bagPacks.GetItemCount(itemId) > 0)
                    {
                        SetRedTable(14, PlayerManager.bagPacks.GetItemCount(itemId) <= 0 ? 0 : 1);
                    }
                    InitFestivalContent(null, null, null, 13, null, null, null);
                }
                else if (i == 14)
                {
                    //跨服称号榜
                    InitFestivalContent(null, null, null, 14, null, null, null);
                    // Tab 14's dot follows click12Red, which starts true and is cleared on the
                    // first visit to that tab, so the dot stays until then.
                    SetRedTable(15, click12Red ? 1 : 0);
                }
                else if (i == 15)
                {
                    InitFestivalContent(null, null, null, 15, null, null, null);
                    //宠物跨服排行(目前时间和活动的内容都是写死的）
                    SetRedTable(16, click13Red ? 1 : 0);
                }
            }

        }

        // Always returns false. The red state is pushed to the main GUI through SetRedTable
        // instead of through this return value.
        return false;
    }

    /// <param name="index">大类型的index</param>
    /// <param name="value">1为有</param>
    public void SetRedTable(int index, int value)
    {
        // index is 1-based. For example, SetRedTable(4, 1) sets redTable[3] and, while the panel
        // is active, LeftButtonRed[3], the dot of tab 3.
        redTable[index - 1] = value;

        // The main icon is cleared first and turned back on if any flag is 1, so it always shows
        // whether at least one tab has a dot.
        GUIManager.MainGUIPanel.RedBack(false, 11);
        for (int i = 0; i < redTable.Length; i++)
        {
            if (redTable[i] == 1)
            {
                GUIManager.MainGUIPanel.RedBack(true, 11);
            }
            // Per-tab dot objects change only while the panel is active. When it is hidden, only
            // redTable and the main icon are updated.
            if (gameObject.activeSelf)
            {
                LeftButtonRed[i].SetActive(redTable[i] == 1);
            }

        }
    }

    /// <summary>
    /// 处理增加活动的选项
    /// </summary>
    /// <param name="data">左侧需要显示的按钮集合</param>
    public void SetFesOpenStatusValue(List<msg_app_act> data)
    {
        if (data != null)
        {
            for (int i = 0; i < data.Count; i++)
            {
                // Activity ids are 1-based, so id 1 sets FesOpenStatus[0]. Ids from 1 up to the
                // array length are accepted, and any other id is logged and skipped.
                if (data[i].id > 0 && (data[i].id - 1) < FesOpenStatus.Length)
                {
                    // cur_server_tm is in milliseconds and is divided by 1000 to compare with the
                    // start and end times in seconds. An activity is open when start <= now < end.
                    // For example, start 1000, end 2000 and a server time of 1500000 ms give now =
                    // 1500, so the activity is open.
                    if ((NetSocket.Connection.cur_server_tm / 1000 - data[i].starttm) >= 0 &&
                        NetSocket.Connection.cur_server_tm / 1000 - data[i].endtm < 0)
                    {
                        FesOpenStatus[data[i].id - 1] = 1;
                    }
                    else
                    {
                        FesOpenStatus[data[i].id - 1] = 0;
                    }
                }
                else {
                    LoggerHelper.Error("It's error in msg_fes_open data[" + i + "].id is " + data[i].id + " Out of class Pad_FestivalActive 'FesOpenStatus' bounds", true);
                }
            }
            // Activities 4 and 8 (indices 3 and 7) get a dot whenever they are open. FestivalClick
            // clears them when tabs 3 and 7 are selected.
            if (FesOpenStatus[3] == 1)
            {
                SetRedTable(4, 1);
            }
            if (FesOpenStatus[7] == 1)
            {
                SetRedTable(8, 1);
            }

        }
        // The main GUI icon status is refreshed even when data is null.
        GUIManager.MainGUIPanel.SetFesIconStatus();

    }

    public void InitOpenStatus()
    {
        // Reads the config string only when the array is null or empty. Otherwise the statuses set
        // by SetFesOpenStatusValue stay as they are.
        if (FesOpenStatus == null || FesOpenStatus.Length == 0)
        {
            string statusStr = CfgDatabase.svrGeneralConfig.get_game_general_data("Closetheactivity");
            FesOpenStatus = new int[11];
            if (statusStr != null)
            {
                // The config string is underscore-separated integers, so "1_0_1" fills indices 0
                // to 2 and leaves the rest at 0. int.Parse throws a FormatException on a part that
                // is not a number.
                string[] a = statusStr.split("_");
                for (int i = 0; i < a.Length; i++)
                {
                    FesOpenStatus[i] = int.Parse(a[i]);
                }
            }




        }

    }
    public uint getThlbActID()
    {
        // Checks shopping activity ids 11 to 20 in order and returns the first whose configured
        // window holds the server time, both ends included. It returns 0 when none is running.
        for (uint i = 0; i < 10; i++)
        {
            //使用根据ID获取列表的CONF；
            uint actId = i + 11;
            Cross.Variant data = CfgDatabase.svrGeneralConfig.GetShoppingActConf(actId);
            act_tm_str act_tm_str = GameDataManager.activityData.set_time_str(data);
            if (act_tm_str != null)
            {
                // The config times are in milliseconds and are divided by 1000 to match
                // getServerTime, which this comparison treats as seconds.
                long startTm = act_tm_str.act_startm / 1000;
                long endTm = act_tm_str.act_endtm / 1000;
                long nowTm = GameDataManager.lguiNewKfActivityData.getServerTime();
                if (nowTm >= startTm && nowTm <= endTm)
                {
                    return actId;
                }
            }
        }
        return 0;


    }
    protected override void OnEnable()
    {
        base.OnEnable();
        // initGO binds all buttons before anything else. The tab-visibility loop and FestivalClick
        // below rely on LeftButton and Contents being in place.
        initGO();
        InitOpenStatus();
        LoadTextrue(MainBg, "bg1");

        for (int i = 0; i < LeftButton.Length; i++)
        {
            // A tab is visible only when its open status is 1. This loop indexes FesOpenStatus by
            // tab, so that array needs at least as many entries as LeftButton.
            LeftButton[i].gameObject.SetActive(FesOpenStatus[i] == 1);
        }
        // Lays out the grid again after the visibility changes above.
        leftBtnGrid.Reposition();

        // The tab-12 row caches are rebuilt on each enable. Content10_Item[i] gets the slots under
        // child "Item", and Content10_RecipeItem[i] gets the single slot under child "awd".
        Content10_Item.Clear();
        Content10_RecipeItem.Clear();
        for (int i = 0; i < Content10objs.Length; i++)
        {
            Transform itemtr = Content10objs[i].transform.FindChild("Item");
            GuiBagItem[] items = itemtr.GetComponentsInChildren<GuiBagItem>();
            Content10_Item.Add(items);

            //取合成后道具
            Transform awdItem = Content10objs[i].transform.FindChild("awd");
            GuiBagItem recipe = awdItem.GetComponentInChildren<GuiBagItem>();
            Content10_RecipeItem.Add(recipe);
        }
        // Binds the first eight tab-12 buttons by assigning onClick directly rather than through
        // AddClick, so these clicks do not play the click sound. Content10_GetBtn needs at least
        // eight entries.
        for (int i = 0; i < 8; i++)
        {
            UIEventListener listener = UIEventListener.Get(Content10_GetBtn[i]);
            listener.onClick = Content10Click;
        }




        // Cancels any earlier repeating call before starting a new one, so enabling twice does not
        // make the ticker fire twice per second.
        if (IsInvoking("RunningPerSecond"))
        {
            CancelInvoke("RunningPerSecond");
        }

        // The first tick comes 0.12 s after enable and then one every second.
        InvokeRepeating("RunningPerSecond", 0.12f, 1f);

        // Selects the first open tab. When no tab is open, nothing is selected and CurrentFesIndex
        // keeps its previous value.
        for (int i = 0; i < FesOpenStatus.Length; i++)
        {
            if (FesOpenStatus[i] == 1)
            {
                FestivalClick(i);
                break;
            }
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // The rank pop-up always starts closed on the next open.
        Content8RankPanel.gameObject.SetActive(false);
        for (int i = 0; i < loadedTextureNames.Count; i++)
        {
            LuaHelper.UnloadObject(loadedTextureNames[i]);
        }
        loadedTextureNames.Clear();
        // Stops RunningPerSecond and any pending Invoke, such as RestCopyMap, started by this
        // component.
        CancelInvoke();
        // With the status at -1 and TimeGone at 0, the panel shows no stale countdown after
        // reopening until fresh data arrives.
        CurrentRunningStatus = -1;
        TimeGone = 0;
        LuaHelper.UnloadObject("bg1");

    }

    public void initGO()
    {
        // Runs on every enable. AddClick and AddDrag assign their handlers rather than add them,
        // so repeated calls replace the previous bindings instead of stacking them.
        Content8RankPanel.gameObject.SetActive(false);
        AddClick(transform.FindChild("LeftUp/Title/Close").gameObject, () => { ShowPad(false); });//关闭界面

        AddClick(LeftButton[0].gameObject, () => { FestivalClick(0); });//登陆礼包的点击
        AddClick(LeftButton[1].gameObject, () => { FestivalClick(1); });//七日签到点击
        AddClick(LeftButton[2].gameObject, () => { FestivalClick(2); });//vip礼包点击
        AddClick(LeftButton[3].gameObject, () => { FestivalClick(3); });//npc击杀
        AddClick(LeftButton[4].gameObject, () => { FestivalClick(4); });//登陆抽奖
        AddClick(LeftButton[5].gameObject, () => { FestivalClick(5); });//充值返还
        AddClick(LeftButton[6].gameObject, () => { FestivalClick(6); });//成长基金
        AddClick(LeftButton[7].gameObject, () => { FestivalClick(7); });//限购指定交易
        AddClick(LeftButton[8].gameObject, () => { FestivalClick(8); });//神秘航海
        AddClick(LeftButton[9].gameObject, () => { FestivalClick(9); });//冲级活动
        AddClick(LeftButton[10].gameObject, () => { FestivalClick(10); });//战力冲榜
        AddClick(LeftButton[11].gameObject, () => { FestivalClick(11); });//限时总冲榜
        AddClick(LeftButton[12].gameObject, () => { FestivalClick(12); });//开服目标
        AddClick(LeftButton[13].gameObject, () => { FestivalClick(13); });//宝物跨服排行
        AddClick(LeftButton[14].gameObject, () => { FestivalClick(14); });//跨服跃升榜
        AddClick(LeftButton[15].gameObject, () => { FestivalClick(15); });//跨服称号榜
        AddClick(LeftButton[16].gameObject, () => { FestivalClick(16); });//宠物跨服排行

        AddClick(Content1_GetBtn[0].gameObject, () => { Content1GetBtnClick(0); });
        AddClick(Content1_GetBtn[1].gameObject, () => { Content1GetBtnClick(1); });
        AddClick(Content1_GetBtn[2].gameObject, () => { Content1GetBtnClick(2); });
        AddClick(Content1_GetBtn[3].gameObject, () => { Content1GetBtnClick(3); });
        AddClick(Content1_GetBtn[4].gameObject, () => { Content1GetBtnClick(4); });
        AddClick(Content1_GetBtn[5].gameObject, () => { Content1GetBtnClick(5); });
        AddClick(Content1_GetBtn[6].gameObject, () => { Content1GetBtnClick(6); });
        AddClick(Content1_GetBtn[7].gameObject, () => { Content1GetBtnClick(7); });
        AddClick(Content1_GetBtn[8].gameObject, () => { Content1GetBtnClick(8); });
        AddClick(Content1_GetBtn[9].gameObject, () => { Content1GetBtnClick(9); });
        AddClick(Content1_GetBtn[10].gameObject, () => { Content1GetBtnClick(10); });
        AddClick(Content1_GetBtn[11].gameObject, () => { Content1GetBtnClick(11); });

        // Dragging any of the four cards on page 1 calls checkPos, which updates the left and
        // right arrows from the scroll position.
        AddDrag(Contents[1].transform.FindChild("CardsContent/01").gameObject, checkPos);
        AddDrag(Contents[1].transform.FindChild("CardsContent/02").gameObject, checkPos);
        AddDrag(Contents[1].transform.FindChild("CardsContent/03").gameObject, checkPos);
        AddDrag(Contents[1].transform.FindChild("CardsContent/04").gameObject, checkPos);

        AddClick(Content2_GetButton.gameObject, Content2GetBtnClick);

        Content3_Item.Clear();

        for (int i = 0; i < Content3_Obj.Length; i++)
        {
            Transform itemtr = Content3_Obj[i].transform.FindChild("Item");
            GuiBagItem[] items = itemtr.GetComponentsInChildren<GuiBagItem>();
            Content3_Item.Add(items);
        }
        // The loop variable is copied into index so that each lambda captures its own row number.
        // Capturing i directly would make every button claim the row after the last one.
        // Content3_GetBtn needs at least 30 entries.
        for (int i = 0; i < 30; i++)
        {
            int index = i;
            AddClick(Content3_GetBtn[i].gameObject, () => { Content3GetBtnClick(index); });
        }

        AddClick(Content4_Button.gameObject, Content4GetBtnClick);

        Content5_Item.Clear();
        for (int i = 0; i < Content5_Obj.Length; i++)
        {
            Transform itemtr = Content5_Obj[i].transform.FindChild("Item");
            // The first five slots of each row are activated before GetComponentsInChildren, which
            // skips inactive objects. This way every row's array holds all five slots, whatever
            // state the prefab was saved in.
            for (int j = 0; j < 5; j++)
            {
                Transform a = itemtr.GetChild(j);
                a.gameObject.SetActive(true);
            }
            GuiBagItem[] items = itemtr.GetComponentsInChildren<GuiBagItem>();
            Content5_Item.Add(items);
            int index = i;
            AddClick(Content5_GetBtn[i].gameObject, () => { Content5GetBtnClick(index); });
        }

        AddClick(Content8RankBtn.gameObject,OnClickRankPanel);
        AddClick(Content8Rankbg.gameObject, OnClickRankPanel);
    }

    public void Content3GetBtnClick(int index)
    {
        // The growth fund's tab (8) shows its rows on the recharge tab's: a row claims its own award (its table
        // row's index id) of the fund's ybract 2, whose answer asks the fund's state again.
        if (CurrentFesIndex == 8)
        {
            GameDataManager.lguiNewKfActivityData._onEvtBack("clkGetRankAwdyb", "2," + SystemManager.database.getFestivalActiveDatasbyType(8)[index].index);
            return;
        }
        // For the other tab sharing page 2, the row's card tp is claimed from the last reply. The
        // tab's own request with caller 2 is then sent after a delay, so the page redraws if tab 2
        // is still selected.
        GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)(Content3Msg[index].tp), -1, -1);
        DelayAction(10, () =>
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 10, 2, -1);
        });

    }

    public void Content4GetBtnClick()
    {
        // Moves the player to the map position in the first type-4 config row.
        FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(4);
        GameDataManager.lguiNewKfActivityData.GotoPos(data[0].mapID, data[0].posX, data[0].posY);
    }

    public void Content5GetBtnClick(int index)
    {
        // Page 4 is shared by tabs 4, 5 and 6, so the current tab decides how the click is
        // claimed. Each branch then sends that tab's own request after a delay to redraw the page.
        if (CurrentFesIndex == 4)
        {
            // Tabs 4 and 5 claim by the card tp from the last reply, so index must be below the
            // card count.
            GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)(Content5_Msg[index].tp), -1, -1);
            DelayAction(5, () =>
            {
                GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 11, 4, -1);
            });
        }
        else if (CurrentFesIndex == 5)
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("get", (int)(Content5_Msg[index].tp), -1, -1);
            DelayAction(5, () =>
            {
                GameDataManager.lguiNewKfActivityData.SendTitleMessage(103, "awdact", 1, 5);
            });
        }
        else if (CurrentFesIndex == 6)
        {
            FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(7);
            // Tab 6 claims through title id index + 51 and the award id from config type 7. For
            // example, row 0 sends "51,1,<awdid>", which matches the start id 51 that tab 6
            // requests with.
            GameDataManager.lguiNewKfActivityData._onEvtBack("Active_Festival_Title", (index + 51) + ",1," + data[index].awdid, 0);
            DelayAction(5, () =>
            {
                GameDataManager.lguiNewKfActivityData.SendTitleMessage(102, "awdact", 51, 6);
            });
        }
    }

    public void AddDrag(GameObject go, System.Action ac)
    {
        UIEventListener listener = UIEventListener.Get(go);
        if (listener == null)
        {
            Debug.LogError("there is no UIEventListener on " + go.name);
            return;
        }
        // Calls the action on every drag event. The drag delta is ignored.
        listener.onDrag = delegate(GameObject o, Vector2 delta)
        {
            ac();
        };
    }

    /// <summary>
    /// 增加点击事件
    /// </summary>
    /// <param name="go"></param>
    /// <param name="onclick"></param>
    public static void AddClick(GameObject go, System.Action action)
    {
        UIEventListener listener = UIEventListener.Get(go);
        if (listener == null)
        {
            Debug.LogError("there is no UIEventListener on " + go.name);
            return;
        }
        // Assigns rather than adds, so a later AddClick on the same object replaces this handler.
        // The click sound plays before the action, and it plays even when the action is null.
        listener.onClick = delegate(GameObject o)
        {
            //播放点击音效
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false,true);

            if (action != null)
            {
                action();
            }
        };
    }

    //左侧按钮点击，出现右侧面板
    public void FestivalClick(int index)
    {
        // Walks every tab once. The selected tab gets the selected sprite, the frame and its page,
        // and each other tab gets the unselected sprite and its page hidden. Because pages are
        // shared, a later tab in the loop can hide a page an earlier one showed, which is why some
        // branches below show it again.
        for (int i = 0; i < LeftButton.Length; i++)
        {
            if (i == index)
            {
                LeftButton[i].spriteName = "侧标一级选中";
                LeftButtonFrame.parent = LeftButton[i].transform;
                LeftButtonFrame.localPosition = new Vector3(0, 3, 0);
                // Tabs 5 and 6 share page 4 with tab 4. When tab 4 is selected, tab 5's pass then
                // hides page 4, and the branches for tabs 4 to 6 after the loop turn it back on.
                if (i == 5 || i == 6)
                {
                    Contents[4].SetActive(true);
                }
                else if (i == 7)
                {
                    Contents[5].SetActive(true);
                }
                else if (i == 8)
                {
                    Contents[2].SetActive(true);
                }
                else if (i == 9)
                {
                    Contents[6].SetActive(true);
                }
                else if (i == 10)
                {
                    Contents[7].SetActive(true);
                }
                else if (i == 11)
                {
                    Contents[8].SetActive(true);
                }
                else if (i == 12)
                {
                    Contents[9].SetActive(true);
                }
                else if (i == 13)
                {
                    Contents[10].SetActive(true);
                }
                else if (i == 14)
                {
                    Contents[11].SetActive(true);
                }
                else if (i == 15)
                {
                    Contents[12].SetActive(true);
                }
                else if (i == 16)
                {
                    Contents[13].SetActive(true);
                }
                else 
                {
                    Contents[i].SetActive(true);
                }
            }
            else
            {
                LeftButton[i].spriteName = "侧标一级非选中";
                if (i == 5 || i == 6)
                {
                    Contents[4].SetActive(false);
                }
                else if (i == 7)
                {
                    Contents[5].SetActive(false);
                }
                else if (i == 8)
                {
                }
                else if (i == 9)
                {
                    Contents[6].SetActive(false);
                }
                else if (i == 10)
                {
                    Contents[7].SetActive(false);
                }
                else if (i == 11)
                {
                    Contents[8].SetActive(false);
                }
                else if (i == 12)
                {
                    Contents[9].SetActive(false);
                }
                else if (i == 13)
                {
                    Contents[10].SetActive(false);
                }
                else if (i == 14)
                {
                    Contents[11].SetActive(false);
                }
                else if (i == 15)
                {
                    Contents[12].SetActive(false);
                }
                else if (i == 16)
                {
                    Contents[13].SetActive(false);
                }
                else
                {
                    Contents[i].SetActive(false);
                }
            }
        }
        //第一个登录礼包
        CurrentFesIndex = index;
        if (index == 0)
        {
            GameDataManager.playerFunData.GetActData(3);//索引减一才是数据库中的index 
        }
        else if (index == 1)
        {
            //七日签到
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(101, "awdact", 41, CurrentFesIndex);
        }
        else if (index == 2)
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 10, CurrentFesIndex, -1);
        }
        else if (index == 3)
        {
            // Tab 3 clears its dot and draws straight from config, without a server request.
            SetRedTable(4, 0);
            InitFestivalContent(null, null, null, 3, null, null, null);
        }
        else if (index == 4)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 11, CurrentFesIndex, -1);
        }
        else if (index == 5)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(103, "awdact", 1, CurrentFesIndex);
        }
        else if (index == 6)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(102, "awdact", 51, CurrentFesIndex);
        }
        else if (index == 7)
        {
            // Tab 7 clears its dot and only loads the two textures. It sends no request and does
            // not change CurrentRunningStatus.
            SetRedTable(8, 0);
            ////限购交易，策划表没有这个，先没读取
            LoadTextrue(Content6_Texture, "fes_xshlsmall");
            LoadTextrue(Content6_TextureBig, "fes_xshlbig");
        }
        else if (index == 8)
        {
            Contents[2].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "ybract", 2, CurrentFesIndex);
        }
        else if (index == 9)
        {
            GameDataManager.playerFunData.GetActData(2);
        }
        else if (index == 10)
        {
            // Tab 10 sends its request with -1 and clears its dot. InitConten8 can turn the dot
            // back on while drawing claimable rows.
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "rankact", 10, -1);
            SetRedTable(11, 0);
        }

        else if (index == 11)
        {
            GameDataManager.lguiNewKfActivityData.GetDoubleLvlData();
        }

        else if (CurrentFesIndex == 12)
        {
           //宝物跨服排行(目前时间和活动的内容都是写死的）
            InitFestivalContent(null, null, null, 12, null, null, null);

        }
        else if (CurrentFesIndex == 13)
        {
            //跨服跃升榜
            InitFestivalContent(null, null, null, 13, null, null, null);
        }
        else if (CurrentFesIndex == 14)
        {
            //称号榜
            InitFestivalContent(null, null, null, 14, null, null, null);
            // Clearing the flag keeps CheckRedPoint from turning this tab's dot back on later.
            click12Red = false;
            SetRedTable(15, 0);
        }
         else if (CurrentFesIndex == 15)
        {
            //宠物跨服排行(目前时间和活动的内容都是写死的）
            InitFestivalContent(null, null, null, 15, null, null, null);
            click13Red = false;
            SetRedTable(16, 0);

        }
        else if (CurrentFesIndex == 16)
        {
            //跨服战力榜
            InitFestivalContent(null, null, null, 16, null, null, null);
            click14Red = false;
            SetRedTable(17, 0);

        }
    }

    //刷新活动信息
    public void RefreshFestival()
    {

        // Sends the current tab's request again without touching page visibility or red dots. The
        // click flags of tabs 14 to 16 also stay as they are.
        if (CurrentFesIndex == 0)
        {
            GameDataManager.playerFunData.GetActData(3);//索引减一才是数据库中的index 
        }
        else if (CurrentFesIndex == 1)
        {
            //七日签到
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(101, "awdact", 41, CurrentFesIndex);
        }
        else if (CurrentFesIndex == 2)
        {
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 10, CurrentFesIndex, -1);
        }
        else if (CurrentFesIndex == 3)
        {
            InitFestivalContent(null, null, null, 3, null, null, null);
        }
        else if (CurrentFesIndex == 4)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 11, CurrentFesIndex, -1);
        }
        else if (CurrentFesIndex == 5)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(103, "awdact", 1, CurrentFesIndex);
        }
        else if (CurrentFesIndex == 6)
        {
            Contents[4].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(102, "awdact", 51, CurrentFesIndex);
        }
        else if (CurrentFesIndex == 7)
        {
            ////限购交易，策划表没有这个，先没读取
            LoadTextrue(Content6_Texture, "fes_xshlsmall");
            LoadTextrue(Content6_TextureBig, "fes_xshlbig");
        }
        else if (CurrentFesIndex == 8)
        {
            Contents[2].SetActive(true);
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "ybract", 2, CurrentFesIndex);
        }
        else if (CurrentFesIndex == 9)
        {
            GameDataManager.playerFunData.GetActData(2);
        }
        else if (CurrentFesIndex == 10)
        {
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "rankact", 10, -1);
        }
        else if (CurrentFesIndex == 11)
        {
            GameDataManager.lguiNewKfActivityData.GetDoubleLvlData();
        }
        else if (CurrentFesIndex == 12)
        {
           //宝物跨服排行(目前时间和活动的内容都是写死的）
            InitFestivalContent(null, null, null, 12, null, null, null);

        }
        else if (CurrentFesIndex == 13)
        {
            //跨服跃升榜
            InitFestivalContent(null, null, null, 13, null, null, null);
        }
        else if (CurrentFesIndex == 14)
        {
            //称号榜
            InitFestivalContent(null, null, null, 14, null, null, null);
        }
        else if (CurrentFesIndex == 15)
        {
            //宠物跨服排行(目前时间和活动的内容都是写死的）
            InitFestivalContent(null, null, null, 15, null, null, null);

        }
        else if (CurrentFesIndex == 16)
        {
            //跨服战力榜
            InitFestivalContent(null, null, null, 16, null, null, null);
        }
    }


    //初始化活动的显示
    public void InitFestivalContent(List<int> msg, List<msg_cards> msg_card, ybract msgyb = null, int msgIndex = -1, third_mode thridMode = null, List<msg_level_info> level = null,List<msg_php_landing_act> landing_act=null)
    {
        // Single entry point for replies. The call is dropped when msgIndex is -1 or names a
        // different tab. For example, with tab 2 selected, a reply tagged 5 returns here, and
        // TimeGone is not reset either.
        if (msgIndex == -1 || msgIndex != CurrentFesIndex) return;
        if (CurrentFesIndex == 0)
        {
            //登录礼包
            InitContent1(msg, landing_act);
        }
        else if (CurrentFesIndex == 1)
        {
            //七日登陆

            InitContent2(msg);
        }
        else if (CurrentFesIndex == 2)
        {
            //充值豪礼
            InitContent3(msg_card);
        }
        else if (CurrentFesIndex == 3)
        {
            //神炉炼器
            InitContent4(msg);

        }
        else if (CurrentFesIndex == 4)
        {
            //登陆抽奖
            Content5_Msg = msg_card;
            // Tabs 4 to 6 store both lists in fields because InitContent5 and Content5GetBtnClick
            // read them from there.
            Content5_MsgInt = msg;
            InitContent5(4);
        }
        else if (CurrentFesIndex == 5)
        {
            //充值返还
            Content5_Msg = msg_card;
            Content5_MsgInt = msg;
            InitContent5(5);
        }
        else if (CurrentFesIndex == 6)
        {
            Content5_Msg = msg_card;
            Content5_MsgInt = msg;
            InitContent5(6);

        }
        else if (CurrentFesIndex == 7)
        {
            //神秘航海
        }
        else if (CurrentFesIndex == 8)
        {
            //成长基金
            InitContent3_8(msgyb);
        }
        else if (CurrentFesIndex == 9)
        {
           //冲级活动
        }
        else if (CurrentFesIndex == 10 && thridMode != null)
        {
            //战力冲榜
            InitConten8(thridMode);
        }
        else if (CurrentFesIndex == 11)
        {
            InitConten9(level);
        }
        else if (CurrentFesIndex == 12)
        {
           //宝物跨服排行
            InitConten10();
        }
        else if (CurrentFesIndex == 13)
        {
            //跨服跃升榜
            initConten11();
        }
        else if (CurrentFesIndex == 14)
        {
            //跨服称号榜
            initConten12();
        }
        else if (CurrentFesIndex == 15)
        {
            //宠物跨服排行
            initConten13();
        }
        else if (CurrentFesIndex == 16)
        {
            //跨服战力礼包
            InitConten14();
        }
        // Restarts the shared counter so the countdowns count down from the goal times just set.
        TimeGone = 0;
    }

    public void SetFestivalOverTime(int index, int overTime)
    {
        // index is the tab index plus one, matching setActTime. Indices 2, 3, 4 and 8, and any
        // value not listed, change no goal time but still reset TimeGone.
        if (index == 1)
        {
            // Negative remaining times are stored as 0, so a finished countdown starts at zero
            // rather than below it.
            Conetnt1GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 2)
        {

        }
        else if (index == 3)
        {

        }
        else if (index == 5)
        {
            Conetnt5GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 6)
        {
            Conetnt6GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 7)
        {
            Conetnt7GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 9)
        {
            Conetnt9GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 10)
        {
            Conetnt10GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 11)
        {
            Conetnt11GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 12)
        {
            Conetnt12GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 13)
        {
            Conetnt13GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 14)
        {
            Conetnt14GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 15)
        {
            Conetnt15GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 16)
        {
            Conetnt16GoalTime = overTime >= 0 ? overTime : 0;
        }
        else if (index == 17)
        {
            Conetnt17GoalTime = overTime >= 0 ? overTime : 0;
        }
        TimeGone = 0;
    }

    public void setTotalConsume(int total)
    {
        totalConsumeYb = total;
    }

    //登录礼包，需要刷新数据
    public void InitContent1(List<int> msg, List<msg_php_landing_act> landing_acts)
    {
        // Nothing is drawn while the panel is inactive or when the reply has no rows. The lists
        // and the scroll position then keep their previous values.
        if (!gameObject.activeSelf || landing_acts == null || landing_acts.Count == 0) return;

        LoadTextrue(Content1_Texture, "Fes_lxdl");
        float MovePos = -1f;
        // The lists are recreated on each draw so their indices match the rows being drawn now.
        awdIds = new List<uint>();
        tids = new List<uint>();
        actids = new List<uint>();
        //初始化当前显示的数量
        setContent1ChildActive(landing_acts.Count);
        for (int i = 0; i < landing_acts.Count; i++)
        {
            actids.Add(landing_acts[i].id);
            // Only the first target of each row supplies the tid used when claiming.
            tids.Add(landing_acts[i].target[0].tid);
            awdIds.Add(landing_acts[i].awdid);
            setContent1ChildTite(Content1_Obj[i].GetComponentInChildren<UILabel>(),
                Content1_Obj[i].transform.FindChild("Title").GetChild(0).GetComponent<RichText>(), landing_acts[i].day);
            setContent1Guibagitem(landing_acts[i].show_itm, Content1_Obj[i].transform);
            setGetBtn(msg, i, Content1_Obj[i].transform.FindChild("GetBtn"));

            // msg is read at the same index as landing_acts, so it needs at least as many entries
            // as there are rows.
            MovePos = setScrollViewPos(msg, MovePos, i);
        }
        if (MovePos != -1f)
        {
            // Scrolls only when setScrollViewPos found a claimable row.
            Content1_ScrollView.SetDragAmount(0, MovePos, false);
        }
        CurrentRunningStatus = 0;
    }

    private float setScrollViewPos(List<int> msg, float MovePos,int i)
    {
        // With more than three rows, the first row whose state is 1 sets the vertical drag amount
        // to i / (count - 3). For example, 7 rows with the first claimable row at index 2 give 2 /
        // 4 = 0.5. Later rows are ignored because MovePos is no longer -1.
        if (msg.Count > 3 && msg[i] == 1 && MovePos == -1f)
        {
            MovePos = (1f / (msg.Count - 3)) * i;
        }
        return MovePos;
    }

    private static void setGetBtn(List<int> msg, int i, Transform tr)
    {
        // The button is clickable only in state 1. State 2 shows the login_award_1 text and every
        // other state shows rwd_get_rwd.
        tr.GetComponent<UIButton>().isEnabled = (msg[i] == 1);
        tr.GetComponentInChildren<UILabel>().text = msg[i] == 2 ? SystemManager.database.GetLanguagePark("awd_sub", "login_award_1") : SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
    }

    /// <summary>
    /// 设置隐藏的child
    /// </summary>
    /// <param name="count"></param>
    private void setContent1ChildActive(int count)
    {
        for (int i = 0; i < Content1_Obj.Length; i++)
        {
            Content1_Obj[i].SetActive(i < count);
        }
    }

    /// <summary>
    /// 设置左右子标题
    /// </summary>
    /// <param name="lab"></param>
    /// <param name="atrlab"></param>
    private void setContent1ChildTite(UILabel lab, RichText atrlab, uint day)
    {
        string left = SystemManager.database.GetLanguagePark("uisystem", "systemlab119");
        string right = String.Empty;
        string des = day.ToString();
        // Each digit of the day number is wrapped in its own [y…] RichText tag. For example, day
        // 12 becomes "[y1][y2]".
        for (int i = 0; i < des.Length; i++)
        {
            right += string.Format("[y{0}]", des[i]);
        }
        atrlab.text = right;
        lab.text = left;
    }

    /// <summary>
    /// 设置guibagItem的显示
    /// </summary>
    /// <param name="show_itm"></param>
    /// <param name="parent"></param>
    private void setContent1Guibagitem(List<msg_php_itm> show_itm, Transform parent)
    {
        // Fills the six fixed slots, children Item/01 to Item/06. Slots past the item count are
        // hidden, and items beyond the sixth are not shown.
        for (int j = 0; j < 6; j++)
        {
            bool isActive = j < show_itm.Count;
            GuiBagItem item = parent.FindChild("Item/0" + (j + 1) + ":GuiBagItem").GetComponent<GuiBagItem>();
            item.gameObject.SetActive(isActive);
            if (isActive)
            {
                item.SetValue((int)show_itm[j].id);
                item.ShowSpecialNum(show_itm[j].cnt.ToString());
            }
        }
    }

    public void Content1GetBtnClick(int index)
    {
        if (awdIds != null && awdIds.Count > 0)
        {
            // Sends "actid,tid,awdid" for the clicked row. For example, a row with id 5, tid 3 and
            // award 900 sends "5,3,900". Clicks before the first draw do nothing because the lists
            // are still null.
            GameDataManager.lguiNewKfActivityData._onEvtBack("Active_Festival_Title", actids[index].ToString() + "," + tids[index].ToString() + "," + awdIds[index]);
        }
    }

    public void InitContent2(List<int> msg)
    {
        // Empty or missing replies leave the page as it was.
        if (!gameObject.activeSelf || msg == null || msg.Count == 0) return;

        Content2_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text11");
        Content2_Msg = msg;
        LoadTextrue(Content2_Texture, "Fes_zxjl");
        FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(2);
        // The shared claim button starts disabled and is enabled if any day is in state 1.
        Content2_GetButton.isEnabled = false;

        Content2TimeObj.Clear();

        int toPos = -1;
        MoveLength = msg.Count;

        for (int i = 0; i < Content2_Items.Length; i++)
        {
            // Rows past the reply or past the config are hidden by switching off the parent of
            // their time label.
            if (i >= msg.Count || i >= data.Length)
            {
                Content2_OnLineTimeLabel[i].parent.gameObject.SetActive(false);
                continue;
            }

            Content2_OnLineLabel[i].text = data[i].title;
            Content2_Items[i].SetValue(data[i].item1Id);
            Content2_Items[i].ShowSpecialNum(data[i].item1Numb.ToString());

            if (msg[i] == 1)
            {
                Content2_GetButton.isEnabled = true;
                Content2_OnLineTimeLabel[i].text = "[5bff2f]" + SystemManager.database.GetLanguagePark("awd_sub", "login_award_2");
                if (toPos == -1)
                {
                    toPos = i;
                }
            }
            else if (msg[i] == 2)
            {
                Content2_OnLineTimeLabel[i].text = "[ffff00]" + SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
            }
            else
            {
                // Rows still counting down get their goal time from the config's activeTime and
                // are added to the tick list.
                Content2Data _content2Data = new Content2Data();
                _content2Data.label = Content2_OnLineTimeLabel[i];
                _content2Data.goalTime = data[i].activeTime;
                _content2Data.des = data[i].desc;
                _content2Data.index = i;
                Content2TimeObj.Add(_content2Data);
            }
        }
        checkPos();
        CurrentRunningStatus = 1;
        // Scrolls toward the first claimable day, or to the start when none is claimable (toPos
        // stays -1).
        DragToGoalPos(toPos);
    }

    public void DragToGoalPos(int index)
    {
        // Indices up to 2 keep the start position. Past that, each step adds 0.25. For example,
        // index 4 gives 0.5, and an index at or past MoveLength gives the end.
        if (index > 2)
        {
            if (index < MoveLength)
            {
                Content2_ScrollView.SetDragAmount(0.25f * (index - 2), 0, false);
            }
            else
            {
                Content2_ScrollView.SetDragAmount(1f, 0, false);
            }
        }
        else
        {
            Content2_ScrollView.SetDragAmount(0, 0, false);
        }
    }


    public void Content2GetBtnClick()
    {
        if (Content2_Msg != null)
        {
            FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(2);
            for (int i = 0; i < Content2_Msg.Count; i++)
            {
                // Every claimable day is claimed in one click, each with title id 41 + i. For
                // example, days 0 and 2 send "41,1,a0" and "43,1,a2". The config must have at
                // least as many rows as Content2_Msg.
                if (Content2_Msg[i] == 1)
                {
                    GameDataManager.lguiNewKfActivityData._onEvtBack("Active_Festival_Title", (41 + i) + ",1," + data[i].awdid);
                }
            }
        }
    }

    public void InitContent3(List<msg_cards> msg)
    {
        if (!gameObject.activeSelf || msg == null)
        {
            return;
        }
        LoadTextrue(Content3_Texture, "Fes_mrlc");
        // Row visibility follows the card count before the empty-list check, so an empty reply
        // leaves every row hidden.
        if (firstSet3)
        {
            for (int i = 0; i < Content3_Obj.Length; i++)
            {
                if (i < msg.Count)
                {
                    Content3_Obj[i].SetActive(true);
                }
                else
                {
                    Content3_Obj[i].SetActive(false);
                }
            }
        }
        // After the rows are hidden for an empty list, the texts and buttons are left untouched.
        if (!gameObject.activeSelf || msg == null || msg.Count == 0)
        {
            return;
        }
        Content3Msg = msg;
        Content3_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text2") + msg[0].lasttm;
        for (int i = 0; i < Content3_Obj.Length; i++)
        {
            if (i < msg.Count)
            {
                // The title shows the text15 caption with the card's num on a second line, and its
                // child 0 is shown again because InitContent3_8 hides it.
                Content3_Title[i].text = SystemManager.database.GetLanguagePark("festival", "text15") + "\n" + "[dff6ff]" + msg[i].num;
                Content3_Title[i].transform.GetChild(0).gameObject.SetActive(true);
                bool canget = false;
                Content3_GetBtnLabel[i].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                if (i < msg.Count)
                {
                    int TotalCount = 0;
                    // Award items fill the slots first and equipment fills the rest. Slot j gets
                    // award j while j < awd.Count, then eqp[j - awd.Count]. For example, 2 awards
                    // and 1 equipment fill slots 0 and 1 with awards, slot 2 with eqp[0], and hide
                    // the remaining slots.
                    for (int j = 0; j < Content3_Item[i].Length; j++)
                    {
                        Content3_Item[i][j].gameObject.SetActive(false);
                        if (j < msg[i].awd.Count)
                        {
                            msg_itm e = msg[i].awd[j];
                            Content3_Item[i][j].gameObject.SetActive(true);
                            // A bound reward (bnd == 1) is shown locked.
                            Content3_Item[i][j].isLock = e.bnd == 1;
                            Content3_Item[i][j].SetValue((int)e.id);
                            Content3_Item[i][j].ShowSpecialNum(e.cnt.ToString());
                            TotalCount++;
                        }
                        else if (TotalCount == msg[i].awd.Count)
                        {
                            int _index = j - TotalCount;
                            if (msg[i].eqp != null && msg[i].eqp.Count > 0 && _index < msg[i].eqp.Count)
                            {
                                if (_index < 0) { continue; }
                                msg_eqp eqp = msg[i].eqp[_index];
                                Content3_Item[i][j].gameObject.SetActive(true);
                                Content3_Item[i][j].gameObject.SetActive(true);
                                Content3_Item[i][j].isLock = eqp.bnd == 1;
                                Content3_Item[i][j].SetValue((int)eqp.id);
                            }
                        }
                    }
                    // Only st 1 enables the button. st -1 also switches the label to the claimed
                    // text, and any other value keeps the claim text disabled.
                    canget = (msg[i].st == 1);
                    if (msg[i].st == -1)
                    {
                        Content3_GetBtnLabel[i].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                Content3_GetBtn[i].isEnabled = canget;
            }
        }
        // Status 2 has no countdown in RunningPerSecond, so the time label keeps the text set
        // above.
        CurrentRunningStatus = 2;
    }

    public void InitContent4(List<int> msg)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        LoadTextrue(Content4_Texture, "Fes_bosslx");
        LoadTextrue(Content4_TextureBig, "Fes_bosslaixi");
        Content4_Tips.text = "[00ff00]" + SystemManager.database.GetLanguagePark("festival", "text14");
        FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(4);


        Content4_Button.gameObject.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab39");
        // Shows up to six rewards from the first type-4 config row. A slot appears only when its
        // item id is not 0, so gaps in the config leave hidden slots in between.
        for (int j = 0; j < Content4_Items.Length; j++)
        {
            Content4_Items[j].gameObject.SetActive(false);
            if (j == 0 && data[0].item1Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item1Id);
                Content4_Items[j].ShowSpecialNum(data[0].item1Numb.ToString());
            }
            else if (j == 1 && data[0].item2Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item2Id);
                Content4_Items[j].ShowSpecialNum(data[0].item2Numb.ToString());
            }
            else if (j == 2 && data[0].item3Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item3Id);
                Content4_Items[j].ShowSpecialNum(data[0].item3Numb.ToString());
            }
            else if (j == 3 && data[0].item4Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item4Id);
                Content4_Items[j].ShowSpecialNum(data[0].item4Numb.ToString());
            }
            else if (j == 4 && data[0].item5Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item5Id);
                Content4_Items[j].ShowSpecialNum(data[0].item5Numb.ToString());
            }
            else if (j == 5 && data[0].item6Id != 0)
            {
                Content4_Items[j].gameObject.SetActive(true);
                Content4_Items[j].SetValue(data[0].item6Id);
                Content4_Items[j].ShowSpecialNum(data[0].item6Numb.ToString());
            }
        }
        CurrentRunningStatus = 3;
    }

    public void InitContent5(int openType)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Page 4 starts fully hidden on its first draw. Later draws rely on SetChild and on the
        // row loops below.
        if (firstSet5)
        {
            for (int i = 0; i < Content5_Obj.Length; i++)
            {
                Content5_Obj[i].SetActive(false);
            }
        }
        // Config type 5 is used for tab 4, type 6 for tab 5 and type 7 for tab 6.
        FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(5);
        if (openType == 4)
        {
            LoadTextrue(Content5_Texture, "Fes_qrlc");
            Content5_TitleLabel.text = SystemManager.database.GetLanguagePark("festival", "text3");
        }
        else if (openType == 5)
        {
            LoadTextrue(Content5_Texture, "Fes_ljxf");
            Content5_TitleLabel.text = SystemManager.database.GetLanguagePark("festival", "text4");
            data = SystemManager.database.getFestivalActiveDatasbyType(6);
        }
        else if (openType == 6)
        {
            LoadTextrue(Content5_Texture, "Fes_mbzl");
            Content5_TitleLabel.text = SystemManager.database.GetLanguagePark("festival", "text5");
            data = SystemManager.database.getFestivalActiveDatasbyType(7);
        }
        // When both lists are null, only the header texture and title are updated.
        if (Content5_Msg == null && Content5_MsgInt == null)
        {
            return;
        }
        if (openType == 4)
        {
            if (Content5_Msg != null && Content5_Msg.Count != 0)
            {
                Content5_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text2") + Content5_Msg[0].lasttm;
                // SetChild with no argument shows exactly as many rows as there are cards.
                SetChild();
                for (int j = 0; j < Content5_Msg.Count; j++)
                {
                    if (j < Content5_Obj.Length)
                    {
                        Content5_Obj[j].SetActive(true);
                        // Every row on tab 4 uses the first config row's title followed by the
                        // card's own num.
                        Content5_Title[j].text = data[0].title + string.Empty + Content5_Msg[j].num;
                        Content5_YBObj[j].SetActive((openType == 7) ? false : true);
                        int TotalCount = 0;
                        // Same slot filling as on page 2: awards first, then equipment from index
                        // k - awd.Count.
                        for (int k = 0; k < Content5_Item[j].Length; k++)
                        {
                            Content5_Item[j][k].gameObject.SetActive(false);
                            if (k < Content5_Msg[j].awd.Count)
                            {
                                Content5_Item[j][k].gameObject.SetActive(true);
                                Content5_Item[j][k].SetValue((int)Content5_Msg[j].awd[k].id);
                                Content5_Item[j][k].ShowSpecialNum(Content5_Msg[j].awd[k].cnt.ToString());
                                TotalCount++;
                            }
                            else if (TotalCount == Content5_Msg[j].awd.Count)
                            {

                                int _index = k - TotalCount;
                                if (Content5_Msg[j].eqp != null && Content5_Msg[j].eqp.Count > 0 && k - TotalCount < Content5_Msg[j].eqp.Count)
                                {
                                    if (_index < 0) { continue; }
                                    Content5_Item[j][k].gameObject.SetActive(true);
                                    Content5_Item[j][k].SetValue((int)Content5_Msg[j].eqp[_index].id);
                                }
                            }
                        }
                        Content5_GetBtn[j].isEnabled = Content5_Msg[j].st == 1;
                        if (Content5_Msg[j].st == -1)
                        {
                            Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                        else
                        {
                            Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                    }
                }
                firstSet5_1 = false;
            }
            else
            {
                for (int i = 0; i < Content5_Obj.Length; i++)
                {
                    Content5_Obj[i].gameObject.SetActive(false);
                }
            }
        }
        else if (openType == 5)
        {
            if (Content5_Msg != null && Content5_Msg.Count != 0)
            {
                // The header combines the text6 caption, the remaining-time text from the first
                // card's lasttm and the total spent from setTotalConsume.
                Content5_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text6") + "\n" + SystemManager.database.GetLanguagePark("festival", "text2") + Content5_Msg[0].lasttm + "[-]    " + SystemManager.database.GetLanguagePark("festival", "text7") + totalConsumeYb + "[-]" + SystemManager.database.GetLanguagePark("festival", "text8");

                // Stores the first card's lasttm as goal time 6.
                SetFestivalOverTime(6, Content5_Msg[0].lasttm.ToInt());

                SetChild();
                // Loops over the config rows but draws only rows that also have a card, so the
                // shorter of the two lists sets how many rows are drawn.
                for (int j = 0; j < data.Length; j++)
                {
                    if (j < Content5_Obj.Length && j < Content5_Msg.Count)
                    {
                        Content5_Obj[j].SetActive(true);
                        Content5_Title[j].text = data[j].title + string.Empty + Content5_Msg[j].num;
                        Content5_YBObj[j].SetActive((openType == 7) ? false : true);
                        int TotalCount = 0;
                        for (int k = 0; k < Content5_Item[j].Length; k++)
                        {
                            Content5_Item[j][k].gameObject.SetActive(false);
                            if (k < Content5_Msg[j].awd.Count)
                            {
                                Content5_Item[j][k].gameObject.SetActive(true);
                                Content5_Item[j][k].SetValue((int)Content5_Msg[j].awd[k].id);
                                Content5_Item[j][k].ShowSpecialNum(Content5_Msg[j].awd[k].cnt.ToString());
                                TotalCount++;
                            }
                            else if (TotalCount == Content5_Msg[j].awd.Count)
                            {
                                int _index = k - TotalCount;
                                if (Content5_Msg[j].eqp != null && Content5_Msg[j].eqp.Count > 0 && k - TotalCount < Content5_Msg[j].eqp.Count)
                                {
                                    if (_index < 0) { continue; }
                                    Content5_Item[j][k].gameObject.SetActive(true);
                                    Content5_Item[j][k].SetValue((int)Content5_Msg[j].eqp[_index].id);
                                }
                            }
                        }
                        Content5_GetBtn[j].isEnabled = Content5_Msg[j].st == 1;
                        if (Content5_Msg[j].st == -1)
                        {
                            Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                        else
                        {
                            Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                    }
                }
                firstSet5_2 = false;
            }
            else
            {
                for (int i = 0; i < Content5_Obj.Length; i++)
                {
                    Content5_Obj[i].gameObject.SetActive(false);
                }
            }
        }
        else if (openType == 6)
        {
            // The count passed here is used only when Content5_Msg is null. Otherwise SetChild
            // sizes the rows from the card count.
            SetChild(data.Length);
            if (Content5_Msg != null)
            {
                Content5_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text2") + Content5_Msg[0].lasttm;
            }
            for (int j = 0; j < data.Length; j++)
            {
                if (j < Content5_Obj.Length)
                {
                    Content5_Obj[j].SetActive(true);
                    Content5_Title[j].text = data[j].title;
                    // Tab 6 rows hide the currency object, and their rewards come only from the
                    // config's four item columns.
                    Content5_YBObj[j].SetActive((openType == 6) ? false : true);
                    for (int k = 0; k < Content5_Item[j].Length; k++)
                    {
                        Content5_Item[j][k].gameObject.SetActive(false);
                        if (k == 0 && data[j].item1Id != 0)
                        {
                            Content5_Item[j][k].gameObject.SetActive(true);
                            Content5_Item[j][k].SetValue(data[j].item1Id);
                            Content5_Item[j][k].ShowSpecialNum(data[j].item1Numb.ToString());
                        }
                        if (k == 1 && data[j].item2Id != 0)
                        {
                            Content5_Item[j][k].gameObject.SetActive(true);
                            Content5_Item[j][k].SetValue(data[j].item2Id);
                            Content5_Item[j][k].ShowSpecialNum(data[j].item2Numb.ToString());
                        }
                        if (k == 2 && data[j].item3Id != 0)
                        {
                            Content5_Item[j][k].gameObject.SetActive(true);
                            Content5_Item[j][k].SetValue(data[j].item3Id);
                            Content5_Item[j][k].ShowSpecialNum(data[j].item3Numb.ToString());
                        }
                        if (k == 3 && data[j].item4Id != 0)
                        {
                            Content5_Item[j][k].gameObject.SetActive(true);
                            Content5_Item[j][k].SetValue(data[j].item4Id);
                            Content5_Item[j][k].ShowSpecialNum(data[j].item4Numb.ToString());
                        }
                    }
                    // State 2 means claimed. Otherwise the button is enabled only once the
                    // player's combpt reaches the row's combat value. For example, combpt 12000
                    // against a requirement of 10000 enables it.
                    if (Content5_MsgInt[j] == 2)
                    {
                        Content5_GetBtn[j].isEnabled = false;
                        Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                    else
                    {
                        Content5_GetBtn[j].isEnabled = false;
                        if (PlayerManager.characterInfo.combpt >= data[j].combat) {
                            Content5_GetBtn[j].isEnabled = true;
                        }
                        Content5_GetBtn[j].GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
            }
            firstSet5_3 = false;
        }
        firstSet5 = false;
        // The status becomes 4, 5 or 6. Of these, only 6 has a countdown in RunningPerSecond,
        // which uses Conetnt7GoalTime.
        CurrentRunningStatus = openType;
    }
    /// <summary>
    /// 设置显示childshuliang
    /// </summary>
    /// <param name="nextLen"></param>
    private void SetChild(int nextLen = 0)
    {
        // Toggles only the rows between the old and new counts. For example, going from 5 shown
        // rows to 3 hides rows 3 and 4, and going from 3 to 6 shows rows 3 to 5. Both counts must
        // be no larger than Content5_Obj.Length.
        if (Content5_Msg != null)
        {
            if (Content5_CurrentShown > Content5_Msg.Count)
            {
                for (int i = Content5_Msg.Count; i < Content5_CurrentShown; i++)
                {
                    Content5_Obj[i].SetActive(false);
                }
            }
            else if (Content5_CurrentShown <= Content5_Msg.Count)
            {
                for (int i = Content5_CurrentShown; i < Content5_Msg.Count; i++)
                {
                    Content5_Obj[i].SetActive(true);
                }
            }
            Content5_CurrentShown = Content5_Msg.Count;
        }
        else
        {
            if (Content5_CurrentShown < nextLen)
            {
                for (int i = Content5_CurrentShown; i < nextLen; i++)
                {
                    Content5_Obj[i].SetActive(true);
                }
            }
            else
            {
                for (int i = nextLen; i < Content5_CurrentShown; i++)
                {
                    Content5_Obj[i].SetActive(false);
                }
            }
            Content5_CurrentShown = nextLen;
        }
        // Scrolls the page back to the top through the grand-parent's UIScrollView after every
        // resize.
        Content5_Obj[0].transform.parent.parent.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);

    }
    //投资计划
    public void InitContent3_8(ybract msg)
    {
        if (!gameObject.activeSelf)
        {
            return;
        }
        // Reuses tab 2's page 2 with a different texture. All rows are hidden first, then one row
        // is shown per type-8 config row.
        LoadTextrue(Content3_Texture, "Fes_czph");
        for (int i = 0; i < Content3_Obj.Length; i++)
        {
            Content3_Obj[i].SetActive(false);
        }

        Content3_8Msg = msg;
        FestivalAcitveData[] data = SystemManager.database.getFestivalActiveDatasbyType(8);
        // The rank part shows self_idx when it is above 0 and the outOfRank text otherwise.
        // RunningPerSecond puts it in front of the countdown while the status is 8.
        Content3_8Rank = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1") + (msg.self_idx > 0 ? "[ffff00]" + msg.self_idx : "[ff0000]" + SystemManager.database.GetLanguagePark("crosswar", "outOfRank"));
        for (int j = 0; j < data.Length; j++)
        {
            if (j < Content3_Obj.Length)
            {
                Content3_Obj[j].SetActive(true);
                Content3_Title[j].text = data[j].title;
                // Hides the title's child object that InitContent3 turns on for its card rows.
                Content3_Title[j].transform.GetChild(0).gameObject.SetActive(false);
                for (int k = 0; k < Content3_Item[j].Length; k++)
                {
                    Content3_Item[j][k].gameObject.SetActive(false);
                    if (k == 0 && data[j].item1Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item1Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item1Numb.ToString());
                    }
                    else if (k == 1 && data[j].item2Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item2Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item2Numb.ToString());
                    }
                    else if (k == 2 && data[j].item3Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item3Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item3Numb.ToString());
                    }
                    else if (k == 3 && data[j].item4Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item4Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item4Numb.ToString());
                    }
                    else if (k == 4 && data[j].item5Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item5Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item5Numb.ToString());
                    }
                    else if (k == 5 && data[j].item6Id != 0)
                    {
                        Content3_Item[j][k].gameObject.SetActive(true);
                        Content3_Item[j][k].SetValue(data[j].item6Id);
                        Content3_Item[j][k].ShowSpecialNum(data[j].item6Numb.ToString());
                    }
                }
                // The first three rows use their own finAwdState entries, and row 0 also names the
                // top-ranked player, or the none text when the rank list is empty. Every later row
                // uses encAwdState[0] and is claimable only while gotawd is false.
                if (j < 3)
                {
                    if ( j == 0) {
                        string rankName = SystemManager.database.GetLanguagePark("tranlive", "none");
                        if (msg._rnkary.Count > 0) {
                            rankName = msg._rnkary[0].name;
                        }
                        Content3_Title[j].text = data[j].title + "\n" + "[dff6ff]   " + rankName;
                    }
                    if (msg.finAwdState[j].isFin)
                    {
                        if (msg.finAwdState[j].isCanGet)
                        {
                            Content3_GetBtn[j].isEnabled = true;
                            Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            Content3_GetBtn[j].isEnabled = false;
                            Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                    }
                    else
                    {
                        Content3_GetBtn[j].isEnabled = false;
                        Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }

                }
                else
                {
                    if (msg.encAwdState[0].isFin)
                    {
                        if (msg.encAwdState[0].isCanGet && !msg.gotawd)
                        {
                            Content3_GetBtn[j].isEnabled = true;
                            Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        }
                        else
                        {
                            Content3_GetBtn[j].isEnabled = false;
                            Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                    }
                    else
                    {
                        Content3_GetBtn[j].isEnabled = false;
                        Content3_GetBtnLabel[j].text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    }
                }
            }
        }
        CurrentRunningStatus = 8;
    }

    //特惠礼包
    public void InitContent7(List<msg_php_itm> showItems)
    {
        // Draws only while page 6, the page of tab 9, is showing.
        if (!gameObject.activeSelf || !Contents[6].activeSelf)
        {
            return;
        }
        LoadTextrue(Content7_Texture, "Fes_thlb");
        for (int i = 0; i < SellItemMgrArr.Length; i++)
        {
            SellItemMgrArr[i].gameObject.SetActive(i < showItems.Count);
            if (i < showItems.Count)
            {
                SellItemMgrArr[i].InitSellItem(showItems[i]);
            }
        }
        CurrentRunningStatus = 9;
    }

    //战力冲榜
    public void InitConten8(third_mode msg)
    {
        LoadTextrue(Content8_Texture, "fes_xhph");
        cfg_general_rankact_dict _rankact = CfgDatabase.svrGeneralConfig.rankact;
        ////消耗
        Content8_MyCost.text = "";
        // The cost label is emptied and the left caption set before the config lookup, so an
        // unknown ractid leaves an empty cost and an unchanged rank list.
        Content8_leftLabel.text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab40");
        if (_rankact.ContainsKey((int)msg.ractid))
        {
            cfg_general_rankact _rankActdata = _rankact[(int)msg.ractid];
            // The time text and rank list are refreshed only when the activity has a time check.
            // The end time is converted from milliseconds to seconds for setCostCurIndex.
            if (_rankActdata.tmchk.non_empty())
            {
                Content8_TimeLabel.text = setActTime(_rankActdata.tmchk);

                //时间
                act_tm_str act_tm_str = GameDataManager.activityData.set_time_str(_rankActdata.tmchk);

                long endTime = act_tm_str.act_endtm / 1000; //活动结束绝对时间

                string myRankStr = setCostCurIndex(10, msg.rnk_pls, Content8RankList, (int)endTime, Content8MyRank);

                Content8_MyRank.text = myRankStr;


            }
            // Each tier gets one row. The row's button (child 2) is renamed to the row index so
            // OnClickCostRankGetAwd can parse it, and tiers past the config's count are hidden.
            if (firstSetContent8)
            {
                ContentAwdID = new List<uint>();
                for (int i = 0; i < Content8_itemList.childCount; i++)
                {
                    Content8_itemList.GetChild(i).GetChild(2).GetChild(1).GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab41");
                    if (i <= _rankActdata.finawds.ValueList.Count - 1)
                    {
                        Content8_itemList.GetChild(i).gameObject.SetActive(true);
                        Content8_itemList.GetChild(i).GetChild(2).name = i.ToString();
                        UIEventListener.Get(Content8_itemList.GetChild(i).GetChild(2).gameObject).onClick = OnClickCostRankGetAwd;
                        // An award id is added only when it is above 0.
                        if (_rankActdata.finawds.ValueList[i].awd.ValueList[0].awdid > 0)
                        {
                            ContentAwdID.Add(Convert.ToUInt32(_rankActdata.finawds.ValueList[i].awd.ValueList[0].awdid));
                        }
                    }
                    else
                    {
                        Content8_itemList.GetChild(i).gameObject.SetActive(false);
                    }
                }

                // The encouragement reward gets the row right after the last tier.
                if (_rankActdata.encourage_awd.Count > 0)
                {
                    int index = _rankActdata.finawds.ValueList.Count;

                    Content8_itemList.GetChild(index).gameObject.SetActive(true);
                    Content8_itemList.GetChild(index).GetChild(2).name = index.ToString();
                    UIEventListener.Get(Content8_itemList.GetChild(index).GetChild(2).gameObject).onClick = OnClickCostRankGetAwd;
                    if (_rankActdata.encourage_awd[0].awd.ValueList[0].awdid > 0)
                    {
                        ContentAwdID.Add(Convert.ToUInt32(_rankActdata.encourage_awd[0].awd.ValueList[0].awdid));
                    }
                }
                Content8_itemList.GetComponent<UIGrid>().repositionNow = true;

                firstSetContent8 = false;
            }
            if (_rankActdata.finawds.Count > 0)
            {
                for (int i = 0; i < _rankActdata.finawds.ValueList.Count; i++)
                {
                    cfg_general_finawds _finawds = _rankActdata.finawds.ValueList[i];
                    // Only tiers with both rank bounds set get text. A single-rank tier shows the
                    // rank, the needed spend and the holder's name from msg.top at the same index,
                    // or the none text when the name is "0" or missing. A range shows both ends
                    // and the needed spend.
                    if (_finawds.rnk_begin > 0 && _finawds.rnk_end > 0)
                    {
                        //下面是需要消耗的元宝显示
                        string jiangli1 = "\n" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("comactivity", "needCostYb"), _finawds.getawd_chk[0].rnkv.ToString());
                        if (_finawds.rnk_begin == _finawds.rnk_end)
                        {
                            string jiangliContent1 = string.Empty;
                            jiangliContent1 = DebugTrace.Printf(A2 + SystemManager.database.GetLanguagePark("kfact_actname", "rankact_awd1_26"), UIUtility.TransNumberToTxt(_finawds.rnk_begin.ToString()));
                            jiangliContent1 += jiangli1;

                            string rankManName = SystemManager.database.GetLanguagePark("tranlive", "none");
                            if (msg.top.Count > 0 && i <= msg.top.Count - 1)
                            {
                                top _top = msg.top[i];
                                if (_top.name != "0")
                                {
                                    rankManName = msg.top[i].name;
                                }

                            }
                            jiangliContent1 = jiangliContent1 + ("\n" + A2 + rankManName);
                            Content8_itemList.GetChild(i).GetChild(0).GetComponent<UILabel>().text = jiangliContent1;
                        }
                        else
                        {
                            Content8_itemList.GetChild(i).GetChild(0).GetComponent<UILabel>().text = DebugTrace.Printf(A2 + SystemManager.database.GetLanguagePark("kfact_actname", "rankact_awd2_26"), UIUtility.TransNumberToTxt(_finawds.rnk_begin.ToString()), UIUtility.TransNumberToTxt(_finawds.rnk_end.ToString())) + jiangli1;
                        }
                        if (_finawds.awd.Count > 0)
                        {
                            cfg_general_itm_clist itm = _finawds.awd.ValueList[0].itm;
                            // Shows the first award's items in the row's item slots (child 1) and
                            // hides the slots past the item count.
                            for (int j = 0; j < Content8_itemList.GetChild(i).GetChild(1).transform.childCount; j++)
                            {
                                if (j <= itm.data.Count - 1)
                                {
                                    Content8_itemList.GetChild(i).GetChild(1).GetChild(j).gameObject.SetActive(true);
                                    Content8_itemList.GetChild(i).GetChild(1).GetChild(j).GetComponent<GuiBagItem>().SetValue(itm.data[j].id);
                                    Content8_itemList.GetChild(i).GetChild(1).GetChild(j).GetComponent<GuiBagItem>().ShowSpecialNum(itm.data[j].cnt.ToString());
                                }
                                else
                                {
                                    Content8_itemList.GetChild(i).GetChild(1).GetChild(j).gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    if (msg.finAwdState[i].isFin)
                    {
                        // Claimable only when the tier is finished, can be claimed, and msg.fget
                        // is not above 0. That case also turns on tab 10's dot through
                        // SetRedTable(11, 1). A finished tier that cannot be claimed shows the
                        // claimed text on the button and on its overlay child.
                        if (msg.finAwdState[i].isCanGet && msg.fget <= 0) //没有领取过的
                        {
                            Content8_itemList.GetChild(i).GetChild(2).GetComponent<UIButton>().enabled = true;
                            Content8_itemList.GetChild(i).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                            Content8_itemList.GetChild(i).GetChild(2).GetChild(1).gameObject.SetActive(false);
                            SetRedTable(11, 1);
                        }
                        else
                        {
                            Content8_itemList.GetChild(i).GetChild(2).GetComponent<UIButton>().enabled = false;
                            Content8_itemList.GetChild(i).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                            Content8_itemList.GetChild(i).GetChild(2).GetChild(1).gameObject.SetActive(true);
                            Content8_itemList.GetChild(i).GetChild(2).GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        }
                    }
                    else
                    {
                        Content8_itemList.GetChild(i).GetChild(2).GetComponent<UIButton>().enabled = false;
                        Content8_itemList.GetChild(i).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        Content8_itemList.GetChild(i).GetChild(2).GetChild(1).gameObject.SetActive(true);
                    }
                }
            }
            // The encouragement row is drawn on every call, with its state taken from
            // encAwdState[0] under the same fget rule as the tiers.
            if (_rankActdata.encourage_awd.Count > 0)
            {
                int index = _rankActdata.finawds.ValueList.Count;
                string jiangli1 = "\n" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("comactivity", "needCostYb"), _rankActdata.encourage_awd[0].rnkv.ToString());
                string jiangliContent1 = SystemManager.database.GetLanguagePark("kfact_actname", "rankact_awd6_26");
                Content8_itemList.GetChild(index).GetChild(0).GetComponent<UILabel>().text = A2 + jiangliContent1 + jiangli1;

                //奖励道具显示
                if (_rankActdata.encourage_awd[0].awd.Count > 0)
                {
                    cfg_general_itm_clist itm = _rankActdata.encourage_awd[0].awd.ValueList[0].itm;
                    for (int j = 0; j < Content8_itemList.GetChild(index).GetChild(1).transform.childCount; j++)
                    {
                        if (j <= itm.data.Count - 1)
                        {
                            Content8_itemList.GetChild(index).GetChild(1).GetChild(j).gameObject.SetActive(true);
                            Content8_itemList.GetChild(index).GetChild(1).GetChild(j).GetComponent<GuiBagItem>().SetValue(itm.data[j].id);
                            Content8_itemList.GetChild(index).GetChild(1).GetChild(j).GetComponent<GuiBagItem>().ShowSpecialNum(itm.data[j].cnt.ToString());
                        }
                        else
                        {
                            Content8_itemList.GetChild(index).GetChild(1).GetChild(j).gameObject.SetActive(false);
                        }

                    }

                }

                if (msg.encAwdState[0].isFin)
                {
                    if (msg.encAwdState[0].isCanGet && msg.fget <= 0)
                    {
                        Content8_itemList.GetChild(index).GetChild(2).GetComponent<UIButton>().enabled = true;
                        Content8_itemList.GetChild(index).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                        Content8_itemList.GetChild(index).GetChild(2).GetChild(1).gameObject.SetActive(false);
                        SetRedTable(11, 1);
                    }
                    else
                    {
                        Content8_itemList.GetChild(index).GetChild(2).GetComponent<UIButton>().enabled = false;
                        Content8_itemList.GetChild(index).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                        Content8_itemList.GetChild(index).GetChild(2).GetChild(1).gameObject.SetActive(true);
                        Content8_itemList.GetChild(index).GetChild(2).GetChild(1).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
                    }
                }
                else
                {
                    Content8_itemList.GetChild(index).GetChild(2).GetComponent<UIButton>().enabled = false;
                    Content8_itemList.GetChild(index).GetChild(2).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                    Content8_itemList.GetChild(index).GetChild(2).GetChild(1).gameObject.SetActive(true);
                }
            }


        }
        // Status 10 shows Conetnt11GoalTime, which setActTime above stores as CurrentFesIndex + 1
        // while tab 10 is current.
        CurrentRunningStatus = 10;

    }

    public string setCostCurIndex(int actid, List<pls> plslist, Transform list, int endTime, UILabel myRank)
    {
        string myidx = string.Empty;
        string cost = string.Empty;
        // act_end stays true unless the server time is at least one day past endTime. In that case
        // the cost line shows the wait text instead of the amount. For example, end 1000 and now
        // 87400 differ by exactly 86400, so the wait text is used.
        bool act_end = true;
        if (GameDataManager.lguiNewKfActivityData.getServerTime() - endTime >= 24 * 3600)
        {
            act_end = false;
        }
        if (PlayerManager.characterInfo.yb_cost_rnk_pt_arr != null)
        {
            List<msg_yb_cost_rnk_pt_arr> msgArr = PlayerManager.characterInfo.yb_cost_rnk_pt_arr;
            // The spend amount comes from the first entry in yb_cost_rnk_pt_arr whose id equals
            // actid. With no match, the cost is left empty.
            for (int i = 0; i < msgArr.Count; i++)
            {
                if (actid == msgArr[i].id)
                {
                    cost = A2 + SystemManager.database.GetLanguagePark("compose", "dircomp_1") + msgArr[i].yb + SystemManager.database.GetLanguagePark("equip", "t_yb");
                    break;
                }
            }
        }
        if (!act_end)
        {
            cost = A2 + SystemManager.database.GetLanguagePark("compose", "dircomp_1") + SystemManager.database.GetLanguagePark("newpanel", "wait");
        }
        string myrankTx = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1") + A2 + SystemManager.database.GetLanguagePark("crosswar", "outOfRank");
        if (plslist != null && plslist.Count > 0)
        {
            // Every row is labelled with rank i + 1. The player's own entry, matched by cid, is
            // bold and also sets the my-rank text. When gm > 0, names are followed by their rnkv.
            // Rows past the list show the wait text.
            for (int i = 0; i < list.childCount; i++)
            {
                list.GetChild(i).GetChild(0).GetComponent<UILabel>().text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("kfact_actname", "ybract_awds_1"), (i + 1).ToString());
                list.GetChild(i).GetChild(1).GetComponent<UILabel>().fontStyle = FontStyle.Normal;
                if (i <= plslist.Count - 1)
                {
                    pls _pls = plslist[i];
                    if (_pls.cid == PlayerManager.characterInfo.cid)
                    {
                        myrankTx = SystemManager.database.GetLanguagePark("ui_text", "mdlg_scriptWarInfo_1") + A2 + (i + 1).ToString();
                        list.GetChild(i).GetChild(1).GetComponent<UILabel>().fontStyle = FontStyle.Bold;
                    }
                  if(PlayerManager.characterInfo.gm>0)
                  {
                       list.GetChild(i).GetChild(1).GetComponent<UILabel>().text = plslist[i].name+"   "+plslist[i].rnkv;
                  }
                  else
                  {
                         list.GetChild(i).GetChild(1).GetComponent<UILabel>().text = plslist[i].name;
                  }

                }
                else
                {
                    list.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "wait");
                }
            }
        }
        else
        {
            for (int i = 0; i < list.childCount; i++)
            {
                list.GetChild(i).GetChild(0).GetComponent<UILabel>().text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("kfact_actname", "ybract_awds_1"), (i + 1).ToString());
                list.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "wait");
            }
        }
        myRank.text = myrankTx;
        // myidx stays empty, so only the cost text is returned.
        return myidx + cost;
    }

    public void OnClickRankPanel()
    {
        Content8RankPanel.gameObject.SetActive(!Content8RankPanel.gameObject.activeSelf);
        // Closing the rank pop-up requests the rank list again with arguments 10, 0 and 15.
        if (!Content8RankPanel.gameObject.activeSelf) //退出排行榜 请求这次活动的排名
        {
            GameDataManager.newActivityData.get_rank_list(10, 0, 15);
        }
    }


    public void OnClickCostRankGetAwd(GameObject go)
    {
        // The button name was set to the row index in InitConten8, so it selects the matching
        // entry in ContentAwdID.
        int index = Convert.ToInt32(go.name);
        first_mode _first_mode = new first_mode();
        _first_mode.actid = 10;
        _first_mode.awdid = ContentAwdID[index];
        GameDataManager.newActivityData._getRankAwd(_first_mode);
        // Sends the tab-10 request again after a delay so the row states redraw after the claim.
        DelayAction(20, () =>
        {
            GameDataManager.lguiNewKfActivityData.SendTitleMessage(3, "rankact", 10, -1);
        });
    }

    //战力冲级活动
    public void InitConten9(List<msg_level_info> infos)
    {
        LoadTextrue(Content9_Texture, "fes_ttsb");
        List<msg_app_act> __msg_APP_acts = GameDataManager.playerFunData.GetAppActData();
        long timeNow = GameDataManager.lguiNewKfActivityData.getServerTime();
        msg_app_act _msg_APP_Act = new msg_app_act();
        // Looks for app act 12. When it is missing, the new msg_app_act() placeholder goes through
        // the same > 0 checks below.
        if (__msg_APP_acts != null)
        {
            for (int i = 0; i < __msg_APP_acts.Count; i++)
            {
                if (__msg_APP_acts[i].id == 12)
                {
                    _msg_APP_Act = __msg_APP_acts[i];
                    break;
                }
            }
        }

        if (_msg_APP_Act != null && _msg_APP_Act.starttm > 0 && _msg_APP_Act.endtm > 0)
        {
            uint curOpenTime = _msg_APP_Act.starttm;
            uint curCloseTime = _msg_APP_Act.endtm;
            string labContentTem = string.Empty;
            // Before the start, the label shows the range from start to end minus one second.
            // While running, it shows the remaining time. After the end, it shows the lucky_over
            // text. When timeNow equals the close time exactly, no branch runs and the label is
            // set to an empty string.
            if (timeNow < curOpenTime)
            {
                labContentTem = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ffff00]"
                    + GameDataManager.lguiNewKfActivityData.TimeStampToTime(curOpenTime, true) + " ~ " + GameDataManager.lguiNewKfActivityData.TimeStampToTime(curCloseTime - 1, true);
            }
            else if (timeNow >= curOpenTime && timeNow < curCloseTime)
            {
                labContentTem = "[00ff00] " + SystemManager.database.GetLanguagePark("ui_text", "mdlg_kfactivity_10_new")
                    + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(curCloseTime - timeNow), false);
            }
            else if (timeNow > curCloseTime)
            {
                labContentTem = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
            }
            Content9_TimeLabel.text = labContentTem;

            if (infos != null && infos.Count > 0)
            {
                // Row visibility by count is set only once; InitConten14 keeps its own flag.
                if (firsetSet) //判断需不需要显示几行的item
                {
                    for (int i = 0; i < Content9_itemList.childCount; i++)
                    {
                        if (i <= infos.Count - 1)
                        {
                            Content9_itemList.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            Content9_itemList.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    firsetSet = false;
                    Content9_itemList.GetComponent<UIGrid>().repositionNow = true;
                }

                for (int i = 0; i < infos.Count; i++)
                {
                    msg_level_info _level_Info = infos[i];
                    long itemOpenTime = _level_Info.optm;
                    long curEndTime = _level_Info.endtm;
                    // When the span is within one hour of a whole number of days, whole days are
                    // counted by division; otherwise the day count is rounded up. For example,
                    // 90000 s leaves 3600 over one day and gives 1, while 100800 s leaves 14400
                    // and gives ceil(1.17) = 2.
                    int day = (Math.Abs((curEndTime - itemOpenTime) % (24 * 3600) ) <= 1 * 3600) ? (int)((curEndTime - itemOpenTime) / (24 * 3600)) : ((int)Math.Ceiling(((curEndTime - itemOpenTime) / (24*1.0 * 3600))));
                    string dayContent1 = string.Empty;
                    if (day > 0)
                    {
                        // dig is the day offset of this entry from the overall start, rounded up.
                        // A length of 2 days or more shows a day range.
                        int dig = (int)(Math.Ceiling((itemOpenTime - curOpenTime) / (24.0 * 3600))) ;
                        if (day < 2)
                        {
                            int dig_1 = (dig);
                            dayContent1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("double_lvl_conf", "double_day_1"), dig_1.ToString());
                        }
                        else if (day >= 2)
                        {
                            int dig_1 = (dig);
                            // For example, dig 2 and day 3 fill the tishi text with 2 and 5. A
                            // single day uses double_day_1 with dig alone.
                            int dig_2 = (dig + day);
                            dayContent1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("Probability", "tishi"), dig_1.ToString(), dig_2.ToString());
                        }
                    }
                    Content9_itemList.GetChild(i).GetChild(0).GetComponent<UILabel>().text = dayContent1;

                    Content9_itemList.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("double_lvl_conf", _level_Info.ltpid.ToString());

                    Content9_itemList.GetChild(i).GetChild(2).gameObject.SetActive(true);


                    Content9_itemList.GetChild(i).GetChild(3).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("multiLvlInfo", "goto");
                    // The button name holds the level id, which OnClickGoToLevel switches on.
                    Content9_itemList.GetChild(i).GetChild(3).name = _level_Info.ltpid.ToString();
                    UIEventListener.Get(Content9_itemList.GetChild(i).GetChild(3).gameObject).onClick = OnClickGoToLevel;

                    // The go-to button works only inside the entry's own window. Outside it, the
                    // button component is disabled and overlay child 1 is shown.
                    if (timeNow >= itemOpenTime && timeNow < curEndTime)
                    {
                        Content9_itemList.GetChild(i).GetChild(3).GetComponent<UIButton>().enabled = true;
                        Content9_itemList.GetChild(i).GetChild(3).GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        Content9_itemList.GetChild(i).GetChild(3).GetComponent<UIButton>().enabled = false;
                        Content9_itemList.GetChild(i).GetChild(3).GetChild(1).gameObject.SetActive(true);

                    }

                    // Entries that open before the overall start are hidden on every call, which
                    // overrides the count-based visibility set on the first call.
                    if (itemOpenTime < curOpenTime)
                    {
                        Content9_itemList.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {
                        Content9_itemList.GetChild(i).gameObject.SetActive(true);
                    }



                }
            }
        }
        CurrentRunningStatus = 11;
    }

    public void OnClickGoToLevel(GameObject go)
    {
        string eid = go.name;
        if (eid != null)
        {
            // Each known level id opens the copy-map pad on group 2 with its own sub-group, or the
            // map panel for 371. Unknown ids do nothing. After 0.2 s RestCopyMap puts the pad's
            // fields back to their defaults, and OnDisable's CancelInvoke also cancels that reset
            // if this panel is disabled first.
            switch (eid)
            {
                case "301":
                    GUIManager.pad_CopyMap.Group = 2;
                    GUIManager.pad_CopyMap.Istrans = true;
                    GUIManager.pad_CopyMap.SmallGroup = 3;
                    GUIManager.pad_CopyMap.ShowPad(true);
                    base.Invoke("RestCopyMap", 0.2f);
                    break;
                case "302":
                    GUIManager.pad_CopyMap.Group = 2;
                    GUIManager.pad_CopyMap.Istrans = true;
                    GUIManager.pad_CopyMap.SmallGroup = 4;
                    GUIManager.pad_CopyMap.ShowPad(true);
                    base.Invoke("RestCopyMap", 0.2f);
                    break;
                case "351":
                    GUIManager.pad_CopyMap.Group = 2;
                    GUIManager.pad_CopyMap.Istrans = true;
                    GUIManager.pad_CopyMap.SmallGroup = 5;
                    GUIManager.pad_CopyMap.ShowPad(true);
                    base.Invoke("RestCopyMap", 0.2f);
                    break;
                case "371":
                    GUIManager.MapPanel.ShowPad(true);
                    break;
                case "381":
                    GUIManager.pad_CopyMap.Group = 2;
                    GUIManager.pad_CopyMap.Istrans = false;
                    GUIManager.pad_CopyMap.ShowPad(true);
                    base.Invoke("RestCopyMap", 0.2f);
                    break;
                case "9999":
                    GUIManager.pad_CopyMap.Group = 2;
                    GUIManager.pad_CopyMap.Istrans = true;
                    GUIManager.pad_CopyMap.SmallGroup = 2;
                    GUIManager.pad_CopyMap.ShowPad(true);
                    base.Invoke("RestCopyMap", 0.2f);
                    break;
            }

        }
    }
    private void RestCopyMap()
    {
        GUIManager.pad_CopyMap.Group = 1;
        GUIManager.pad_CopyMap.Istrans = false;
        GUIManager.pad_CopyMap.SmallGroup = 0;
    }

    private string setActTime(Cross.Variant data)
    {
        act_tm_str act_tm_str = GameDataManager.activityData.set_time_str(data);
        long startTm = act_tm_str.act_startm / 1000;
        long endTm = act_tm_str.act_endtm / 1000;
        long nowTm = GameDataManager.lguiNewKfActivityData.getServerTime();
        string timeStr = string.Empty;
        // The start is exclusive and the end inclusive for the running state, and the displayed
        // range ends one second before endTm. While running, the remaining seconds become the goal
        // time of CurrentFesIndex + 1, so the tick keeps counting from this value.
        if (nowTm < startTm)
        {
            timeStr = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ffff00]" + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)startTm, true) + "  ~ " +
                GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)endTm - 1, true);
        }
        else if (nowTm >= startTm && nowTm <= endTm)
        {
            timeStr = "[00ff00] " + SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(endTm - nowTm), false);

            SetFestivalOverTime(CurrentFesIndex + 1, (int)(endTm - nowTm));
        }
        else if (nowTm > endTm)
        {
            timeStr = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
        }
        return timeStr;
    }

    private string setActTime(cfg_tmchk data)
    {
        act_tm_str act_tm_str = GameDataManager.activityData.set_time_str(data);
        // Converts the millisecond config times to seconds and reuses the same three-state text as
        // setActTimeByTrick.
        long startTm = act_tm_str.act_startm / 1000;
        long endTm = act_tm_str.act_endtm / 1000;

        return setActTimeByTrick((int)startTm, (int)endTm);
    }
    private string setActTimeByTrick(int starTm, int enTm)
    {
        int startTm = starTm;
        int endTm = enTm;

        long nowTm = GameDataManager.lguiNewKfActivityData.getServerTime();
        string timeStr = string.Empty;
        if (nowTm < startTm)
        {
            timeStr = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ffff00]" + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)startTm, true) + "  ~ " +
                GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)endTm - 1, true);
        }
        else if (nowTm >= startTm && nowTm <= endTm)
        {
            timeStr = "[00ff00] " + SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(endTm - nowTm), false);
            // For example, with tab 15 current and 3600 s remaining, this stores Conetnt16GoalTime
            // = 3600, which the status-15 tick then counts down.
            SetFestivalOverTime(CurrentFesIndex + 1, (int)(endTm - nowTm));
        }
        else if (nowTm > endTm)
        {
            timeStr = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over"); ;
        }
        return timeStr;
    }

    private string setActTimeStrByTrick(int starTm, int enTm)
    {
        int startTm = starTm;
        int endTm = enTm;

        long nowTm = GameDataManager.lguiNewKfActivityData.getServerTime();
        string timeStr = string.Empty;

        // Always shows the start-to-end range in green, whatever the current time, and sets no
        // goal time.
        timeStr = "[00ff00]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ffff00]" + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)startTm, true) + " ~ " +
                GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)endTm - 1, true);

        return timeStr;
    }
    public void InitConten10()
    {
        //宝物跨服排行
        LoadTextrue(Content10_Texture, "cb_wish");
        // The time label comes from app act 13. That call also sets status 12, which counts down
        // Conetnt13GoalTime.
        SetTimeByAppOpenAndIndex(13, Content10_TimeLabel);
        if (firstSet10)
        {
            //合成表需要的物品
            List<cfg_client_general_itm_compose> itm_compose_data = CfgDatabase.clientGeneralConfig.get_CbCompose_conf();

            Content10CostItems = new List<Itm_compose>();
            List<cfg_client_general_items_info> Itm_list = new List<cfg_client_general_items_info>();

            if (itm_compose_data != null)
            {
                for (int i = 0; i < itm_compose_data.Count; i++)
                {
                    cfg_client_general_itm_compose itmMerge = itm_compose_data[i];
                    if (itmMerge != null && itmMerge.tp > 0)
                    {
                        // Only compose entries of type 2 are used, and only their first items
                        // group. Each info line becomes one recipe whose materials are copied from
                        // the server merge config.
                        if (itmMerge.tp == 2 && itmMerge.items.Count > 0)
                        {
                            cfg_client_general_items itm_lst = itmMerge.items[0];
                            if (itm_lst.info.Count > 0)
                            {
                                for (int j = 0; j < itm_lst.info.Count; j++)
                                {
                                    
                                    Itm_list.Add(itm_lst.info[j]);
                                    Itm_compose _Itm_compose = new Itm_compose();
                                    uint recipe = Convert.ToUInt32(itm_lst.info[j].recipe);
                                    int tpId = itm_lst.info[j].itemid;
                                    cfg_item_itm_merge_grp mergeItm = CfgDatabase.svrItemConfig.getComposeItemData(recipe);
                                    // A missing merge config returns from InitConten10 entirely.
                                    // firstSet10 then stays true, so the next call builds the
                                    // recipe list again from scratch.
                                    if (mergeItm == null) { return; }
                                    List<info_itemchk> _info_itemchk = new List<info_itemchk>();
                                    if (mergeItm.cost_itm.Count > 0)
                                    {
                                        for (int k = 0; k < mergeItm.cost_itm.Count; k++)
                                        {
                                            info_itemchk _infoItemchk = new info_itemchk();
                                            _infoItemchk.tpid = Convert.ToUInt32(mergeItm.cost_itm[k].itmid);
                                            _infoItemchk.cnt = Convert.ToUInt32(mergeItm.cost_itm[k].cnt);
                                            _info_itemchk.Add(_infoItemchk);
                                        }
                                    }
                                    _Itm_compose.itemchks = _info_itemchk;
                                    _Itm_compose.ComposeTpid = tpId;
                                    _Itm_compose.ComposeRepice = recipe;
                                    Content10CostItems.Add(_Itm_compose);
                                }
                            }
                        }
                    }
                }
            }

            firstSet10 = false;

        }
        //这儿组装数据,根据具体活动来跳转添加
        if (Content10CostItems != null && Content10CostItems.Count > 0)
        {
            //当前条件能领多少个
            int getCount = 0;

            for (int i = 0; i < Content10objs.Length; i++)
            {
                if (i <= Content10CostItems.Count - 1)
                {
                    Content10_RecipeItem[i].SetValue(Content10CostItems[i].ComposeTpid);

                    // The button name holds the recipe id, which Content10Click parses to find the
                    // row.
                    Content10_GetBtn[i].name = Content10CostItems[i].ComposeRepice.ToString();

                    int needMaterialCnt = 0;


                    int needItemCnt =  Content10CostItems[i].itemchks.Count;

                    SetContent10Trs(i, needItemCnt, Content10AddGrid[i]);

                    for (int j = 0; j < Content10_Item[i].Length; j++)
                    {
                        if (j <= needItemCnt - 1)
                        {
                            uint itemId = Content10CostItems[i].itemchks[j].tpid;
                            uint needItemCount = Content10CostItems[i].itemchks[j].cnt;

                            Content10_Item[i][j].SetActive(true);
                            Content10_Item[i][j].SetValue((int)itemId);

                            // Each material counts as satisfied when the bag holds at least the
                            // needed amount. The count text is red when short and green when met.
                            // For example, 3 held against 5 needed shows a red "3/5".
                            int itemCountHav = PlayerManager.bagPacks.GetItemCount((int)itemId);
                            bool itemTrue = itemCountHav >= needItemCount;
                            if (itemTrue)
                            {
                                needMaterialCnt++;
                            }
                            Content10_Item[i][j].ShowSpecialNum(!itemTrue ? "[ff0000]" + itemCountHav + "/" + needItemCount + "[-]" : "[7afa69]" + itemCountHav + "/" + needItemCount + "[-]");

                        }
                        else
                        {
                            Content10_Item[i][j].SetActive(false);
                        }

                    }
                        // Adds 1 for each row whose recipe can be claimed right now.
                        getCount = getCount + SetContent10Btn(i, needMaterialCnt);
                }
                else
                {
                    // Rows without a recipe are cleared and hidden.
                    Content10_RecipeItem[i].SetValue(null);
                    Content10objs[i].SetActive(false);
                }



            }
            // The tab-12 dot is turned off when no row can be claimed. SetContent10Btn turns it on
            // for a claimable row.
            if (getCount <= 0) //当前所有物品里面没有已经满足可合成道具
            {
                SetRedTable(13, 0);
            }

        }

        Content10SrollView.SetDragAmount(0, 0, false);

    }


    private void SetContent10Trs(int i, int needItemCnt, Transform add)
    {
        Vector3 cTrs = new Vector3(-253f, 0, 0);
        // Places the material grid and the plus-sign grid for one to five materials. Other counts
        // keep the five-material grid position and leave the plus-sign grid where it was, and one
        // material also leaves it in place.
        switch (needItemCnt)
        {
            case 5:

                cTrs = new Vector3(-253f, 0, 0);
                add.localPosition = new Vector3(-215f, 0, 0);

                break;
            case 4:

                cTrs = new Vector3(-211.3f, 0f, 0f);
                add.localPosition = new Vector3(-175.4f, 0f, 0f);

                break;
            case 3:
                cTrs = new Vector3(-175f, 0, 0);
                add.localPosition = new Vector3(-140, 0, 0);

                break;
            case 2:
                cTrs = new Vector3(-124.5f, 0, 0);
                add.localPosition = new Vector3(-80.8f, 0, 0);

                break;
            case 1:
                cTrs = new Vector3(-82.9f, 0, 0);
                break;
        }
        setAddGrid(needItemCnt, add);
        Content10GridItem[i].localPosition = cTrs;
    }
    private void setAddGrid(int needItemCnt, Transform add)
    {
        for (int i = 0; i < add.childCount; i++)
        {
            // Shows one plus sign between each pair of materials. For example, 3 materials show
            // children 0 and 1.
            if (i < needItemCnt - 1)
            {
                add.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                add.GetChild(i).gameObject.SetActive(false);
            }
        }
        add.GetComponent<UIGrid>().repositionNow = true;
    }

    private bool CanCom(int RepicsID) //返回true 已经领取该物品的合成
    {
        // Returns false when the recipe id is already saved in the player prefs list, and true
        // otherwise.
        List<string> repicsId = getWishRepicePref();
        for (int i = 0; i < repicsId.Count; i++)
        {
            if (repicsId[i] == RepicsID.ToString())
            {
                return false;
            }
        }
        return true;
    }

    private bool canGetCom(int RepicsID) //返回true 当前组合能领
    {
        // Only the smallest unsaved recipe id returns true, so recipes become claimable in
        // ascending id order. For example, with 102 and 105 unsaved, 102 returns true and 105
        // returns false. When nothing is left unsaved, it returns false.
        List<uint> curRepicsId = new List<uint>();
        for (int i = 0; i < Content10CostItems.Count; i++)
        {
            if (CanCom((int)Content10CostItems[i].ComposeRepice))
            {
                curRepicsId.Add(Content10CostItems[i].ComposeRepice);
            }
        }

        if (curRepicsId.Count <= 0) { return false; }
        curRepicsId.Sort();
        uint minRepicsId = curRepicsId[0];

        if (RepicsID <= minRepicsId)
        {
            return true;
        }

        return false;
    }
    private void setWishRepicePref(int RepiceID)
    {
        // Appends the recipe id to a comma-separated pref whose key combines the server id and the
        // character id. The first id is stored alone, and later ones are added with a comma. For
        // example, "101" becomes "101,105". An id of 0 is ignored.
        if (RepiceID == 0) { return; }
        string wish = PlayerPrefs.GetString("FeswishRepice" + SystemManager.sid + "sid_" + PlayerManager.characterInfo.cid);
        if (string.IsNullOrEmpty(wish))
        {
            PlayerPrefs.SetString("FeswishRepice" + SystemManager.sid + "sid_" + PlayerManager.characterInfo.cid, RepiceID.ToString());
            return;
        }
        if (wish.split(",").Length > 0)
        {
            string newRecipe = "," + RepiceID;
            PlayerPrefs.SetString("FeswishRepice" + SystemManager.sid + "sid_" + PlayerManager.characterInfo.cid, wish + newRecipe);

        }
    }

    private List<string> getWishRepicePref()
    {
        List<string> _wish = new List<string>();
        string wish = PlayerPrefs.GetString("FeswishRepice" + SystemManager.sid + "sid_" + PlayerManager.characterInfo.cid);
        //刚安装的时候
        if (string.IsNullOrEmpty(wish))
        {
        }
        else if (wish.split(",").Length <= 0)
        {
            //只有一项物品的时候
            _wish.Add(wish);

        }
        else if (wish.split(",").Length > 0)
        {
            // Splits the saved string on commas and trims each part. An empty or missing pref
            // gives an empty list.
            string[] a = wish.split(",");
            //如果多多余1项
            for (int i = 0; i < a.Length; i++)
            {
                _wish.Add(a[i].Trim());
            }
        }
        return _wish;
    }

    private int SetContent10Btn(int i, int allMaterias)
    {
        int getCount = 0;
        // When every material is present, overlay child 1 is shown unless this recipe is the next
        // one to claim. That case hides the overlay, turns on the tab-12 dot and returns 1. A
        // saved recipe shows the claimed text.
        if (allMaterias == Content10CostItems[i].itemchks.Count) //说明道具都有
        {
            Content10_GetBtn[i].transform.GetChild(1).gameObject.SetActive(true);
            if (CanCom((int)Content10CostItems[i].ComposeRepice))
            {
                Content10_GetBtn[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
                if (canGetCom((int)Content10CostItems[i].ComposeRepice))
                {
                    SetRedTable(13, 1);
                    getCount = 1;
                    Content10_GetBtn[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
            else
            {
                Content10_GetBtn[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
            }
        }
        else
        {
            // With materials missing, the label still reflects whether the recipe was saved, and
            // the overlay stays shown.
            if (CanCom((int)Content10CostItems[i].ComposeRepice))
            {
                Content10_GetBtn[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("kfact_actname", "rwd_get_rwd");
            }
            else
            {
                Content10_GetBtn[i].transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("awd_sub", "login_award_1");
            }
            Content10_GetBtn[i].transform.GetChild(1).gameObject.SetActive(true);
        }

        return getCount;
    }
    public void Content10Click(GameObject go)
    {
        // Clicks less than three server seconds after the last accepted one only show a tooltip.
        // For example, a click at 102 after one at 100 is refused.
        if (NetSocket.Connection.cur_server_tm / 1000 - curOnclickTime < 3)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("bestact", "getItemCd"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        curOnclickTime = NetSocket.Connection.cur_server_tm / 1000;
        uint repicId = Convert.ToUInt32(go.name);
        int index = 0;

        //索引
        if (Content10CostItems != null)
        {
            // Finds the row whose recipe matches the button name. If none matches, index stays 0.
            for (int i = 0; i < Content10CostItems.Count; i++)
            {
                if (repicId == Content10CostItems[i].ComposeRepice)
                {
                    index = i;
                    break;
                }
            }
        }


        List<msg_modcnts> modcnts = new List<msg_modcnts>();
        if (Content10_Item != null)
        {
            GuiBagItem[] bagItems = Content10_Item[index];
            for (int i = 0; i < bagItems.Length; i++)
            {
                if (bagItems[i].bagItem != null && bagItems[i].bagItem.info != null && bagItems[i].bagItem.info.tpid > 0)
                {
                    uint needCount = Content10CostItems[index].itemchks[i].cnt;

                    // For each material, picks the first bag stack that alone holds at least the
                    // needed count. Stacks smaller than the need are skipped, so a material split
                    // across stacks adds no entry.
                    foreach (var item in PlayerManager.bagPacks.BagItemPackIndexs)
                    {
                        if (item.Value.info.tpid == bagItems[i].bagItem.info.tpid)
                        {
                            if (item.Value.info.cnt >= needCount)
                            {
                                msg_modcnts _modcnt = new msg_modcnts();
                                _modcnt.id = item.Value.info.id;
                                _modcnt.cnt = needCount <= item.Value.info.cnt ? needCount : item.Value.info.cnt;
                                modcnts.Add(_modcnt);
                                break;
                            }
                        }
                    }

                }
            }
        }
        // Sends the merge, takes the bag snapshot for ItemMergeRes, and redraws the page after a
        // delay if tab 12 is still current.
        GUIManager.ComposePanel.itm_merge(repicId, null, modcnts, null);
        SetItemMerge((int)repicId);

        DelayAction(20, () =>
        {
            InitFestivalContent(null, null, null, 12);
        });

    }




    #region 检测道具合成
    public void SetItemMerge(int recpie)
    {
        //根据活动列表找到对应要增加的ID跟行数
        int tpid = 0;
        // Looks up the result tpid of the recipe and stores it with its current bag count. If the
        // recipe is not in the list, tpid stays 0 and ItemMergeRes later returns early.
        for (int i = 0; i < Content10CostItems.Count; i++)
        {
            if (Content10CostItems[i].ComposeRepice == recpie)
            {
                tpid = Content10CostItems[i].ComposeTpid;
                break;
            }
        }

        item_mergeRes = false;
        lasteTpid = tpid;
        lastRePice = recpie;
        lasteCnt = PlayerManager.bagPacks.GetItemCount(tpid);
        //当前道具合成的时候都已经加上准备好的物品按钮列表里面。
    }

    public void ItemMergeRes()
    {
        // Records the recipe at most once per merge, and only when the result item's bag count has
        // risen above the snapshot. For example, a count going from 0 to 1 saves the recipe, so
        // CanCom returns false for it afterwards.
        if (!item_mergeRes)
        {
            if (lasteTpid <= 0) { return; }
            int itemIdCnt = PlayerManager.bagPacks.GetItemCount(lasteTpid);
            if (itemIdCnt > lasteCnt)
            {
                item_mergeRes = true;
                setWishRepicePref(lastRePice);
            }
        }
    }
    #endregion

    public void initConten11()
    {
        LoadTextrue(Content11_Texture, "lvlup");
        LoadTextrue(Content11_TextureBig, "lvldown");
        int needItem = 0, ltpid = 0;
        int diff = 0;
        needItem = Convert.ToInt32(CfgDatabase.clientGeneralConfig.GetCommonConf("need_itemid"));
        Content11_btn.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab42"); // "进入";
        int itemId = PlayerManager.bagPacks.GetItemCount(needItem);
        // The ticket line is red with no ticket and green otherwise, and shows the count held over
        // 1. For example, holding 2 shows "2/1".
        string itemColor = itemId <= 0 ? "[ff0000]" : "[00ff00]";
        Content11_costLabel.text = "[000000]" + SystemManager.database.GetLanguagePark("active", "ticket") + "[-][u]" + itemColor
            + SystemManager.database.GetLanguagePark("itemname", needItem.ToString()) + "[/u]" + itemId + "/1";
        // The time label comes from app act 14 and sets status 13, which counts down
        // Conetnt14GoalTime.
        SetTimeByAppOpenAndIndex(14, Content11_TimeLabel);
        Content11Level(out ltpid, out diff);

        if (PlayerManager.bagPacks.GetItemCount(needItem) > 0)
        {
            // Turns on tab 13's dot while at least one ticket is held.
            SetRedTable(14, PlayerManager.bagPacks.GetItemCount(needItem) <= 0 ? 0 : 1);
        }

        if (fitset11)
        {
            // The click handler is bound once and works out the level id and difficulty again on
            // each press.
            AddClick(Content11_btn, Content11Enter);
            AddClick(Content11_Addbtn, Content11OnclickAdd);
            fitset11 = false;
        }
        // Requests act data for the level id worked out from the player's level.
        GameDataManager.playerFunData.GetActData(1, (uint)ltpid);
    }
    private void Content11Enter()
    {
        int ltpid, diff;
        Content11Level(out ltpid, out diff);
        Content11Onclick((uint)ltpid, diff);
    }
    private void Content11Level(out int ltpid, out int diff)
    {
        // Above startlevel, the level id goes up by one for every difflevel levels started. For
        // example, start 50, step 10 and level 73 give ceil(23 / 10) = 3, so diff is 3 and the id
        // is the base plus 2. At or below start, diff stays 0 and Content11Onclick will not enter.
        ltpid = Convert.ToInt32(CfgDatabase.clientGeneralConfig.GetCommonConf("startltpid"));
        int diffLevel = CfgDatabase.clientGeneralConfig.GetCommonConfInt("difflevel");
        int startLvl = CfgDatabase.clientGeneralConfig.GetCommonConfInt("startlevel");
        diff = 0;
        if (PlayerManager.characterInfo.level > startLvl)
        {
            int greaterThan = (int)(PlayerManager.characterInfo.level - startLvl);
            diff = (int)Math.Ceiling((double)greaterThan / diffLevel);
            ltpid = ltpid + diff - 1;
        }
    }
    public void SetDropBagItem(msg_php_awd awd)
    {
        // Drops are shown only while the panel is showing.
        if (!IsShow())
        {
            return;
        }

        if (awd != null)
        {
            if (awd.eqp != null || awd.itm != null)
            {
                List<msg_php_itm> items = getSortItems(awd);

                // Makes the pool at least as long as the list before the slots are filled by
                // index.
                setAwdPrefab(items.Count);

                for (int i = 0; i < items.Count; i++)
                {
                    content11_BagItems[i].SetValue((int)items[i].id);
                    content11_BagItems[i].ShowSpecialNum(items[i].cnt.ToString());
                }
                Content11_ItemParent.transform.GetComponent<UIGrid>().repositionNow = true;
            }
        }
    }

    private void setAwdPrefab(int dataCount)
    {
        if (content11_BagItems.Count < dataCount)//自动生成
        {
            int count = dataCount - content11_BagItems.Count;
            for (int i = 0; i < count; i++)
            {
                GuiBagItem item = GuiBagItemTools.instance.CreateGuiBagItem(Content11_ItemParent.transform);
                content11_BagItems.Add(item);
            }
        }
        else if (content11_BagItems.Count > dataCount)//自动隐藏
        {
            for (int j = dataCount; j < content11_BagItems.Count; j++)
            {
                content11_BagItems[j].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 获取装备在前道具在后的排序
    /// </summary>
    /// <param name="awd"></param>
    /// <returns></returns>
    private List<msg_php_itm> getSortItems(msg_php_awd awd)
    {
        List<msg_php_itm> items = new List<msg_php_itm>();
        if (awd.eqp != null && awd.eqp.Count > 0)
        {
            for (int i = 0; i < awd.eqp.Count; i++)
            {
                items.Add(awd.eqp[i]);
            }
        }
        if (awd.itm != null && awd.itm.Count > 0)
        {
            // Sorts awd.itm in place by idx, so the caller's list is reordered. Equipment always
            // comes before items in the result.
            awd.itm.Sort(delegate(msg_php_itm small, msg_php_itm big)
            {
                return small.idx.CompareTo(big.idx);
            });

            for (int i = 0; i < awd.itm.Count; i++)
            {
                items.Add(awd.itm[i]);
            }
        }
        return items;
    }
    public void Content11Onclick(uint ltpid, int diff)
    {
        // Players at level 50 or below only get a tooltip.
        if (PlayerManager.characterInfo.level <= 50)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("compose", "lvltips8"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        // Enters only with a positive level id and diff. The cost type comes from entry 1 of the
        // level's diff_lvl when that entry has a positive type, and is 0 otherwise.
        if (ltpid > 0 && diff > 0)
        {
            uint cost_tp = 0;
            cfg_level_lvl data = CfgDatabase.svrLevelConfig.get_level_data(ltpid);
            if (data != null)
            {
                cfg_level_diff_lvl leveldate = data.diff_lvl[1];
                if (leveldate.cost_ch.tp > 0)
                {
                    cfg_level_cost_ch cost_ch = leveldate.cost_ch;
                    cost_tp = (uint)cost_ch.tp;
                }
            }
            GameDataManager.levelData.enter_scritp(ltpid, 0, 1, false, (int)cost_tp);
        }

    }

    public void Content11OnclickAdd()
    {
        // Jumps to tab 0 and scrolls the tab list back to the top.
        FestivalClick(0);
        leftBtnGrid.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);

    }

    #region 跨服跃升榜 初始化
    public void initConten12()
    {
        LoadTextrue(Content12_Texture, "douexpup");
        LoadTextrue(Content12_TextureBig, "douexpdown");
        List<msg_app_act> msg_doubleExpData = GameDataManager.playerFunData.GetDoubleExpData();
        if (msg_doubleExpData != null && msg_doubleExpData.Count > 0)
        {
            //目前翻倍
            int runCount = 0;
            // Shows the first window, in list order, that is running or still to come, and sets
            // status 14. setActTimeStrByTrick sets no goal time, so the status-14 tick rewrites
            // the label only if Conetnt15GoalTime was set earlier through SetFestivalOverTime.
            for (int i = 0; i < msg_doubleExpData.Count; i++)
            {
                int beginTime = (int)msg_doubleExpData[i].starttm;
                int endTime = (int)msg_doubleExpData[i].endtm;
                long curtimestamp = GameDataManager.lguiNewKfActivityData.getServerTime();
                if (curtimestamp >= beginTime && endTime >= curtimestamp)
                {
                    //显示
                    Content12_TimeLabel.text = setActTimeStrByTrick(beginTime, endTime);
                    CurrentRunningStatus = 14;
                    runCount++;
                    break;
                }
                else if (curtimestamp < beginTime && curtimestamp < endTime)
                {
                    Content12_TimeLabel.text =  setActTimeStrByTrick(beginTime, endTime);
                    CurrentRunningStatus = 14;
                    runCount++;
                    break;
                }
            }
            if (runCount == 0) //都没有了
            {
                Content12_TimeLabel.text = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over"); ;
            }
        }
        else
        {
            Content12_TimeLabel.text = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over"); ;
        }

        if (fitset12)
        {
            fitset12 = false;
        }
    }
    public void initConten13()
    {
        LoadTextrue(Content13_Texture, "dropup");
        LoadTextrue(Content13_TextureBig, "dropdown");
        List<msg_app_act> msg_DrapData = GameDataManager.playerFunData.GetDrapTimeData();
        Content13_btn.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("festivalactive", "festivalactivelab43"); ;
        if (msg_DrapData != null && msg_DrapData.Count > 0)
        {
            //目前翻倍
            int runCount = 0;
            for (int i = 0; i < msg_DrapData.Count; i++)
            {
                int beginTime = (int)msg_DrapData[i].starttm;
                int endTime = (int)msg_DrapData[i].endtm;
                long curtimestamp = GameDataManager.lguiNewKfActivityData.getServerTime();


                // There is no break here, so the last running window in the list decides the label
                // and Conetnt16GoalTime.
                if (curtimestamp >= beginTime && endTime >= curtimestamp)
                {
                    Content13_TimeLabel.text = setActTimeByTrick(beginTime, endTime);
                    CurrentRunningStatus = 15;
                    runCount++;

                }


            }
            if (runCount == 0) //都没有了
            {
                Content13_TimeLabel.text = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over"); ;
            }
        }
        else
        {
            Content13_TimeLabel.text = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
        }

        if (fitset13)
        {
            AddClick(Content13_btn, Content13Click);
            fitset13 = false;
        }
    }
    #endregion
    #region button的回调方法-外
    public void Content13Click()
    {
        // Jumps to tab 12 and scrolls the tab list back to the top.
        FestivalClick(12);
        leftBtnGrid.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);

    }
    #endregion

    public void InitConten14()
    {
        LoadTextrue(Content14_Texture, "luckday");
        List<msg_app_act> __msg_APP_acts = GameDataManager.playerFunData.GetAppActData();
        long timeNow = GameDataManager.lguiNewKfActivityData.getServerTime();

        msg_app_act _msg_APP_Act = new msg_app_act();
        if (__msg_APP_acts != null)
        {
            for (int i = 0; i < __msg_APP_acts.Count; i++)
            {
                // Works like InitConten9 but with app act 17 and the probability list. The day
                // offset has one added, and the not-started range is separated by " // ".
                if (__msg_APP_acts[i].id == 17)
                {
                    _msg_APP_Act = __msg_APP_acts[i];
                    break;
                }
            }
        }

        if (_msg_APP_Act != null && _msg_APP_Act.starttm > 0 && _msg_APP_Act.endtm > 0)
        {
            uint curOpenTime = _msg_APP_Act.starttm;
            uint curCloseTime = _msg_APP_Act.endtm;
            string labContentTem = string.Empty;
            if (timeNow < curOpenTime)
            {
                labContentTem = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ffff00]"
                    + GameDataManager.lguiNewKfActivityData.TimeStampToTime(curOpenTime, true) + " // " + GameDataManager.lguiNewKfActivityData.TimeStampToTime(curCloseTime - 1, true);
            }
            else if (timeNow >= curOpenTime && timeNow < curCloseTime)
            {
                labContentTem = "[00ff00] " + SystemManager.database.GetLanguagePark("ui_text", "mdlg_kfactivity_10_new")
                    + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(curCloseTime - timeNow), false);
            }
            else if (timeNow > curCloseTime)
            {
                labContentTem = "[DBF0FD]" + SystemManager.database.GetLanguagePark("ui_text", "mdlg_script_activity_0") + "[ff0000]" + SystemManager.database.GetLanguagePark("lottery", "lucky_over");
            }
            Content14_TimeLabel.text = labContentTem;


            List<msg_app_act> __msg_Data = GameDataManager.playerFunData.GetaddProbability();
            if (__msg_Data != null && __msg_Data.Count > 0)
            {
                if (firsetSet14) //判断需不需要显示几行的item
                {
                    for (int i = 0; i < Content14_itemList.childCount; i++)
                    {
                        if (i <= __msg_Data.Count - 1)
                        {
                            Content14_itemList.GetChild(i).gameObject.SetActive(true);
                        }
                        else
                        {
                            Content14_itemList.GetChild(i).gameObject.SetActive(false);
                        }
                    }
                    firsetSet14 = false;
                    Content14_itemList.GetComponent<UIGrid>().repositionNow = true;
                }

                for (int i = 0; i < __msg_Data.Count; i++)
                {
                    msg_app_act _msg_APP_Act_Day = __msg_Data[i];
                    long itemOpenTime = _msg_APP_Act_Day.starttm;
                    long curEndTime = _msg_APP_Act_Day.endtm;
                    int day = (Math.Abs((curEndTime - itemOpenTime) % (24 * 3600)) <= 1 * 3600) ?
                        (int)((curEndTime - itemOpenTime) / (24 * 3600)) : (int)(Math.Ceiling((curEndTime - itemOpenTime) / (24.0 * 3600)));
                    string dayContent1 = string.Empty;
                    if (day > 0)
                    {
                        int dig = (int)(Math.Ceiling((itemOpenTime - curOpenTime) / (24.0 * 3600))) + 1;
                        if (day < 2)
                        {
                            int dig_1 = (dig);
                            dayContent1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("double_lvl_conf", "double_day_1"), dig_1.ToString());
                        }
                        else if (day >= 2)
                        {

                            int dig_1 = (dig);
                            int dig_2 = (dig + day);
                            dayContent1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("Probability", "tishi"), dig_1.ToString(), dig_2.ToString());
                        }
                    }
                    Content14_itemList.GetChild(i).GetChild(0).GetComponent<UILabel>().text = dayContent1;

                    // The row text uses the key "text" followed by the entry id, and the go-to
                    // button name holds that id for OnClickGoToIntensify.
                    Content14_itemList.GetChild(i).GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("festival23", "text" + _msg_APP_Act_Day.id);

                    Content14_itemList.GetChild(i).GetChild(3).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("multiLvlInfo", "goto");
                    Content14_itemList.GetChild(i).GetChild(3).name = _msg_APP_Act_Day.id.ToString();
                    UIEventListener.Get(Content14_itemList.GetChild(i).GetChild(3).gameObject).onClick = OnClickGoToIntensify;

                    if (timeNow >= itemOpenTime && timeNow < curEndTime)
                    {
                        Content14_itemList.GetChild(i).GetChild(3).GetComponent<UIButton>().enabled = true;
                        Content14_itemList.GetChild(i).GetChild(3).GetChild(1).gameObject.SetActive(false);
                    }
                    else
                    {
                        Content14_itemList.GetChild(i).GetChild(3).GetComponent<UIButton>().enabled = false;
                        Content14_itemList.GetChild(i).GetChild(3).GetChild(1).gameObject.SetActive(true);

                    }

                    if (itemOpenTime < curOpenTime)
                    {
                        Content14_itemList.GetChild(i).gameObject.SetActive(false);
                    }
                    else
                    {
                        Content14_itemList.GetChild(i).gameObject.SetActive(true);
                    }


                }
            }
        }
        CurrentRunningStatus = 16;
    }

    private string getNameLanbnseByIndex(uint id)
    {
        string nameLangauage = string.Empty;
        // Maps ids 1 to 4 to the keys text16 to text19. Any other id gives an empty string.
        switch (id)
        {
            case 1:
                nameLangauage = "text16";
                break;
            case 2:
                nameLangauage = "text17";
                break;
            case 3:
                nameLangauage = "text18";
                break;
            case 4:
                nameLangauage = "text19";
                break;
        }
        return nameLangauage;
    }
    public void OnClickGoToIntensify(GameObject go)
    {
        string eid = go.name;
        if (eid != null)
        {
            switch (eid)
            {
                case "1":
                    //强化
                    GUIManager.ForgePanel.ShowStrengthen(true);
                    break;
                case "2":
                    int level = PlayerManager.characterInfo.cur_mission_id;
                    uint selfLvl = PlayerManager.characterInfo.level;
                    int selfCarrlvl = PlayerManager.characterInfo.carrlvl;
                    // Checks each open-system entry. For the entry whose OpenName equals the
                    // literal, the lottery pad opens only when the level, the task (OpenTaskID 0
                    // or reached) and the server days (ServerDay 0 or reached) all pass. Otherwise
                    // it shows the needlevel tooltip.
                    for (int i = 0, len = SystemManager.database.OpenSystemDatas.Length; i < len; i++)
                    {
                        var data = SystemManager.database.OpenSystemDatas[i];
                        bool isLVlEnough = UIUtility.LevelAndCarrlvlEnough2((int)selfLvl, data.OpenLevel, selfCarrlvl, data.OpenCarrlvl);
                        bool isLevelEnough = false;
                        if (data.OpenTaskID == 0 || (level >= data.OpenTaskID))
                        {
                            isLevelEnough = true;
                        }
                        bool isServerEnouph = data.ServerDay == 0 || data.ServerDay <= SystemManager.database.GetServerDays();
                        bool canOpen = isLVlEnough && isLevelEnough && isServerEnouph;
                        if (data.OpenName == "江湖宝藏")
                        {
                            if (canOpen)
                            {
                                GUIManager.LotteryPanel.ShowPad(true);
                            }
                            else
                            {
                                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("festivalactive", "needlevel"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                            }
                        }
                    }
                    
                    break;
                case "3":
                    GUIManager.ForgePanel.ShowPad(true, 2);
                    break;
                case "4":
                    GUIManager.ComposePanel.SetCurToggle("BtnMount");
                    GUIManager.ComposePanel.ShowPad(true);
                    break;
            }
        }
    }

    public void checkPos()
    {
        // The arrows follow the scroll view's x position. Above -9, only the right arrow is shown.
        // Below -175, only the left arrow is shown. Anywhere between, for example -100, both are
        // shown.
        Vector3 pos = Content2_ScrollView.transform.localPosition;
        if (pos.x > -9)
        {
            Content2_leftArrow.SetActive(false);
            Content2_rightArrow.SetActive(true);
        }
        else if (Content2_ScrollView.transform.localPosition.x < -175)
        {
            Content2_leftArrow.SetActive(true);
            Content2_rightArrow.SetActive(false);
        }
        else
        {
            Content2_leftArrow.SetActive(true);
            Content2_rightArrow.SetActive(true);
        }
    }
    public void LoadTextrue(UITexture tex, string texName)
    {
        // Loading is asynchronous. The texture is applied only when the callback receives one, and
        // the name is recorded once so OnDisable can unload it. Failed loads are not recorded.
        LuaHelper.LoadTexture(texName, (Texture2D tx) =>
        {
            if (tx != null)
            {
                tex.mainTexture = tx;
                if (!loadedTextureNames.Contains(texName))
                {
                    loadedTextureNames.Add(texName);
                }
            }
        });
    }

    public void RunningPerSecond()
    {
        TimeGone++;
        if (CurrentRunningStatus == 0)
        {
            // When the goal is past, the label shows the text10 text. Otherwise it shows the text1
            // caption followed by the remaining time.
            if (Conetnt1GoalTime - TimeGone < 0)
            {
                Content1_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text10");
            }
            else
            {
                Content1_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt1GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 1)
        {
            for (int i = 0; i < Content2TimeObj.Count; i++)
            {
                long goalRemainTime;
                Content2Data _Content2Data = Content2TimeObj[i];
                // Remaining time is goalTime - (cdol_tm + TimeGone). For example, goal 600,
                // cdol_tm 500 and 30 ticks leave 70 s. Once negative, the row shows text9, enables
                // the claim button, marks the day as 1 and turns on tab 1's dot. The row stays in
                // the list, so this repeats on every tick.
                goalRemainTime = _Content2Data.goalTime - (PlayerManager.characterInfo.cdol_tm + TimeGone);
                if (goalRemainTime < 0)
                {
                    goalRemainTime = 0;
                    Content2Data _ContentData = Content2TimeObj[i];
                    _ContentData.label.text = SystemManager.database.GetLanguagePark("festival", "text9");
                    Content2_GetButton.isEnabled = true;
                    Content2_Msg[Content2TimeObj[i].index] = 1;
                    SetRedTable(2, 1);
                }
                else
                {
                    Content2Data _ContentData = Content2TimeObj[i];
                    _ContentData.label.text = "[ff0000]" + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)goalRemainTime, false) + "\n" + Content2TimeObj[i].des;
                }
            }
        }
        else if (CurrentRunningStatus == 2)
        {

        }
        else if (CurrentRunningStatus == 3)
        {

        }
        else if (CurrentRunningStatus == 4)
        {

        }
        else if (CurrentRunningStatus == 5)
        {

        }
        else if (CurrentRunningStatus == 6)
        {
            Content5_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt7GoalTime - TimeGone), false);
        }
        else if (CurrentRunningStatus == 7)
        {

        }
        else if (CurrentRunningStatus == 8)
        {
            Content3_TimeLabel.text = Content3_8Rank + "      " + SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt9GoalTime - TimeGone), false);
        }
        else if (CurrentRunningStatus == 9)
        {
            Content7_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt10GoalTime - TimeGone), false);
        }
        else if (CurrentRunningStatus == 10)
        {
            // From status 10 onward, a goal of 0 leaves the label as the draw method set it.
            if (Conetnt11GoalTime > 0)
            {
                Content8_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt11GoalTime - TimeGone), false);

            }
        }
        else if (CurrentRunningStatus == 11)
        {
            if (Conetnt12GoalTime > 0)
            {
                Content9_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt12GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 12)
        {
            if (Conetnt13GoalTime > 0)
            {
                Content10_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt13GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 13)
        {
            if (Conetnt14GoalTime > 0)
            {
                Content11_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt14GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 14)
        {
            if (Conetnt15GoalTime > 0)
            {
                Content12_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt15GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 15)
        {
            if (Conetnt16GoalTime > 0)
            {
                Content13_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt16GoalTime - TimeGone), false);
            }
        }
        else if (CurrentRunningStatus == 16)
        {
            if (Conetnt17GoalTime > 0)
            {
                Content14_TimeLabel.text = SystemManager.database.GetLanguagePark("festival", "text1") + GameDataManager.lguiNewKfActivityData.TimeStampToTime((uint)(Conetnt17GoalTime - TimeGone), false);
            }
        }
    }
    /// <summary>
    /// 根据id自动获取时间
    /// </summary>
    /// <param name="id"></param>
    /// <param name="lab"></param>
    public void SetTimeByAppOpenAndIndex(int id, UILabel lab)
    {
        List<msg_app_act> __Msg_app_act = GameDataManager.playerFunData.GetAppActData();
        if (__Msg_app_act != null)
        {
            for (int i = 0; i < __Msg_app_act.Count; i++)
            {
                // Takes the first app act with this id, draws its time text, which also stores the
                // goal for CurrentFesIndex + 1, and sets the status to id - 1. For example, id 13
                // on tab 12 gives status 12, which reads Conetnt13GoalTime. When the id is
                // missing, nothing changes.
                if (__Msg_app_act[i].id == id)
                {
                    int startTime = (int)__Msg_app_act[i].starttm;
                    int endTime = (int)__Msg_app_act[i].endtm;
                    lab.text = setActTimeByTrick(startTime, endTime);
                    CurrentRunningStatus = id - 1;
                    break;
                }
            }
        }

    }

    public bool CheckActIsOpen(int id)
    {
        bool needOpen = false;
        long timeNow = GameDataManager.lguiNewKfActivityData.getServerTime();
        List<msg_app_act> __msg_Data = GameDataManager.playerFunData.GetaddProbability();
        if (__msg_Data != null && __msg_Data.Count > 0)
        {
            for (int i = 0; i < __msg_Data.Count; i++)
            {
                // The first entry with this id decides the result: start inclusive, end exclusive.
                // It returns false when the id is absent or the list is empty.
                if (__msg_Data[i].id == id)
                {
                    needOpen = timeNow >= __msg_Data[i].starttm && timeNow < __msg_Data[i].endtm;
                    break;
                }
            }
        }
        return needOpen;
    }

    /// <summary>
    /// Editor context-menu helper. It fills the tab-12 arrays from Content10Parent's children: the
    /// button from child 1, the material grid from child 3 and the plus-sign grid from child 6. The
    /// parent needs at least as many children as Content10objs has entries.
    /// </summary>
    [ContextMenu("SetPrefab")]
    public void SetPrefab()
    {
        for (int i = 0; i < Content10objs.Length; i++)
        {
            Content10objs[i] = Content10Parent.GetChild(i).gameObject;
            Content10_GetBtn[i] = Content10objs[i].transform.GetChild(1).gameObject;
            Content10GridItem[i] = Content10objs[i].transform.GetChild(3);
            Content10AddGrid[i] = Content10objs[i].transform.GetChild(6);
        }
    }
    private void generatePrefab(GameObject prefab, Transform parent, int Count)
    {
        if (prefab != null)
        {
            // Creates Count active copies under parent at unit scale, named "1" to Count. A null
            // prefab creates nothing.
            for (int i = 0; i < Count; i++)
            {
                GameObject go = GameObject.Instantiate(prefab);
                go.SetActive(true);
                go.transform.parent = parent;
                go.transform.localScale = Vector3.one;
                go.name = (i + 1).ToString();
            }
        }
    }
}
