/*
 * Shows a panel of daily reward targets. Day toggles along the top pick an absolute day index,
 * level-gated tab toggles on the left pick a target category, and TargetDataTransform turns each
 * TargetData of that day and tab into a SevenChildTarget row for the middle list. Progress and
 * claim state come from the msg_seven_loginawd records in
 * GameDataManager.playerFunData.AllTargetDatas, matched to each row by day and index or by type,
 * parameter and threshold. ShowPad runs the open sequence, and selection changes flow from
 * UpTogglesValueChange through LeftButtonChange into SetLoginData. Check rebuilds the red dot
 * state in redDictionary, which CheckRedPoint and ShowRed then draw onto the top and left markers,
 * while the public Refresh methods rebuild single rows while the panel is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Pad_SevenTarget : PadBase
{
    //上面的选项
    public Transform UpToggleParent;
    public UIScrollView UpScrollView;
    /// <summary>
    /// Each toggle's name must parse as its slot index (0, 1, ...), because UpTogglesValueChange
    /// compares the name with the loop counter.
    /// </summary>
    public UIToggle[] UpToggles;
    /// <summary>
    /// One per top toggle, shown over days that are not yet open; clicking one shows a tip naming
    /// that day.
    /// </summary>
    public UIButton[] UpTipButtons;

    //左面的选项
    public Transform LeftButtonParent;
    /// <summary>
    /// The code treats a toggle's array position, its name parsed as a number, and its togSHowFlag
    /// slot as the same tab number; the first four are shown or hidden by level in CheckAllTog.
    /// </summary>
    public UIToggle[] LeftToggles;
    public UIButton[] LeftButtons;
    /// <summary>
    /// Labels come two per tab: 0-1 and 6-7 are fixed in InitLabel, 2-5 are renamed for each day by
    /// ChangeLeftTogName.
    /// </summary>
    public UILabel[] LeftTogNames;
    public SevenGoalTip GoalTipConrtrol;
    public UIButton CloseBtn;

    //中间的选项
    public Transform MiddleChildParent;
    /// <summary>
    /// Row widgets of the middle list; row i shows TargetsList[i] after SetChildControls sorts that
    /// list, and the Refresh methods rely on the same position pairing.
    /// </summary>
    public SevenChildControl[] ChildControls;
    public UILabel FinishTargetCntLabel;

    public UIButton GoalButton;
    public UILabel GoalButtonLabel;

    /// <summary>
    /// Shows either the countdown written about once a second by SetLeftTime or the activity-over
    /// text set by GetTimer.
    /// </summary>
    public UILabel CurTargetFinishLabel;
    public UITexture Bg;
    public UITexture GoalGiftBg;
    public UIButton HelpBtn;

    /// <summary>
    /// 有奖励的红点
    /// </summary>
    public GameObject[] DayReds;
    /// <summary>
    /// 左面目标的红点
    /// </summary>
    public GameObject[] TargetReds;

    /// <summary>
    /// Title texture, switched between two names by IsHalfMonth in SetTexture.
    /// </summary>
    public TextureManager TitlETextureManager;
    public UIGrid TogGrid;
    /// <summary>
    /// Moved down below the last visible left tab by CheckAllTog.
    /// </summary>
    public GameObject TogLine;

    #region 读表

    [Header("读表")]
    public UILabel giftbag;
    /// <summary>
    /// Cached in InitGameObject; scrolled back to the top whenever SetLoginData refills the list.
    /// </summary>
    UIScrollView middleScrollView;
    /// <summary>
    /// Texture names handed to each load in SetTexture and released together in OnDisable.
    /// </summary>
    List<string> TextureNames = new List<string>();
    /// <summary>
    /// Absolute day: the selected top slot plus GetDayAddIndex, so slot 0 is day 7 in a half-month
    /// event.
    /// </summary>
    uint dayIndex; //当前索引. 
    /// <summary>
    /// Tab number of the checked left toggle, parsed from its name in LeftButtonChange; the Refresh
    /// methods compare against it.
    /// </summary>
    uint type;
    /// <summary>
    /// timerAdd accumulates fixed-step time and lastTime holds its value at the last countdown
    /// refresh, which gives FixedUpdate a once-per-second update.
    /// </summary>
    float timerAdd;
    float lastTime;
    /// <summary>
    /// Cleared by GetTimer when the current day is outside the tab's open range, which stops the
    /// countdown.
    /// </summary>
    bool ShowTimer = true;
    /// <summary>
    /// Built by SetGoal and handed to GoalTipConrtrol on click or in RefreshGoals; it keeps its
    /// previous value when SetGoal receives null goals.
    /// </summary>
    GoalData goalData;


    #endregion
    /// <summary>
    /// Prefix placed in front of every row title built in TargetDataTransform.
    /// </summary>
    string A2 = "[75400d]";


    /// <summary>
    /// Whole days left after today until the tab's close day, computed in GetTimer.
    /// </summary>
    uint endDay;
    /// <summary>
    /// Joined with TargetData.Fun to form the link that unfinished target rows open.
    /// </summary>
    string OpenUIStr = "openui_";
    public UILabel TutorialBtnLabel;
    public Pad_SevenTarget()
    {
    }

    /// <summary>
    /// Visibility of left tabs 0-3 by player level, filled in CheckAllTog; the red dot code checks
    /// it so hidden tabs never light a dot.
    /// </summary>
    bool[] togSHowFlag = {true , true , true , true};
    /// <summary>
    /// Makes Check build the gift and login seen-maps only once for this instance.
    /// </summary>
    bool redGiftFirst = true;
    /// <summary>
    /// Per day, true while the gift tab (3) may still show its dot; only the current day starts
    /// true, and the flag is cleared when tab 3 is opened on that day.
    /// </summary>
    Dictionary<uint, bool> redGiftDictionary = new Dictionary<uint, bool>();
    /// <summary>
    /// The same for the login tab (0): a day's login tab keeps a dot, even with nothing claimable,
    /// until it is opened.
    /// </summary>
    Dictionary<uint, bool> redLoginDictionary = new Dictionary<uint, bool>();
    /// <summary>
    /// Day index mapped to (tab number mapped to dot on); Check rebuilds it from scratch on every
    /// call.
    /// </summary>
    Dictionary<uint, Dictionary<uint, bool>> redDictionary = new Dictionary<uint, Dictionary<uint, bool>>();
    /// <summary>
    /// Listeners are added here, once per component life, not on every enable, so they are never
    /// registered twice.
    /// </summary>
    protected override void Awake() { InitGameObject();InitLabel(); }
    // 初始化按钮与显示条信息
    public void InitGameObject()
    {
        // The middle parent's own scroll view, reset after each list refill.
        middleScrollView = MiddleChildParent.gameObject.GetComponent<UIScrollView>();
        for (int i = 0; i < UpToggles.Length; i++)
        {
            EventDelegate.Add(UpToggles[i].onChange, UpTogglesValueChange);
        }
        for (int i = 0; i < LeftButtons.Length; i++)
        {
            EventDelegate.Add(LeftButtons[i].onClick, LeftButtonChange);
        }
        EventDelegate.Add(CloseBtn.onClick, Close);
        EventDelegate.Add(GoalButton.onClick, OnclickGoalTip);
        EventDelegate.Add(HelpBtn.onClick, ShowHelp);

        for (int i = 0; i < UpTipButtons.Length; i++)
        {
            // Copies the loop counter so each closure keeps its own slot number rather than the
            // final value of i.
            var index = i;
            EventDelegate.Add(UpTipButtons[i].onClick, delegate
            {
                OnClickUpTips(index);
            });
        }
    }

    public void InitLabel()
    {
        // The login pair and the gift pair are fixed text; the two target pairs in between are set
        // per day.
        LeftTogNames[0].text = UIUtility.GetSevenActLanguage("LeftLogin");
        LeftTogNames[1].text = UIUtility.GetSevenActLanguage("LeftLogin");

        LeftTogNames[6].text = UIUtility.GetSevenActLanguage("LeftGift");
        LeftTogNames[7].text = UIUtility.GetSevenActLanguage("LeftGift");
        GoalButtonLabel.text = UIUtility.GetSevenActLanguage("GoalClickStr");
        giftbag.text = SystemManager.database.GetLanguagePark("ui_text", "targetlabel");
        TutorialBtnLabel.text = UIUtility.GetSevenActLanguage("Get");
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Textures are loaded on every enable and released again in OnDisable.
        SetTexture();
    }

    void SetTexture()
    {
        // TextureNames is passed to each load here and later to unLoadTexeures in OnDisable.
        UIUtility.LoadTexture("goalbg", GoalGiftBg, TextureNames);
        UIUtility.LoadTexture("seventargetbg", Bg, TextureNames);
        if (GameDataManager.playerFunData.IsHalfMonth)
        {
            TitlETextureManager.TextureName = "halfmonthtargetbg";
        }
        else
        {
            TitlETextureManager.TextureName = "seven_awd";
        }
        TitlETextureManager.LoadTextureNow(string.Empty);
    }
    protected override void OnDisable()
    {
        base.OnDisable();

        // Unchecking every toggle lets the next ShowPad start from a clean selection.
        for (int i = 0; i < UpToggles.Length; i++)
        {
            UpToggles[i].Set(false);
        }
        foreach (var t in LeftToggles)
        {
            t.Set(false);
        }

        UIUtility.unLoadTexeures(TextureNames);
    }

    private void FixedUpdate()
    {
        // Refreshes the countdown only after more than one second of accumulated fixed time since
        // the last refresh, not on every fixed step.
        if (ShowTimer)
        {
            timerAdd += Time.fixedDeltaTime;
            if (timerAdd - lastTime > 1)
            {
                lastTime = timerAdd;
                SetLeftTime();
            }
        }
    }

    /// <summary>
    /// Decides from the tab's open and close day whether to run the countdown. Example: opregtm 1,
    /// clregtm 7 and current day 5 give endDay 2; a current day of 8 stops the timer and shows the
    /// over text.
    /// </summary>
    public void GetTimer(uint opregtm, uint clregtm)
    {
        var curday = GameDataManager.playerFunData.GetCurDayIndex();
        if (opregtm <= curday && curday <= clregtm)
        {
            ShowTimer = true;
            // With lastTime at 0, the next FixedUpdate refreshes as soon as timerAdd is above one.
            lastTime = 0;
            endDay = clregtm - (uint)curday;
        }
        else
        {
            ShowTimer = false;
            CurTargetFinishLabel.text = UIUtility.GetSevenActLanguage("ActIsOver");
        }
    }

    /// <summary>
    /// Seconds left are the end of today (23:59:59 on the server date) plus endDay days of 86400
    /// seconds, minus now. Example: 3600 seconds before today's end with endDay 2 gives 3600 +
    /// 172800 = 176400.
    /// </summary>
    public void SetLeftTime()
    {
        // Server time is divided by 1000 to match the per-second day arithmetic below.
        Int64 now = NetSocket.Connection.cur_server_tm / 1000;
        DateTime daytime = APP.Instance.timer.ConvertIntDateTime(now);
        long endday = APP.Instance.timer.createByYMDHMS(daytime.Year, daytime.Month, daytime.Day, 23, 59, 59);
        CurTargetFinishLabel.text = UIUtility.get_word_time((uint)(endday + endDay * 24 * 3600 - now), true);
    }

    /// <summary>
    /// day表示这个数据周索引是几. AllTargetData的day是索引。
    /// </summary>
    void SetLoginData(AllTargetData data, uint day, uint type)
    {
        // Goals are recomputed first so the finished-goal label matches the data being shown.
        LoginData login = data.LoginData;
        LoginDataRes loginRes = data.LoginDataRes;
        SetGoal(data.LoginData.goal,data.LoginData.ugoal, data.LoginDataRes.loginawd_goal,data.LoginDataRes.loginawd.target);

        // Every day updates its claimed mark on the top toggles; only the selected day also
        // renames the tabs and fills the middle list.
        foreach (var c in login.allDayData)
        {
            uint i = c.Key;
            var value = c.Value;
            CheckUpIsGet(i, isAllGet(data.LoginDataRes.loginawd, i));
            if (day == i)
            {
                ChangeLeftTogName(value);

                foreach (var item in value)
                {
                    uint key = item.Key;
                    SevenTargetData targetData = item.Value;

                    // Only the entry of the selected tab is shown, and its open and close days
                    // drive the countdown.
                    if (key == type)
                    {
                        GetTimer(targetData.OpenTime, targetData.CloseTime);
                        SetChildControls(targetData, loginRes.loginawd, day);
                        // Scrolls the refilled list back to the top.
                        middleScrollView.SetDragAmount(0, 0, false);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Names tabs 1 and 2 from the day's TypeId values; if either entry is missing, the previous
    /// names stay.
    /// </summary>
    void ChangeLeftTogName(Dictionary<uint, SevenTargetData> dayValue)
    {
        if (dayValue.ContainsKey(1) && dayValue.ContainsKey(2))
        {
            LeftTogNames[2].text = UIUtility.GetSevenActLanguage("target_act_tp" + dayValue[1].TypeId);
            LeftTogNames[3].text = UIUtility.GetSevenActLanguage("target_act_tp" + dayValue[1].TypeId);
            LeftTogNames[4].text = UIUtility.GetSevenActLanguage("target_act_tp" + dayValue[2].TypeId);
            LeftTogNames[5].text = UIUtility.GetSevenActLanguage("target_act_tp" + dayValue[2].TypeId);
        }
    }

    /// <summary>
    /// A day counts as fully claimed only if its login reward and every recharge grade and target
    /// result of that day have flag 2. With no recharge or target data those two parts count as
    /// claimed, but a missing login record makes the day not claimed.
    /// </summary>
    bool isAllGet(msg_seven_loginawd dayValue, uint curDay)
    {
        var drc = GetDayGetInfo(dayValue, curDay);
        var trc = GetRechargeGetInfo(dayValue, curDay);
        var tc = GetTargetInfo(dayValue, curDay);
        return drc && trc && tc;
    }

    /// <summary>
    /// Checks every target group opened exactly on curDay; any result whose flag is not 2 makes the
    /// answer false.
    /// </summary>
    bool GetTargetInfo(msg_seven_loginawd dayValue, uint curDay)
    {
        List<msg_seven_target> t = dayValue.target;
        bool isAllGet = true;
        if (t != null)
        {
            int tCnt = 0;
            for (int i = 0; i < t.Count;i++)
            {
                if (t[i].tm.opregtm == curDay)
                {
                    for (int j = 0; j < t[i].res.Count; j++)
                    {
                        msg_seven_target_res targetRes = t[i].res[j];
                        if (targetRes.flag !=  2)
                        {
                            isAllGet = false;
                            break;
                        }
                    }
                    tCnt++;
                }
            }
        }
        return isAllGet;

    }
    /// <summary>
    /// Only the first recharge record opened on curDay is checked, then the outer loop ends.
    /// </summary>
    bool GetRechargeGetInfo(msg_seven_loginawd dayValue,uint curDay)
    {
        List<msg_seven_recharge> rc = dayValue.recharge;
        bool isAllGet = true;
        if (rc != null)
        {
            for (int i = 0; i < rc.Count; i++)
            {
                if (rc[i].opregtm == curDay)
                {
                    for (int j = 0; j < rc[i].grade.Count; j++)
                    {
                        msg_seven_recharge_grade recrge = rc[i].grade[j];
                        if (recrge.flag != 2)
                        {
                            isAllGet = false;
                            break;
                        }
                    }
                    break;
                }
            }
        }
        return isAllGet;
    }

    /// <summary>
    /// True only when a day record opened on curDay has flag 2; no match or a null list gives
    /// false.
    /// </summary>
    bool GetDayGetInfo(msg_seven_loginawd dayValue,uint curDay)
    {
        List<msg_seven_day_res> days = dayValue.day;
        bool isAllGet = false;
        if (days != null)
        {
            for (int i = 0; i < days.Count; i++)
            {
                if (days[i].opregtm == curDay)
                {
                    if (days[i].flag == 2)
                    {
                        isAllGet = true;
                        break;
                    }
                }
            }
        }

        return isAllGet;
    }

    /// <summary>
    /// Rebuilds the single login row (row 0) only while the panel is shown on the same day with tab
    /// 0 selected, then recomputes and redraws the dots.
    /// </summary>
    public void RefreshDayLoginAwd(uint day, SevenTargetData sevesnTargetData, msg_seven_loginawd info)
    {
        if (IsShow() && day == dayIndex && type == 0)
        {
            if ((ChildControls != null) && (ChildControls.Length > 0))
            {
                ChildControls[0].SetTarget(TargetDataTransform(sevesnTargetData.TargetsList[0], info, day));
            }
            CheckRedPoint();
            ShowRed(day);//兼容以前的，多添加这个代码段
        }
    }

    /// <summary>
    /// Recharge rows also live under tab 0; the row whose Idx equals Index is rebuilt in place at
    /// the same list position.
    /// </summary>
    public void RefreshRechargeLoginAwd(uint day, SevenTargetData sevesnTargetData, msg_seven_loginawd info, int Index)
    {
        if (IsShow() && day == dayIndex && type == 0 && (ChildControls != null) && (ChildControls.Length > 0))
        {
            for (int i = 0; i < sevesnTargetData.TargetsList.Count; i++)
            {
                if (sevesnTargetData.TargetsList[i].Idx == Index)
                {
                    ChildControls[i].SetTarget(TargetDataTransform(sevesnTargetData.TargetsList[i], info, day));
                    CheckRedPoint();
                    ShowRed(day);
                }
            }
        }
    }

    /// <summary>
    /// Gift rows live under tab 3 and are matched by Idx, as recharge rows are.
    /// </summary>
    public void RefreshMarkLoginAwd(uint day, SevenTargetData sevesnTargetData, msg_seven_loginawd info, uint Index)
    {
        if (IsShow() && day == dayIndex && type == 3 && (ChildControls != null) && (ChildControls.Length > 0))
        {
            for (int i = 0; i < sevesnTargetData.TargetsList.Count; i++)
            {
                if (sevesnTargetData.TargetsList[i].Idx == Index)
                {
                    ChildControls[i].SetTarget(TargetDataTransform(sevesnTargetData.TargetsList[i], info, day));
                    CheckRedPoint();
                    ShowRed(day);//兼容以前的，多添加这个代码段
                }
            }

        }
    }

    /// <summary>
    /// Searches every day and tab for the first target whose Equal, Tp and AddCondition match the
    /// event, but acts only on the selected day and tab. The find flag then breaks out of the two
    /// outer loops, and the row index is the target's position in TargetsList, paired with
    /// ChildControls as SetChildControls pairs them.
    /// </summary>
    public void RefreshTargetAwd(Dictionary<uint, Dictionary<uint, SevenTargetData>> dayData, msg_seven_loginawd info, uint tp, uint equal, string par)
    {
        bool find = false;
        // Both target tabs refresh only while the panel is shown.
        if (IsShow() && (type == 2 || type == 1))
        {
            if ((ChildControls != null) && (ChildControls.Length > 0))
            {
                foreach (var x in dayData)
                {
                    uint day = x.Key;
                    var dayTargets = x.Value;
                    foreach (var y in dayTargets)
                    {
                        uint typeIndex = y.Key;
                        SevenTargetData value = y.Value;
                        for (int i = 0; i < value.TargetsList.Count; i++)
                        {
                            TargetData tdata = value.TargetsList[i];
                            if (tdata.Equal == equal && tdata.Tp == tp && tdata.AddCondition == par && dayIndex == day && typeIndex == type)
                            {
                                ChildControls[i].SetTarget(TargetDataTransform(tdata, info, day));
                                
                                CheckRedPoint();
                                ShowRed(day);
                                find = true;
                                break;
                            }

                        }
                        if(find)
                        {
                            break;
                        }
                    }
                    if(find)
                    {
                        break;
                    }
                }
            }

        }
    }

    /// <summary>
    /// 刷新每日已经周目标的目标。
    /// </summary>
    public void RefreshGoals()
    {
        // Recomputes goalData from the target data in playerFunData and pushes it into the goal
        // tip.
        if (IsShow())
        {
            //本身没数据。因为系统没有监听消息
            AllTargetData th = GameDataManager.playerFunData.AllTargetDatas;
            SetGoal(th.LoginData.goal,th.LoginData.ugoal, th.LoginDataRes.loginawd_goal, th.LoginDataRes.loginawd.target);
            GoalTipConrtrol.RefreshGoal(goalData);
        }
    }

    /// <summary>
    /// finGoal counts target results that reached their threshold on days opened up to today, and
    /// the two other counts are goal records with flag 2. The goal tip red dot shows whenever
    /// goalData says its button is not grey, reached through GUIManager.Pad_SevenTarget rather than
    /// through this instance's field.
    /// </summary>
    public void SetGoal(msg_ugoal goals,msg_ugoal ugoal, msg_seven_loginawd_goal info, List<msg_seven_target> targets)
    {
        if (goals != null)
        {
            uint finGoal = GetFinGoal(targets, (uint)GameDataManager.playerFunData.GetCurDayIndex());
            FinishTargetCntLabel.text = DebugTrace.Printf(UIUtility.GetSevenActLanguage("FinishGoalCnt"), finGoal.ToString());
            uint reGetCnt = GetgoalCnt(info.goal, 2);
            uint unreGetCnt = GetgoalCnt(info.ugoal, 2);
            goalData = new GoalData(goals,ugoal, reGetCnt, unreGetCnt, finGoal);
            GUIManager.Pad_SevenTarget.GoalTipConrtrol.Red.SetActive(!goalData.ShowBtnGrey);
        }
    }

    /// <summary>
    /// Example: groups opened on day 1 and day 3 with today 2, and results 5/5 and 2/5 in the first
    /// group: only the first group is read, and only 5/5 counts, giving 1.
    /// </summary>
    uint GetFinGoal(List<msg_seven_target> info, uint curDay)
    {
        uint finGoal = 0;
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].tm.opregtm <= curDay)
            {
                for (int j = 0; j < info[i].res.Count; j++)
                {
                    msg_seven_target_res t = info[i].res[j];
                    if (t.con >= t.equal)
                    {
                        finGoal++;
                    }
                }
            }
        }

        return finGoal;
    }



    /// <summary>
    /// Counts entries whose flag equals the given value; an empty list gives 0.
    /// </summary>
    uint GetgoalCnt(List<msg_seven_goal_res> info, uint flag)
    {
        uint cnt = 0;
        for (int i = 0; i < info.Count; i++)
        {
            if (info[i].flag == flag)
            {
                cnt++;
            }
        }
        return cnt;
    }


    void OnclickGoalTip()
    {
        GoalTipConrtrol.Show(goalData);
    }
    /// <summary>
    /// Sorts TargetsList in place, so the new order stays in that list, then shows one row per
    /// target and hides the extra rows; targets beyond ChildControls.Length get no row.
    /// </summary>
    public void SetChildControls(SevenTargetData sevesnTargetData, msg_seven_loginawd info, uint day)
    {
        if (sevesnTargetData != null)
        {
            sevesnTargetData.TargetsList.Sort((small, big) => getSortIndex(small, day, info).CompareTo(getSortIndex(big, day, info)));
            for (int i = 0; i < ChildControls.Length; i++)
            {
                ChildControls[i].gameObject.SetActive(i < sevesnTargetData.TargetsList.Count);
                if (i < sevesnTargetData.TargetsList.Count)
                {
                    var data = sevesnTargetData.TargetsList[i];
                    ChildControls[i].SetTarget(TargetDataTransform(data, info, day));
                }
            }
        }
    }

    /// <summary>
    /// Claimable rows sort first, unfinished next and claimed last, each group by Idx. Example: Idx
    /// 3 gives -97 if claimable, 3 if unfinished and 103 if claimed; the groups stay apart as long
    /// as Idx is under 100.
    /// </summary>
    int getSortIndex(TargetData target, uint day, msg_seven_loginawd info)
    {
        int index = 0;
        msg_seven_target_res t = getTargetFlag(info.target, day, target);
        if (t.flag == 2)
        {
            index = 100 + (int)target.Idx;
        }
        else if (t.con >= t.equal)
        {
            index = -100 + (int)target.Idx;
        }
        else
        {
            index = (int)target.Idx;
        }
        return index;
    }


    /// <summary>
    /// Builds one row model from a TargetData and the server state for the given day: title, items,
    /// button text, grey and claimable state and a click action. Check also reads CanGet for the
    /// red dots, so a change here changes both the button and the dots.
    /// </summary>
    SevenChildTarget TargetDataTransform(TargetData data, msg_seven_loginawd info, uint day)
    {
        {
            SevenChildTarget t = new SevenChildTarget();
            uint curDay = (uint)GameDataManager.playerFunData.GetCurDayIndex();
            bool canGet = false;
            string desStr = "type={0} par={1} value={2}";
            switch (data.Tpye)
            {
                case SevenTargetType.Login:

                    bool isget = false;
                    t.Items = data.ShowItem;
                    // Login state comes from the day record whose open-close range contains day:
                    // flag 1 means claimable and 2 claimed, and any other value gives a grey
                    // button.
                    msg_seven_day_res d = getDayFlag(info.day, day);
                    isget = d.flag == 2;
                    desStr = DebugTrace.Printf(UIUtility.GetSevenActLanguage("Login"), data.ConditionValue.ToString());
                    t.Titie = A2 + desStr;
                    t.BtnStr = !isget ? UIUtility.GetSevenActLanguage("Get") : UIUtility.GetSevenActLanguage("HasGet");
                    t.ShowGreyBtn = d.flag != 1;
                    t.CanGet = d.flag == 1;
                    // The click sends the claim request unless the row was already claimed when it
                    // was built.
                    t.ClickAct = delegate
                    {
                        if (!isget)
                        {
                            GameDataManager.playerFunData.GetSevenTargetData((uint)SevenMsgType.kGetLogin, 2, day, 0, 0);
                        }
                    };
                    break;
                case SevenTargetType.Recharge:
                    t.Items = data.ShowItem;
                    msg_seven_recharge_grade grade = getRechargeFlagByIdx(info.recharge, day, data.Idx);
                    uint flag = grade.flag;
                    uint yb = 0;
                    // Only today's row adds the pending SevenRechargeYb to the recorded amount.
                    if (curDay == day)
                    {
                        yb = grade.yb + GameDataManager.playerFunData.SevenRechargeYb;
                    }
                    else
                    {
                        yb = grade.yb;
                    }
                    desStr = DebugTrace.Printf(UIUtility.GetSevenActLanguage("Recharge"), data.ConditionValue.ToString()) + "(" + UIUtility.GetDoneColor((int)yb,(int)grade.conyb) + yb + "/" + grade.conyb +"[-])";

                    // When both amounts are zero the title gets a mismatch notice appended.
                    if (yb == 0 && grade.conyb == 0)
                    {
                        desStr += "loginAwdRes is  not match  Data";
                    }

                    t.Titie = A2 + desStr;
                    // Button state is 2 for claimed, 0 for still short and 1 for ready. Example:
                    // conyb 100 and yb 60 give 0, so the button reads ToCharge and the click opens
                    // the shop.
                    uint typeChange = (uint)(flag == 2 ? 2 : yb < grade.conyb ? 0 : 1);
                    t.BtnStr = this.GetBtnNameByFlagAnadType(typeChange, SevenTargetType.Recharge);
                    t.ShowGreyBtn = flag == 2;
                    t.CanGet = (flag != 2 && !(yb < grade.conyb));
                    // Marks rows of other days that cannot be claimed.
                    t.ExpireTimeGift = !t.CanGet && !(curDay == day);
                    t.ClickAct = delegate
                    {
                        if (yb >= grade.conyb)
                        {
                            GameDataManager.playerFunData.GetSevenTargetData((uint)SevenMsgType.kGetRecharge, 0, day, grade.idx, 0);
                        }
                        else
                        {
                            // Before shop tab 2 opens, a callback is set that reopens this panel.
                            UIUtility.SetCallBackBack(delegate
                            {
                                GUIManager.Pad_SevenTarget.ShowPad(true);
                            });
                            GUIManager.PadShop.SetCurrentToggle(2);
                            GUIManager.PadShop.ShowPad(true);
                        }
                    };
                    break;
                case SevenTargetType.LimitGift:
                    t.MarketItems = data.ShowMarketItem;
                    bool bndbuy = data.BndYbBuy;
                    msg_seven_market_items mark = GetMarketFlag(info.market, day, data.Idx);
                    TargetTime time = GetMarketTime(info.market, day, data.Idx);
                    // When ConditionStr equals AddCondition a one-argument text is used, otherwise
                    // a text taking both values.
                    if (data.ConditionStr == data.AddCondition)
                    {
                        desStr = DebugTrace.Printf(UIUtility.GetSevenActLanguage(bndbuy ? "RealGiftBndYb" : "RealGift"), data.ConditionStr);
                    }
                    else
                    {
                        desStr = DebugTrace.Printf(UIUtility.GetSevenActLanguage(bndbuy ? "GiftBndYb" : "Gift"), data.ConditionStr, data.AddCondition);
                    }
                    t.Titie = A2 + desStr;
                    t.BtnStr = getMarketBtnStr(mark.buycnt, (uint)data.ConditionValue);
                    // Buyable only within the market record's open range while purchases remain.
                    // Example: ConditionValue 3 with buycnt 1 leaves 2, so the row can be bought
                    // on any day from opregtm to clregtm.
                    canGet = curDay >= time.opregtm && curDay <= time.clregtm && data.ConditionValue - mark.buycnt > 0;
                    t.ShowGreyBtn = !canGet;
                    t.CanGet = canGet;
                    t.ExpireTimeGift = time.opregtm > curDay || time.clregtm < curDay;
                    t.ClickAct = delegate
                    {
                        if (canGet)
                        {
                            // The price is AddCondition, compared with bound or normal currency
                            // according to BndYbBuy; Convert.ToUInt32 throws if AddCondition is
                            // not a number. The purchase is sent only after the player confirms,
                            // otherwise the dialog offers the shop.
                            long ybOrBndYb = bndbuy ? PlayerManager.characterInfo.bndyb : PlayerManager.characterInfo.yb;
                            if (ybOrBndYb >= System.Convert.ToUInt32(data.AddCondition))
                            {
                                string strContext = DebugTrace.Printf(UIUtility.GetSevenActLanguage(bndbuy ? "GiftCanBuyBndYbTip" : "GiftCanBuyTip"), data.AddCondition);
                                UIToolTipManager.Instance.ShowDialogTip(strContext, () =>
                                {
                                    GameDataManager.playerFunData.GetSevenTargetData((uint)SevenMsgType.kGetMarketBuy, 0, day, 0, mark.gear_idx);
                                });
                            }
                            else
                            {
                                UIToolTipManager.Instance.ShowDialogTip(UIUtility.GetSevenActLanguage(bndbuy ? "GiftCanNotBndYbBuyTip" : "GiftCanNotBuyTip"), () =>
                                {
                                    GUIManager.PadShop.ShowPad(true);
                                });
                            }
                        }
                    };
                    break;
                case SevenTargetType.Target:
                    msg_seven_target_res tar = getTargetFlag(info.target, day, data);
                    // Reached once server progress is at least the configured Equal.
                    canGet = tar.con >= data.Equal;
                    t.Items = data.ShowItem;
                    string btnStr = string.Empty;
                    string desPart = data.Par1;
                    if (data.Tp == 3
                        || data.Tp == 4)
                    {
                        // The progress text is capped at Equal once reached. Example: con 7 with
                        // Equal 5 shows 5/5.
                        btnStr = UIUtility.GetDoneColor((int)tar.con, (int)data.Equal) + (canGet ? data.Equal : tar.con) + "/" + data.Equal + "[-]";
                        string monName = SystemManager.database.GetLanguagePark("monName", data.AddCondition);

                        t.Titie = A2 + DebugTrace.Printf(UIUtility.GetSevenActLanguage(desPart), data.ConditionValue.ToString(), monName) + btnStr;
                    }
                    else if (data.Tp == 8
                        || data.Tp == 20
                        || data.Tp == 10
                        || data.Tp == 14
                        || data.Tp == 16)
                    {
                        // ConditionValue packs two numbers: the hundreds go to grade and the
                        // remainder to level. Example: 305 gives grade 3 and level 5; type 20
                        // shows the level plus one, so 6.
                        uint cnt = (uint)data.ConditionValue % 100;
                        string levelStr = cnt.ToString();
                        uint grade1 = (uint)data.ConditionValue / 100;
                        string gradeStr = grade1.ToString();
                        if (data.Tp == 20)
                        {
                            cnt = (uint)data.ConditionValue % 100 + 1;
                            levelStr = cnt.ToString();
                            gradeStr = ((uint)data.ConditionValue / 100).ToString();
                        }
                        else if (data.Tp == 14
                            || data.Tp == 16)
                        {
                            // Types 14 and 16 instead split ConditionValue into groups of five.
                            GetShowGradeAndLevel(data, ref levelStr, ref gradeStr, 5);
                        }

                        t.Titie = A2 + DebugTrace.Printf(UIUtility.GetSevenActLanguage(desPart), gradeStr, levelStr);
                    }
                    else
                    {
                        btnStr = UIUtility.GetDoneColor((int)tar.con, (int)data.Equal) + tar.con + "/" + data.Equal + "[-]";
                        t.Titie = A2 + DebugTrace.Printf(UIUtility.GetSevenActLanguage(desPart), data.ConditionValue.ToString()) + btnStr;
                    }

                    string url = OpenUIStr + data.Fun;

                    // Uses the same 0/1/2 state scheme as the recharge row.
                    uint curTypeChange = (uint)(tar.flag == 2 ? 2 : !canGet ? 0 : 1);
                    t.BtnStr = GetBtnNameByFlagAnadType(curTypeChange, SevenTargetType.Target);
                    t.ShowGreyBtn = tar.flag == 2;
                    // Future days are never claimable, even when progress is reached.
                    t.CanGet = (curDay >= day && tar.flag != 2 && canGet);
                    t.ClickAct = delegate
                    {
                        if (canGet)
                        {
                            // The first element of tar.par split on "_" is sent with the claim;
                            // with no elements the whole par is used.
                            string[] pars = tar.par.split("_");
                            string catPar = (pars.Length > 0 ? pars[0] : tar.par);
                            GameDataManager.playerFunData.GetSevenDayTargetData((uint) SevenMsgType.kTargetAwd,
                                                                           tar.tp, catPar, tar.equal, -1);
                        }
                        else
                        {
                            //如果是监听就走这行代码
                            if (url.Contains("openui"))
                            {
                                UIUtility.SetCallBackBack(delegate {
                                    GUIManager.Pad_SevenTarget.ShowPad(true);
                                });
                            }
                            //这个属于系统。所以就要广播系统。模拟功能执行点击
                            UrlTrigger.Linkfun(url);
                            // The panel hides after the link is opened; the callback set above
                            // reopens it.
                            ShowPad(false);
                        }

                    };
                    break;
            }
            return t;
        }
    }

    /// <summary>
    /// 获取显示等级
    /// </summary>
    void GetShowGradeAndLevel(TargetData data, ref string levelStr, ref string gradeStr, int cnt)
    {
        // Splits ConditionValue into groups of cnt counted from 1, with a full group shown as cnt
        // rather than 0. With cnt 5: 12 gives level 2, grade 3; 10 gives level 5, grade 2; 3 gives
        // level 3, grade 1.
        if (data.ConditionValue >= cnt)
        {
            if (data.ConditionValue % cnt == 0)
            {
                levelStr = cnt.ToString();
                gradeStr = ((uint)data.ConditionValue / cnt).ToString();
            }
            else
            {
                levelStr = (data.ConditionValue % cnt).ToString();
                gradeStr = ((uint)data.ConditionValue / cnt + 1).ToString();
            }
        }
        else
        {
            levelStr = data.ConditionValue.ToString();
            gradeStr = "1";
        }
    }


    /// <summary>
    /// Finds the first day record whose open-close range contains curTm; with no match a new record
    /// is returned, so callers read its fields without a null check.
    /// </summary>
    msg_seven_day_res getDayFlag(List<msg_seven_day_res> days, long curTm)
    {
        if (days != null)
        {
            for (int i = 0; i < days.Count; i++)
            {
                if (days[i].opregtm <= curTm && days[i].clregtm >= curTm)
                {
                    return days[i];
                }
            }
        }
        return new msg_seven_day_res();
    }

    /// <summary>
    /// Uses the same range match on recharge records, then returns the grade with the given idx
    /// from the first in-range record that has it.
    /// </summary>
    msg_seven_recharge_grade getRechargeFlagByIdx(List<msg_seven_recharge> recharge, long curTme, uint idx)
    {
        if (recharge != null)
        {
            for (int i = 0; i < recharge.Count; i++)
            {
                if (recharge[i].opregtm <= curTme && recharge[i].clregtm >= curTme)
                {
                    var g = recharge[i].grade;
                    for (int j = 0; j < g.Count; j++)
                    {
                        if (g[j].idx == idx)
                        {
                            return g[j];
                        }
                    }
                }
            }

        }
        return new msg_seven_recharge_grade();
    }

    /// <summary>
    /// Flags 1 and 2 give Get and HasGet for any type; flag 0 has text only for Recharge and
    /// Target, and every other case gives an empty string.
    /// </summary>
    public string GetBtnNameByFlagAnadType(uint falg, SevenTargetType type)
    {
        string btnStr = string.Empty;
        if (falg == 1)
        {
            btnStr = UIUtility.GetSevenActLanguage("Get");
        }
        else if (falg == 2)
        {
            btnStr = UIUtility.GetSevenActLanguage("HasGet");
        }
        else if (falg == 0)
        {
            if (type == SevenTargetType.Recharge)
            {
                btnStr = UIUtility.GetSevenActLanguage("ToCharge");
            }
            if (type == SevenTargetType.Target)
            {
                btnStr = UIUtility.GetSevenActLanguage("ToFinish");
            }
        }
        return btnStr;
    }

    /// <summary>
    /// Market lookups match an opregtm exactly equal to the day, unlike the range match used for
    /// days, recharge and targets; with no match the range is (0,0).
    /// </summary>
    public TargetTime GetMarketTime(List<msg_seven_market> market, long curTme, uint idx)
    {
       if (market != null)
       {
           for (int i = 0; i < market.Count; i++)
           {
               if (market[i].opregtm == curTme)
               {
                   List<msg_seven_market_items> gears = market[i].gear;
                   for (int j = 0;j < gears.Count;j ++)
                   {
                       if (gears[j].gear_idx == idx)
                       {
                           TargetTime time = new TargetTime(market[i].opregtm, market[i].clregtm);
                           return time;
                       }
                   }
               }
           }
       }
       return new TargetTime(0,0);
    }



    /// <summary>
    /// Uses the same exact-day match as GetMarketTime and returns the gear entry itself, or a new
    /// one when none matches.
    /// </summary>
    public msg_seven_market_items GetMarketFlag(List<msg_seven_market> market, long curTme, uint idx)
    {
        if (market != null)
        {
            for (int i = 0; i < market.Count; i++)
            {
                if (market[i].opregtm == curTme)
                {
                    List<msg_seven_market_items> gears = market[i].gear;
                    for (int j = 0; j < gears.Count; j++)
                    {
                        if (gears[j].gear_idx == idx)
                        {
                           return gears[j] ;
                        }
                    }
                }
            }
        }
        return new msg_seven_market_items();
    }

    string getMarketBtnStr(uint buyCnt, uint canBuyCnt)
    {
        string btnStr = string.Empty;

        if (canBuyCnt - buyCnt > 0)
        {
            btnStr = UIUtility.GetSevenActLanguage("Buy");
        }
        else
        {
            btnStr = UIUtility.GetSevenActLanguage("NoBuyCnt");
        }
        return btnStr;
    }

    /// <summary>
    /// A result matches when Par, Tp and Equal all agree; the first in-range group with a match
    /// wins.
    /// </summary>
    msg_seven_target_res getTargetFlag(List<msg_seven_target> target, long curTme, TargetData data)
    {
        if (target != null)
        {
            for (int i = 0; i < target.Count; i++)
            {
                if (target[i].tm.opregtm <= curTme && target[i].tm.clregtm >= curTme)
                {
                    for (int j = 0; j < target[i].res.Count; j++)
                    {
                        msg_seven_target_res tar = target[i].res[j];
                        if (data.Par == tar.par && data.Tp == tar.tp && data.Equal == tar.equal)
                        {
                            return tar;
                        }
                    }
                }
            }
        }
        return new msg_seven_target_res();
    }



    /// <summary>
    /// Order matters: CheckAllTog fills togSHowFlag before UpTogglesValueChange picks the first
    /// visible tab, and CheckUpToggle sets colliders and textures before today's toggle is checked.
    /// If today's slot is outside the toggle row, the selection is left as it is.
    /// </summary>
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            CheckAllTog();
            RestUpOptionsScrollView();
            ShowLoaclPad();
            uint curDay = (uint)GameDataManager.playerFunData.GetCurDayIndex();
            CheckUpToggle(curDay);
            if (curDay - GetDayAddIndex() < UpToggles.Length)
            {
                // The offset subtraction turns the absolute day index into a toggle slot; for a
                // half-month event curDay 9 selects slot 2. The guard above applies the same
                // offset before comparing with the toggle count.
                UpToggles[curDay - GetDayAddIndex()].Set(true);
                // UpTogglesValueChange reads UIToggle.current and does nothing unless that is a
                // checked toggle in group 362.
                UpTogglesValueChange();
            }
        }
    }

    public void CheckAllTog()
    {
        // Tab 0 appears if either of its two level thresholds is met; tabs 1-3 each have one
        // threshold.
        togSHowFlag[0] = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_1") || PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_2");
        togSHowFlag[1] = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_3");
        togSHowFlag[2] = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_4");
        togSHowFlag[3] = PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetCommonConfInt("target_lvl_5");
        
        int j = 0;
        for (int i = 0; i < 4; i++)
        {
            if (togSHowFlag[i])
            {
                j++;
            }
            LeftToggles[i].gameObject.SetActive(togSHowFlag[i]);
        }
        // TogLine drops 114.6 units per visible tab. Example: two visible tabs put it at y =
        // -118.1 - 229.2 = -347.3.
        TogLine.transform.localPosition = new Vector3(92,-118.1f + -114.6f * j,0);
        TogGrid.Reposition();
    }


    void RestUpOptionsScrollView()
    {
        UpScrollView.SetDragAmount(0, 0, false);
    }

    /// <summary>
    /// With j as today's slot: slots up to j are clickable, later slots show a tip button, slot j
    /// shows its highlight child in both state children, and slots past the day count in allDayData
    /// are hidden. Each slot's number texture shows its absolute day, so slot 0 shows 7 in a
    /// half-month event.
    /// </summary>
    void CheckUpToggle(uint curDay)
    {
        for (int i = 0; i < UpToggles.Length; i++)
        {
            uint j = curDay - GetDayAddIndex();
            UpToggles[i].gameObject.GetComponent<BoxCollider>().enabled = i <= j;
            UpTipButtons[i].gameObject.SetActive(i > j);
            UpToggles[i].transform.GetChild(0).GetChild(2).gameObject.SetActive((j == i));
            UpToggles[i].transform.GetChild(1).GetChild(2).gameObject.SetActive((j == i));
            UpToggles[i].gameObject.SetActive(i <= GameDataManager.playerFunData.AllTargetDatas.LoginData.allDayData.Count - 1);
            TextureManager textureManager = UpToggles[i].transform.GetChild(0).GetChild(0).gameObject.GetComponent<TextureManager>();
            TextureManager textureManager1 = UpToggles[i].transform.GetChild(1).GetChild(0).gameObject.GetComponent<TextureManager>();
            textureManager.TextureName = UIUtility.GetNumberTextureName((uint)i + GetDayAddIndex());
            textureManager.LoadTextureNow(string.Empty);
            textureManager1.TextureName = UIUtility.GetNumberTextureName((uint)i + GetDayAddIndex());
            textureManager1.LoadTextureNow(string.Empty);
        }
    }

    void CheckUpIsGet(uint curDay, bool isget)
    {
        // Shows the claimed mark (child 1) under both state children of the day's toggle.
        UpToggles[curDay - GetDayAddIndex()].transform.GetChild(0).GetChild(1).gameObject.SetActive(isget);
        UpToggles[curDay - GetDayAddIndex()].transform.GetChild(1).GetChild(1).gameObject.SetActive(isget);
    }

    //超时活动提示语用
    public void OnClickUpTips(int index)
    {
        // The tip names the day counted from 1. Example: slot 3 in a half-month event gives 3 + 1
        // + 7 = 11.
        UIToolTipManager.Instance.ShowPopTipMessage(DebugTrace.Printf(UIUtility.GetSevenActLanguage("DayTip"), (index + 1 + GetDayAddIndex()).ToString()), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    public void UpTogglesValueChange()
    {
        // Reacts only to a toggle of group 362 being switched on; the off event of the previously
        // checked toggle is ignored.
        if (UIToggle.current != null && UIToggle.current.value && UIToggle.current.group == 362)
        {
            for (uint i = 0; i < UpToggles.Length; i++)
            {
                // Child 0 is hidden on the selected toggle and shown on all others.
                UpToggles[i].transform.GetChild(0).gameObject.SetActive(UpToggles[i].name != UIToggle.current.name);
                if (UIToggle.current.name == i.ToString())
                {
                    dayIndex = i;
                    // Converts the slot number to the absolute day.
                    dayIndex = ChangeDayIndex();
                    // Checks the first tab the player's level allows; LeftButtonChange is then
                    // called directly to show it.
                    for (int j = 0;j < togSHowFlag.Length;j++)
                    {
                        if(togSHowFlag[j])
                        {
                            LeftToggles[j].Set(true);
                            break;
                        }
                    }
                    LeftButtonChange();

                }
            }
        }
    }


    /// <summary>
    /// Acts on each checked left toggle: it loads the list for that tab and the selected day, then
    /// clears the day's not-yet-opened flag for tabs 0 and 3.
    /// </summary>
    public void LeftButtonChange()
    {
        for (int i = 0; i < LeftToggles.Length; i++)
        {
            if (LeftToggles[i].value)
            {
                type = System.Convert.ToUInt32(LeftToggles[i].name);
                SetLoginData(GameDataManager.playerFunData.AllTargetDatas, dayIndex, type);
                // Opening the login tab clears that day's login flag; the login dot follows on the
                // next Check.
                if (type == 0 && redLoginDictionary.ContainsKey(dayIndex))
                {
                    redLoginDictionary[dayIndex] = false;
                }

                // Opening the gift tab clears the gift flag and the tab's current dot, then
                // recomputes the day's top dot from the remaining visible tabs.
                if (type == 3 && redGiftDictionary.ContainsKey(dayIndex))
                {
                    if (togSHowFlag[3])
                    {
                        redGiftDictionary[dayIndex] = false;

                        redDictionary[dayIndex][3] = false;

                        bool isShow = false;
                        int curIndex = 0;
                        // curIndex counts entries in enumeration order and serves as the tab
                        // number when togSHowFlag is checked.
                        foreach (var item in redDictionary[dayIndex])
                        {
                            if (item.Value && togSHowFlag[curIndex])
                            {
                                isShow = true;
                                break;
                            }
                            curIndex ++;
                        }
                        SetUpRed(isShow, (int)(dayIndex - GetDayAddIndex()));
                    }
                    else
                    {
                        // With tab 3 hidden by level, the day's top dot is switched off.
                        SetUpRed(false, (int)(dayIndex - GetDayAddIndex()));
                    }
                }

                ShowRed(dayIndex);
            }
        }
    }

    uint ChangeDayIndex()
    {
        // Example: slot 2 becomes day 2, or day 9 in a half-month event.
        return dayIndex + GetDayAddIndex();
    }

    public void Close()
    {
        ShowPad(false);
    }

    void ShowHelp()
    {
        UIToolTipManager.Instance.ShowHelpTip(UIUtility.GetSevenActLanguage("Help"));
    }

    public void SetLeftRed(bool show, int idx)
    {
        // Indexes outside TargetReds are ignored; a tab hidden by level always has its dot off.
        if (TargetReds != null && TargetReds.Length > idx)
        {
            if (togSHowFlag[idx])
            {
                TargetReds[idx].gameObject.SetActive(show);
            }
            else
            {
                TargetReds[idx].gameObject.SetActive(false);
            }
        }
    }

    public void SetUpRed(bool show, int idx)
    {
        // Each top toggle owns two dot objects, one under each state child (see InitPrefab), at
        // 2*idx and 2*idx+1. Example: idx 3 uses entries 6 and 7.
        if (DayReds != null && DayReds.Length > idx + 1)
        {
            DayReds[2 * idx].gameObject.SetActive(show);
            DayReds[2 * idx + 1].gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Rebuilds redDictionary through Check, then lights a day's top dot if any visible tab has a
    /// dot and the day is not in the future. Returns true if any day lit.
    /// </summary>
    public override bool CheckRedPoint()
    {
        bool isShow = false;
        Check();

        int curDay = GameDataManager.playerFunData.GetCurDayIndex();
        if (redDictionary != null)
        {
            foreach (var item in redDictionary)
            {
                uint keyDay = item.Key;
                var value = item.Value;
                bool isAnyShowTh = false;
                foreach (var item1 in value)
                {
                    var isShowTh = item1.Value;
                    if (isShowTh && curDay >= keyDay)
                    {
                        if (togSHowFlag[(int)item1.Key])
                        {
                        isAnyShowTh = true;
                        isShow = true;
                        break;
                        }
                        else
                        {
                            // A tab hidden by level is skipped and does not count toward the
                            // day's dot.
                            continue;
                        }

                    }
                }
                SetUpRed(isAnyShowTh, (int)(keyDay - GetDayAddIndex()));
            }

        }

        return isShow;
    }

    private void ShowRed(uint day)
    {
        if (redDictionary != null)
        {
            // Draws the given day's per-tab flags onto the left tab dots; indexing redDictionary
            // throws KeyNotFoundException if Check recorded no entry for that day.
            foreach (var item in redDictionary[day])
            {
                var isShow = item.Value;
                var key = item.Key;
                if(togSHowFlag[key])
                {
                    SetLeftRed(isShow, (int)key);
                }
                else
                {
                    SetLeftRed(false, (int)key);
                }
            }
        }
    }

    /// <summary>
    /// The first call seeds the gift and login maps for seven days from GetDayAddIndex, with only
    /// today set true. Every call then rebuilds redDictionary, running TargetDataTransform on each
    /// tab's targets until one gives a dot, and leaves it empty when target data is not loaded.
    /// </summary>
    void Check()
    {
        if (redGiftFirst)
        {
            uint curDay = (uint)GameDataManager.playerFunData.GetCurDayIndex();
            redGiftDictionary = new Dictionary<uint, bool>();
            redLoginDictionary = new Dictionary<uint, bool>();
            uint dayindex = GetDayAddIndex();
            for (uint i = 0; i < 7;i++)
            {
                // Example: a half-month event with today 9 seeds days 7-13, with only day 9 true.
                redGiftDictionary.Add(i + dayindex, curDay == (i + dayindex) ? true : false);
                redLoginDictionary.Add(i + dayindex, curDay == (i + dayindex) ? true : false);
            }
            redGiftFirst = false;
        }
        redDictionary = new Dictionary<uint, Dictionary<uint, bool>>();
        if (GameDataManager.playerFunData.AllTargetDatas == null
            || GameDataManager.playerFunData.AllTargetDatas.LoginData == null
            || GameDataManager.playerFunData.AllTargetDatas.LoginDataRes == null)
        {
            return;
        }
        var allDatas = GameDataManager.playerFunData.AllTargetDatas.LoginData.allDayData;
        var loginawds = GameDataManager.playerFunData.AllTargetDatas.LoginDataRes.loginawd;
        foreach (var item in allDatas)
        {
            uint day = item.Key;
            var value = item.Value;
            Dictionary<uint, bool> temp = new Dictionary<uint, bool>();
            foreach (var item1 in value)
            {
                uint keyIndex = item1.Key;
                SevenTargetData targetData = item1.Value;
                bool isAnyShowTh = false;
                if (targetData.TargetsList != null)
                {
                    for (int i = 0; i < targetData.TargetsList.Count; i++)
                    {
                        isAnyShowTh = TargetDataTransform(targetData.TargetsList[i], loginawds, day).CanGet;
                        // A claimable gift row lights the dot only while the day's gift flag is
                        // still set.
                        if (keyIndex == 3)
                        {
                            if (isAnyShowTh && togSHowFlag[3])
                            {
                                isAnyShowTh = redGiftDictionary.ContainsKey(day) && redGiftDictionary[day];
                            }
                        }

                        // A login tab with nothing claimable still lights while the day's login
                        // flag is set, that is until the tab is opened.
                        if (keyIndex == 0)
                        {
                            if(togSHowFlag[0] && !isAnyShowTh)
                            {
                                isAnyShowTh = redLoginDictionary.ContainsKey(day) && redLoginDictionary[day];
                            }
                        }
                        if (isAnyShowTh)
                        {
                            break;
                        }
                    }
                }
                temp.Add(keyIndex, isAnyShowTh);
            }
            redDictionary.Add(day, temp);
        }
    }

    /// <summary>
    /// 7 during a half-month event, otherwise 0; added to top slot numbers to get absolute days.
    /// </summary>
    public uint GetDayAddIndex()
    {
        uint i = 0;
        if (GameDataManager.playerFunData.IsHalfMonth)
        {
            i = 7;
        }
        return i;
    }

    #region 测试GM参数
    public GameObject TestGameObject;
    public UIButton InitButton;
    public UIButton InfoButton;
    public UIButton ClearAllButton;
    public UIButton ClearRechargeButton;
    public UIButton ClearTargetsButton;
    bool firstOpen = true;
    private void ShowLoaclPad()
    {
        // The GM panel is shown only to characters with a non-zero gm value; its buttons are wired
        // once under firstOpen, so reopening the panel does not add listeners again.
        TestGameObject.SetActive(PlayerManager.characterInfo.gm != 0);
        if (firstOpen)
        {
            firstOpen = false;
            EventDelegate.Add(InitButton.onClick, GmInit);
            EventDelegate.Add(InfoButton.onClick, GmGetInfo);
            EventDelegate.Add(ClearAllButton.onClick, GmClearAll);
            EventDelegate.Add(ClearRechargeButton.onClick, GmClearRecharge);
            EventDelegate.Add(ClearTargetsButton.onClick, GmClearTargets);
        }
    }

    void GmInit()
    {
        // Each GM request passes its opcode from the enum and zero for the other arguments.
        GameDataManager.playerFunData.GetSevenTargetData((uint)XGameTargetOptscope.kInit, 0, 0, 0, 0);
    }

    void GmGetInfo()
    {
        GameDataManager.playerFunData.GetSevenTargetData((uint)XGameTargetOptscope.kLoginData, 0, 0, 0, 0);
    }

    void GmClearAll()
    {
        // The clear buttons share one GM subtype and differ only in the target type they send.
        GameDataManager.playerFunData.SendGmSevenTarget((uint)GMSubType.kTargetGmAdmin, (uint)GMTargetType.kClearALL);
    }

    void GmClearRecharge()
    {
        GameDataManager.playerFunData.SendGmSevenTarget((uint)GMSubType.kTargetGmAdmin, (uint)GMTargetType.kClearRecharge);
    }

    void GmClearTargets()
    {
        GameDataManager.playerFunData.SendGmSevenTarget((uint)GMSubType.kTargetGmAdmin, (uint)GMTargetType.kClearTarget);
    }

    #endregion

    /// <summary>
    /// Editor context-menu setup that fills the arrays from the hierarchy. It expects each top
    /// toggle to have state children 0 and 1 with a dot at child 3 and a tip button at child 2, and
    /// each left tab to hold its dot at child 2. All dots start hidden.
    /// </summary>
    [ContextMenu("InitPrefab")]
    public void InitPrefab()
    {
        UpToggles = null;
        UpToggles = UpToggleParent.GetComponentsInChildren<UIToggle>();
        LeftButtons = null;
        LeftButtons = LeftButtonParent.GetComponentsInChildren<UIButton>();
        LeftToggles = null;
        LeftToggles = LeftButtonParent.GetComponentsInChildren<UIToggle>();

        LeftTogNames = null;
        LeftTogNames = LeftButtonParent.GetComponentsInChildren<UILabel>();

        ChildControls = null;
        ChildControls = MiddleChildParent.GetComponentsInChildren<SevenChildControl>();
        // Two dot objects per top toggle, matching the 2*idx layout that SetUpRed uses.
        DayReds = new GameObject[UpToggles.Length * 2];
        UpTipButtons = new UIButton[UpToggles.Length];
        int cnt = 0;
        for (int i = 0; i < UpToggles.Length; i++)
        {
            UpTipButtons[i] = UpToggles[i].transform.GetChild(2).gameObject.GetComponent<UIButton>();
            DayReds[cnt] = UpToggles[i].transform.GetChild(0).GetChild(3).gameObject;
            cnt++;
            DayReds[cnt] = UpToggles[i].transform.GetChild(1).GetChild(3).gameObject;
            cnt++;
        }
        TargetReds = new GameObject[LeftButtons.Length];
        for (int i = 0; i < LeftButtons.Length; i++)
        {
            TargetReds[i] = LeftButtonParent.GetChild(i).GetChild(2).gameObject;
        }

        for (int i = 0; i < DayReds.Length; i++)
        {
            DayReds[i].SetActive(false);
        }

        for (int i = 0; i < LeftButtons.Length; i++)
        {
            TargetReds[i].SetActive(false);
        }

    }
}
