/*
 * Shows the end-of-level result panel in one of three layouts: a simple win/lose page, a tower
 * page, or a team page. OnLevelFinish is the entry point. It may hide the panel and leave the
 * level after 4 seconds, runs levelWin 2 seconds later on a win, and fills a failure layout at
 * once otherwise. Each layout fills its reward slots from the current level's config rows, chosen
 * by elapsed time, win or loss. Update counts `_remainTime` down against server time and leaves
 * the level at zero; in team mode it sends a delayed message of type 60 and refreshes teammate
 * buttons about once a second. OnDisable resets the per-result state and unloads the textures that
 * OnEnable loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Mogo.Util;
using Cross;


/// <summary>
/// Derives from PadBase and overrides ShowPad so that a fail code can open one of two failure
/// layouts.
/// </summary>
public class CopyEndPanel : PadBase
{
    public UITexture teamBg;
    /// <summary>
    /// towerWinBg gets the same loaded texture as WinObj, and towerLoseBg the same texture as
    /// LoseObj.
    /// </summary>
    public UITexture towerWinBg;
    public UITexture towerLoseBg;

    /// <summary>
    /// Prefab cloned once per reward slot by CreateGuiBagItems.
    /// </summary>
    public GuiBagItem templateBg;

    /// <summary>
    /// Its child UISprites are named "star" plus a number, which SetStar parses. Its TweenScale and
    /// TweenPosition children are replayed by ResetUITween.
    /// </summary>
    public GameObject starParent;
    public GameObject ItemParent;

    /// <summary>
    /// Countdown label on the simple page, rewritten every frame by Update while `_remainTime` is
    /// set.
    /// </summary>
    public UILabel RemainTime;

    public GameObject WinObj;
    public GameObject LoseObj;
    /// <summary>
    /// Shown only on a simple win and hidden on a simple loss.
    /// </summary>
    public GameObject LoseHide;

    public GameObject LoseHideTitle;
    public UILabel LoseHideExp;

    public UILabel loseLabel;

    public UIPlayTween StarsPlayTween;
	
    private Vector3 Rotation;
    /// <summary>
    /// Simple-page reward slots. setAward creates 3 of them lazily; the creatckbag menu rebuilds
    /// them with 4.
    /// </summary>
    public GuiBagItem[] bagitems; //每一个item

    /// <summary>
    /// Value of realtimeSinceStartup at the last 4-degree step of Rotation.
    /// </summary>
    double gap = 0.0f;
    /// <summary>
    /// Absolute server time in seconds at which the panel leaves the level. Zero means no
    /// countdown.
    /// </summary>
    double _remainTime = 0.0f;
    /// <summary>
    /// Set by levelWin to the level start time, which is end_tm minus tm minutes.
    /// </summary>
    double _startTm = 0.0f;

    /// <summary>
    /// Counted down by Update with frame time. Only a positive value starts that countdown.
    /// </summary>
    private double exitTime = 0.0f;


    /// <summary>
    /// Win_word and Lose_word are toggled opposite to each other on the tower page.
    /// </summary>
    public GameObject Win_word;
    public GameObject Lose_word;

    //爬塔
    public GameObject TowerlevelBtn;
    public GameObject TowerToNextBtn;
    public UILabel TowerRemainTime;
    /// <summary>
    /// Each child carries a GuiBagItem. setPvpAward and setToweAward fill the children by index and
    /// clear any that are left over.
    /// </summary>
    public Transform TowerItemsParent;

    public UILabel failLabel;

    #region 多个界面状态
    /// <summary>
    /// Every result path turns one of these three pages on, and most paths hide the other two
    /// first.
    /// </summary>
    public GameObject SimplePage;
    public GameObject TowerPage;
    public GameObject ZuDuiPage;

    #endregion


    #region 组队界面特有
    /// <summary>
    /// 活跃时间
    /// </summary>
    public UILabel utilityTiem;
    /// <summary>
    /// 奖励增加经验
    /// </summary>
    public UISlider addSlider;
    /// <summary>
    /// Text is built in setTeamAward from the exp reward and the `_addExp` percent bonus.
    /// </summary>
    public UILabel addExpLable;
    /// <summary>
    /// 玩家等级
    /// </summary>
    public UILabel plyLv;
    /// <summary>
    /// 玩家经验
    /// </summary>
    public UISlider plyExpSlider;

    /// <summary>
    /// One entry per teammate other than the local player, filled from index 0 by initTeamMsg;
    /// unused entries get null data.
    /// </summary>
    public CopyEndPlayerItem[] TeamPlayerItems;

    /// <summary>
    /// OnDisable restores part 1 and ShowPart2 switches to part 2.
    /// </summary>
    public GameObject teamPart1;
    public GameObject teamPart2;

    /// <summary>
    /// Same star naming rule as starParent; read by SetTeamStar and replayed by ResetTeamUITween.
    /// </summary>
    public GameObject TeamStarParent;
    public GameObject TeamParent;

    /// <summary>
    /// Localized in Awake with a key prefix plus the array index, so label i gets key
    /// "copyendsimple"+i and so on.
    /// </summary>
    public UILabel[] Simplelabs;
    public UILabel[] Towerlabs;
    public UILabel[] Teamlabs;

    /// <summary>
    /// Team reward slots: 10 items 75 apart, created once on first use.
    /// </summary>
    private GuiBagItem[] Teambagitems; //每一个item
    //组队专用星星
    public UIPlayTween TeamStarsPlayTween;
    /// <summary>
    /// Percent exp bonus shown in addExpLable. UpdateFriendMsg and UpdateMenpeiMsg each add 10
    /// once, and OnDisable resets it.
    /// </summary>
    private int _addExp = 0;

    /// <summary>
    /// Grows through _updateGetEXP until clearLeveExp sets it back to zero.
    /// </summary>
    private int _expLevelExp;
    public int expLevelExp { get { return _expLevelExp; } }
    #endregion

    /// <summary>
    /// Read by LeaveTo; set by the tower branches and by showfail.
    /// </summary>
    private bool IsTower;
    private bool TONext;
    private bool _isZuDui;
    /// <summary>
    /// Set by SetLeveTpid and set to -1 on disable. The simple failure path uses it instead of the
    /// finished level's tpid.
    /// </summary>
    private int nowLeveTpid;

    /// <summary>
    /// Fills the static label text of all three pages once, before the panel is first enabled.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < Simplelabs.Length; i++)
        {
            Simplelabs[i].text = SystemManager.database.GetLanguagePark("copyendpanel", "copyendsimple"+i);
        }
        
        for (int i = 0; i < Towerlabs.Length; i++)
        {
            Towerlabs[i].text = SystemManager.database.GetLanguagePark("copyendpanel", "copyendtower" + i);
        }

        for (int i = 0; i < Teamlabs.Length; i++)
        {
            Teamlabs[i].text = SystemManager.database.GetLanguagePark("copyendpanel", "copyendteam" + i);
        }
    }

    /// <summary>
    /// ContextMenu lets this be run from the inspector to rebuild four slots 85 apart under
    /// ItemParent.
    /// </summary>
    [ContextMenu("creatckbag")]
    public void creatckbag()
    {
        // Clearing the field first makes the following check always true, so each call destroys
        // the old children and builds fresh slots.
        bagitems = null;
        NGUITools.DestroyChildren(ItemParent.transform);
        if (bagitems == null || bagitems.Length == 0)
        {
            bagitems = CreateGuiBagItems(ItemParent.transform, 4, 85);
        }
    }

    /// <summary>
    /// Clones templateBg `column` times in a row under tf at x = width * i, each with an empty
    /// icon. Example: column 4, width 85 gives x = 0, 85, 170, 255.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        var retItems = new GuiBagItem[column];
        var tempVec3 = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            GameObject item = GameObject.Instantiate(templateBg.gameObject);
            // Parent is set before localPosition so that the offset is relative to tf.
            item.transform.parent = tf;
            tempVec3.x = width * i;
            item.transform.localPosition = tempVec3;
            item.transform.localScale = Vector3.one;
            item.transform.GetComponent<GuiBagItem>().Maincreat();
            item.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            retItems[i] = item.transform.GetComponent<GuiBagItem>();
        }
        return retItems;
    }

    /// <summary>
    /// Only positive amounts are added; zero or negative exp leaves the total unchanged.
    /// </summary>
    public void _updateGetEXP(int exp)
    {
        if (exp > 0)
        {
            _expLevelExp += exp;
        }
    }
    public void clearLeveExp()
    {
        _expLevelExp = 0;
    }
    private uint _id;
    private bool _isSend = false;
    /// <summary>
    /// 发送协议给服务器，60
    /// </summary>
    public void SendPly_msg60(uint id)
    {
        endTm = NetSocket.Connection.cur_server_tm / 1000 + 2;
        _id = id;
        _isSend = true;
    }
    /// <summary>
    /// Frame time accumulated toward the once-a-second team button refresh.
    /// </summary>
    private float restTm = 0;
    private long endTm;
    private long now_tm;
    /// <summary>
    /// Team mode handles the delayed message and the button refresh. Every other mode handles
    /// rotation, the `_remainTime` countdown and the `exitTime` countdown.
    /// </summary>
    void Update()
    {
        #region 组队

        if (_isZuDui)
        {

            if (_isSend)
            {
                now_tm = NetSocket.Connection.cur_server_tm / 1000;
                // Strictly greater, so the send happens at least two whole seconds after
                // SendPly_msg60.
                if (now_tm > endTm)
                {
                    // Cleared before sending so the message goes out exactly once per
                    // SendPly_msg60 call.
                    _isSend = false;
                    NetSocket.Request.c2s_ply_msg msg = new NetSocket.Request.c2s_ply_msg();
                    msg.tp = 60;
                    msg.id = _id;
                    NetworkManager.ClientHandle.Send(msg);
                }
            }

            restTm += Time.deltaTime;
            if (restTm > 1.0f)
            {
                // Reset to zero instead of subtracting one, so any time past the second is
                // dropped.
                restTm = 0;

                SetButtonState();
            }
        }
        #endregion 组队
        #region 旧UI特殊表现
        else
        {
            // Rotation gains 4 degrees on Z about once per real second. It is only accumulated
            // here.
            if (Time.realtimeSinceStartup - gap > 1)
            {
                gap = Time.realtimeSinceStartup;
                Rotation += new Vector3(0, 0, 4);
            }
            if (_remainTime > 0)
            {
                // Seconds left until the deadline. Example: `_remainTime` 1005 and a server time
                // of 1,000,500 ms (1000 s) give 5.
                var time = _remainTime - (NetSocket.Connection.cur_server_tm / 1000);

                if (SimplePage.activeSelf)
                {
                    // Negative values are never written, so the uint cast only sees non-negative
                    // numbers.
                    if (time >= 0)
                        RemainTime.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "leaveBySecond"), ((uint)time).ToString());
                }
                else if (TowerPage.activeSelf)
                {
                    if (time >= 0)
                        TowerRemainTime.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "leaveBySecond"), ((uint)time).ToString());
                }

                // On reaching zero, leaves the level and clears the deadline so that OnClickExit
                // runs only once.
                if (time <= 0)
                {
                    OnClickExit();
                    _remainTime = 0.0f;
                }
            }
            if (exitTime > 0)
            {
                exitTime -= Time.deltaTime;
                if (exitTime < 0 && exitTime != 0)
                {
                    exitTime = 0.0f;
                    OnClickExit();
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Each load callback assigns its texture only when it is non-null. The "successbg" texture
    /// serves both the simple and tower win backgrounds.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        //砖石赠送经验
        Teamlabs[3].text = SystemManager.database.GetLanguagePark("copyendpanel", "copyendteam3");

        LuaHelper.LoadTexture("successbg2", (tex) => 
        {
            if (tex != null) teamBg.mainTexture = tex; 
        });
        LuaHelper.LoadTexture("successbg", (tex) => 
        { 
            if (tex != null) 
            {
                WinObj.GetComponent<UITexture>().mainTexture = tex;
                towerWinBg.mainTexture = tex;
            } 
        });
        LuaHelper.LoadTexture("failbg", (tex) => 
        { 
            if (tex != null) 
            {
                LoseObj.GetComponent<UITexture>().mainTexture = tex;
                towerLoseBg.mainTexture = tex;
            } 
        });
    }

    /// <summary>
    /// Clears the team bonus counters and flags so the next result starts with no bonus, hides all
    /// pages, and releases the three textures loaded in OnEnable.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        nowLeveTpid = -1;

        _friendCount = 0;
        _menpeiFriendCount = 0;
        _addExp = 0;

        _isAddMenPeiCount = false;
        _isAddFrdCount = false;
        TowerPage.SetActive(false);
        SimplePage.SetActive(false);
        ZuDuiPage.SetActive(false);

        teamPart1.SetActive(true);
        teamPart2.SetActive(false);

        LuaHelper.UnloadObject("successbg2", false);
        LuaHelper.UnloadObject("successbg", false);
        LuaHelper.UnloadObject("failbg", false);
    }

    public bool GetToNext()
    {
        return TONext;
    }

    public void SetToNext(bool flag)
    {
        this.TONext = flag;
    }

    /// <summary>
    /// Entry point when a level finishes. It either hides the panel and leaves, or picks a layout
    /// from the level type and the win flag.
    /// </summary>
    public void OnLevelFinish(cfg_level_lvl lvlConf, NetSocket.Request.s2c_lvl_fin data)
    {
        // Nothing is shown for a cut-scene map.
        if (MapManager.Instance.IsCurmapCutSceneMap(false)) return;

        IsTower = false;
        //王者争霸 单元 和 奇遇 角色大厅 在这两种场景完成后界面不显示
        var coconfig_hide = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("need_hide_suc_ltpid");
        // Both lists hold level tpids read from client config; a missing list counts as no match.
        var expHideConfigList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("judgment");
        bool isExpLevel = false;
        if (expHideConfigList != null && expHideConfigList.IndexOf(lvlConf.tpid) > -1)
        {
            isExpLevel = true;
        }
        bool isHide = false;
        if (coconfig_hide != null && coconfig_hide.IndexOf(lvlConf.tpid) > -1)
        {
            isHide = true;
        }
        // After 4000 ms the level is left without showing the panel. Exp levels first register an
        // out-level action that shows the fb exp info, so that it runs when OutLevel is called.
        if (isHide || isExpLevel)
        {
            TimerHeap.AddTimer(4000, 0, () =>
            {
                if (isExpLevel)
                {
                    //如果是运营活动场景，需要先SetOutLevelAction  和   ShowFbExpInfo
                    GameDataManager.levelData.SetOutLevelAction(() => 
                    {
                        GUIManager.MainGUIPanel.ShowFbExpInfo(true);
                    });
                    isExpLevel = false;
                }
                GameDataManager.levelData.OutLevel();
            });

            // Returning here means levelWin and the failure branches never see isHide as true.
            return;
        }

        GUIManager.CopyGuidePanel.ShowPad(false);
        GUIManager.MainGUIPanel.ShowPad(false);
        GUIManager.MainGUIPanel.ShowMinMap(true);

        bool ischallengelvl = CfgDatabase.clientGeneralConfig.GetHidAllUI(lvlConf.tpid);

        // Both flags are stored in fields because levelWin, setAward and Update read them later.
        _isZuDui = _IsZuiDuiFB(lvlConf.tpid);
        _isSingleBoss = _IsSingleBoss(lvlConf.tpid);


        //王者争霸
        if (_isSingleBoss)
        {
            if (_isSingleBossTimeOut)
            {
                data.real_win = false;
            }
            else
            {
                data.real_win = true;
            }
        }
        LoseHideExp.gameObject.SetActive(false);
        // A win is shown 2000 ms later through levelWin. A loss falls through the branches below
        // at once, in this order: tower, challenge, team, simple.
        if (data.real_win)
        {
            TimerHeap.AddTimer(2000, 0, () =>
            {
                levelWin(lvlConf, data, isHide, ischallengelvl);
            });
        }
        else
        {
            var tempConf = CfgDatabase.svrLevelConfig.get_levelmis_data((uint)lvlConf.tpid);
            if (tempConf != null
                && !isHide)
            {
                //挑战爬塔
                IsTower = true;
                TowerPage.SetActive(true);
                ShowPad(true);
                //加载表格
                TowerItemsParent.gameObject.SetActive(false);
                // close_tm is used as the absolute deadline in seconds for Update's countdown.
                _remainTime = data.close_tm;
                TowerlevelBtn.transform.localPosition = new Vector3(-3, -113, 0);
                TowerlevelBtn.SetActive(true);
                TowerToNextBtn.SetActive(false);

                TowerItemsParent.gameObject.SetActive(false);

                // A tower failure shows no reward items, only the failure text.
                failLabel.gameObject.SetActive(true);
                failLabel.text = SystemManager.database.GetLanguagePark("newpanel", "lvlFail");
                
                Win_word.SetActive(false);
                Lose_word.SetActive(true);
            }
            else if (ischallengelvl)
            {
                TowerPage.SetActive(true);
                ShowPad(true);
                //加载表格
                TowerItemsParent.gameObject.SetActive(false);
                _remainTime = data.close_tm;
                TowerlevelBtn.transform.localPosition = new Vector3(-3, -113, 0);
                TowerlevelBtn.SetActive(true);
                TowerToNextBtn.SetActive(false);
                //更改奖励展示
                TowerItemsParent.gameObject.SetActive(true);
                failLabel.gameObject.SetActive(true);
                failLabel.text = SystemManager.database.GetLanguagePark("scriptenter", "loseLabel");

                Win_word.SetActive(false);
                Lose_word.SetActive(true);
                // A challenge failure lists the lose_awd items of config entry 1.
                setPvpAward((uint)lvlConf.tpid, data.real_win);
            }
            else if (_isZuDui)
            {
                ShowPad(true);
                TowerPage.SetActive(false);
                SimplePage.SetActive(false);
                ZuDuiPage.SetActive(true);
                // initTeamMsg must run first because it builds `_teamData`, which the friend and
                // clan counts read. The final SetAddStarSlid(false) sets the slider back to 0
                // after the award and bonus steps.
                initTeamMsg();

                UpdateFriendMsg();
                UpdateMenpeiMsg();
                SetButtonState();

                setTeamAward(false);
                SetEndMsg();
                SetAddStarSlid(false);
            }
            else
            {
                // The simple failure reads nowLeveTpid rather than lvlConf.tpid, so SetLeveTpid
                // must have been called for this level.
                SetSimpleWinOrLose (false);
            }
        }
        // Runs on both outcomes, before the deferred levelWin has shown anything on a win.
        GUIManager.MainGUIPanel.ShowPad(false);
        GUIManager.pad_CopyMap.reflushPageData(0);
    }

    /// <summary>
    /// Does nothing when the current level is null at the moment the 2-second timer fires.
    /// Otherwise it hides all pages and shows one win layout.
    /// </summary>
    private void levelWin(cfg_level_lvl lvlConf, NetSocket.Request.s2c_lvl_fin data, bool isHide, bool ischallengelvl)
    {
        if (GameDataManager.levelData._cur_level != null)
        {
            // All pages are hidden first so that only the chosen layout stays visible.
            TowerPage.SetActive(false);
            SimplePage.SetActive(false);
            ZuDuiPage.SetActive(false);

            cfg_level_lvlmis tempConf = CfgDatabase.svrLevelConfig.get_levelmis_data((uint)lvlConf.tpid);
            if (tempConf != null
                && !isHide)
            {
                //挑战爬塔
                IsTower = true;
                TowerPage.SetActive(true);
                ZuDuiPage.SetActive(false);
                ShowPad(true);
                //加载表格
                _remainTime = data.close_tm;
                TowerlevelBtn.transform.localPosition = new Vector3(-105, -200, 0);
                TowerlevelBtn.SetActive(true);
                TowerToNextBtn.SetActive(true);
                // For the tower level with chapter 9 and idx 17, the next button is hidden and the
                // leave button is moved right.
                if (tempConf.chapter == 9 && tempConf.idx == 17)
                {
                    TowerToNextBtn.SetActive(false);
                    TowerlevelBtn.transform.localPosition = new Vector3(7, -200, 0);
                }

                TowerItemsParent.gameObject.SetActive(true);
                failLabel.gameObject.SetActive(false);

                Win_word.SetActive(true);
                Lose_word.SetActive(false);

                setToweAward((uint)lvlConf.tpid);
            }
            else if (ischallengelvl)
            {
                TowerPage.SetActive(true);
                ZuDuiPage.SetActive(false);
                ShowPad(true);
                //加载表格
                _remainTime = data.close_tm;
                TowerlevelBtn.transform.localPosition = new Vector3(20, -113, 0);
                TowerlevelBtn.SetActive(true);
                TowerToNextBtn.SetActive(false);

                TowerItemsParent.gameObject.SetActive(true);
                failLabel.gameObject.SetActive(false);

                Win_word.SetActive(true);
                Lose_word.SetActive(false);
                setPvpAward((uint)lvlConf.tpid, data.real_win);
            }
            else if (_isZuDui)
            {
                ShowPad(true);
                TowerPage.SetActive(false);
                SimplePage.SetActive(false);
                ZuDuiPage.SetActive(true);
                initTeamMsg();

                UpdateFriendMsg();
                UpdateMenpeiMsg();

                setTeamAward(true);
                SetButtonState();


                SetEndMsg();

                // Only the team win replays the star tweens; the team failure path does not.
                ResetTeamUITween();
            }
            else if (!isHide)
            {
                SetSimpleWinOrLose(true);
                // Example: end_tm 5000 and tm 10 give a start of 5000 - 600 = 4400.
                _startTm = GameDataManager.levelData._cur_level.end_tm - lvlConf.tm * 60;
                _remainTime = data.close_tm;
                ResetUITween();
            }
        }
    }

    /// <summary>
    /// Rewinds each star's scale tween and the position tween at the same index, then plays the
    /// whole group forward.
    /// </summary>
    private void ResetUITween()
    {
        TweenScale[] scales = starParent.GetComponentsInChildren<TweenScale>();
        TweenPosition[] pos = starParent.GetComponentsInChildren<TweenPosition>();
        for (int i = 0; i < scales.Length; i++)
        {
            scales[i].ResetToBeginning();
            pos[i].ResetToBeginning();
        }
        StarsPlayTween.Play(true);
    }

    /// <summary>
    /// True when the tpid is in the "zuduilevel" config list, which marks a team level.
    /// </summary>
    private bool _IsZuiDuiFB(int ltpid)
    {
        return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("zuduilevel",ltpid);
    }
    private bool _IsSingleBoss(int ltpid)
    {
        return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("singleboss",ltpid);
    }

    /// <summary>
    /// Win shows the simple page with awards and star tweens. Loss either shows the tower-style
    /// challenge failure or the simple failure page with a 4-second auto exit.
    /// </summary>
    private void SetSimpleWinOrLose(bool flag)
    {
        if (flag)/*胜利*/
        {
            IsTower = false;
            TowerPage.SetActive(false);
            ZuDuiPage.SetActive(false);
            SimplePage.SetActive(true);
            setAward(flag);
            ShowPad(true);
            ResetUITween();
            WinObj.SetActive(true);
            LoseObj.SetActive(false);
            LoseHide.SetActive(true);
            loseLabel.gameObject.SetActive(false);
        }
        else/*失败*/
        {
            // Uses nowLeveTpid, which OnDisable sets to -1, to decide whether this failure uses
            // the challenge layout.
            bool ishidAll = CfgDatabase.clientGeneralConfig.GetHidAllUI(nowLeveTpid);
            if (ishidAll)
            {
                TowerPage.SetActive(true);
                ZuDuiPage.SetActive(false);
                ShowPad(true);
                //加载表格
                TowerItemsParent.gameObject.SetActive(false);
                // Auto exit 5 seconds from now, in the same seconds unit Update compares against.
                _remainTime = NetSocket.Connection.cur_server_tm / 1000 + 5;
                TowerlevelBtn.transform.localPosition = new Vector3(20, -113, 0);
                TowerlevelBtn.SetActive(true);
                TowerToNextBtn.SetActive(false);

                TowerItemsParent.gameObject.SetActive(true);
                failLabel.gameObject.SetActive(true);
                failLabel.text = SystemManager.database.GetLanguagePark("scriptenter", "loseLabel");

                Win_word.SetActive(false);
                Lose_word.SetActive(true);
                setPvpAward((uint)nowLeveTpid, flag);
            }
            else
            {
                IsTower = false;
                TowerPage.SetActive(false);
                ZuDuiPage.SetActive(false);
                SimplePage.SetActive(true);
                ShowPad(true);
                WinObj.SetActive(false);
                LoseObj.SetActive(true);
                setAward(flag);
                LoseHide.SetActive(false);
                loseLabel.text = SystemManager.database.GetLanguagePark("scriptenter", "loseLabel");
                loseLabel.gameObject.SetActive(true);
                _remainTime = NetSocket.Connection.cur_server_tm / 1000 + 4;
                // Marks the player dead; OnClickNextTower clears this flag.
                isdead = true;
            }
        }
    }

    public void SetLeveTpid(int tempTpid)
    {
        nowLeveTpid = tempTpid;
    }

    /// <summary>
    /// Picks one reward row for the simple page. The time-based row comes first, then the win or
    /// lose rows may replace it; up to three slots are shown, in the order exp, gold, first item.
    /// </summary>
    private void setAward(bool isWin)
    {
        var lvlConf = GameDataManager.levelData.get_curr_lvl_conf();
        if (lvlConf == null) return;
        var diff = GameDataManager.levelData.current_diff;
        // The current difficulty selects the config entry whose reward rows are read.
        var conf = lvlConf.diff_lvl[(int)diff];

        if (bagitems == null || bagitems.Length == 0)
        {
            // Created through GuiBagItemTools: 3 slots 85 apart, matching the at most three
            // rewards shown below.
            bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, 3, 85);
        }

        int exp = 0;
        int gold = 0;
        List<cfg_level_awd_tm_itm> itmBase = null;
        if (conf.score_awd_tm.Count > 0)
        {
            starParent.SetActive(true);
            var config = conf.score_awd_tm;

            // Sorted by ascending tm, so the first row with tm at or above the elapsed time is the
            // tightest threshold met. Example: thresholds 60, 120, 180 and 90 s elapsed pick row 1
            // and SetStar(1). Past every threshold, no row is picked.
            config.Sort((small, big) => small.tm - big.tm);

            // Seconds elapsed since the level started: server seconds minus (end_tm minus tm
            // minutes).
            double time = (double)(NetSocket.Connection.cur_server_tm / 1000) - (GameDataManager.levelData._cur_level.end_tm - lvlConf.tm * 60);
            for (int i = 0; i < config.Count; i++)
            {
                var value = config[i].tm;
                if (time <= value)
                {
                    SetStar(i);
                    exp = config[i].exp  ;
                    gold = config[i].gld;
                    itmBase = config[i].itm;
                    break;
                }
            }
        }
        else
        {
            starParent.SetActive(false);
        }
        if (isWin)
        {
            // A single-boss win always takes row 0's rewards. Stars come from time and health
            // instead, with && binding tighter than ||. Example: tm0 60, tm1 120, 70 s elapsed, hp
            // 800 of 1000 gives star 1; 130 s elapsed gives star 2.
            if (_isSingleBoss && conf.score_awd_tm.Count > 0)
            {
                var config = conf.score_awd_tm;
                exp = config[0].exp;
                gold = config[0].gld;
                itmBase = config[0].itm;
                if (conf.win_awd.Count > 0)
                {
                    //星星显示
                    SetStar(0);
                }
                else
                {
                    int star = 0;
                    double time = (double)(NetSocket.Connection.cur_server_tm / 1000) - (GameDataManager.levelData._cur_level.end_tm - lvlConf.tm * 60);
                    if (PlayerManager.characterInfo.hp < PlayerManager.characterInfo.max_hp / 2 && time > config[0].tm || time > config[1].tm)
                    {
                        star = 2;
                    }
                    else if (time > config[0].tm || PlayerManager.characterInfo.hp < PlayerManager.characterInfo.max_hp / 2)
                    {
                        star = 1;
                    }
                    SetStar(star);
                }

            }
            else if (conf.win_awd.Count > 0)
            {
                var config = conf.win_awd;
                SetStar(0);
                exp = config[0].exp;
                gold = config[0].gld;
                itmBase = config[0].itm;
            }
        }
        else
        {
            if (conf.lose_awd.Count > 0)
            {
                var config = conf.lose_awd;
                // A loss with a lose row passes 3 to SetStar, which greys every star numbered
                // below 3.
                SetStar(3);
                exp = config[0].exp;
                gold = config[0].gld;
                itmBase = config[0].itm;
            }
        }

        // Every slot is hidden before the chosen rewards switch some back on.
        foreach (var item in bagitems)
        {
            item.gameObject.SetActive(false);
        }

        // When no row supplied an item list, no slot is shown, even if exp or gold are non-zero.
        if (itmBase != null)
        {
            int index = 0;
            if (exp > 0)
            {
                bagitems[index].gameObject.SetActive(true);
                // Exp always takes the first free slot under id 454, gold the next under 453, then
                // the first listed item.
                bagitems[index].SetValue(454);
                bagitems[index].SetItemNum(exp);
                index++;
            }
            if (gold > 0)
            {
                bagitems[index].gameObject.SetActive(true);
                bagitems[index].SetValue(453);
                bagitems[index].SetItemNum(gold);
                index++;
            }
            if (itmBase.Count > 0)
            {
                bagitems[index].gameObject.SetActive(true);
                bagitems[index].SetValue(itmBase[0].id);
                bagitems[index].SetItemNum(itmBase[0].cnt);
            }
        }
    }

    /// <summary>
    /// Reads the win or lose row of diff_lvl entry 1 for this level and shows all of its items in
    /// the tower slots. A missing level config returns without touching the slots.
    /// </summary>
    private void setPvpAward(uint id, bool isWin)
    {
        cfg_level_lvl cfg = CfgDatabase.svrLevelConfig.get_level_data(id);
        if (cfg == null) return;

        List<cfg_level_awd_tm_itm> itm1 = new List<cfg_level_awd_tm_itm>();

        List<cfg_level_awd_tm_itm> itm = new List<cfg_level_awd_tm_itm>();
        if (cfg.diff_lvl.Count > 0)
        {
            if (isWin)
            {
                if (cfg.diff_lvl[1].win_awd.Count > 0)
                {
                    itm = cfg.diff_lvl[1].win_awd[0].itm;
                }
                else
                {
                    itm = null;
                }
            }
            else
            {
                if (cfg.diff_lvl[1].lose_awd.Count > 0)
                {
                    itm = cfg.diff_lvl[1].lose_awd[0].itm;
                }
                else
                {
                    itm = null;
                }
            }
        }

        if (itm != null)
        {
            if (itm.Count > 0)
            {
                itm1 = itm;
            }
        }

        // Child i shows item i, so the number of children under TowerItemsParent caps how many
        // items can be shown.
        for (int i = 0; i < itm1.Count; i++)
        {
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetValue(itm1[i].id);
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetItemNum(itm1[i].cnt);
        }

        // Leftover children are cleared with SetValue(null) so that items from an earlier result
        // do not remain.
        for (int i = itm1.Count; i < TowerItemsParent.childCount; i++)
        {
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetValue(null);
        }
    }

    /// <summary>
    /// Shows the level's fin_awd items in the tower slots, clearing any children beyond the item
    /// count.
    /// </summary>
    private void setToweAward(uint id)
    {
        cfg_level_lvl cfg = CfgDatabase.svrLevelConfig.get_level_data(id);
        if (cfg == null) return;

        List<cfg_level_itm> itm1 = new List<cfg_level_itm>();

        var itm = cfg.fin_awd.itm;
        if (itm.Count > 0)
        {
            itm1 = itm;
        }

        for (int i = 0; i < itm1.Count; i++)
        {
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetValue(itm1[i].id);
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetItemNum(itm1[i].cnt);
        }

        for (int i = itm1.Count; i < TowerItemsParent.childCount; i++)
        {
            TowerItemsParent.GetChild(i).GetComponent<GuiBagItem>().SetValue(null);
        }
    }

    /// <summary>
    /// A star sprite gets the lit sprite when the number after "star" in its name is at or above
    /// count, and the grey one otherwise. Example: stars star1, star2, star3 with count 2 grey
    /// star1 and light the other two.
    /// </summary>
    private void SetStar(int count)
    {
        UISprite[] stars = starParent.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i].name.Replace("star", string.Empty).ToInt() >= count)
            {
                stars[i].spriteName = "星星";
            }
            else
            {
                stars[i].spriteName = "星星灰";
            }
            // This check sits inside the loop, so with count 2 StartStrongerScale is called once
            // per star sprite.
            if (count == 2)
            {
                GUIManager.MainGUIPanel.StartStrongerScale();
            }
        }
    }

    public void UpdateInfo()
    {
    }

    /// <summary>
    /// Plays the click sound, then leaves the level.
    /// </summary>
    public void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
        GameDataManager.levelData.OutLevel();
    }

    /// <summary>
    /// Checks the next tower level's requirement: the min of the first attchk on its first
    /// difficulty. Only when the player's level meets it are TONext set, isdead cleared and the
    /// guide panel told "onNextLvl". The level is left either way.
    /// </summary>
    public void OnClickNextTower()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");

        Variant towerLvlData = GUIManager.pad_CopyMap.Get_towerLvlData();
        cfg_level_lvl tempLvl = CfgDatabase.svrLevelConfig.get_level_data(towerLvlData["tpid"]._uint);

        bool canNext = false;
        if (tempLvl != null)
        {
            var needlv = tempLvl.diff_lvl.ValueList[0].attchk[0].min;
            if (PlayerManager.characterInfo.level >= needlv)
            {
                canNext = true;
            }
        }

        if (canNext)
        {
            this.SetToNext(true);
            GUIManager.CopyEndPanel.isdead = false;
            GUIManager.CopyGuidePanel.loseCallback("onNextLvl", null);
        }
        GameDataManager.levelData.OutLevel();
    }

    /// <summary>
    /// 逃离界面并打开闯关界面
    /// </summary>
    public bool LeaveTo()
    {
        if (IsTower)
        {
            if (!TONext)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// 1为爬塔失败，2为简易失败
    /// </summary>
    /// <param name="isShow"></param>
    /// <param name="fail"></param>
    public override void ShowPad(bool isShow, int fail = 0)
    {
        base.ShowPad(isShow);
        if (isShow && fail == 1)
        {
            // showfail calls ShowPad(true) with the default code 0, so this does not loop back.
            showfail();
        }
        if (isShow && fail == 2)
        {
            showfail2();
        }

    }

    /// <summary>
    /// Tower failure layout with a 15-second auto exit and no reward items.
    /// </summary>
    public void showfail()
    {
        //挑战爬塔
        IsTower = true;
        TowerPage.SetActive(true);
        ShowPad(true);


        //加载表格
        _remainTime = NetSocket.Connection.cur_server_tm / 1000 + 15;
        TowerItemsParent.gameObject.SetActive(false);
        TowerlevelBtn.transform.localPosition = new Vector3(5, -113, 0);
        TowerlevelBtn.SetActive(true);
        TowerToNextBtn.SetActive(false);


        TowerItemsParent.gameObject.SetActive(false);
        failLabel.gameObject.SetActive(true);
        failLabel.text = SystemManager.database.GetLanguagePark("newpanel", "lvlFail");

        Win_word.SetActive(false);
        Lose_word.SetActive(true);
    }

    public void showfail2()
    {
        SetSimpleWinOrLose(false);
    }

    /// <summary>
    /// 组队专用，2012-11-27 创立，所有功能
    /// </summary>
    #region 组队
    private List<team_teammate> _teamData;

    private int _friendCount = 0;
    private int _menpeiFriendCount = 0;
    /// <summary>
    /// Set from outside before OnLevelFinish, where it decides the single-boss outcome.
    /// </summary>
    public bool _isSingleBossTimeOut;
    private bool _isSingleBoss;

    public bool isdead;
    /// <summary>
    /// These flags let the friend and clan bonuses each apply at most once per showing; OnDisable
    /// clears them.
    /// </summary>
    private bool _isAddFrdCount = false;
    private bool _isAddMenPeiCount = false;

    /// <summary>
    /// 初始化玩家数据
    /// </summary>
    private void initTeamMsg()
    {
        addSlider.value = 0.0f;
        utilityTiem.text = SystemManager.database.GetLanguagePark("newpanel", "passTime");
        _teamData = new List<team_teammate>();
        for (int i = 0; i < GameDataManager.teamData.TeamPlayNum(); i++)
        {
            team_teammate tm = GameDataManager.teamData.teamdata[i];
            if (tm.cid != PlayerManager.characterInfo.cid)
                _teamData.Add(tm);
        }
        for (int i = 0; i < TeamPlayerItems.Length; i++)
        {
            TeamPlayerItems[i].SetPlayerData(null);
        }
        if (_teamData != null)
        {
            for (int i = 0; i < _teamData.Count; i++)
            {
                TeamPlayerItems[i].SetPlayerData(_teamData[i]);
            }
        }



    }

    private void SetEndMsg()
    {
        plyLv.text = "Lv " + PlayerManager.characterInfo.level;
        // Cast to float so that the exp ratio is not rounded down to 0 by integer division.
        plyExpSlider.value = PlayerManager.characterInfo.exp / (float)PlayerManager.characterInfo.max_exp_;
    }

    private void ResetTeamUITween()
    {
        TweenScale[] scales = TeamStarParent.GetComponentsInChildren<TweenScale>();
        TweenPosition[] pos = TeamStarParent.GetComponentsInChildren<TweenPosition>();
        for (int i = 0; i < scales.Length; i++)
        {
            scales[i].ResetToBeginning();
            pos[i].ResetToBeginning();
        }
        TeamStarsPlayTween.Play(true);
    }

    /// <summary>
    /// Same row selection as setAward, but for the team page with up to 10 slots: exp, gold, then
    /// as many as 8 items. The elapsed time is shown on a win, and every slot is hidden when the
    /// team has no copy count left.
    /// </summary>
    private void setTeamAward(bool isWin)
    {
        var lvlConf = GameDataManager.levelData.get_curr_lvl_conf();
        if (lvlConf == null) return;
        var diff = GameDataManager.levelData.current_diff;
        var conf = lvlConf.diff_lvl[(int)diff];
        // Slider value before this method's star calls, restored in the win_awd case so that lit
        // stars are not counted twice.
        float sliderBase = addSlider.value;
        if (Teambagitems == null)
        {
            Teambagitems = GuiBagItemTools.instance.CreateGuiBagItems(TeamParent.transform, 10, 75);
        }

        int exp = 0;
        int gold = 0;
        List<cfg_level_awd_tm_itm> itmBase = null;

        if (conf.score_awd_tm.Count > 0)
        {
            TeamStarParent.SetActive(true);
            var config = conf.score_awd_tm;
            config.Sort((small, big) => small.tm - big.tm);

            // Elapsed seconds since the level started, computed as in setAward and cast to uint
            // for the time label.
            double time = (double)(NetSocket.Connection.cur_server_tm / 1000) - (GameDataManager.levelData._cur_level.end_tm - lvlConf.tm * 60);
            if (isWin)
            {
                utilityTiem.text = SystemManager.database.GetLanguagePark("newpanel", "passTime2")+UIUtility.get_time((uint)time,true,true);
            }
            else
            {
                utilityTiem.text = SystemManager.database.GetLanguagePark("newpanel", "passFail");
            }
            for (int i = 0; i < config.Count; i++)
            {
                var value = config[i].tm;
                if (time <= value)
                {
                    SetTeamStar(i);
                    exp = config[i].exp;
                    gold = config[i].gld;
                    itmBase = config[i].itm;
                    break;
                }
            }
        }
        else
        {
            TeamStarParent.SetActive(false);
        }
        if (isWin)
        {
            if (conf.win_awd.Count > 0)
            {
                var config = conf.win_awd;
                // Drops the increments from the time-row SetTeamStar call; SetTeamStar(0) then
                // adds them again for every lit star.
                addSlider.value = sliderBase;
                SetTeamStar(0);
                exp = config[0].exp;
                gold = config[0].gld;
                itmBase = config[0].itm;
            }
        }
        else
        {
            if (conf.lose_awd.Count > 0)
            {
                var config = conf.lose_awd;
                exp = config[0].exp;
                gold = config[0].gld;
                itmBase = config[0].itm;
            }
            // Every team loss passes 3 to SetTeamStar, whether or not a lose row exists.
            SetTeamStar(3);
        }

        foreach (var item in Teambagitems)
        {
            item.gameObject.SetActive(false);
        }

        if (itmBase != null)
        {
            int index = 0;
            if (exp > 0)
            {
                Teambagitems[index].gameObject.SetActive(true);
                Teambagitems[index].SetValue(454);
                Teambagitems[index].SetItemNum(exp);

                // Shows exp raised by the bonus percent, with the percent in NGUI green colour
                // markup. Example: exp 200 and `_addExp` 20 read +240 (+20%).
                addExpLable.text = SystemManager.database.GetLanguagePark("itemname", "454") +
                    " +" + (exp + exp * _addExp * 0.01) + " [00FF00](+" + _addExp + "%)[-]";
                index++;
            }
            if (gold > 0)
            {
                Teambagitems[index].gameObject.SetActive(true);
                Teambagitems[index].SetValue(453);
                Teambagitems[index].SetItemNum(gold);

                index++;
            }
            if (itmBase.Count > 0)
            {
                // Two slots for exp and gold plus up to 8 items matches the 10 slots created
                // above.
                for (int i = 0; i < 8; i++)
                {
                    if (i >= itmBase.Count)
                    {
                        break;
                    }
                    Teambagitems[index + i].gameObject.SetActive(true);
                    Teambagitems[index + i].SetValue(itmBase[i].id);
                    Teambagitems[index + i].SetItemNum(itmBase[i].cnt);
                }
            }
        }

        #region 如果
        // Without a remaining copy count, all team slots are hidden, Teamlabs[3] is blanked and
        // addExpLable shows the "copyendteam5" text instead.
        if (!GUIManager.Teampanel.HasCopyCnt())
        {
            if (Teambagitems != null)
            {
                for (int i = 0; i < Teambagitems.Length; i++)
                {
                    Teambagitems[i].gameObject.SetActive(false);
                }
            }

            Teamlabs[3].text = string.Empty;
            addExpLable.text = SystemManager.database.GetLanguagePark("copyendpanel", "copyendteam5");
        }
        #endregion 
    }

    /// <summary>
    /// Lights stars by the same name-number rule as SetStar, and each lit star adds 0.2 to the
    /// bonus slider. Example: three lit stars add 0.6.
    /// </summary>
    private void SetTeamStar(int count)
    {
        UISprite[] stars = TeamStarParent.GetComponentsInChildren<UISprite>();
        for (int i = 0; i < stars.Length; i++)
        {
            if (stars[i].name.Replace("star", string.Empty).ToInt() >= count)
            {
                stars[i].spriteName = "星星";
                SetAddStarSlid(true);
            }
            else
            {
                stars[i].spriteName = "星星灰";
            }
        }
    }

    /// <summary>
    /// true adds 0.2 to the slider, false resets it to 0.
    /// </summary>
    private void SetAddStarSlid(bool iswin)
    {
        if (iswin)
        {
            addSlider.value += 0.2f;
        }
        else
        {
            addSlider.value = 0;
        }

    }

    /// <summary>
    /// Counts teammates found in buddy list 1. More than one friend adds 0.2 to the slider and 10
    /// to the bonus percent, once. `_friendCount` is not reset between calls, so until the bonus is
    /// granted or the panel is disabled, each call adds to the earlier count.
    /// </summary>
    public void UpdateFriendMsg()
    {
        if (_isAddFrdCount)
        {
            return;
        }
        if (_teamData != null)
        {
            for (int i = 0; i < _teamData.Count; i++)
            {
                if (GameDataManager.buddyData.isBuddyInList(1, _teamData[i].cid))
                {
                    _friendCount++;
                }
            }
            if (_friendCount > 1)
            {
                addSlider.value += 0.2f;
                _addExp += 10;
                _isAddFrdCount = true;
            }
        }
    }

    /// <summary>
    /// Needs the local player to be in a clan, with a non-zero clanid and a non-empty name. Then,
    /// like the friend count, more than one clan teammate grants +0.2 on the slider and +10
    /// percent, once.
    /// </summary>
    public void UpdateMenpeiMsg()
    {
        if (_isAddMenPeiCount)
        {
            return;
        }
        if (PlayerManager.characterInfo.clanid > 0 && PlayerManager.characterInfo.clanname != string.Empty && _teamData != null)
        {
            for (int i = 0; i < _teamData.Count; i++)
            {
                if (GameDataManager.clanData.isClanPly(_teamData[i].cid))
                {
                    _menpeiFriendCount++;
                }
            }
            if (_menpeiFriendCount > 1)
            {
                addSlider.value += 0.2f;
                _addExp += 10;
                _isAddMenPeiCount = true;
            }
        }
    }

    /// <summary>
    /// Asks every player slot to refresh its friend and clan buttons; Update calls this about once
    /// a second in team mode.
    /// </summary>
    public void SetButtonState()
    {
        if (TeamPlayerItems != null)
        {
            for (int i = 0; i < TeamPlayerItems.Length; i++)
            {
                TeamPlayerItems[i].SetButtonFriend();
                TeamPlayerItems[i].SetButtonMenPai();
            }
        }
    }

    /// <summary>
    /// 通过门派接收到的入队信息
    /// 直接收到入队信息
    /// </summary>
    /// <param name="msg"></param>
    public void SetInviteAdd(NetSocket.Request.s2c_ply_msg msg)
    {
        UIToolTipManager.Instance.ShowDialogTip(msg.name + SystemManager.database.GetLanguagePark("newpanel", "inviteClan") + msg.clan_name, this._yesAdd);
    }

    private void _yesAdd()
    {
        GameDataManager.clanData.agreeInvite_add_clan();
    }

    /// <summary>
    /// Switches the team page from its first part to its second.
    /// </summary>
    public void ShowPart2()
    {
        teamPart1.SetActive(false);
        teamPart2.SetActive(true);
    }
    #endregion 组队
}
