/*
 * Drives the clan panel. It switches between sub-pages (own clan, members, join requests, clan
 * list, logs, contribution, skills, shop, tasks and a second toggle group) and fills each page
 * from data that GameDataManager.clanData hands back through the public set_* callbacks. Page
 * switches go through ChangeTog or ChangeZD_Tog: these hide every page, show the chosen one and
 * end in _setLeagueInfo. _setLeagueInfo dispatches on pageIndex and either sends a request or,
 * when cached data and the matching flag allow, builds rows. Row lists are reused: each fill adds
 * or destroys prefab children until the count matches the data, then writes the data into the rows
 * by index. Refresh deadlines use NetSocket.Connection.cur_server_tm, while the auto-apply and
 * chat-invitation cooldowns use Time.realtimeSinceStartup.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using NetSocket.Request;
using System.Linq;

public class ClanPanel : PadBase
{
    public UITexture MainBg;
    /// <summary>
    /// Selects what _setLeagueInfo loads: 0 own clan plus members, 1 members, 2 join requests, 3
    /// clan list, 4 logs. Values 5 to 9, set by ChangeTogVlaue, matter only to ChangeTog, and for
    /// them _setLeagueInfo does nothing.
    /// </summary>
    int pageIndex = 0;
    /// <summary>
    /// Last entry chosen in the group-55 toggles, 1 to 4 as set by Change_ZD_TogVlaue. It starts at
    /// 0, for which ChangeZD_Tog shows no sub-page. ChangeTog(9) replays it, so that group reopens
    /// on the entry last chosen.
    /// </summary>
    int ZD_pageIndex = 0;

    /// <summary>
    /// Used only for the first list request in OpenClanPanel; _setLeagueList asks for 50 directly.
    /// </summary>
    public int _clanListPageSize = 50;

    uint _clanListTotal;
    /// <summary>
    /// While true, isClanOpen reports closed and the next _shouldUpdateClanlist call returns false
    /// and clears it. OpenClanPanel also clears it on every show, so set_* replies that arrive
    /// before the first show only cache their data.
    /// </summary>
    bool _isFirstOpen = true;
    /// <summary>
    /// Raised when new list or base data arrives. _setLeagueList rebuilds the list rows only while
    /// it is set and then clears it, so revisiting the list page reuses the rows already built.
    /// </summary>
    bool _shouldSetLgList = false;

    bool _shouldSetSelfLgInfo = false;

    /// <summary>
    /// Raised by set_self_clan_info, set_clan_baseinfo, clear_clan_list, remove_clan_member and
    /// add_clan_member. While true, _setSelfLeagueInfo also refreshes the function buttons and the
    /// member count.
    /// </summary>
    bool _infoChange = true;

    /// <summary>
    /// When true, the next _setApplyList only sends get_clan_reqs and clears the flag. The reply
    /// comes back through set_clan_reqs, which draws. ChangeTog(2), ChangeZD_Tog(1) and
    /// _clearSelfClanData raise it, so each visit to the request page fetches once.
    /// </summary>
    bool _isNeedRqApplyLog = true;

    /// <summary>
    /// Shared by the request page and the log page: _setApplyList and _setLoglist draw only while
    /// it is set. set_clan_logs always raises it, while set_clan_reqs raises it only when
    /// selfIsClanNormal returns false.
    /// </summary>
    bool _shouldSetLgLog = false;
    /// <summary>
    /// Works like _isNeedRqApplyLog for the log page. When set, _setLoglist sends get_clan_logs(0)
    /// instead of drawing; ChangeTog(4), ChangeZD_Tog(4) and _clearSelfClanData raise it.
    /// </summary>
    bool _isNeedRqLog = true;

    /// <summary>
    /// Icon/中间panel/联盟列表/icon
    /// </summary>
    //联盟界面方框预设体
    public GameObject ClanListPrefab;
    //联盟右侧列表的父亲物体
    public Transform CnanLIst;
    //成员列表预设体
    public GameObject MemberPrefab;
    //申请列表预设体
    public GameObject ApplyPrefab;
    /// <summary>
    /// 日志预设体
    /// </summary>
    public GameObject Logprefab;
    /// <summary>
    /// 我的联盟界面
    /// </summary>
    public myClanpage MyClanPage;
    /// <summary>
    /// 成员列表界面
    /// </summary>
    public GameObject ClanMemberPage;
    /// <summary>
    /// 申请列表界面
    /// </summary>
    public GameObject ApplyPage;
    /// <summary>
    /// 可加入联盟界面
    /// </summary>
    public GameObject ClanListPage;
    /// <summary>
    /// 获取联盟列表的BG
    /// </summary>
    public GameObject ClanListBgSprite;
    /// <summary>
    /// 联盟创建界面
    /// </summary>
    public GameObject _CreatClanPanel;
    /// <summary>
    /// 日志界面
    /// </summary>
    public GameObject ClanLogPage;
    /// <summary>
    /// 中底界面
    /// </summary>
    public GameObject ClanZhongDi;
    /// <summary>
    /// 获取toggle所有的字
    /// </summary>
    public UILabel[] allToggleLabs;

    /// <summary>
    /// Icon/Tog
    /// </summary>
    public UIPanel Tog;
    /// <summary>
    /// Parent of the group-55 toggles; EnterClanShop switches on its third child.
    /// </summary>
    public UIPanel ZD_Toggle;
    /// <summary>
    /// 联盟过滤搜索
    /// </summary>
    public UIInput StringSearch;
    /// <summary>
    /// 联盟邀请信息
    /// </summary>
    public UIInput applyNotice;
    /// <summary>
    /// Hidden again every time ShowPad(true) runs.
    /// </summary>
    public GameObject Invitionwindow;
    /// <summary>
    /// 头衔展示控制
    /// </summary>
    public TitleShow _titleShow;
    /// <summary>
    /// 贡献界面
    /// </summary>
    public ClanGongXian _clanGongXian;
    /// <summary>
    /// 商店
    /// </summary>
    public ClanShop _clanShop;
    /// <summary>
    /// 技能
    /// </summary>
    public ClanSkill _clanSkill;
    /// <summary>
    /// 任务
    /// </summary>
    public ClanTask _clanTask;
    /// <summary>
    /// 界面关闭的时候关闭非我的联盟的toogle
    /// </summary>
    public GameObject Tog_Clanlist;
    /// <summary>
    /// Shown by ResetTog when the player has a clan and hidden when not.
    /// </summary>
    public GameObject bar;
    /// <summary>
    /// 可以领取联盟工资的红点
    /// </summary>
    public GameObject SalaryRed;
    /// <summary>
    /// Shown until the shop toggle of either group is first chosen. The seen state is kept in
    /// PlayerPrefs under a key built from SystemManager.sid and the character cid, with value 1
    /// once seen.
    /// </summary>
    public GameObject ShopRed;

    /// <summary>
    /// Icon/中间panel/联盟列表
    /// </summary>
    public UILabel ClanListTitleLab;
    /// <summary>
    /// Filled by initlab from keys clanpanellab2 to clanpanellab6, in order.
    /// </summary>
    public UILabel ClanListTitleLab1;
    public UILabel ClanListTitleLab2;
    public UILabel ClanListTitleLab3;
    public UILabel ClanListTitleLab4;
    public UILabel ClanListTitleLab5;
    /// <summary>
    /// Icon/中间panel/联盟列表/一键申请
    /// </summary>
    public UILabel ClanListBtnLab1;
    public UILabel ClanListBtnLab2;


    /// <summary>
    /// 成员列表标题标题
    /// </summary>
    public UILabel ClanmemberTitleLab;
    public UILabel ClanmemberTitleLab1;
    public UILabel ClanmemberTitleLab2;
    public UILabel ClanmemberTitleLab3;
    public UILabel ClanmemberTitleLab4;
    public UILabel ClanmemberTitleLab5;

    /// <summary>
    /// 申请列表标题
    /// </summary>
    public UILabel ApplyListTitleLab;
    public UILabel ApplyListTitleLab1;
    public UILabel ApplyListTitleLab2;
    public UILabel ApplyListTitleLab3;
    
    /// <summary>
    /// 日志标题
    /// </summary>
    public UILabel ClanLogTitleLab1;
    public UILabel ClanLogTitleLab2;

    /// <summary>
    /// 申请联盟界面
    /// </summary>
    public UILabel ClanApplyListLab;
    public UILabel ClanApplyListLab1;
    public UILabel ClanApplyListLab2;

    //此处提示
    public GameObject applyRed;
    /// <summary>
    /// Both applyRed objects follow set_clan_reqs: shown when at least one request is pending,
    /// hidden otherwise.
    /// </summary>
    public GameObject applyRed1;
    /// <summary>
    /// 左侧label
    /// </summary>
    [HeaderAttribute("读表")]
    public UILabel[] leftlabel1;
    /// <summary>
    /// 左侧value
    /// </summary>
    public UILabel[] leftlabel2;

    public UILabel titlelabel;
    /// <summary>
    /// initlab gives entry x the text under key zhongdi_x.
    /// </summary>
    public UILabel[] zhongdiLabel;
    public UILabel applyLabelk;

    /// <summary>
    /// anchorFit is passed to AdjustForIpx in Awake.
    /// </summary>
    [HeaderAttribute("X适配")]
    public UIAnchor anchorFit;


    /// <summary>
    /// Consumed by the first set_clan_baseinfo that changes base data from null to non-null: that
    /// first arrival keeps the current page, and any later one switches to page 0. OpenClanPanel
    /// clears it when the player has no clan, so a clan gained afterwards lands on page 0.
    /// </summary>
    bool _firstFlag = true;
    bool flagTog = false;//记录切换toggle时是否改变

    /// <summary>
    /// Last list from set_clan_list, in server order. It is null until the first reply and again
    /// after clear_clan_list. sortClanList builds new lists, so this one stays unsorted and
    /// OnClickAutoApply reads it in server order.
    /// </summary>
    private List<clan_listC> _clanListArr;

    /// <summary>
    /// Server time from which _shouldUpdateClanlist allows the next list request. Each allowed
    /// request moves it to cur_server_tm + 5 * 60 * 1000 = cur_server_tm + 300000.
    /// </summary>
    long _updata_clanlist_tm = 0;
    long _updata_clanlist_tmSpace = 5 * 60 * 1000;

    /// <summary>
    /// Null when the player has no clan. set_clan_baseinfo(null) clears the member data and
    /// switches to the clan list.
    /// </summary>
    public clan_base_info _selfClanBaseData;

    /// <summary>
    /// Own rank data. Its clanc picks the function buttons in _setSelfClanFunBtn and decides in
    /// SetClanReqLogs whether request rows can be managed.
    /// </summary>
    public self_clan_infoC _selfDataInClan;

    private List<clan_reqsC> _clanReqArr;

    private List<clan_logsC> _clanLogArr;//联盟日志

    /// <summary>
    /// Members with online members first, then offline ones, each part ordered by rank and lvl.
    /// _setSelfClanSortMbListArr rebuilds it from clanData, and set_clan_Menber replaces it
    /// directly.
    /// </summary>
    private List<clan_plysC> _selfClanSortMbListArr;

    /// <summary>
    /// Scratch lists for the online/offline split, cleared instead of reallocated on each sort.
    /// </summary>
    private List<clan_plysC> _selfClanOnlineMbListArr;

    /// <summary>
    /// Members whose clanc is not ClanData.MEMBER, highest clanc first. It is rebuilt only while
    /// pageIndex is 0.
    /// </summary>
    private List<clan_plysC> HonourMbListArr;

    private List<clan_plysC> _offlineArr;

    /// <summary>
    /// Same deadline scheme as the clan list but for members: each allowed fetch moves it 10 * 60 *
    /// 1000 = 600000 past cur_server_tm.
    /// </summary>
    long _updata_members_tm = 0;

    long _updata_members_tmSpace = 10 * 60 * 1000;

    /// <summary>
    /// Candidates for the current auto-apply run. ApplyClan removes each clan it applies to, so no
    /// clan is picked twice in one run.
    /// </summary>
    List<clan_listC> myCampClan = new List<clan_listC>();

    /// <summary>
    /// Applications left in the current auto-apply run, at most 5.
    /// </summary>
    int numCount;

    int index;

    /// <summary>
    /// Arms the auto-apply loop in Update. ApplyClan clears it when the player has a clan or
    /// numCount runs out, and Reflash clears it too.
    /// </summary>
    bool flagTip;
    /// <summary>
    /// Real time of the last auto-apply step; Update waits more than 3 seconds past it before the
    /// next step.
    /// </summary>
    float cacheTime;

    /// <summary>
    /// Real time of the last chat invitation. Starting at -60 lets the first click pass the
    /// 60-second check at once.
    /// </summary>
    float cache = -60f;

    #region 预约定
    /// <summary>
    /// Fills the clan-list page. When a refresh is due it only sends get_clan_list(0, 50, 0). The
    /// reply reaches set_clan_list, which comes back here; by then the deadline has moved ahead, so
    /// the second pass draws. Otherwise it rebuilds the rows from the cached list if
    /// _shouldSetLgList is raised, resets the list scroll to the top through DelayAction with 3,
    /// and reapplies the search filter to the rows.
    /// </summary>
    private void _setLeagueList()
    {
        if (this._shouldUpdateClanlist())
        {
            GameDataManager.clanData.get_clan_list(0, 50, 0);
        }
        else
        {
            if (this._clanListArr != null && this._shouldSetLgList)
            {
                this.SetClanList(this.sortClanList(this._clanListArr), this.hasSelfClan());
                this._shouldSetLgList = false;
            }
            this.DelayAction(3, delegate
            {
                this.CnanLIst.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false);
            });
            this.OnSearchValueChange();
        }
    }
    /// <summary>
    /// Works on two new lists, so the list passed in keeps its order.
    /// </summary>
    private List<clan_listC> sortClanList(List<clan_listC> clanlist)
    {
        List<clan_listC> result = new List<clan_listC>();
        List<clan_listC> a = new List<clan_listC>();
        List<clan_listC> b = new List<clan_listC>();
        for (int i = 0; i < clanlist.Count; i++)
        {
            if (clanlist[i].camp == 1)
            {
                a.Add(clanlist[i]);
            }
            else
            {
                b.Add(clanlist[i]);
            }
        }
        // Camp 1 clans go first and all other clans follow. Inside each group the clans are
        // ordered by lvl, lowest first, and clans of equal lvl by plycnt, fewest first.
        a.Sort((clan_listC x, clan_listC y) => { return x.lvl.CompareTo(y.lvl) != 0 ? x.lvl.CompareTo(y.lvl) : x.plycnt.CompareTo(y.plycnt); });
        b.Sort((clan_listC x, clan_listC y) => { return x.lvl.CompareTo(y.lvl) != 0 ? x.lvl.CompareTo(y.lvl) : x.plycnt.CompareTo(y.plycnt); });
        // Example: camp-1 clans with (lvl, plycnt) of (3,10), (2,20) and (2,5) come out as (2,5),
        // (2,20), (3,10), followed by the other clans sorted the same way. List.Sort is unstable,
        // so clans equal in both keys have no fixed order.
        result = a.Concat(b).ToList();
        return result; ;
    }


    /// <summary>
    /// Decides whether a new list request is due. Each yes moves the deadline to cur_server_tm +
    /// 300000, so repeated calls inside that window say no. The first call while _isFirstOpen is
    /// set returns false and clears the flag. After that, both the empty-list and the loaded-list
    /// branches go ahead only once cur_server_tm has reached the deadline. Since the deadline
    /// starts at 0, the first check after opening returns true.
    /// </summary>
    private bool _shouldUpdateClanlist()
    {
        if (_isFirstOpen)
        {
            _isFirstOpen = false;
            return false;
        }
        if (_clanListArr == null || _clanListArr.Count == 0)
        {
            if (NetSocket.Connection.cur_server_tm < _updata_clanlist_tm)
            {
                return false;
            }
            _updata_clanlist_tm = NetSocket.Connection.cur_server_tm + _updata_clanlist_tmSpace;
            return true;
        }
        else
        {
            if (NetSocket.Connection.cur_server_tm >= _updata_clanlist_tm)
            {
                _updata_clanlist_tm = NetSocket.Connection.cur_server_tm + _updata_clanlist_tmSpace;
                return true;
            }
            return false;
        }
    }

    private void SetSelfClanInfo(clan_base_info data)
    {
        this.MyClanPage._SetSelfClanInfo(data);
    }

    private void SetClanHonour(List<clan_plysC> data)
    {
        this.MyClanPage.setHonour(data);
    }

    /// <summary>
    /// Treats clanid 0 as having no clan.
    /// </summary>
    public bool hasSelfClan()
    {
        return PlayerManager.characterInfo.clanid != 0;
    }

    /// <summary>
    /// Fills the own-clan page in stages. Without base data it requests get_clan_base_info and
    /// marks the list for rebuild; the reply re-enters through set_clan_baseinfo. With base data
    /// and the panel open, it fetches members if no sorted list exists yet. Otherwise it sorts the
    /// members, fills the honour list and clan info, and, while _infoChange is set, refreshes the
    /// function buttons and the member count. The own-clan page is switched on at the end in every
    /// case.
    /// </summary>
    private void _setSelfLeagueInfo()
    {
        if (this._selfClanBaseData == null)
        {
            this._shouldSetLgList = true;
            GameDataManager.clanData.get_clan_base_info();
        }
        else if (this.isClanOpen())
        {
            if (_selfClanSortMbListArr == null)
            {
                this._getSelfClanMemberData();
            }
            else
            {
                this._setSelfClanSortMbListArr();
                this.SetClanHonour(this.HonourMbListArr);
                this.SetSelfClanInfo(this._selfClanBaseData);
                this._shouldSetSelfLgInfo = false;
                if (this._infoChange)
                {
                    this._setSelfClanFunBtn();
                    // The count comes from clanData and the cap from the general clan config for
                    // the clan's lvl. For example, 37 members in a clan whose level gives maxply
                    // 50 results in SetMemberNum(50, 37).
                    uint count = GameDataManager.clanData.GetClanPlysNum();
                    clan_base_info baseinfo = GameDataManager.clanData.GetClanBaseInfo();
                    cfg_general_clan clan_lvl_info = CfgDatabase.svrGeneralConfig.get_clanlvl_data(baseinfo.lvl);
                    MyClanPage.SetMemberNum((uint)clan_lvl_info.maxply, count);
                }
            }
        }
        MyClanPage.SetMyClanActivity(true);
    }

    /// <summary>
    /// The panel counts as open only after _isFirstOpen has been cleared and while IsShow is true.
    /// The set_* callbacks use this so they draw only into a visible, initialised panel.
    /// </summary>
    private bool isClanOpen()
    {
        if (this._isFirstOpen)
        {
            return false;
        }
        return this.IsShow();
    }

    /// <summary>
    /// Opens the create panel through its CreatClanPanel component and plays the common click
    /// sound.
    /// </summary>
    public void onCreate()
    {
        this._CreatClanPanel.GetComponent<CreatClanPanel>().OpenLeagueCreat();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }


    /// <summary>
    /// Only arms an auto-apply run; the join requests are sent later, one per Update step. It stops
    /// with tip clan1 if the player is already in a clan, and with tip clan2 if no list is cached
    /// or no clan of the player's camp is in it. Candidates are the same-camp clans from the
    /// unsorted cached list, and the run is capped at 5: 8 candidates give numCount 5, and 3 give
    /// 3.
    /// </summary>
    public void OnClickAutoApply()
    {
        if (PlayerManager.characterInfo._clanid != 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "clan1"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        if (_clanListArr == null || _clanListArr.Count == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "clan2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        myCampClan.Clear();
        for (int i = 0; i < _clanListArr.Count; i++)
        {
            if (_clanListArr[i].camp == PlayerManager.characterInfo.camp)
            {
                myCampClan.Add(_clanListArr[i]);
            }
        }
        if (myCampClan == null || myCampClan.Count == 0)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "clan2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        else if (myCampClan.Count >= 5)
        {
            numCount = 5;
        }
        else
        {
            numCount = myCampClan.Count;
        }
        flagTip = true;
    }

    /// <summary>
    /// One step of the run. It ends the run if the player now has a clan or numCount is used up;
    /// otherwise it sends JoinClan to a random remaining candidate and removes it. numCount and the
    /// candidate count drop together and numCount starts no higher, so the list is never empty
    /// here.
    /// </summary>
    private void ApplyClan()
    {
        if (PlayerManager.characterInfo._clanid != 0)
        {
            flagTip = false;
            return;
        }
        if (numCount <= 0)
        {
            flagTip = false;
            return;
        }

        // Unity's integer Random.Range leaves out the upper bound, so index is always a valid
        // position.
        index = UnityEngine.Random.Range(0, myCampClan.Count);
        GameDataManager.clanData.JoinClan(myCampClan[index].id);
        myCampClan.Remove(myCampClan[index]);
        numCount--;
    }

    /// <summary>
    /// Runs at most one ApplyClan step per more than 3 seconds of real time, and only while the
    /// player has no clan, the list page is active and a run is armed. Five candidates take five
    /// steps spaced over 3 seconds apart, and a sixth step ends the run.
    /// </summary>
    void Update()
    {
        if (PlayerManager.characterInfo._clanid == 0 && ClanListPage.activeSelf && flagTip)
        {
            if (Time.realtimeSinceStartup - cacheTime > 3)
            {
                cacheTime = Time.realtimeSinceStartup;
                ApplyClan();
            }
        }
    }
    #endregion

    /// <summary>
    /// Sets the one-click button text and the search placeholder text, then applies AdjustForIpx to
    /// anchorFit. The remaining labels are filled in Start by initlab.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        ClanListBtnLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab7");
        // OnSearchValueChange compares the input against this same key, so the placeholder text
        // never acts as a filter.
        StringSearch.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab100");

        AdjustForIpx(anchorFit);
    }

    /// <summary>
    /// ShopRed shows while the stored value is still the default 0, that is, before the shop toggle
    /// was ever chosen by this character on this server.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        int interval = PlayerPrefs.GetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_shopRed", 0);
        if (interval == 0)
        {
            ShopRed.SetActive(true);
        }
        else
        {
            ShopRed.SetActive(false);
        }
        initlab();
    }
    /// <summary>
    /// Looks up each label's text by key. Array fields put their index into the key, for example
    /// allToggleLabs[2] gets clanTogglelab2. leftlabel2 is indexed over leftlabel1's length and
    /// gets the same key per index, so it needs at least as many entries.
    /// </summary>
    void initlab()
    {
        for (int i = 0; i < allToggleLabs.Length; i++)
        {
            allToggleLabs[i].text = SystemManager.database.GetLanguagePark("clanpanel", "clanTogglelab" + i);
        }
        for (int j = 0; j < leftlabel1.Length; j++)
        {
            leftlabel1[j].text = SystemManager.database.GetLanguagePark("clanpanel", "clanleft_" + j);
            leftlabel2[j].text = SystemManager.database.GetLanguagePark("clanpanel", "clanleft_" + j);
        }
        for (int x = 0; x < zhongdiLabel.Length; x++)
        {
            zhongdiLabel[x].text = SystemManager.database.GetLanguagePark("clanpanel", "zhongdi_" + x);
        }
        applyLabelk.text = SystemManager.database.GetLanguagePark("clanpanel", "apply_0");

        titlelabel.text = SystemManager.database.GetLanguagePark("newpanel", "Clan");
        ClanListTitleLab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab1");
        ClanListTitleLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab2");
        ClanListTitleLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab3");
        ClanListTitleLab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab4");
        ClanListTitleLab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab5");
        ClanListTitleLab5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab6");
        ClanListBtnLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab8");

        ClanmemberTitleLab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab18");
        ClanmemberTitleLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab19");
        ClanmemberTitleLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab20");
        ClanmemberTitleLab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab21");
        ClanmemberTitleLab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab22");
        ClanmemberTitleLab5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab6");

        ApplyListTitleLab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab23");
        ApplyListTitleLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab19");
        ApplyListTitleLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab20");
        ApplyListTitleLab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab6");

        ClanLogTitleLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab24");
        ClanLogTitleLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab25");

        ClanApplyListLab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab71");
        ClanApplyListLab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab71");
        ClanApplyListLab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab72");

    }
    /// <summary>
    /// On show, the salary red dot appears unless clanawd is 1. OpenClanPanel then picks and loads
    /// the start page, and the invitation window is hidden. Hiding runs only the base behaviour.
    /// </summary>
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            if (PlayerManager.characterInfo.clanawd == 1)
            {
                SalaryRed.SetActive(false);
            }
            else
            {
                SalaryRed.SetActive(true);
            }
            this.OpenClanPanel();
            this.Invitionwindow.SetActive(false);
        }
    }

    /// <summary>
    /// ResetTog already calls ChangeTog for the start page, and the explicit ChangeTog call here
    /// switches to that same page again. With a clan, page 0 loads. Without one, the list page
    /// opens and, if nothing is cached, the first _clanListPageSize clans are requested. The reply
    /// reaches set_clan_list, which draws because pageIndex is 3 and _isFirstOpen is now cleared.
    /// </summary>
    void OpenClanPanel()
    {
        _isFirstOpen = false;
        this.ResetTog();

        if (this.hasSelfClan())
        {
            this.pageIndex = 0;
            this.ChangeTog(this.pageIndex);
            this.SetLeagueInfoByData();
        }
        else
        {
            _firstFlag = false;
            this.pageIndex = 3;
            this.ChangeTog(this.pageIndex);
            if (this._clanListArr == null)
            {
                GameDataManager.clanData.get_clan_list(0, (uint)this._clanListPageSize, 0);
            }
            else
            {
                this.SetLeagueInfoByData();
            }
        }
    }

    /// <summary>
    /// Loads the bg1 texture through LuaHelper and assigns it to MainBg in the callback; OnDisable
    /// unloads it.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();

        LuaHelper.LoadTexture("bg1", (texture) =>
        {
            MainBg.mainTexture = texture;
        });
    }
    /// <summary>
    /// Switches every toggle under Tog off before releasing the bg1 texture loaded in OnEnable.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();

        foreach (var item in Tog.transform.GetComponentsInChildren<UIToggle>())
        {
            item.Set(false);
        }

        LuaHelper.UnloadObject("bg1");
    }
    /// <summary>
    /// Refreshes the contribution view and the shop; _setSelfClanFunBtn calls it after the buttons
    /// change.
    /// </summary>
    public void UpdateClang()
    {
        _clanGongXian.UpdateSelf();
        _clanShop.UpdateClang();
    }

    public void SetpageIndex(int Index)
    {
        this.pageIndex = Index;
    }
    /// <summary>
    /// 我的联盟界面 Toggle 控制
    /// </summary>
    public void ChangeTogVlaue()
    {
        if (UIToggle.current.value && UIToggle.current.group == 53)
        {
            if (UIToggle.current.name == "myClan")
            {
                this.pageIndex = 0;
            }
            else if (UIToggle.current.name == "ClanMember")
            {
                this.pageIndex = 1;
            }
            else if (UIToggle.current.name == "ClanApply")
            {
                this.pageIndex = 2;
            }
            else if (UIToggle.current.name == "ClanList")
            {
                this.pageIndex = 3;
            }
            else if (UIToggle.current.name == "ClanLog")
            {
                this.pageIndex = 4;
            }
            else if (UIToggle.current.name == "ClanGongXian")
            {
                this.pageIndex = 5;
            }
            else if (UIToggle.current.name == "ClanSkill")
            {
                this.pageIndex = 6;
            }
            else if (UIToggle.current.name == "ClanShop")
            {
                int interval = PlayerPrefs.GetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_shopRed", 0);
                if (interval == 0)
                {
                    PlayerPrefs.SetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_shopRed", 1);
                    ShopRed.SetActive(false);
                }
                this.pageIndex = 7;
            }
            else if (UIToggle.current.name == "ClanTask")
            {
                this.pageIndex = 8;
            }
            else if (UIToggle.current.name == "ClanZhongDi")
            {
                this.pageIndex = 9;
            }
            this.ChangeTog(this.pageIndex);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Same scheme for group 55: the four names map to ZD_pageIndex 1 to 4. shangdian clears the
    /// shop red dot in the same way as ClanShop in ChangeTogVlaue.
    /// </summary>
    public void Change_ZD_TogVlaue()
    {
        if (UIToggle.current.value && UIToggle.current.group == 55)
        {
            if (UIToggle.current.name == "zhaomu")
            {
                ZD_pageIndex = 1;
            }
            else if (UIToggle.current.name == "jineng")
            {
                ZD_pageIndex = 2;
            }
            else if (UIToggle.current.name == "shangdian")
            {
                int interval = PlayerPrefs.GetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_shopRed", 0);
                if (interval == 0)
                {
                    PlayerPrefs.SetInt(SystemManager.sid + "_" + PlayerManager.characterInfo.cid + "_shopRed", 1);
                    ShopRed.SetActive(false);
                }
                ZD_pageIndex = 3;
            }
            else if (UIToggle.current.name == "danganrizhi")
            {
                ZD_pageIndex = 4;
            }
            this.ChangeZD_Tog(ZD_pageIndex);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// 领主特权打开商店
    /// </summary>
    public void EnterClanShop()
    {
        this.ZD_Toggle.transform.GetChild(2).GetComponent<UIToggle>().Set(true);
    }
    public void OpenApplyList()
    {
        this.ChangeTog(2);
    }
    public void OpenClanLog()
    {
        this.ChangeTog(4);
    }
    /// <summary>
    /// ChangeTog(0) also sets pageIndex back to 0 and shows the own-clan and member pages together.
    /// </summary>
    public void CloseListAndLog()
    {
        this.ChangeTog(0);
    }

    /// <summary>
    /// Shows one sub-page of the second toggle group, after first hiding the list background and
    /// the log, shop, skill and request pages. Index 1 shows the request page with its fifth child
    /// and fills the invitation text; 2 shows skills, 3 the shop and 4 logs. Only 1 and 4 set
    /// pageIndex, to 2 and 4, so that the final _setLeagueInfo loads requests or logs. For 2 and 3,
    /// pageIndex keeps its value, which is 9 when reached through ChangeTog(9).
    /// </summary>
    public void ChangeZD_Tog(int Index)
    {

        ClanListBgSprite.SetActive(false);
        ClanLogPage.SetActive(false);
        _clanShop.gameObject.SetActive(false);
        _clanSkill.gameObject.SetActive(false);

        ClanLogPage.SetActive(false);
        ApplyPage.SetActive(false);
        if (Index == 1)
        {
            _isNeedRqApplyLog = true;
            pageIndex = 2;//显示被申请界面
            ApplyPage.SetActive(true);
            ApplyPage.transform.GetChild(4).gameObject.SetActive(true);
            // sendInvitation reads _selfClanBaseData.clname, so this branch needs base data to be
            // loaded.
            sendInvitation();
        }
        else if (Index == 2)
        {
            _clanSkill.gameObject.SetActive(true);
            _clanSkill.UpdateSkill();
        }
        else if (Index == 3)
        {
            GameDataManager.playerFunData.GetShopDayItemData();
            _clanShop.gameObject.SetActive(true);
            _clanShop.RefreshClanShop();
        }
        else if (Index == 4)
        {
            _isNeedRqLog = true;
            pageIndex = 4; //显示设置日志界面
            ClanLogPage.SetActive(true);
        }
        this._setLeagueInfo();
    }

    //切换toggle
    public void ChangeTog(int Index)
    {

        ClanListBgSprite.SetActive(true);
        ClanMemberPage.SetActive(false);
        ApplyPage.SetActive(false);
        ClanListPage.SetActive(false);
        ClanLogPage.SetActive(false);
        MyClanPage.SetMyClanActivity(false);
        _clanGongXian.gameObject.SetActive(false);
        _clanShop.gameObject.SetActive(false);
        _clanSkill.gameObject.SetActive(false);
        _clanTask.gameObject.SetActive(false);
        ClanZhongDi.SetActive(false);
        if (Index == 0)
        {
            pageIndex = 0;
            MyClanPage.SetMyClanActivity(true);
            ClanMemberPage.SetActive(true);
        }
        else if (Index == 1)
        {
            ClanMemberPage.SetActive(true);//显示成员界面
        }
        else if (Index == 2)
        {
            _isNeedRqApplyLog = true;
            pageIndex = 2;//显示被申请界面
            ApplyPage.SetActive(true);
        }
        else if (Index == 3)
        {
            ClanListPage.SetActive(true);
            ClanListBgSprite.SetActive(false);
        }
        else if (Index == 4)
        {
            _isNeedRqLog = true;
            pageIndex = 4; //显示设置日志界面
            ClanLogPage.SetActive(true);
        }
        else if (Index == 5)
        {
            _clanGongXian.gameObject.SetActive(true);
        }
        else if (Index == 6)
        {
            _clanSkill.gameObject.SetActive(true);
            _clanSkill.UpdateSkill();
        }
        else if (Index == 7)
        {
            GameDataManager.playerFunData.GetShopDayItemData();
            _clanShop.gameObject.SetActive(true);
            _clanShop.RefreshClanShop();
        }
        else if (Index == 8)
        {
            _clanTask.gameObject.SetActive(true);
            ClanListBgSprite.SetActive(false);
            _clanTask.RefreshClanMis();
        }
        else if (Index == 9)
        {
            ClanZhongDi.SetActive(true);
            ClanListBgSprite.SetActive(false);
            ChangeZD_Tog(ZD_pageIndex);
        }
        // With flagTog set, the toggle bar scrolls to its start for pages 0, 5 and 8, keeps its
        // position for 2 and 4, and scrolls to its end for all other pages. Without flagTog it
        // always returns to the start.
        if (flagTog)
        {
            if (Index < 1 || Index == 8 || Index == 5)
            {
                Tog.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
            }
            else if (Index != 2 && Index != 4)
            {
                Tog.GetComponent<UIScrollView>().SetDragAmount(1, 1, false);
            }
        }
        else
        {
            Tog.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        }
        this._setLeagueInfo();
    }

    /// <summary>
    /// Makes every toggle visible, then switches on the one with the given name and all others off,
    /// resetting the bar scroll when the name is found. For ClanTask it also opens page 8 before
    /// the toggle is set.
    /// </summary>
    public void SetTog(string name)
    {
        UIToggle[] toggles = this.Tog.GetComponentsInChildren<UIToggle>(true);
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < toggles.Length; i++)
        {
            UIToggle toggle = toggles[i];
            if (toggle.name == name)
            {
                this.Tog.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
                if (name == "ClanTask")
                {
                    pageIndex = 8;
                    ChangeTog(pageIndex);
                }
                toggle.Set(true);
            }
            else
            {
                toggle.Set(false);
            }
        }
    }

    /// <summary>
    /// Builds the toggle bar for the player's clan state. Without a clan, every toggle except
    /// ClanList is unset and hidden, the list page opens and bar is hidden. With a clan, every
    /// toggle stays visible, myClan is chosen, page 0 opens and bar is shown. flagTog is assigned
    /// before ChangeTog, so the scroll rule in ChangeTog already matches the state.
    /// </summary>
    public void ResetTog()
    {
        UIToggle[] toggles = this.Tog.GetComponentsInChildren<UIToggle>(true);
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i].gameObject.SetActive(true);
        }
        for (int i = 0; i < toggles.Length; i++)
        {
            UIToggle toggle = toggles[i];
            if (!this.hasSelfClan())
            {
                if (toggle.name == "ClanList")
                {
                    pageIndex = 3;
                    flagTog = false;
                    ChangeTog(pageIndex);
                    toggle.Set(true);
                }
                else
                {
                    toggle.value = false;
                    toggle.gameObject.SetActive(false);
                }
                this.Tog.gameObject.GetComponent<UITable>().Reposition();
                bar.SetActive(false);
            }
            else
            {
                if (toggle.name == "myClan")
                {
                    pageIndex = 0;
                    flagTog = true;
                    ChangeTog(pageIndex);
                    toggle.Set(true);
                }
                else
                {
                    toggle.Set(false);
                }
                this.Tog.gameObject.GetComponent<UITable>().Reposition();
                bar.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Makes CnanLIst hold exactly one row per clan, putting each new row on layer 23 together with
    /// its children. On an empty parent it creates all rows and switches the sprite on the first
    /// row's first child from the outer sprite to the inner one.
    /// </summary>
    public void SetClanListPrefabs(List<clan_listC> clans)
    {
        if (this.CnanLIst.childCount == 0)
        {
            for (int i = 0; i < clans.Count; i++)
            {
                GameObject clanRow = Instantiate(this.ClanListPrefab);
                clanRow.transform.parent = this.CnanLIst;
                clanRow.transform.localScale = Vector3.one;
                NGUITools.SetLayer(clanRow, 23);
                NGUITools.SetChildLayer(clanRow.transform, 23);
                if (i == 0)
                {
                    clanRow.transform.GetChild(0).GetComponent<UISprite>().enabled = false;
                    clanRow.transform.GetChild(0).transform.GetChild(0).GetComponent<UISprite>().enabled = true;
                }
            }
        }
        else
        {
            // Otherwise rows are added or destroyed until the count equals the number of clans.
            // Destroyed rows are taken from the back.
            if (this.CnanLIst.childCount != clans.Count)
            {
                // Example: 10 rows and 7 clans give count 3, and the rows at positions 9, 8 and 7
                // are destroyed in that order.
                int count = Mathf.Abs(clans.Count - this.CnanLIst.childCount);
                if (this.CnanLIst.childCount < clans.Count)
                {
                    for (int i = 0; i < count; i++)
                    {
                        GameObject clanRow = Instantiate(this.ClanListPrefab);
                        clanRow.transform.parent = this.CnanLIst;
                        clanRow.transform.localScale = Vector3.one;
                        NGUITools.SetLayer(clanRow, 23);
                        NGUITools.SetChildLayer(clanRow.transform, 23);
                    }
                }
                if (this.CnanLIst.childCount > clans.Count)
                {
                    for (int i = count - 1; i >= 0; i--)
                    {
                        this.CnanLIst.GetChild(clans.Count + i).GetComponent<clanlist>()._Destoryself();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Overload that adds one member row under ClanMemberPage/list and ties its drag scroll and its
    /// funpage to that page's list and funbtn. For an odd index the second child's sprite is turned
    /// off, so rows at odd and even indexes look different.
    /// </summary>
    public void SetClanListPrefabs(int index)
    {
        GameObject memberRow = Instantiate(this.MemberPrefab);
        memberRow.GetComponent<UIDragScrollView>().scrollView = this.ClanMemberPage.transform.Find("list").GetComponent<UIScrollView>();
        memberRow.GetComponent<clanMemberinfo>().funpage = this.ClanMemberPage.transform.Find("funbtn").GetComponent<clanmemberfun>();
        memberRow.transform.parent = this.ClanMemberPage.transform.Find("list");
        memberRow.transform.localScale = Vector3.one;
        NGUITools.SetLayer(memberRow, 23);
        NGUITools.SetChildLayer(memberRow.transform, 23);
        if (index % 2 == 1)
        {
            memberRow.transform.GetChild(1).GetComponent<UISprite>().enabled = false;
        }
    }

    /// <summary>
    /// Adds one active request row under ApplyPage/list and ties its drag to that list's scroll
    /// view.
    /// </summary>
    public void SetApplyListPrefabs()
    {
        GameObject applyRow = Instantiate(this.ApplyPrefab);
        applyRow.SetActive(true);
        applyRow.GetComponent<UIDragScrollView>().scrollView = this.ApplyPage.transform.Find("list").GetComponent<UIScrollView>();
        applyRow.transform.parent = this.ApplyPage.transform.Find("list");
        applyRow.transform.localScale = Vector3.one;
    }
    /// <summary>
    /// SetlogPrefabs
    /// </summary>
    public void SetlogPrefabs()
    {
        GameObject logRow = Instantiate(Logprefab);
        logRow.GetComponent<UIDragScrollView>().scrollView = this.ClanLogPage.transform.Find("list").GetComponent<UIScrollView>();
        logRow.transform.parent = this.ClanLogPage.transform.Find("list");
        logRow.transform.localScale = Vector3.one;

    }

    /// <summary>
    /// Sizes the rows to the clan count, enables the UIGrid to lay them out, then writes the data
    /// by position. For a camp-1 player row i gets clan i. For other players the rows are filled
    /// from the last one back: with 3 clans, row 2 gets clan 0, row 1 clan 1 and row 0 clan 2.
    /// </summary>
    public void SetClanList(List<clan_listC> clans, bool hasClan = false)
    {
        this.SetClanListPrefabs(clans);
        this.CnanLIst.GetComponent<UIGrid>().enabled = true;

        if (PlayerManager.characterInfo.camp == 1)
        {
            for (int i = 0; i < clans.Count; i++)
            {
                clanlist a = this.CnanLIst.GetChild(i).GetComponent<clanlist>();
                a.SetClanList(clans[i]);
            }
        }
        else
        {
            int clanIndex = 0;
            for (int i = (clans.Count - 1); i >= 0; i--)
            {
                clanlist a = this.CnanLIst.GetChild(i).GetComponent<clanlist>();
                a.SetClanList(clans[clanIndex]);
                clanIndex++;
            }
        }
    }

    /// <summary>
    /// Without own rank data it requests get_clan_selfinfo; the reply reaches set_self_clan_info,
    /// which comes back here when the panel is open. Otherwise LEADER and PRESBYTER are passed on
    /// as they are, every other rank is passed as 99, and contribution and shop are refreshed.
    /// </summary>
    private void _setSelfClanFunBtn()
    {
        if (this._selfDataInClan == null)
        {
            GameDataManager.clanData.get_clan_selfinfo();
        }
        else
        {
            if (this._selfDataInClan.clanc == ClanData.LEADER)
            {
                this.MyClanPage.SetSelfClanFunBtn(ClanData.LEADER);
            }
            else if (this._selfDataInClan.clanc == ClanData.PRESBYTER)
            {
                this.MyClanPage.SetSelfClanFunBtn(ClanData.PRESBYTER);
            }
            else
            {
                this.MyClanPage.SetSelfClanFunBtn(99);
            }
            UpdateClang();
        }
    }

    public void closePanel()
    {
        this.ShowPad(false);
    }

    /// <summary>
    /// Reply to get_clan_list: caches the list and marks it for rebuild. It draws at once only when
    /// the panel is open on page 3; otherwise the next visit to the list page draws it.
    /// </summary>
    public void set_clan_list(uint begin_idx, List<clan_listC> clans, uint total_cnt)
    {
        this._clanListArr = clans;
        this._clanListTotal = total_cnt;
        this._shouldSetLgList = true;
        if (this.isClanOpen() && this.pageIndex == 3)
        {
            this.SetLeagueInfoByData();
        }
    }

    public void SetLeagueInfoByData()
    {
        if (this.IsShow())
        {
            this._setLeagueInfo();
        }
    }
    /// <summary>
    /// Page 0 loads both the own-clan info and the member list. Pages 5 to 9 load their own views
    /// in ChangeTog, so nothing is done for them here.
    /// </summary>
    private void _setLeagueInfo()
    {
        bool clanIsNormal = GameDataManager.clanData.selfIsClanNormal();
        if (this.pageIndex == 0)
        {
            this._setSelfLeagueInfo();
            this._setSelfClanMemberInfo();
        }
        else if (this.pageIndex == 1)
        {
            this._setSelfClanMemberInfo();
        }
        else if (this.pageIndex == 2)
        {
            this._setApplyList();
        }
        else if (this.pageIndex == 3)
        {
            this._setLeagueList();
        }
        else if (this.pageIndex == 4)
        {
            this._setLoglist();
        }
    }

    /// <summary>
    /// Reply to get_clan_selfinfo. With the panel open, the function buttons update at once;
    /// otherwise _infoChange makes the next own-clan fill update them.
    /// </summary>
    public void set_self_clan_info(self_clan_infoC data)
    {
        this._selfDataInClan = data;
        if (this.isClanOpen())
        {
            this._setSelfClanFunBtn();
        }
        else
        {
            this._infoChange = true;
        }
    }

    /// <summary>
    /// Reply to get_clan_base_info. Null data means no clan: member data is cleared, pageIndex
    /// becomes 3 and the list page is loaded. The refresh flags are raised in every case, the
    /// current page redraws when the panel is shown, and the contribution view is updated through
    /// GUIManager.ClanPanel.
    /// </summary>
    public void set_clan_baseinfo(clan_base_info data)
    {
        if (this._selfClanBaseData == null && data != null)
        {
            if (this._firstFlag)
            {
                this._firstFlag = false;
            }
            else
            {
                this.pageIndex = 0;
            }
        }
        this._selfClanBaseData = data;
        this._shouldSetSelfLgInfo = true;
        this._shouldSetLgList = true;
        this._infoChange = true;
        if (this._selfClanBaseData == null)
        {
            this._clearSelfClanData();
            this.pageIndex = 3;
            this.CloseClanChat();
            this._setLeagueInfo();
        }
        if (this.IsShow())
        {
            this.SetLeagueInfoByData();
        }
        GUIManager.ClanPanel._clanGongXian.UpdateAll();
    }

    /// <summary>
    /// Dropping the cache makes the next OpenClanPanel without a clan request the list again.
    /// </summary>
    public void clear_clan_list()
    {
        this._clanListArr = null;
        this._infoChange = true;
    }

    /// <summary>
    /// Forgets member and rank data and forces fresh request and log fetches on the next visits;
    /// set_clan_baseinfo calls it when base data becomes null.
    /// </summary>
    private void _clearSelfClanData()
    {
        this._selfClanSortMbListArr = null;
        this._selfDataInClan = null;
        this._isNeedRqApplyLog = true;
        this._isNeedRqLog = true;
    }

    public void CloseClanChat()
    {
    }

    /// <summary>
    /// Posts a clan invitation to camp chat: the localized template is filled with the clan name
    /// and followed by a join link. The link target carries clanid and direct_join, for example
    /// JoinClan_1203_1 for clanid 1203 and direct_join 1. clname is read from _selfClanBaseData, so
    /// base data must already be set.
    /// </summary>
    public void onCreateClan(s2c_create_clan_res data)
    {
        string inviteText = SystemManager.database.GetLanguagePark("faction", "clanInvite_desc_toall");
        inviteText = DebugTrace.Printf(inviteText, new string[] { _selfClanBaseData.clname });
        clan_base_info baseInfo = GameDataManager.clanData.GetClanBaseInfo();
        uint pid = PlayerManager.characterInfo.clanid;
        uint ptid = baseInfo.direct_join;
        string mString = inviteText + "[url=JoinClan_" + pid + "_" + ptid + "][u]" + SystemManager.database.GetLanguagePark("LGUIClanImpl", "join") + "[/u][/url]";
        GUIManager.chattingroomPanel.sendChatMsg(ChatRoom.TP_CAMP, mString, PlayerManager.characterInfo.cid, false, 0, null);
    }

    /// <summary>
    /// Stops any auto-apply run and rebuilds the toggle bar, which also reopens the start page for
    /// the current clan state.
    /// </summary>
    public void Reflash()
    {
        flagTip = false;
        this.ResetTog();
    }

    /// <summary>
    /// Reads members from clanData and splits them into online (lastlogoff 0) and offline
    /// (lastlogoff above 0). Each part is sorted by clanc * 1000 + lvl * 10, highest first, and
    /// online members come before offline ones. Example: clanc 4 with lvl 30 scores 4300 and clanc
    /// 3 with lvl 90 scores 3900, so the first comes first; rank outweighs lvl as long as lvl stays
    /// below 100. If clanData returns null, the previous sorted list is kept.
    /// </summary>
    private void _setSelfClanSortMbListArr()
    {
        if (this._selfClanOnlineMbListArr == null)
        {
            this._selfClanOnlineMbListArr = new List<clan_plysC>();
        }
        else
        {
            this._selfClanOnlineMbListArr.Clear();
        }
        if (this._offlineArr == null)
        {
            this._offlineArr = new List<clan_plysC>();
        }
        else
        {
            this._offlineArr.Clear();
        }
        List<clan_plysC> members = this.selfClanMbListArr();
        if (members == null)
        {
            return;
        }
        for (int index = 0; index < members.Count; index++)
        {
            clan_plysC data = members[index];
            if (data.lastlogoff > 0)
            {
                this._offlineArr.Add(data);
            }
            else
            {
                this._selfClanOnlineMbListArr.Add(data);
            }
        }
        this._selfClanOnlineMbListArr.Sort((small, big) =>
        {
            return (((big.clanc) * 1000 + big.lvl * 10).CompareTo((small.clanc) * 1000 + small.lvl * 10));
        }
        );
        this._offlineArr.Sort((small, big) =>
        {
            return (((big.clanc) * 1000 + big.lvl * 10).CompareTo((small.clanc) * 1000 + small.lvl * 10));
        }
        );
        this._selfClanSortMbListArr = this._selfClanOnlineMbListArr.Concat(this._offlineArr).ToList();

        // The honour list is rebuilt only on page 0. It keeps every member whose clanc is not
        // MEMBER, highest clanc first; List.Sort is unstable, so members with equal clanc have no
        // fixed order.
        if (this.pageIndex == 0)
        {
            this.HonourMbListArr = new List<clan_plysC>();
            for (int i = 0; i < this._selfClanSortMbListArr.Count; i++)
            {
                if (this._selfClanSortMbListArr[i].clanc != ClanData.MEMBER)
                    this.HonourMbListArr.Add(this._selfClanSortMbListArr[i]);
            }
            this.HonourMbListArr.Sort
            (
                (small, big) =>
            {
                return big.clanc.CompareTo(small.clanc);
            }
            );

        }
    }

    /// <summary>
    /// Returns true, and moves the deadline 600000 past cur_server_tm, when no sorted list exists
    /// or the deadline has been reached. Example: if members were fetched at server time T, the
    /// next fetch is allowed from T + 600000.
    /// </summary>
    private bool _shouldUpdateSelfClanMember()
    {
        if (this._selfClanSortMbListArr == null || this._selfClanSortMbListArr.Count == 0)
        {
            this._updata_members_tm = NetSocket.Connection.cur_server_tm
                + this._updata_members_tmSpace;
            return true;
        }
        if (NetSocket.Connection.cur_server_tm >= this._updata_members_tm)
        {
            this._updata_members_tm = NetSocket.Connection.cur_server_tm
                + this._updata_members_tmSpace;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Requests members from index 0, at most 256 at a time: a member count of 300 asks for 256.
    /// </summary>
    private void _getSelfClanMemberData()
    {
        uint select_mb_num = GameDataManager.clanData.GetClanPlysNum();
        if (select_mb_num > 256)
        {
            select_mb_num = 256;
        }
        GameDataManager.clanData.get_all_clan_plys(0, select_mb_num);
    }

    /// <summary>
    /// Replaces the sorted list and redraws if shown. _setSelfClanMemberInfo re-sorts from clanData
    /// before drawing, so this list is mostly used to get past the empty check in
    /// _shouldUpdateSelfClanMember.
    /// </summary>
    public void set_clan_Menber(List<clan_plysC> temp)
    {
        this._selfClanSortMbListArr = temp;
        this.SetLeagueInfoByData();
    }

    private List<clan_plysC> selfClanMbListArr()
    {
        return GameDataManager.clanData.GetClanPlys();
    }

    /// <summary>
    /// Finds members with clanc 4 and passes their cid to MyClanPage.pcid and
    /// _clanGongXian.leaderid. If several match, the last one wins; if none matches, both keep
    /// their values.
    /// </summary>
    public void getleaderpcid()
    {
        if (this._selfClanSortMbListArr == null) return;
        for (int i = 0; i < this._selfClanSortMbListArr.Count; i++)
        {
            if (this._selfClanSortMbListArr[i].clanc == 4)
            {
                MyClanPage.pcid = this._selfClanSortMbListArr[i].cid;
                _clanGongXian.leaderid = this._selfClanSortMbListArr[i].cid;
            }
        }
    }
    /// <summary>
    /// Fetches members when the cache is empty or the refresh deadline has passed. Otherwise, when
    /// shown, it re-sorts the members and resizes the rows under ClanMemberPage/list to the member
    /// count before writing the data. Extra rows are destroyed from the member count onward: 12
    /// rows and 9 members destroy the rows at 9, 10 and 11.
    /// </summary>
    private void _setSelfClanMemberInfo()
    {
        if (this._shouldUpdateSelfClanMember())
        {
            this._getSelfClanMemberData();
        }
        else
        {
            if (this.IsShow())
            {
                this._setSelfClanSortMbListArr();
                Transform info = this.ClanMemberPage.transform.Find("list");
                if (info.childCount == 0)
                {
                    for (int i = 0; i < this._selfClanSortMbListArr.Count; i++)
                    {
                        this.SetClanListPrefabs(i);
                    }
                }
                else
                {
                    if (info.childCount > this._selfClanSortMbListArr.Count)
                    {
                        int count = info.childCount - this._selfClanSortMbListArr.Count;
                        for (int i = this._selfClanSortMbListArr.Count; i < info.childCount; i++)
                        {
                            info.GetChild(i).GetComponent<clanMemberinfo>()._Destoryself();
                        }
                    }
                    else
                    {
                        // Negating the difference gives the shortfall, for example 6 rows and 9
                        // members add 3 rows. The new rows take indexes from 0, which sets the
                        // odd-row sprite rule in SetClanListPrefabs.
                        int count = (info.childCount - this._selfClanSortMbListArr.Count) * -1;
                        for (int i = 0; i < count; i++)
                        {
                            this.SetClanListPrefabs(i);
                        }
                    }
                }
                info.GetComponent<UIGrid>().enabled = true;
                this.SetMemberData(this._selfClanSortMbListArr);
            }
        }
    }

    /// <summary>
    /// Ignored when there is no own clan data; otherwise it refreshes or refetches the member list
    /// and marks the own-clan info as changed.
    /// </summary>
    public void remove_clan_member(uint cid, string name, bool forced)
    {
        if (this._selfClanBaseData == null)
        {
            return;
        }
        this._setSelfClanMemberInfo();
        this._infoChange = true;
    }

    /// <summary>
    /// Writes member i into row i of ClanMemberPage/list, so the list must already have at least
    /// data.Count rows, as _setSelfClanMemberInfo arranges beforehand.
    /// </summary>
    private void SetMemberData(List<clan_plysC> data)
    {
        List<uint> memberCids = new List<uint>();
        for (int i = 0; i < data.Count; i++)
        {
            Transform info = this.ClanMemberPage.transform.Find("list");
            clanMemberinfo child = info.GetChild(i).GetComponent<clanMemberinfo>();
            child.SetInfo(data[i]);
            memberCids.Add(data[i].cid);
        }
    }

    /// <summary>
    /// Reply to get_clan_reqs; data must be non-null because its Count is read first. The two red
    /// dots update even while the panel is hidden. _shouldSetLgLog is raised, allowing drawing,
    /// only when selfIsClanNormal returns false, and the page redraws now only if it is shown on
    /// page 2.
    /// </summary>
    public void set_clan_reqs(List<clan_reqsC> data)
    {
        applyRed.SetActive(data.Count > 0);
        applyRed1.SetActive(data.Count > 0);
        this._clanReqArr = data;
        if (!GameDataManager.clanData.selfIsClanNormal())
        {
            this._shouldSetLgLog = true;
        }
        if (this.IsShow() && this.pageIndex == 2)
        {
            this._setLeagueInfo();
        }
    }
    /// <summary>
    /// The first call after _isNeedRqApplyLog is raised only sends the request. Later calls draw
    /// the cached requests when _shouldSetLgLog allows.
    /// </summary>
    private void _setApplyList()
    {
        if (this._isNeedRqApplyLog)
        {
            this._isNeedRqApplyLog = false;
            GameDataManager.clanData.get_clan_reqs();
        }
        else
        {
            if (this._shouldSetLgLog)
            {
                this.SetClanReqLogs(this._clanReqArr);
            }
        }
    }

    /// <summary>
    /// Reply to get_clan_logs: caches the entries and allows drawing. The page redraws now only if
    /// it is shown on page 4.
    /// </summary>
    public void set_clan_logs(List<clan_logsC> data)
    {
        this._clanLogArr = data;
        this._shouldSetLgLog = true;
        if (this.IsShow() && this.pageIndex == 4)
        {
            this._setLeagueInfo();
        }
    }

    /// <summary>
    /// Does nothing on null. Otherwise it resizes the rows under ApplyPage/list to the request
    /// count, removing from the back: 5 rows and 2 requests remove the rows at 4, 3 and 2. Request
    /// j then goes into row j. canManage is true only when own rank data exists and its clanc is
    /// not MEMBER.
    /// </summary>
    private void SetClanReqLogs(List<clan_reqsC> logs)
    {
        if (logs != null)
        {
            bool canManage;
            if (this.ApplyPage.transform.Find("list").childCount == 0)
            {
                for (int i = 0; i < logs.Count; i++)
                {
                    this.SetApplyListPrefabs();
                }
                this.ApplyPage.transform.Find("list").GetComponent<UIGrid>().enabled = true;
            }
            else
            {
                if (this.ApplyPage.transform.Find("list").childCount < logs.Count)
                {
                    int count = logs.Count - this.ApplyPage.transform.Find("list").childCount;
                    for (int i = 0; i < count; i++)
                    {
                        this.SetApplyListPrefabs();
                    }
                }
                else
                {
                    if (this.ApplyPage.transform.Find("list").childCount > logs.Count)
                    {
                        int count = (logs.Count - this.ApplyPage.transform.Find("list").childCount) * -1;
                        for (int i = count - 1; i >= 0; i--)
                        {
                            this.ApplyPage.transform.Find("list").GetChild(logs.Count + i).GetComponent<applyListprefab>()._Destoryself();
                        }
                    }
                }
                this.ApplyPage.transform.Find("list").GetComponent<UIGrid>().enabled = true;
            }
            if (this._selfDataInClan != null
                && this._selfDataInClan.clanc != ClanData.MEMBER)
            {
                canManage = true;
            }
            else
            {
                canManage = false;
            }
            for (int j = 0; j < logs.Count; j++)
            {
                this.ApplyPage.transform.Find("list").GetChild(j).GetComponent<applyListprefab>().Setdata(logs[j], canManage);
            }
        }
    }

    /// <summary>
    /// Called when a player joins. The member lists are re-sorted first in every case. If data is
    /// missing, the panel is hidden or there is no own clan data, only _infoChange is raised. When
    /// the joiner is the local player, page 0 is loaded; for anyone else only the member list is
    /// refreshed.
    /// </summary>
    public void add_clan_member(s2c_pl_join_clan data)
    {
        this._setSelfClanSortMbListArr();
        if (data == null || !this.IsShow() || this._selfClanBaseData == null)
        {

            this._infoChange = true;
            return;
        }
        if (data.cid == PlayerManager.characterInfo.cid)
        {
            this.pageIndex = 0;
            this._setLeagueInfo();
        }
        else
        {
            this._setSelfClanMemberInfo();
        }
    }

    /// <summary>
    /// Destroys every request row whose getCid equals cid, then re-enables the grid so it lays the
    /// remaining rows out again.
    /// </summary>
    public void delete_clan_req(uint cid)
    {
        if (this.ApplyPage.transform.Find("list").childCount > 0)
        {
            for (int i = 0; i < this.ApplyPage.transform.Find("list").childCount; i++)
            {
                if (this.ApplyPage.transform.Find("list").GetChild(i).GetComponent<applyListprefab>().getCid() == cid)
                {
                    this.ApplyPage.transform.Find("list").GetChild(i).GetComponent<applyListprefab>()._Destoryself();
                }
            }
            this.ApplyPage.transform.Find("list").GetComponent<UIGrid>().enabled = true;
        }
    }

    /// <summary>
    /// Sends the text typed in applyNotice, followed by a join link, to camp chat. It sends at most
    /// once per 60 seconds of real time; a click before that shows a ServerErrorCode tip and sends
    /// nothing.
    /// </summary>
    public void OnClickSendInvitation()
    {
        if (Time.realtimeSinceStartup - cache > 60)
        {
            cache = Time.realtimeSinceStartup;
            clan_base_info baseInfo = GameDataManager.clanData.GetClanBaseInfo();
            uint pid = PlayerManager.characterInfo.clanid;
            uint ptid = baseInfo.direct_join;
            string notice = applyNotice.value;
            string mString = notice + "[url=JoinClan_" + pid + "_" + ptid + "][u]" + SystemManager.database.GetLanguagePark("LGUIClanImpl", "join") + "[/u][/url]";
            GUIManager.chattingroomPanel.sendChatMsg(ChatRoom.TP_CAMP, mString, PlayerManager.characterInfo.cid, false, 0, null);
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-170"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }
    /// <summary>
    /// 邀请
    /// </summary>
    public void sendInvitation()
    {
        string inviteText = SystemManager.database.GetLanguagePark("faction", "clanInvite_desc_toall");
        inviteText = DebugTrace.Printf(inviteText, new string[] { _selfClanBaseData.clname });
        applyNotice.value = inviteText;
        this.applyNotice.gameObject.GetComponentInChildren<UILabel>().supportEncoding = true;
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    /// <summary>
    /// Same two-step scheme as _setApplyList: the first call after _isNeedRqLog is raised requests
    /// get_clan_logs(0), and later calls draw the cached logs while _shouldSetLgLog allows.
    /// </summary>
    private void _setLoglist()
    {
        if (this._isNeedRqLog)
        {
            this._isNeedRqLog = false;
            GameDataManager.clanData.get_clan_logs(0);
        }
        else
        {
            if (this._shouldSetLgLog)
            {
                this.SetClanLogs(this._clanLogArr);
            }
        }
    }

    /// <summary>
    /// Does nothing on null. Otherwise it resizes the log rows to the entry count, builds a text
    /// for each entry from logtp, and writes it into the rows in reverse order: with 4 entries,
    /// entry 0 goes to row 3 and entry 3 to row 0. Each written row also gets the entry time
    /// formatted as HH:mm dd/MM/yyyy.
    /// </summary>
    private void SetClanLogs(List<clan_logsC> logs)
    {
        if (logs == null)
        {
            return;
        }
        else
        {
            Transform info = this.ClanLogPage.transform.Find("list");
            if (info.childCount < logs.Count)
            {
                int count = logs.Count - info.childCount;
                for (int i = 0; i < count; i++)
                {
                    this.SetlogPrefabs();
                }
            }
            else if (info.childCount > logs.Count)
            {
                int count = Mathf.Abs(logs.Count - info.childCount);
                for (int i = count - 1; i >= 0; i--)
                {
                    info.GetChild(logs.Count + i).GetComponent<clanLog>()._Destoryself();
                }

            }
            info.GetComponent<UIGrid>().enabled = true;

            for (int i = 0; i < logs.Count; i++)
            {
                string valueStr = string.Empty;
                string goldStr = string.Empty;
                string ybStr = string.Empty;
                string itmStr = string.Empty;
                int conversionValue = 0;
                clan_logsC logsTemp = logs[i];
                DateTime tm = APP.Instance.timer.ConvertIntDateTime(logsTemp.tm);
                switch (logsTemp.logtp)
                {
                    // Rank changes pick a text by clanc: 4 splits further by atp (1 or any other
                    // value), then 3, 2, 1 and 0. The entry's name is put into the text. For any
                    // other clanc the text stays empty, and continue skips the entry, so its row
                    // is not written.
                    case 1://职位变更动态信息
                        {
                            switch (logsTemp.clanc)
                            {
                                case 4:
                                    {
                                        switch (logsTemp.atp)
                                        {
                                            case 1:
                                                valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newFireLeader");
                                                break;
                                            default:
                                                valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newTranLeader");
                                                break;

                                        }
                                        break;
                                    }
                                case 3:
                                    valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newSetPresbyter");
                                    break;
                                case 2:
                                    valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newSetHufa");
                                    break;
                                case 1:
                                    valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newSetZhanglao");
                                    break;
                                case 0:
                                    valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newSetMember");
                                    break;
                            }
                            if (valueStr == string.Empty)
                            {
                                continue;
                            }
                            else
                            {
                                valueStr = DebugTrace.Printf(valueStr, new string[] { logsTemp.name });
                            }
                        }
                        break;
                    // The text key takes the lvl as its suffix, for example lvl 3 uses
                    // clan_logs_uplvl_3. With lvl 0 the text stays empty, but the row is still
                    // written with it.
                    case 2://联盟 升级被顶的动态信息
                        {
                            if (logsTemp.lvl > 0)
                            {
                                valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "clan_logs_uplvl_" + logsTemp.lvl);
                            }
                        }
                        break;
                    // win 1 and win 0 each pick a text; any other value writes an empty text.
                    case 9:
                        {
                            if (logsTemp.win == 1)
                            {
                                valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "winClanWar");
                            }
                            else if (logsTemp.win == 0)
                            {
                                valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "loseClanWar");
                            }
                            break;
                        }
                    // Donations: the rank prefix member_ plus clanc, followed by the name, goes
                    // into each donation template together with the amount and a value from
                    // UIUtility.TransferClana. Only the first clanaitm entry is used. When several
                    // parts are present the last one wins, in the order gold, yb, item, so gold
                    // plus an item shows only the item text. With no part present, the entry is
                    // skipped.
                    case 0:
                        {
                            valueStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "member_" + logsTemp.clanc);
                            valueStr += logsTemp.name;//name必须是VIP名称
                            if (logsTemp.gold > 0)
                            {
                                goldStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newDonategold");
                                conversionValue = UIUtility.TransferClana((int)logsTemp.gold, 0, 0, 0);
                                goldStr = DebugTrace.Printf(goldStr, new string[] { valueStr, logsTemp.gold.ToString(), conversionValue.ToString() });
                            }
                            if (logsTemp.yb > 0)
                            {
                                ybStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newDonateyb");
                                conversionValue = UIUtility.TransferClana(0, (int)logsTemp.yb, 0, 0);
                                ybStr = DebugTrace.Printf(ybStr, new string[] { valueStr, logsTemp.yb.ToString(), conversionValue.ToString() });
                            }
                            if (logsTemp.clanaitm.Count > 0)
                            {
                                itmStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "newDonateItm");
                                conversionValue = UIUtility.TransferClana(0, 0, (int)logsTemp.clanaitm[0].tpid, (int)logsTemp.clanaitm[0].cnt);
                                itmStr = DebugTrace.Printf(itmStr, new string[] { valueStr, SystemManager.database.GetLanguagePark("itemname", logsTemp.clanaitm[0].tpid.ToString()), conversionValue.ToString() });
                            }
                            if (goldStr == string.Empty && ybStr == string.Empty && itmStr == string.Empty)
                            {
                                continue;
                            }
                            else
                            {
                                if (goldStr.Length > 0)
                                {
                                    valueStr = goldStr;
                                }
                                if (ybStr.Length > 0)
                                {
                                    valueStr = ybStr;
                                }
                                if (itmStr.Length > 0)
                                {
                                    valueStr = itmStr;
                                }
                            }
                        }
                        break;
                }
                // Any logtp without a case reaches this point with an empty text and still gets
                // its time written.
                info.GetChild(logs.Count - 1 - i).GetComponent<clanLog>().setvalue(valueStr);
                info.GetChild(logs.Count - 1 - i).GetComponent<clanLog>().settime(tm.ToString("HH:mm dd/MM/yyyy"));
            }
        }
    }

    /// <summary>
    /// Hides every row whose shown clan name does not contain the search text, using the default
    /// string.IndexOf, which is case- and culture-sensitive. Searching "ar", for example, keeps
    /// "Dark" and hides "Dawn". An empty input or the placeholder text shows all rows, and the grid
    /// is re-enabled afterwards to lay out the rows again.
    /// </summary>
    public void OnSearchValueChange()
    {
        if (!string.IsNullOrEmpty(StringSearch.value)
            && StringSearch.value != SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab100"))
        {
            for (int i = 0; i < this.CnanLIst.childCount; i++)
            {
                int index = this.CnanLIst.GetChild(i).GetComponent<clanlist>().Clanname.text.IndexOf(StringSearch.value);
                if (index <= -1)
                {
                    this.CnanLIst.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    this.CnanLIst.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < this.CnanLIst.childCount; i++)
            {
                this.CnanLIst.GetChild(i).gameObject.SetActive(true);
            }
        }
        this.CnanLIst.GetComponent<UIGrid>().enabled = true;
    }
}
