/*
 * Runs a welfare panel with five tabs: a sign-in calendar with reward boxes for total days signed,
 * daily mission points with reward tiers, offline and missed-activity experience, an
 * activation-code exchange, and a question survey. Tab toggles reach LeftOptionValueChanged, which
 * shows one content root and calls OpenWelfarePanel; the page id passed there picks the builder in
 * _setWelfarePanelInfo. Data arrives later through public methods such as UpdateRegister,
 * ToSetSigninawd, ToSetDmisInfo, DmisChange, UndoExpRes and InitOffLine, each of which redraws
 * from game data. The sign tab keeps shared state that must exist before counts or box states are
 * read: the sorted award table, the fetched map, the sign count and the calendar cells. Red points
 * in TipsRed are set per tab and then summed onto the main panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Pad_GiftBag : PadBase {
  /// <summary>
  /// Page ids. The same values are stored as "type" entries in _needShowArr and are switched on in
  /// _setWelfarePanelInfo and setIconShow. The ids are not in numeric order by name: OFFLINE_EXP is
  /// 4 and ACTIVE_XCHANGE is 5.
  /// </summary>
  public const UInt32 LOGIN_AWD = 0;
  public const UInt32 SIGN_AWD = 1;
  public const UInt32 ONLINE_PRIZE = 2;
  public const UInt32 LVL_PRIZE = 3;
  public const UInt32 UPDATE_BOARD = 7;
  public const UInt32 ACTIVE_XCHANGE = 5;
  public const UInt32 OFFLINE_EXP = 4;
  public const UInt32 ACTIVITY_EXP = 6;
  public const UInt32 ACTIVITY_PACKAGE = 100;

  public UITexture MainBg;
  public GameObject[] TipsRed;
  public GameObject[] Toggles;
  public UIGrid ToggleGrid;
  public UIToggle Login;
  public UIToggle Active;
  public UIToggle GetBack;
  public UIToggle ActiveItem;
  public UIToggle QuestionToggle;
  public GameObject _signInButton;
  public GameObject LoginContent;
  public UILabel MonthLabel;
  public UILabel SignCount;
  public UITexture MonthTex;
  public GiftChildCtr[] GiftChilds;
  public UISprite Slider;
  public UIButton[] LoginItems;
  public GameObject[] BoxEffect;
  public UILabel[] dayCount;
  public UIScrollView LoginItemScroll;
  public GameObject HelpTip;
  public UILabel helplabel;

  public GameObject ActiveContent;
  public ActiveChild[] ActiveChilds;
  public UISprite ActiveSlider;
  public UILabel AcitveNumber;
  public UILabel ActiveTips;
  public UIButton[] BingYBtn;
  public UILabel[] ActiveValue;
  public GuiBagItem[] ActiveBoxItem;
  public GameObject[] ActiveEarned;
  public GameObject[] ActiveEarnedEffect;

  public GameObject GetBackContent;
  public UISprite LeftButton;
  public UISprite RightButton;
  public GameObject OfflineContent;
  public GameObject GetBackResContent;
  public GetBackChild[] GetBackChilds;
  public UILabel GetBackTips1;
  public UILabel GetBackTips2;
  public UIGrid GetBackGrid;
  public GameObject NoTips;
  public UILabel NoTipsLabel;
  public UILabel OffLineTime;
  public UILabel VIPLabel;
  public GuiBagItem[] OffLineItems;
  public UILabel expLabel1;
  public UILabel expLabel2;
  public UILabel expLabel3;
  public UILabel VipBtnLabel;
  public GameObject BuyJYJBtn;
  public GameObject BuyBBBtn;
  /// <summary>
  /// Each infolabel[i] gets the "gift_i" text in InitLabel, so element order decides which text
  /// appears where.
  /// </summary>
  [HeaderAttribute("读表")]
  public UILabel[] infolabel;
  public UILabel[] leftTitle;
  /// <summary>
  /// Read only by initSign. Values from 1 to GiftChilds.Length - 2 make the child after the next
  /// one refresh, and any other value skips that step.
  /// </summary>
  public int currentDay = -1;
  public Transform CheckingEffect;
  public GameObject ActiveItemPage;
  public UITexture ActiveItemBg;
  public UIInput ActivationCode;
  public UILabel ActiveBtnName;

  public UITexture qabg;
  public GameObject QuestionContent;
  public QuestionChildCtr[] questionChildren;
  public UIButton QuestionButton;
  public UILabel QuestionLable;
  public UIGridAuto questionGrid;
  public GuiBagItem[] bagitems;

  public UILabel btnname;
  public UILabel btnname1;
  public UILabel tabname;
  public UILabel tabname1;
  public Transform ItemParent;
  public bool isNeedOpenOffLine = true;

  public UILabel AutoGetlab1;
  public UILabel AutoGetlab2;
  public UILabel AutoGetlab3;
  public UILabel AutoGetlab4;
  public UILabel AutoGetlab5;
  public UILabel AutoGetlab6;
  public UILabel AutoGetlab7;
  public GameObject ActiveShopRed;
  [HeaderAttribute("X适配")]
  public UIAnchor anchorFit;
  public UILabel NoQuestion;
  /// <summary>
  /// Makes OpenWelfarePanel build the radio list and card counts only once for the life of this
  /// component.
  /// </summary>
  private bool _isFirstOpenWelfarePanel = true;
  /// <summary>
  /// The page id last passed to OpenWelfarePanel. DmisChange and UndoExpRes compare against it to
  /// decide whether the visible page needs a full rebuild.
  /// </summary>
  protected uint _clkRadioIdx;
  protected uint _curpage;
  /// <summary>
  /// _flushRadioList overwrites this with the position of value 2 in _confArr, which is 1 with the
  /// default array. DmisChange compares it with _clkRadioIdx.
  /// </summary>
  protected uint _curDimsRadioIdx = 1;
  protected Cross.Variant _needShowArr = new Cross.Variant();
  /// <summary>
  /// Fixed page ids fed into _needShowArr in this order. A LVL_PRIZE entry may be appended after
  /// them.
  /// </summary>
  protected UInt32[] _confArr = new UInt32[] { 1, 2, 4, 6, 5 };
  /// <summary>
  /// One day in seconds (86400). setIconShow uses it to re-open a daily card once a full day has
  /// passed since it was fetched.
  /// </summary>
  private UInt32 _day_item_card_tm = 24 * 60 * 60;
  protected bool _plyLevelEff = false;
  /// <summary>
  /// Filled by _flushRadioList with the unexpired cards whose functp is 1, sorted by tp.
  /// </summary>
  protected List<msg_tpawds> _lvlPrizeCards = new List<msg_tpawds>();

  /// <summary>
  /// Keyed by card tp, or by the lvlawd field for the level prize. Each value holds the radio index
  /// and a count of 0 or 1 claimable rewards.
  /// </summary>
  private Cross.Variant _countObj = new Cross.Variant();
  private bool _flush = true;

  private bool _firstOpendailySign = true;
  /// <summary>
  /// Sign rewards from config, built lazily by getAwardArr and sorted by ascending scnt. Box i
  /// shows the i-th threshold.
  /// </summary>
  private Cross.Variant _awardArr = null;

  /// <summary>
  /// Keyed by a scnt threshold, not by box index. The shown code only ever stores 2 here, meaning
  /// the reward is already fetched.
  /// </summary>
  private Cross.Variant _awardGet = new Cross.Variant();

  private bool firstShow = true;

  public float needPos = 0f;

  /// <summary>
  /// Days signed this month. canGetAward compares it against each scnt threshold, so it must be
  /// current before SetBoxStatus runs.
  /// </summary>
  private int _hasSign = 0;
  /// <summary>
  /// When false, ToSetSigninawd rebuilds the signed days and the gift children. UpdateRegister and
  /// ResetDailySignInfo clear it to force that rebuild.
  /// </summary>
  private bool _initSign = false;
  private bool _initBtn = false;
  private DateTime _dateData;
  /// <summary>
  /// Holds only the cells of the current month, as built by init_date, so its Length is the number
  /// of days in the month.
  /// </summary>
  private Cross.Variant _dayDataArr;
  private Cross.Variant _showData = new Cross.Variant();

  private bool _firstOpenDmis = true;
  private cfg_mission_dmis_awd_dict _dmisAwd = null;
  /// <summary>
  /// Fallback for the maximum mission points. It is replaced only when the config value is
  /// positive.
  /// </summary>
  private int _maxDmisPt = 200;
  /// <summary>
  /// Zero-based calendar index of the day chosen for a make-up sign-in, or -1 when none is pending.
  /// </summary>
  protected int _anewday = -1;
  private int VipRate = 0;
  private List<cfg_mission_dmis_awd> awdArr = new List<cfg_mission_dmis_awd>();
  /// <summary>
  /// Index of the last sign box clicked. onClkRadioBtn ignores a repeat click on the same index,
  /// and OnDisable resets it to -1 so the box can be claimed again after the panel reopens.
  /// </summary>
  private int _curIndex = -1;

  private cfg_general_get_undo_exp _undoSvrConf = null;
  private Cross.Variant _undoShowData;
  /// <summary>
  /// Set by UndoExpRes and cleared when refreshActGetableResource rebuilds. Together with
  /// _firstrefresh it decides whether the missed-activity list is recomputed.
  /// </summary>
  private bool _needrefresh = true;
  private bool _firstrefresh = true;

  private bool isAssign = false;
  /// <summary>
  /// Cost-type codes stored in _cost_tp and sent with GetUndoExpAwd. The switch in getAllResource
  /// matches on the literal values 1 to 4 rather than on these fields.
  /// </summary>
  private int ONE_FREE = 1;
  private int ONE_YB = 2;
  private int ALL_FREE = 3;
  private int ALL_YB = 4;
  private int _cost_tp = 0;
  private int _exp_tp = 0;
  private uint costMoney = 0;
  private uint costexp = 0;
  private double offlinetime = 0;
  /// <summary>
  /// Items of the first and second kind needed for the paid offline claims. Both are copied from
  /// the last InitOffLine message.
  /// </summary>
  private int item_cnt_cost = 0;
  private int item_cnt_other_cost = 0;
  private int tpid2 = 0;
  private int tpid3 = 0;
  /// <summary>
  /// How many items are still needed, or the full cost when enough are owned. The needbuy flags say
  /// whether a purchase must happen first.
  /// </summary>
  private int needitem1cnt = 0;
  private int needitem2cnt = 0;
  private bool needbuyitem1 = false;
  private bool needbuyitem2 = false;

  public GameObject NotOpen;
  public UILabel getExpLabel1;
  public UILabel getExpLabel2;
  public UILabel getExpLabel10;
  /// <summary>
  /// The offline claim option picked in GetBackValueChanged: 1, 2 or 10. Anything not above zero
  /// means nothing was picked, and GetOutlineExp only logs it.
  /// </summary>
  private int index = -1;

  protected override void Awake() {
    base.Awake();
    // Labels are filled before the iPhone X anchor adjustment, so their texts are in place when
    // the layout changes.
    InitLabel();
    AdjustForIpx(anchorFit);
  }

  /// <summary>
  /// Fills texts from the language table. leftTitle is written in pairs, so entries 0 to 9 must
  /// exist, and the dayCount defaults are overwritten later by SetBoxStatus.
  /// </summary>
  private void InitLabel() {
    for (int i = 0; i < infolabel.Length; i++) {
      infolabel[i].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_" + i);
    }
    for (int i = 0; i < dayCount.Length; i++) {
      dayCount[i].text = SystemManager.database.GetLanguagePark("giftpanel", "daycount_" + i);
    }
    leftTitle[0].text = leftTitle[1].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_5");
    leftTitle[2].text = leftTitle[3].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_6");
    leftTitle[4].text = leftTitle[5].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_7");
    leftTitle[6].text = leftTitle[7].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_8");
    leftTitle[8].text = leftTitle[9].text = SystemManager.database.GetLanguagePark("giftpanel", "gift_9");

  }

  protected override void Start() {
    base.Start();
    HelpTip.gameObject.SetActive(false);

    ActiveTips.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_Tips");
    btnname.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag23");
    btnname1.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag24");
    tabname.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag25");
    tabname1.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag26");

    AutoGetlab1.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag27");
    AutoGetlab2.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag36");
    AutoGetlab3.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag28");
    AutoGetlab4.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag29");
    AutoGetlab5.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag30");

    ActivationCode.value = SystemManager.database.GetLanguagePark("lan_panel", "giftbag31"); ;
    ActiveBtnName.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag32"); ;
    AutoGetlab6.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag33");
    AutoGetlab7.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag34");

    // The label lives on a sibling under ActiveShopRed's parent, so this depends on the prefab
    // keeping that label inside the parent.
    ActiveShopRed.transform.parent.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("activeshop", "convert2");
  }

  protected override void OnEnable() {
    base.OnEnable();
    // Toggle visibility is checked again on every enable, because level or career level may have
    // changed while the panel was hidden.
    CheckToggleShow();

    NotOpen.SetActive(!PlayerManager.characterInfo.isVip);

    // All toggles are cleared before Login is set, so turning Login on is always a real change
    // even if it was on before. That change runs LeftOptionValueChanged and loads the login page.
    Login.Set(false);
    Active.Set(false);
    GetBack.Set(false);
    ActiveItem.Set(false);
    QuestionToggle.Set(false);
    Login.Set(true);
    SetTexture();
  }

  /// <summary>
  /// Textures load through callbacks and are assigned when ready. OnDisable unloads them by the
  /// same names.
  /// </summary>
  private void SetTexture() {
    LuaHelper.LoadTexture("bg1", (tex) => MainBg.mainTexture = tex);
    LuaHelper.LoadTexture("tex_qabg", (tex) => qabg.mainTexture = tex);
    LuaHelper.LoadTexture("jhmbg", (tex) => ActiveItemBg.mainTexture = tex);
    LuaHelper.LoadTexture("qdxct", (tex) => MonthTex.mainTexture = tex);
  }

  /// <summary>
  /// Checks open pages 1 to 5 of system 2 in order and maps them to Toggles[0] to Toggles[4]. A tab
  /// is hidden when the level or career-level requirement is not met. The fourth and fifth tabs are
  /// also hidden while shieldCharge is set.
  /// </summary>
  private void CheckToggleShow() {
    OpenSystemPageData 系统页面数据 = SystemManager.database.getOpenSystemPageDataById(2, 1);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, 系统页面数据.OpenLevel, PlayerManager.characterInfo.carrlvl, 系统页面数据.OpenCarrlvl)) {
      this.Toggles[0].SetActive(false);
    } else {
      this.Toggles[0].SetActive(true);
    }

    系统页面数据 = SystemManager.database.getOpenSystemPageDataById(2, 2);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, 系统页面数据.OpenLevel, PlayerManager.characterInfo.carrlvl, 系统页面数据.OpenCarrlvl)) {
      this.Toggles[1].SetActive(false);
    } else {
      this.Toggles[1].SetActive(true);
    }

    系统页面数据 = SystemManager.database.getOpenSystemPageDataById(2, 3);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, 系统页面数据.OpenLevel, PlayerManager.characterInfo.carrlvl, 系统页面数据.OpenCarrlvl)) {
      this.Toggles[2].SetActive(false);
    } else {
      this.Toggles[2].SetActive(true);
    }

    系统页面数据 = SystemManager.database.getOpenSystemPageDataById(2, 4);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, 系统页面数据.OpenLevel, PlayerManager.characterInfo.carrlvl, 系统页面数据.OpenCarrlvl)) {
      this.Toggles[3].SetActive(false);
    } else {
      this.Toggles[3].SetActive(!SystemManager.instance.shieldCharge);
    }

    系统页面数据 = SystemManager.database.getOpenSystemPageDataById(2, 5);
    if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, 系统页面数据.OpenLevel, PlayerManager.characterInfo.carrlvl, 系统页面数据.OpenCarrlvl)) {
      this.Toggles[4].SetActive(false);
    } else {
      this.Toggles[4].SetActive(!SystemManager.instance.shieldCharge);
    }
    // The grid is enabled after all five visibility choices are made.
    this.ToggleGrid.enabled = true;
  }

  public void Closed() {
    this.ShowPad(false);
  }


  /// <summary>
  /// Only showing the pad loads the sign page. Hiding does nothing here.
  /// </summary>
  private void SetLoginTextrureLoad(Boolean isShow) {

    if (isShow) {
      this.OpenWelfarePanel(1);
    }
  }

  private void RequierActive() {
    OpenWelfarePanel(2);
    // The reward icons are filled only on the first visit, because the config does not change
    // while the game runs. Slot i counts only non-null entries, so the config must not have more
    // entries than ActiveBoxItem has slots.
    if (!isAssign) {
      isAssign = true;
      int i = 0;
      cfg_mission_dmis_awd_dict 活动任务数据字典 = CfgDatabase.svrMissionConfig.GetDmisAwd();
      int total = 活动任务数据字典.Count;
      foreach (cfg_mission_dmis_awd current in 活动任务数据字典.Values) {
        if (current == null) {
          continue;
        }
        // Bound currency in the first award wins over items. It shows as item id 1610 with the
        // amount as a special number. Otherwise the first item's id and count are shown, and an
        // award with neither leaves the slot as it was.
        if (current.award[0].bndyb > 0) {
          ActiveBoxItem[i].SetValue(1610);
          ActiveBoxItem[i].ShowSpecialNum(current.award[0].bndyb + "");
        } else if (current.award[0].itm.Count > 0) {
          ActiveBoxItem[i].SetValue(current.award[0].itm[0].id);
          ActiveBoxItem[i].ShowSpecialNum(current.award[0].itm[0].cnt + "");
        }
        i += 1;
      }
    }
  }

  private void RequierLogin() {
    OpenWelfarePanel(1);
    // Restores the scroll position stored by SetLoginScrollPos, since that call only scrolls while
    // the login content is active.
    LoginItemScroll.SetDragAmount(0, needPos, false);
  }

  public void LeftOptionValueChanged() {
    // Only a toggle turning on in group 311 is handled, so the off event of the previous tab does
    // nothing. The click sound below still plays for both events.
    if (UIToggle.current.value) {
      if (UIToggle.current.group == 311) {
        if (UIToggle.current.name == "Login") {
          LoginContent.SetActive(true);
          ActiveContent.SetActive(false);
          ActiveItemPage.SetActive(false);
          GetBackContent.SetActive(false);
          QuestionContent.SetActive(false);
          RequierLogin();
        } else if (UIToggle.current.name == "Active") {
          LoginContent.SetActive(false);
          ActiveContent.SetActive(true);
          GetBackContent.SetActive(false);
          ActiveItemPage.SetActive(false);
          QuestionContent.SetActive(false);
          RequierActive();
          changeScheduleLine();
        } else if (UIToggle.current.name == "GetBack") {
          LoginContent.SetActive(false);
          ActiveContent.SetActive(false);
          GetBackContent.SetActive(true);
          ActiveItemPage.SetActive(false);
          QuestionContent.SetActive(false);
          NotOpen.SetActive(!PlayerManager.characterInfo.isVip);
          OfflineRes();
        } else if (UIToggle.current.name == "ActiveItem") {
          LoginContent.SetActive(false);
          ActiveContent.SetActive(false);
          GetBackContent.SetActive(false);
          ActiveItemPage.SetActive(true);
          QuestionContent.SetActive(false);
          OpenWelfarePanel(ACTIVE_XCHANGE);
        } else if (UIToggle.current.name == "Q&A") {
          LoginContent.SetActive(false);
          ActiveContent.SetActive(false);
          GetBackContent.SetActive(false);
          ActiveItemPage.SetActive(false);
          QuestionContent.SetActive(true);
          // The survey tab reads the current feedback info. InitQuestions takes null to show the
          // empty state.
          var data = GameDataManager.playerFunData.GetCurrFeedBackInfo();
          if (data != null) { 
            InitQuestions(data);
          }else {
            InitQuestions(null);
          }
        }
      }
    }
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void InitQuestions(curr_feed_back data){
    // Nothing is drawn while the panel is inactive.
    if (this.gameObject.activeSelf) {
      NoQuestion.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag1");
      // With no data, every question is hidden, submission is disabled and the survey red point is
      // cleared.
      if(data == null) {
        for(int i = 0; i < questionChildren.Length; i++) {
          questionChildren[i].gameObject.SetActive(false);
        }
        QuestionButton.isEnabled = false;
        TipsRed[5].SetActive(false);
        return;
      }
      for (int i = 0; i < questionChildren.Length; i++) {
        if (i < data.ques.Count) {
          // The "no question" text is cleared as soon as at least one question exists.
          NoQuestion.text = string.Empty;
          questionChildren[i].gameObject.SetActive(true);
          questionChildren[i].InitQuestions(data.ques[i], data.isgot);
        } else {
          questionChildren[i].gameObject.SetActive(false);
        }
      }
      questionGrid.Reposition();
      if (data.isgot) {
        QuestionButton.isEnabled = false;
        QuestionLable.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag2");
        TipsRed[5].SetActive(false);
      } else {
        QuestionButton.isEnabled = true;
        QuestionLable.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag3");
        TipsRed[5].SetActive(true);
      }

      // Reward slots are created only once, sized to the first reward list. Later lists with more
      // rewards than that are cut to the existing slots. For example, 5 slots with 3 rewards show
      // slots 0 to 2 and hide 3 and 4.
      if (bagitems == null || bagitems.Length == 0) {
        bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, data.ques_itm.Count, 85f);
      }
      for (int i = 0; i < bagitems.Length; i++) {
        bagitems[i].gameObject.SetActive(i < data.ques_itm.Count);
        if (i >= data.ques_itm.Count) {
          continue;
        }
        bagitems[i].SetValue((Int32)data.ques_itm[i].id);
        bagitems[i].SetItemNum((int)data.ques_itm[i].cnt);
      }
    }
  }

  public void QuestionClick() {
    List<msg_ques> list = new List<msg_ques>();
    var data = GameDataManager.playerFunData.GetCurrFeedBackInfo();
    // Answers are collected in question order. Each question needs a matching questionChildren
    // entry.
    for (int i = 0; i < data.ques.Count; i++) {
      // A value of 0 means the question has no answer. The whole submission stops and nothing is
      // sent, even if earlier answers were filled in.
      if (questionChildren[i].GetTenValue() == 0) {
        //询问为空
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("welfarelabel", "question"),
                PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
        return;
      }
      msg_ques info = new msg_ques();
      info.choice = (uint)questionChildren[i].GetTenValue();
      info.id = data.ques[i].id;
      list.Add(info);
    }
    GameDataManager.playerFunData.GetFeedBackAward(list);
  }


  /// <summary>
  /// Index 1 to 5 selects Login, Active, GetBack, ActiveItem or Q&amp;A. Any other value leaves
  /// every tab off.
  /// </summary>
  public void SetTog(Int32 index) {
    Login.Set(false);
    Active.Set(false);
    GetBack.Set(false);
    ActiveItem.Set(false);
    QuestionToggle.Set(false);
    if (index == 1) {
      Login.Set(true);
    } else if (index == 2) {
      Active.Set(true);
    } else if (index == 3) {
      GetBack.Set(true);
    } else if (index == 4) {
      ActiveItem.Set(true);
    } else if (index == 5) {
      QuestionToggle.Set(true);
    }
  }

  protected override void OnDisable() {
    // Resetting the last-clicked box lets a box that was claimed before be claimed again after the
    // panel reopens.
    _curIndex = -1;
    base.OnDisable();
    Login.Set(false);
    Active.Set(false);
    GetBack.Set(false);
    ActiveItem.Set(false);
    QuestionToggle.Set(false);
    // Unloads the four textures from SetTexture and the two box textures loaded by
    // changeScheduleLine.
    LuaHelper.UnloadObject("jhmbg", false);
    LuaHelper.UnloadObject("qdxct", false);
    LuaHelper.UnloadObject("tex_qabg", false);
    LuaHelper.UnloadObject("bg1", false);
    LuaHelper.UnloadObject("db_kelingqu", false);//领取
    LuaHelper.UnloadObject("db_yilingqu", false);//已领取
  }

  public override void ShowPad(Boolean isShow) {
    base.ShowPad(isShow);
    SetLoginTextrureLoad(isShow);
  }

  /// <summary>
  /// Calls base.ShowPad directly, so it skips the sign-page load in this class's ShowPad. num 2
  /// opens the mission tab and calls OpenWelfarePanel(2) itself, num 4 selects GetBack, and any
  /// other value selects Login.
  /// </summary>
  public void openPanel(bool isShow, uint num) {
    base.ShowPad(isShow);
    if (isShow) {
      if (num == 2) {
        LoginContent.SetActive(false);
        ActiveContent.SetActive(true);
        GetBackContent.SetActive(false);
        ActiveItemPage.SetActive(false);
        Login.value = false;
        Active.value = true;
        GetBack.value = false;
        ActiveItem.value = false;
        OpenWelfarePanel(2);
      } else if (num == 4) {
        Login.Set(false);
        Active.Set(false);
        ActiveItem.Set(false);
        GetBack.Set(true);
      } else {
        Login.Set(true);
        Active.Set(false);
        ActiveItem.Set(false);
        GetBack.Set(false);
      }
    }
  }

  /// <summary>
  /// The radio list is built on the first call only. Each call then records the page id and
  /// dispatches to its builder at once.
  /// </summary>
  public void OpenWelfarePanel(uint idx = 0) {
    if (_isFirstOpenWelfarePanel) {
      _flushRadioList();
      _isFirstOpenWelfarePanel = false;
    }
    _curpage = 0;

    _clkRadioIdx = idx;
    _openWelfarePanelCallBack();



  }
  private void _openWelfarePanelCallBack() {
    _flush = true;
    _setWelfarePanelInfo();
  }

  /// <summary>
  /// Rebuilds _needShowArr from _confArr and finds the position of the mission page. It then
  /// gathers cards, leaving out special cards with functp 2 or 4. Normal cards are taken as they
  /// are. Expired cards are dropped and the rest sorted by tp. If any card with functp 1 remains, a
  /// LVL_PRIZE entry is appended before setIconShow computes the counts.
  /// </summary>
  protected void _flushRadioList() {
    _needShowArr = new Cross.Variant();
    for (int i = 0; i < _confArr.Length; ++i) {
      if (_confArr[i] == 2) {
        _curDimsRadioIdx = (uint)i;
      }
      _needShowArr.pushBack(APP.createGroup("type", _confArr[i]));
    }
    // -- 角色卡
    List<msg_tpawds> cardAwardList = new List<msg_tpawds>();
    CardData cardData = GameDataManager.cardData;
    List<msg_tpawds> specialAwdList = cardData.get_special_cards();
    foreach (msg_tpawds t in specialAwdList) {
      uint functp = t.functp;
      if (functp == 2 || functp == 4) {
        continue;
      }
      cardAwardList.Add(t);
    }
    List<msg_tpawds> mcardDataList = cardData.get_normal_cards();
    foreach (msg_tpawds t in mcardDataList) {
      cardAwardList.Add(t);
    }
    _delete_expire_card(cardAwardList);
    cardAwardList.Sort((msg_tpawds a, msg_tpawds b) => {
      if (a.tp > b.tp) {
        return 1;
      } else if (a.tp < b.tp) {
        return -1;
      }
      return 0;
    });
    _lvlPrizeCards = new List<msg_tpawds>();
    int entryLength = cardAwardList.Count;
    for (int i = 0; i < entryLength; ++i) {
      if (cardAwardList[i].functp == 1) {
        _lvlPrizeCards.Add(cardAwardList[i]);
      }
    }
    if (_lvlPrizeCards.Count > 0) {
      _needShowArr.pushBack(APP.createGroup("type", LVL_PRIZE));
    }
    if (_needShowArr.Length <= 0) {
      return;
    }
    setIconShow(_needShowArr);
  }

 
  /// <summary>
  /// Computes claimable counts into _countObj. LOGIN_AWD and ONLINE_PRIZE entries add nothing.
  /// </summary>
  protected void setIconShow(Cross.Variant arr) {
    for (int i = 0; i < arr.Length; i++) {
      Cross.Variant obj = arr[i];
      switch (obj["type"]._uint) {
        case LOGIN_AWD: {
            break;
          }
        case ONLINE_PRIZE: {
            break;
          }
        case ACTIVITY_PACKAGE: {
            // A fetch time of 0 means the card was never fetched. Such a card can be claimed once
            // the player reaches its level.
            uint fetchedTm = GameDataManager.cardData.is_card_fetched((uint)obj["tp"]);
            msg_tpawds card = GameDataManager.cardData.get_tpawd((uint)obj["tp"]);
            if (card == null) {
              break;
            }
            bool canFetch = (fetchedTm == 0);
            if (canFetch) {
              UInt32 limitLvl = (card.lvl);
              UInt32 level = PlayerManager.characterInfo.level;
              if (level < limitLvl) {
                canFetch = false;
              }
            } else if (card.functp == 3 && fetchedTm + this._day_item_card_tm < NetSocket.Connection.cur_server_tm / 1000) {
              canFetch = true;
            }
            if (canFetch) {
              _countObj.mergeFrom(APP.createGroup(obj["tp"], APP.createGroup("idx", i, "count", 1)));
            } else {
              _countObj.mergeFrom(APP.createGroup(obj["tp"], APP.createGroup("idx", i, "count", 0)));
            }
          }
          break;
        case LVL_PRIZE: {
            int _count = getLvlPrizeNum();
            _countObj.mergeFrom(APP.createGroup(obj["lvlawd"], APP.createGroup("idx", i, "count", _count)));
          }
          break;
      }
    }
  }

  //------------------------------------------功能开发卡区----
  protected int getLvlPrizeNum() {
    // Counts the level-prize cards that pass _is_card_level_can_get.
    int ret = 0;
    foreach (msg_tpawds card in _lvlPrizeCards) {
      if (_is_card_level_can_get((int)card.tp)) {
        ++ret;
      }
    }
    return ret;
  }

  protected bool _is_card_level_can_get(int cardtp) {
    bool hasEff = false;
    return hasEff;
  }

  //删除过期卡
  protected void _delete_expire_card(List<msg_tpawds> arr) {
    // Walks from the end so RemoveAt does not shift entries not yet visited. A card is dropped
    // when its finish time has passed or its start time is still ahead. For example, with now =
    // 5000, fintm 4000 or acttm 6000 removes the card.
    if (arr.Count > 0) {
      Int64 now_tm = NetSocket.Connection.cur_server_tm / 1000;
      for (int i = arr.Count - 1; i >= 0; --i) {
        msg_tpawds card = arr[i];
        if (card.fintm > 0) {
          uint fintm = card.fintm;
          if (fintm > 0 && fintm < now_tm) {
            arr.RemoveAt(i);
          }
        }
        if (card.acttm > 0) {
          if (card.acttm > now_tm) {
            arr.RemoveAt(i);
          }
        }
      }
    }
  }

  /// <summary>
  /// Dispatches on the page id: 1 the sign calendar, 2 daily missions, 4 offline experience, 6
  /// missed-activity resources. The other ids draw nothing here.
  /// </summary>
  private void _setWelfarePanelInfo() {
    Cross.Variant obj = _needShowArr[_clkRadioIdx];
    switch (_clkRadioIdx) {
      case LOGIN_AWD:
        break;
      case SIGN_AWD:
        openDailySign();
        break;
      case ONLINE_PRIZE:
        openDmis();
        break;
      case LVL_PRIZE:
        break;
      case UPDATE_BOARD:
        break;
      case ACTIVE_XCHANGE:
        break;
      case OFFLINE_EXP:
        openOffLineExp();
        break;
      case ACTIVITY_EXP:
        refreshActGetableResource();
        break;
      case ACTIVITY_PACKAGE:
        break;
      default:
        break;
    }
  }
  public void openDailySign() {
    // The award table is built once, but the calendar is rebuilt on every open so the current day
    // follows the server clock.
    if (_firstOpendailySign) {
      _firstOpendailySign = false;
      getAwardArr();
    }

    init_date();
    NetSocket.Request.s2c_award_res _info = GameDataManager.awardData.GetAwardInfo();
    // Cached sign data is drawn right away. Otherwise this only asks for award info, and nothing
    // is drawn in this call.
    if(_info != null && _info.signin_awd != null) {
      ToSetSigninawd(_info.signin_awd);
    } else {
      GameDataManager.awardData.SendGetAwardInfo();
    }
  }

  /// <summary>
  /// A new sign day or a newly fetched threshold is applied one at a time first. The init flags are
  /// then cleared so ToSetSigninawd redraws every day and box from the cached info.
  /// </summary>
  public void UpdateRegister(NetSocket.Request.s2c_award_res data) {
    if (data.signday > 0) {
      updatesign((int)data.signday);
    }
    if (data.fetch_scnt > 0) {
      OnGetAwardRes((int)data.fetch_scnt);
    }
    NetSocket.Request.s2c_award_res _info = GameDataManager.awardData.GetAwardInfo();
    if (_info != null && _info.signin_awd != null) {
      _initSign = false;
      _initBtn = false;
      ToSetSigninawd(_info.signin_awd);
    }
  }

  public void OnGetAwardRes(Int32 i) {

    // i is a scnt threshold, not a box index. It is stored as 2 so canGetAward reports the reward
    // as fetched.
    _awardGet[i] = 2;
    SetBoxStatus();
  }

  private void initBtnState(List<UInt32> arr) {
    foreach (UInt32 i in arr) {
      _awardGet[(int)i] = 2;
    }
    SetBoxStatus();
  }

  private void SetBoxStatus() {
    // Six boxes are drawn, matching the first six sorted thresholds. The loop stops at the first
    // missing entry, so later boxes keep their old state.
    for (int i = 0; i < 6; i++) {
      Cross.Variant info = _awardArr[i];
      if (info == null) {
        return;
      }
      Cross.Variant 展示物品数组 = UIUtility.GetAwardItems(info);
      int canget = canGetAward(i);
      // canget is 1 when claimable, 2 when fetched and 0 when not yet reached. Only a claimable
      // box is enabled and shows its effect.
      LoginItems[i].state = canget == 1 ? UIButtonColor.State.Normal : UIButtonColor.State.Disabled;
      LoginItems[i].enabled = canget == 1;
      if (i == 0 && LoginItems[i].state == UIButtonColor.State.Normal && firstShow) {
        helplabel.text = SystemManager.database.GetLanguagePark("wealtishi","1");
        firstShow = false;
      }
      // A claimable box drops the tooltip listener. Every other box shows the reward tooltip when
      // clicked.
      if (canget == 1) {
        UIEventListener.Get(LoginItems[i].gameObject).onClick = null;
      } else {
        UIEventListener.Get(LoginItems[i].gameObject).onClick = onClkTreTip;
      }
      BoxEffect[i].SetActive(canget == 1);
      // A state-0 box keeps its earlier dayCount text. Only the fetched and claimable states
      // change it.
      if (canget == 2) {
        dayCount[i].text = "[FF0000]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag2") + "[-]";
      } else if (canget == 1) {
        dayCount[i].text = "[5BFF2F]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag4") + "[-]";
      }
      if (canget == 1) {
        TipsRed[0].SetActive(true);
        GUIManager.MainGUIPanel.RedBack(true,4);
      }
    }
    // Reads only the stored _awardGet values, so it returns a box only when a value of 1 was
    // stored there.
    int index = firstCanGet();
    if (index >= 0) {
      LoginItems[index].isEnabled = true;
      BoxEffect[index].SetActive(true);
    }
  }

  public void OnClickHelpTip() {
    HelpTip.gameObject.SetActive(false);
    // Closing the help tip claims the first box directly.
    onClkRadioBtn(LoginItems[0].gameObject);
  }

  private int firstCanGet() {
    for (int i = 0; i < _awardArr.Length; i++) {
      Cross.Variant info = _awardArr[i];
      if (info == null) {
        continue;
      }
      int canget = 0;
      if (_awardGet != null && _awardGet.ContainsKey(info["scnt"]._int)) {
        canget = _awardGet[info["scnt"]._int];
      }
      if (canget == 1) {
        return i;
      }
    }
    return -1;
  }

  public void SetLoginScrollPos(float y) {

    // 0.55 is a sentinel, compared exactly, that means "pick by month length": 0.5 for a 31-day
    // month and 0.7 otherwise. For example, a 30-day month gives 0.7. The value is always stored
    // for RequierLogin even when the login content is hidden.
    if (y == 0.55f) {
      y = _dayDataArr.Length != 31 ? .7f :.5f;
    }
    if(LoginContent.activeSelf)
    LoginItemScroll.SetDragAmount(0, y, false);
    needPos = y;
  }

  public void updatesign(int date) {
    // date is a day number of the current month. GiftChilds[date-1] is its child, and the next
    // child is refreshed only when one exists.
    Cross.Variant info = getDay(date);
    info["sign"] = true;
    if (date == _dateData.Day) {
      _showData["signed"] = true;
    }
    // Adds one to the local count instead of recounting, so each day must be reported only once.
    _hasSign++;
    GiftChilds[date-1].InitGiftChild(true);
    if (date < GiftChilds.Length) {
      GiftChilds[date].RefreshNextGiftChild();
    }
    _showData["signnum"] = _hasSign;
    SignCount.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag5") + _showData["signnum"]._str + "   "+SystemManager.database.GetLanguagePark("giftpanel","daycount");
    loginSlider();
    _signInButton.GetComponentInChildren<UILabel>().text = SystemManager.database.GetLanguagePark("giftqd","yiqiandao");
  }

  private void loginSlider() {
    // Fills the bar in pieces per sign-count band. For example, 7 days gives 160 + (7-5)*20 = 200,
    // 2 days gives 50, 3 days gives 80 and 30 days gives 636 + 2*10 = 656. A count of 1 or less
    // hides the bar, and the width is capped at 676.
    if (_showData["signnum"]._int <= 1) {
      Slider.enabled = false;
    } else {
      Slider.enabled = true;
      if (_showData["signnum"]._int >= 28) {
        Slider.width = 636 + (_showData["signnum"]._int - 28) * 10;
      } else if (_showData["signnum"]._int >= 25) {
        Slider.width = 516 + (_showData["signnum"]._int - 25) * 51;
      } else if (_showData["signnum"]._int >= 20) {
        Slider.width = 400 + (_showData["signnum"]._int - 20) * 21;
      }  else if (_showData["signnum"]._int >= 10) {
        Slider.width = 280 + (_showData["signnum"]._int - 10) * 9;
      } else if (_showData["signnum"]._int >= 5) {
        Slider.width = 160 + (_showData["signnum"]._int - 5) * 20;
      } else if (_showData["signnum"]._int >= 2) {
        Slider.width = 50 + (_showData["signnum"]._int - 2) * 30;
        if (_showData["signnum"]._int == 2) {
          Slider.width = 50 + (_showData["signnum"]._int - 2) * 10 ;
        }
      } 
      Slider.width = Slider.width <= 676 ? Slider.width : 676;
    }
  }

  /// <summary>
  /// Rebuilds the calendar for the new server date and forces the next ToSetSigninawd to redraw.
  /// </summary>
  public void ResetDailySignInfo() {
    init_date();
    _initSign = false;
    _initBtn = false;
  }

  public void ToSetSigninawd(msg_signin_awd data) {
    getAwardArr();
    // The red point is cleared here. SetBoxStatus, reached through initBtnState, turns it back on
    // if any box can be claimed.
    TipsRed[0].SetActive(false);
    if (!_initSign) {
      _initSign = true;
      // Signed days are applied only on the first call after the flags are cleared.
      if (data.signday != null) {
        initSign(data.signday);
      }
    }
    // Button states are rebuilt on each call while _initBtn is false.
    if (!_initBtn) {
      initBtnState(data.fetched);
    }
  }

  public int GetMonth() {
    // Returns 0 until init_date has stored the month.
    if (_showData != null && _showData.ContainsKey("mon")) {
      return _showData["mon"]._int;
    }
    return 0;
  }

  public void initSign(List<UInt32> arr) {
    // Marks each listed day as signed. Days not found in the calendar are skipped, but _hasSign
    // still takes the full list length.
    foreach (UInt32 date in arr) {
      Cross.Variant info = getDay((int)date);
      if (info == null) {
        continue;
      }
      info["sign"] = true;
      if ((int)date == _dateData.Day) {
        _showData["signed"] = new Cross.Variant();
        _showData["signed"] = true;
      }
    }
    _hasSign = arr.Count;
    _showData["signnum"] = new Cross.Variant();
    _showData["signnum"] = arr.Count;
    SignCount.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag5") +  _showData["signnum"]._str + "   " + SystemManager.database.GetLanguagePark("giftpanel", "daycount");
    loginSlider();
    // The month name is read with a key made from the month number that init_date stored.
    MonthLabel.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_month_"+_showData["mon"]._str);
    // One child per day of the month. For example, a 30-day month with 31 children hides the last
    // one.
    for (int i = 0; i < GiftChilds.Length; i++) {
      if (i < _dayDataArr.Length) {
        GiftChilds[i].InitGiftChild(_dayDataArr[i], i);
      } else {
        GiftChilds[i].gameObject.SetActive(false);
      }

    }
    if (currentDay > 0 && currentDay < GiftChilds.Length - 1) {
      GiftChilds[currentDay + 1].RefreshNextGiftChild();
    }
  }

  private void init_date() {
    _dayDataArr = new Cross.Variant();
    // Server time is in milliseconds, so it is divided to get seconds before the date is
    // converted.
    Int64 dt = NetSocket.Connection.cur_server_tm / 1000;
    _dateData = APP.Instance.timer.ConvertIntDateTime(dt);
    int lastmonthdays = DateTime.DaysInMonth(_dateData.AddMonths(-1).Year, _dateData.AddMonths(-1).Month);
    DateTime Curday = new DateTime(_dateData.Year, _dateData.Month, 1);
    int curdays = DateTime.DaysInMonth(_dateData.Year, _dateData.Month);
    DateTime firstDay = new DateTime(_dateData.Year, _dateData.Month, 1);
    // The weekday of the 1st is its offset in a 42-cell, six-by-seven grid. Cells before that
    // offset and after the month's last day hold the nearby months' day numbers but are never
    // stored.
    int firstDayOfWeek = (int)firstDay.DayOfWeek;
    string sign_tip = SystemManager.database.GetLanguagePark("register_award", "date_tile");
    Int64 tm = GameDataManager.activityData.firstracttmt;
    // Rounds the first activity time down to its 86400-second day boundary. For example, 100000
    // becomes 86400.
    Int64 firstTm = tm - tm % (24 * 3600);
    _showData["mon"] = new Cross.Variant();
    _showData["mon"] = (UInt32)_dateData.Month;
    for (int i = 0; i < 42; ++i) {
      Cross.Variant info = APP.createGroup(
        "text", 0,
        "bg", false,
        "sign", false,
        "cur", false,
        "patch", true,
        "idx", i
      );
      // For example, if the month starts on a Wednesday (offset 3) and has 30 days, cells 3 to 32
      // hold days 1 to 30 and are the only ones pushed.
      if (i < firstDayOfWeek) {
        info["text"]._int = lastmonthdays - firstDayOfWeek + i + 1;
      } else if (curdays + firstDayOfWeek <= i) {
        info["text"]._int = i - curdays - firstDayOfWeek + 1;
      } else {
        info["bg"] = true;
        info["text"]._int = i - firstDayOfWeek + 1;
        Curday = new DateTime(_dateData.Year, _dateData.Month, i - firstDayOfWeek + 1);
        int currenttm = APP.Instance.timer.createByYMDHMS(_dateData.Year, _dateData.Month, _dateData.Day, 
          _dateData.Hour, _dateData.Minute, _dateData.Second, _dateData.Millisecond);
        // A day can be made up only if it is before today and the current time is not before that
        // first day boundary.
        if (info["text"]._int > _dateData.Day || currenttm < firstTm) {
          info["patch"]._bool = false;
        }
        // Today is marked current and is never a make-up candidate, since it can be signed
        // normally.
        if (info["text"] == _dateData.Day) {
          info["patch"]._bool = false;
          info["cur"]._bool = true;
        }
        _dayDataArr.pushBack(info);
      }
    }

  }

  private Cross.Variant getDay(int n) {
    // Linear search over in-month cells. It returns null when n is not a day of the current month.
    foreach (Cross.Variant item in _dayDataArr._dct) {
      if (item["text"]==n && item["bg"]._bool) {
        return item;
      }
    }
    return null;
  }

  private void getAwardArr() {
    if (_awardArr == null) {
      _awardArr = new Cross.Variant();
      List<cfg_general_signin_awd> dictlist = CfgDatabase.svrGeneralConfig.GetSigninawd();
      foreach (cfg_general_signin_awd item in dictlist) {
        _awardArr.pushBack(cfg_root_base.ObjToVariant(item));
      }
      // Sorting by ascending scnt makes box index i map to the i-th smallest threshold. For
      // example, config order 7, 2, 15 becomes 2, 7, 15.
      _awardArr._arr.Sort((Cross.Variant a, Cross.Variant b) => {
        if (a["scnt"]._int > b["scnt"]._int) {
          return 1;
        } else if (a["scnt"]._int < b["scnt"]._int) {
          return -1;
        }
        return 0;
      });
    }
  }

  private void openDmis() {
    // The first open reads the max-points config, caches the reward dictionary and requests
    // mission data. Later opens draw the cached data at once.
    if (_firstOpenDmis) {
      _firstOpenDmis = false;
      int conMax = CfgDatabase.clientGeneralConfig.GetCommonConfInt("maxdmispt");
      if (conMax > 0) {
        _maxDmisPt = conMax;
      }
      _dmisAwd = CfgDatabase.svrMissionConfig.GetDmisAwd();
      GameDataManager.dmissionData.GetDmis();
    } else {
      NetSocket.Request.s2c_dmis_res data = GameDataManager.dmissionData.GetDmisData();
      ToSetDmisInfo(data);
    }
  }

  public void onClkPatch(int idx, int vipRate = 0) {
    _anewday = idx;
    VipRate = vipRate;
    // Stores the chosen day and the VIP rate for _patchSignDay, then asks the player to confirm
    // the currency cost filled into the message.
    int anew_sign_yb = CfgDatabase.svrGeneralConfig.get_game_general_data_int("anew_sign_in_yb");
    string uimbvoucher = SystemManager.database.GetLanguagePark("register_award", "regist_pre");
    uimbvoucher = DebugTrace.Printf(uimbvoucher, new[] { anew_sign_yb.ToString() });
    string cancel_ui = SystemManager.database.GetLanguagePark("UIMBCheck", "not_warning_again");
    UIToolTipManager.Instance.ShowDialogTip(uimbvoucher, _patchSignDay);
  }
  protected void _patchSignDay() {
    // -1 means no day is pending. idx is zero-based, so it is sent as idx + 1. For example, index
    // 4 becomes day 5.
    if (_anewday != -1) {
      // Above rate 1 a non-VIP player gets a second dialog. Confirming it still sends the request,
      // and the close callback opens shop page 3 instead.
      if (VipRate > 1 && !PlayerManager.characterInfo.isVip) {
        var descript = SystemManager.database.GetLanguagePark("lan_panel", "giftbag6");
       
        UIToolTipManager.Instance.ShowDialogTip(descript, delegate () {
          GameDataManager.awardData.SendMendedRegist(_anewday + 1);
        }, delegate { //关闭弹窗的回调
          UrlTrigger.Linkfun("openui_shop_3");
        },
         true, SystemManager.database.GetLanguagePark("lan_panel", "giftbag21"),
          SystemManager.database.GetLanguagePark("lan_panel", "giftbag22"));
      } else {
        GameDataManager.awardData.SendMendedRegist(_anewday + 1);
      }
    }
  }

  public void GetDmisRes(Int32 aid) {
    // Award states are recomputed only while the panel is active.
    if (this.gameObject.activeSelf) {
      _setDmisAwd();
    }
    int point = GameDataManager.dmissionData.GetDmisPoint();
  }

  /// <summary>
  /// Derives canget for each reward tier: 2 if the prize was taken, 1 if the points reach minpt,
  /// else 0. For example, 75 points against minpt 60 gives 1 and against 80 gives 0. The value is
  /// written onto the shared config objects, and awdArr is rebuilt in dictionary order for the
  /// GetItem handlers.
  /// </summary>
  protected void _setDmisAwd() {
    int point = GameDataManager.dmissionData.GetDmisPoint();
    cfg_mission_dmis_awd_dict _tempDmisAwd = CfgDatabase.svrMissionConfig.GetDmisAwd();
    int cnt = 0;
    awdArr.Clear();
    foreach (cfg_mission_dmis_awd dmisAwd in _tempDmisAwd.Values) {
      if (dmisAwd == null) {
        continue;
      }
      if (GameDataManager.dmissionData.IsGetPrize(dmisAwd.id)) {
        dmisAwd.canget = 2;
      } else {
        dmisAwd.canget = 0;
        if (point >= dmisAwd.minpt) {
          dmisAwd.canget = 1; //可领取
        }
      }
      awdArr.Add(dmisAwd);
      cnt++;
    }
    // 根据数据刷新界面中的信息
    changeScheduleLine();
  }

  private void changeScheduleLine() {

    int curpt = GameDataManager.dmissionData.GetDmisPoint();
    TipsRed[1].SetActive(false);

    // Each tier needs matching BingYBtn, ActiveValue, ActiveBoxItem, ActiveEarned and
    // ActiveEarnedEffect entries at the same index.
    for (int i = 0; i < awdArr.Count; i++) {
      cfg_mission_dmis_awd item = awdArr[i];
      BingYBtn[i].isEnabled = item.canget == 1;
      ActiveValue[i].text = item.minpt.ToString();
      if (item.canget == 1) {
        ActiveEarned[i].SetActive(false);
        TextureManager textureManager = ActiveEarned[i].GetComponent<TextureManager>();
        if (textureManager != null) {
          textureManager.LoadTextureNow("db_kelingqu");
        }
        // The icon's collider is turned off on a claimable tier, so a click there is not caught by
        // the icon itself.
        ActiveBoxItem[i].gameObject.GetComponent<BoxCollider>().enabled = false;
        ActiveEarnedEffect[i].SetActive(true);
      } else if (item.canget == 2) {
        ActiveEarned[i].SetActive(true);
        TextureManager textureManager = ActiveEarned[i].GetComponent<TextureManager>();
        if (textureManager != null) {
          textureManager.LoadTextureNow("db_yilingqu");
        }
        ActiveEarnedEffect[i].SetActive(false);
      } else {
        ActiveEarned[i].SetActive(false);
        ActiveEarnedEffect[i].SetActive(false);
      }
      //控制活动红点
      if (item.canget == 1 && UIUtility.GetOpenFlagByName("福利大厅")) {
        TipsRed[1].SetActive(true);
      }
    }
    AcitveNumber.text = curpt.ToString();
    // Fills the points bar in pieces per band. For example, 100 points gives 210 + 20*3.25 = 275,
    // 5 points gives 35, and 200 points gives about 703, which is capped at 690. Zero points hides
    // the bar.
    if (curpt <= 0) {
      ActiveSlider.enabled = false;
    } else {
      ActiveSlider.enabled = true;
      if (curpt >= 180) {
        ActiveSlider.width = (int)(630 + (curpt - 180) * (110 / 30.0f));
      }
      else if (curpt >= 160) {
        ActiveSlider.width = (int)(490 + (curpt - 160) * (132 / 30.0f));
      } else if (curpt >= 120) {
        ActiveSlider.width = (int)(350 + (curpt - 120) * ((127 / 3.0f) / 10.0f));
      } else if (curpt >= 80) {
        ActiveSlider.width = (int)(210 + (curpt - 80) * (130 / 40.0f));
      } else if (curpt >= 10) {
        ActiveSlider.width = (int)(72 + (curpt - 10) * (127 / 70.0f));
      } else {
        ActiveSlider.width = curpt * 7;
      }
      if (ActiveSlider.width >= 690) {
        ActiveSlider.width = 690;
      }
    }

    // A claimable exchange in the active shop also lights the mission-tab red point.
    bool isShowRedTips = GUIManager.Pad_ActiveConvert.CheckRedPoint();
    if (isShowRedTips) {
      ActiveShopRed.SetActive(true);
      TipsRed[1].SetActive(true);
    } else {
      ActiveShopRed.SetActive(false);
    }

    // Stops at the first active red point and reports true to the main panel. Inactive ones before
    // it report false first, so the final state is true if any tab point is on and false only when
    // all are off.
    foreach (GameObject item in TipsRed) {
      if (item.activeSelf) {
        GUIManager.MainGUIPanel.RedBack(true, 4);
        break;
      } else {
        GUIManager.MainGUIPanel.RedBack(false ,4);
      }
    }
  }

  public void onClkRadioBtn(GameObject obj) {
    // The box object's name must be its integer index into _awardArr.
    int intIndex = int.Parse(obj.name);
    if (_curIndex == intIndex) {
      return;
    }
    _curIndex = intIndex;
    Cross.Variant dmissionAwardInfo = _awardArr[intIndex];
    if (dmissionAwardInfo == null) {
      return;
    }
    Cross.Variant 展示物品数组 = UIUtility.GetAwardItems(dmissionAwardInfo);
    int canget = canGetAward(intIndex);

    // Sends a claim for that box's scnt threshold. The result comes back through UpdateRegister as
    // fetch_scnt.
    GameDataManager.awardData.SendGetRegistAward(_awardArr[_curIndex]["scnt"]._int);

    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  /// <summary>
  /// Tooltip handler for sign boxes that cannot be claimed yet or are already fetched. Items with a
  /// tpid go into the id and count lists, and experience entries are added to the text.
  /// </summary>
  public void onClkTreTip(GameObject go) {
    int intIndex = int.Parse(go.name);
    Cross.Variant dmissionAwardInfo = _awardArr[intIndex];
    if (dmissionAwardInfo == null) {
      return;
    }
    Cross.Variant 展示物品数组 = UIUtility.GetAwardItems(dmissionAwardInfo);
    string text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag7") + "\n[00ff00]";
    List<string> tpid = new List<string>();
    List<string> cnt = new List<string>();
    for (int i = 0; i < 展示物品数组._arr.Count; i++) {
      if (展示物品数组._arr[i].ContainsKey("tpid")) {
        tpid.Add((string)展示物品数组._arr[i]["tpid"]);
        cnt.Add((string)展示物品数组._arr[i]["cnt"]);
      } else if (展示物品数组._arr[i].ContainsKey("exp")) {
        text += string.Format("{0}*{1}", SystemManager.database.GetLanguagePark("lan_panel", "giftbag8"), (string)展示物品数组._arr[i]["exp"]);
      }
    }

    int canget = canGetAward(intIndex);
    // The tooltip is shown only when the box is not claimable, with the box's scnt filled into the
    // title.
    if (canget != 1) {
      UIToolTipManager.Instance.ShowTextTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "giftbag9"), new[] { dmissionAwardInfo["scnt"]._str }), text, tpid, cnt, true, false);
    }
  }

  /// <summary>
  /// Starts from the stored state, or 0, and then promotes a reward that is not fetched to 1 once
  /// enough days are signed. For example, with 5 days signed, scnt 5 gives 1, scnt 7 gives 0 and a
  /// fetched scnt 5 stays 2.
  /// </summary>
  private int canGetAward(int idx) {
    Cross.Variant info = _awardArr[idx];
    if (info == null) {
      return 0;
    }
    Int32 canget = 0;
    if (_awardGet != null && _awardGet.ContainsKey(info["scnt"]._int) && _awardGet[info["scnt"]._int] != null) {
      canget = _awardGet[info["scnt"]._int];
    }
    if (canget != 2 && _hasSign >= info["scnt"]._int) {
      canget = 1;
    }

    return canget;
  }

  public void ToSetDmisInfo(NetSocket.Request.s2c_dmis_res data) {
    // The reward tiers and bar are refreshed first, so they update even when the panel is inactive
    // and the list below is not drawn.
    _setDmisAwd();
    List<int> sortList = CfgDatabase.clientGeneralConfig.GetDmisSort();// 今日任务推荐此表进行排序
    bool isSort = true;
    if (sortList == null || sortList.Count == 0) {
      isSort = false;
    }
    cfg_mission_dmis dmisNow;
    List<prog_ex> srcArr = new List<prog_ex>();
    List<prog_ex> infoArr = new List<prog_ex>();
    List<UInt32> acceptArr = data.acp_ids;
    List<prog> progArr = data.prog;
    List<UInt32> completeArr = data.fin_ids;
    // Missing lists are replaced with empty ones so the loops below need no null checks.
    if (acceptArr == null) {
      acceptArr = new List<UInt32>();
    }
    if (progArr == null) {
      progArr = new List<prog>();
    }
    if (completeArr == null) {
      completeArr = new List<UInt32>();
    }
    List<prog_ex> timerArr = new List<prog_ex>();


    // In-progress missions come first with their current count. Shared ids, ids with no config and
    // missions failing their attribute check are skipped. The same three filters apply to the next
    // two loops.
    for (int i = 0; i < progArr.Count; i++) {
      prog subProgData = progArr[i];
      if (CfgDatabase.clientGeneralConfig.IsShareMisid(subProgData.id)) {
        continue;
      }
      dmisNow = CfgDatabase.svrMissionConfig.GetDmisById((int)subProgData.id);
      if (dmisNow == null) {
        continue;
      }
      if (dmisNow.attchk.Count > 0 && !checks.is_attchk(dmisNow.attchk, PlayerManager.characterInfo, null)) {
        continue;
      }
      infoArr.Add(assembleDmisShowInfo(dmisNow, false, (int)subProgData.cnt));
    }

    for (int i = 0; i < acceptArr.Count; i++) {
      if (CfgDatabase.clientGeneralConfig.IsShareMisid(acceptArr[i])) {
        continue;
      }
      // Accepted missions that already appear as in-progress are skipped, so none is listed twice.
      if (isRepeat(progArr, (int)acceptArr[i])) {
        continue;
      }
      dmisNow = CfgDatabase.svrMissionConfig.GetDmisById((int)acceptArr[i]);
      if (dmisNow == null) {
        continue;
      }
      if (dmisNow.attchk.Count > 0 && !checks.is_attchk(dmisNow.attchk, PlayerManager.characterInfo, null)) {
        continue;
      }
      infoArr.Add(assembleDmisShowInfo(dmisNow, false));
    }
    // Unfinished missions are sorted into srcArr now. infoArr is then reused for completed ones,
    // which the second sort appends after them, so finished missions always follow unfinished
    // ones.
    if (isSort) {
      SortInfoArr(sortList, infoArr, srcArr);
      infoArr.Clear();
    }
    //开始处理完成数据
    for (int i = 0; i < completeArr.Count; i++) {
      if (CfgDatabase.clientGeneralConfig.IsShareMisid(completeArr[i])) {
        continue;
      }
      dmisNow = CfgDatabase.svrMissionConfig.GetDmisById((int)completeArr[i]);
      if (dmisNow == null) {
        continue;
      }
      if (dmisNow.attchk.Count > 0 && !checks.is_attchk(dmisNow.attchk, PlayerManager.characterInfo, null)) {
        continue;
      }
      infoArr.Add(assembleDmisShowInfo(dmisNow, true));
    }
    // The list data is only drawn while the panel is active.
    if (!this.gameObject.activeSelf) {
      return;
    }
    int showNum = 0;
    if (isSort) {
      SortInfoArr(sortList, infoArr, srcArr);
      showNum = srcArr.Count;
      InitActiveContent(srcArr);
    } else {
      showNum = infoArr.Count;
      InitActiveContent(infoArr);
    }
  }

  private void InitActiveContent(List<prog_ex> data) {
    // One child per mission. Children beyond the list are hidden.
    for (int i = 0; i < ActiveChilds.Length; i++) {
      if (i < data.Count) {
        ActiveChilds[i].InitActiveChild(data[i], i);
      } else {
        ActiveChilds[i].gameObject.SetActive(false);
      }
    }
  }

  public void DmisChange(int type, NetSocket.Request.s2c_dmis_res data) {
    if (this.gameObject.activeSelf) {
      // When the mission page is the current page, tier states are recomputed before the bar is
      // redrawn. Otherwise only the bar and red points are refreshed from the existing tier
      // states.
      if (_curDimsRadioIdx == _clkRadioIdx) {
        if (data == null) {
          return;
        }
        cfg_mission_dmis dmisdmisNow = CfgDatabase.svrMissionConfig.GetDmisById((int)data.id);
        if (dmisdmisNow == null) {
          return;
        }
        prog_ex infoshow = new prog_ex();
        if (type == 1) {
          infoshow = assembleDmisShowInfo(dmisdmisNow, false, (int)data.cnt);
        } else if (type == 2) {
          infoshow = assembleDmisShowInfo(dmisdmisNow, true);
        }
        _setDmisAwd();
        changeScheduleLine();
      } else {
        changeScheduleLine();
      }
    } else {
      changeScheduleLine();
    }
  }

  /// <summary>
  /// Appends to cont in three groups. First come ids in sort-list order whose level limit is met.
  /// Then come sort-listed ids whose level limit is not met. Last come ids missing from the sort
  /// list, in source order. For example, sort [5,3] with src [3,7,5] where only 3 is level-locked
  /// gives [5,3,7]. Ids already in cont from an earlier call are not added again by the last step.
  /// </summary>
  private void SortInfoArr(List<int> sort, List<prog_ex> src, List<prog_ex> cont) {
    List<prog_ex> _tempList = new List<prog_ex>();
    for (int i = 0; i < sort.Count; i++) {
      for (int j = 0; j < src.Count; j++) {
        if (src[j].id == sort[i]) {
          if (PlayerManager.characterInfo.level >= CfgDatabase.clientGeneralConfig.GetDmisLimitLvl((int)src[j].id)) {
            cont.Add(src[j]);
          } else {
            _tempList.Add(src[j]);
          }
        }
      }
    }
    cont.AddRange(_tempList);
    for (int i = 0; i < src.Count; i++) {
      if (!isRepeat_ex(cont, src[i].id)) {
        cont.Add(src[i]);
      }
    }
  }

  private prog_ex assembleDmisShowInfo(cfg_mission_dmis conf, bool isfin = false, int curCnt = 0) {
    prog_ex _info = new prog_ex();
    cfg_mission_dmis_goal conGoal = conf.goal[0];
    int mtype = 0;
    int maxCnt = 0;
    int dmisPt = 0;
    // Takes the first non-empty sub-goal list of the first goal. Its count is the target and its
    // pt the points earned, and any other goals are ignored.
    foreach (object singObj in conGoal.GetAllMemberObjs()) {
      List<cfg_mission_dmis_goal_sub> subGoals = singObj as List<cfg_mission_dmis_goal_sub>;
      if (subGoals == null || subGoals.Count <= 0) {
        continue;
      }
      cfg_mission_dmis_goal_sub sub = subGoals[0];
      mtype = sub.cnt;
      dmisPt = sub.pt;
      break;
    }
    // A completed mission shows its count as the full target, such as 10 of 10, whatever count was
    // passed in.
    if (isfin) {
      curCnt = mtype;
    }
    string name = SystemManager.database.GetLanguagePark("dmis", "name_" + conf.id);
    string cnt = SystemManager.database.GetLanguagePark("dmis", "strcnt");
    cnt = DebugTrace.Printf(cnt, new string[] { curCnt.ToString(), mtype.ToString() });
    _info.id = (uint)conf.id;
    _info.name = name;
    _info.cnt = cnt;
    _info.fin = isfin;
    _info.pt = dmisPt;
    return _info;
  }

  /// <summary>
  /// Matches a mission id against the in-progress list.
  /// </summary>
  private bool isRepeat(List<prog> arr, int id) {
    for (int i = 0; i < arr.Count; i++) {
      if (arr[i].id == id) {
        return true;
      }
    }
    return false;
  }

  /// <summary>
  /// Matches an id against the list being built by SortInfoArr.
  /// </summary>
  private bool isRepeat_ex(List<prog_ex> arr, UInt32 id) {
    for (int i = 0; i < arr.Count; i++) {
      if (arr[i].id == id) {
        return true;
      }
    }
    return false;
  }

  public void GetItem1() {
    // The five tier buttons map to awdArr positions 0 to 4 and to dictionary keys 1 to 5. awdArr
    // must already hold at least that many entries from _setDmisAwd.
    GetItemEnter(awdArr[0], 1);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void GetItem2() {
    GetItemEnter(awdArr[1], 2);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void GetItem3() {
    GetItemEnter(awdArr[2], 3);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void GetItem4() {
    GetItemEnter(awdArr[3], 4);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void GetItem5() {
    GetItemEnter(awdArr[4], 5);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  private void GetItemEnter(cfg_mission_dmis_awd data, int index) {
    if (data == null) {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("dmis","no_prize"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
      return;
    }
    // A tier already taken only shows a message, and nothing is sent.
    if (data.id > 0 && GameDataManager.dmissionData.IsGetPrize(data.id)) {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("dmis", "is_get"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
      return;
    }
    int point = GameDataManager.dmissionData.GetDmisPoint();
    // Looks up the tier by key in the dictionary cached on the first openDmis. If the points reach
    // that tier's minpt, its entry replaces the one from awdArr for the attribute check and the
    // request.
    cfg_mission_dmis_awd minData = _dmisAwd[index];
    if (point >= minData.minpt) {
      data = minData;
    }
    // A tier with attribute requirements is requested only when the player meets them. A tier
    // without requirements is requested directly.
    if (data.attchk.Count > 0) {
      RoleInfo _info = PlayerManager.characterInfo;
      if (checks.is_attchk(data.attchk, _info, null)) {
        GameDataManager.dmissionData.GetDmisPrize(data.id);
      } else {
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("dmis", "cant_get"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
      }
    } else {
      GameDataManager.dmissionData.GetDmisPrize(data.id);

    }
  }


  //---------------------------------------------------------------------------离线经验--


  public void UndoExpRes() {
    // Marks the missed-activity list as stale. It is rebuilt at once when the panel is hidden or
    // showing page 4 or 6, and otherwise on the next refresh.
    _needrefresh = true;
    if (this.gameObject.activeSelf) {
      if (_clkRadioIdx == ACTIVITY_EXP || _clkRadioIdx == OFFLINE_EXP) {
        lvlUpShowCard();
        refreshActGetableResource();
      }
    } else if (!this.gameObject.activeSelf) {
      lvlUpShowCard();
      refreshActGetableResource();
    }
  }

  public void gotoOfflineSettings() {
    GUIManager.SystemPanel.ShowPad(true);
    // The offline settings tab is the third child under the system panel's label parent.
    GUIManager.SystemPanel.LeftUpLabParent.transform.GetChild(2).GetComponent<UIToggle>().Set(true);
  }

  public void lvlUpShowCard() {
    setIconShow(_needShowArr);
  }

  private void refreshActGetableResource() {

    string changeline = "\n";
    // The server config and the two rate tips are loaded once. If the config is missing, nothing
    // else runs.
    if (_undoSvrConf == null) {
      _undoSvrConf = CfgDatabase.svrGeneralConfig.get_undo_exp();
      if (_undoSvrConf == null) {
        return;
      }
      string tips1 = SystemManager.database.GetLanguagePark("welfare", "panel_free");
      tips1 = DebugTrace.Printf(tips1, new[] { _undoSvrConf.free_per.ToString() });
      string tips2 = SystemManager.database.GetLanguagePark("welfare", "panel_yb");
      tips2 = DebugTrace.Printf(tips2, new[] { _undoSvrConf.yb_per.ToString() });
      GetBackTips1.text = tips1;
      GetBackTips2.text = tips2;
    }
    // The list is rebuilt only on the first call or after UndoExpRes has marked it stale.
    if (_firstrefresh || _needrefresh) {
      _needrefresh = false;
      _undoShowData = new Cross.Variant();
      msg_data_lst undoInfo = GameDataManager.olAwardData.get_undo_data();
      if (undoInfo != null) {
        RoleInfo roleInfo = PlayerManager.characterInfo;
        int currentLvl = (int)roleInfo.level;
        int currcarrlvl = roleInfo.carrlvl;
        int worldlv = (int)roleInfo.worldlvl;
        List<msg_can_get_lst> can_getlst = undoInfo.can_get_lst;
        foreach (msg_can_get_lst a in can_getlst) {
          Cross.Variant _undoChild = new Cross.Variant();
          string effectStr = string.Empty;
          cfg_general_exp_tp undoconf = _undoSvrConf.exp_tp[(int)a.tp];
          //注释==优先判定等级
          if (undoconf.need_lvl > 0 && undoconf.need_lvl > currentLvl) {
            continue;
          }
          //注释==其次判定大世界等级
          if (cfg_root_base.ContainsValue(undoconf.worldlvl) && undoconf.worldlvl > worldlv) {
            continue;
          }
          cfg_general_level confLvl = null, confPlayerLvl = null;
          cfg_general_carrlvl confCarrLvl = null;
          // Chooses the reward row. A career-level range wins first, then a player-level range,
          // then an exact world-level match. If none matches, confLvl stays null and the entry is
          // listed with an empty reward text.
          if (undoconf.carrlvl.Count > 0) {
            foreach (cfg_general_carrlvl conf in undoconf.carrlvl) {
              confCarrLvl = conf;
              if (conf.max >= currcarrlvl && conf.min <= currcarrlvl) {
                confLvl = new cfg_general_level();
                confLvl.exp = confCarrLvl.exp;
                break;
              }
            }
          } else if (undoconf.level.Count > 0) {
            foreach (cfg_general_level conf in undoconf.level) {
              confPlayerLvl = conf;
              if (confPlayerLvl.max >= currentLvl && confPlayerLvl.min <= currentLvl) {
                confLvl = conf;
                break;
              }
            }
          } else if (undoconf.worldlevel.Count > 0) {
            foreach (cfg_general_worldlevel conf in undoconf.worldlevel) {
              if (conf.id == worldlv) {
                confLvl = new cfg_general_level();
                confLvl.exp = conf.exp;
                confLvl.id = conf.id;
                confLvl.gld = conf.gld;
                confLvl.nobpt = conf.nobpt;
                break;
              }
            }
          }
          if (confLvl != null) {
            // Each amount is multiplied by the number of missed times. Totals of 100000 or more
            // are divided by 10000 and given the unit suffix. For example, 25000 experience times
            // 10 gives 250000, shown as 25 with the suffix, while 99999 is shown as it is.
            if (confLvl.exp > 0) {
              effectStr += DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "exp")
                , new[] { confLvl.exp * a.cnt < 100000 ? (confLvl.exp * a.cnt).ToString() : (confLvl.exp * a.cnt / 10000).ToString() + SystemManager.database.GetLanguagePark("lan_panel", "compose12") }) + changeline;
            }
            if (confLvl.gld > 0) {
              effectStr += DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "gld")
                , new[] { confLvl.gld * a.cnt < 100000 ? (confLvl.gld * a.cnt).ToString() : (confLvl.gld * a.cnt / 10000).ToString() + SystemManager.database.GetLanguagePark("lan_panel", "compose12") }) + changeline;
            }
            if (confLvl.nobpt > 0) {
              effectStr += DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "nobpt")
                , new[] { confLvl.nobpt * a.cnt < 100000 ? (confLvl.nobpt * a.cnt).ToString() : (confLvl.nobpt * a.cnt / 10000).ToString() + SystemManager.database.GetLanguagePark("lan_panel", "compose12") }) + changeline;
            }
            //注释==奖励道具
            if (confLvl.itm.Count > 0) {
              string itemStr = string.Empty;
              //在这里选取会受世界等级上限影响的道具进行数量显示
              if (confPlayerLvl != null && confPlayerLvl.itm.Count > 0) {
                for (int i = 0; i < confPlayerLvl.itm.Count; i++) {
                  cfg_general_itm tempitm = confLvl.itm[i];
                  if (tempitm == null) {
                    continue;
                  }
                  itemStr += SystemManager.database.GetLanguagePark("itemname", tempitm.id.ToString()) + "*" + tempitm.cnt * a.cnt;
                  if (i < confLvl.itm.Count - 1) {
                    itemStr += ",";
                  }
                }
              }
              effectStr += DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "itm"), new[] { itemStr });
            }
          }
          _undoChild["tp"] = a.tp;
          _undoChild["cnt"] = a.cnt;
          _undoChild["info"] = effectStr;
          _undoChild["bg"] = "undo_tp_" + a.tp;
          _undoChild["freetips"] = DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "undo_free"), new[] { _undoSvrConf.free_per.ToString() });
          // The first paid line gives the cost for one claim. When cnt is above 1, a second line
          // gives the total. For example, yb_cost 20 with cnt 3 adds a line for 60, and 60 is also
          // stored as "yb".
          string a1 = DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "undo_yb"), new[] { undoconf.yb_cost.ToString(), _undoSvrConf.yb_per.ToString(), 1.ToString() });
          if (a.cnt > 1) {
            a1 = a1 + changeline + DebugTrace.Printf(SystemManager.database.GetLanguagePark("welfare", "undo_yb"), new[] { (undoconf.yb_cost * a.cnt).ToString(), _undoSvrConf.yb_per.ToString(), a.cnt.ToString() });
          }
          _undoChild["ybtips"] = a1;
          _undoChild["yb"] = (float)(undoconf.yb_cost * a.cnt);
          _undoShowData.pushBack(_undoChild);
        }
      } else if (_firstrefresh) {
        GameDataManager.olAwardData.GetUndoExp();
        _firstrefresh = false;
        return;
      }
      bool isempty = true;
      // At most six entries are shown. An empty list shows the "no tips" label and clears the two
      // red points, and a non-empty one lights both.
      for (int i = 0; i < 6; i++) {
        if (i < _undoShowData.Length) {
          isempty = false;
          GetBackChilds[i].gameObject.SetActive(true);
          GetBackChilds[i].InitChild(_undoShowData._arr[i], i + 1);
        } else {
          GetBackChilds[i].gameObject.SetActive(false);
        }
      }
      GetBackGrid.enabled = true;
      TipsRed[3].SetActive(false);
      TipsRed[4].SetActive(false);
      if (isempty) {
        NoTips.SetActive(true);
        NoTipsLabel.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_welfare_Notips");
      } else {
        TipsRed[3].SetActive(true);
        TipsRed[4].SetActive(true);
        GUIManager.MainGUIPanel.RedBack(true, 4);
        NoTips.SetActive(false);
      }

    }
  }

  /// <summary>
  /// The tab look is set only by swapping sprite names between the two buttons. The missed-activity
  /// page also rebuilds its data through OpenWelfarePanel.
  /// </summary>
  public void GetBackRes() {
    OpenWelfarePanel(ACTIVITY_EXP);
    LeftButton.spriteName = "顶部标签非选中";
    RightButton.spriteName = "顶部标签选中";
    OfflineContent.SetActive(false);
    GetBackResContent.SetActive(true);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void OfflineRes() {
    LeftButton.spriteName = "顶部标签选中";
    RightButton.spriteName = "顶部标签非选中";
    OfflineContent.SetActive(true);
    GetBackResContent.SetActive(false);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  //--------------------------------------------一键领取经验------------------

  public void FreeGetAll() {
    // Confirming claims every entry for free. The other callback claims every entry with currency
    // through MoneyGetAll.
    UIToolTipManager.Instance.ShowDialogTip(
  SystemManager.database.GetLanguagePark("lan_panel", "giftbag10"),
      delegate () {
        getAllResource(ALL_FREE, 0);
      },
      MoneyGetAll,
      true, SystemManager.database.GetLanguagePark("lan_panel", "giftbag11"),
      SystemManager.database.GetLanguagePark("lan_panel", "giftbag12"));
  }

  public void MoneyGetAll() {
    getAllResource(ALL_YB, 0);
  }

  public void FreeGetOne(int index) {
    getAllResource(ONE_FREE, index);
  }

  public void MoneyGetOne(int index) {
    getAllResource(ONE_YB, index);
  }

  /// <summary>
  /// Stores the cost type and the entry type for getUndoExp, since the dialog callbacks take no
  /// arguments. Free claims are sent at once, and paid claims confirm the price first.
  /// </summary>
  private void getAllResource(int cost_tp, int exp_tp = 0) {
    _cost_tp = cost_tp;
    _exp_tp = exp_tp;
    switch (cost_tp) {
      case 1:
        getUndoExp();
        break;
      case 2:
        string one_msg = SystemManager.database.GetLanguagePark("welfare", "one_msg");
        Cross.Variant onedata = null;
        // Keeps the last entry whose type matches the requested one.
        for (int i = 0; i < _undoShowData._arr.Count; i++) {
          if (_undoShowData._arr[i]["tp"]._int == _exp_tp) {
            onedata = _undoShowData._arr[i];
          }
        }

        if (onedata != null) {
          // A player who cannot afford it is offered shop page 2 instead of the claim.
          if (PlayerManager.characterInfo.yb >= onedata["yb"]) {
            one_msg = DebugTrace.Printf(one_msg, new[] { (string)onedata["yb"], (string)onedata["cnt"] });
            UIToolTipManager.Instance.ShowDialogTip(one_msg, getUndoExp);
          } else {
            string nonEnoughString = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
            UIToolTipManager.Instance.ShowDialogTip(nonEnoughString,
                 delegate () {
                   GUIManager.PadShop.SetCurrentToggle(2);
                   GUIManager.PadShop.ShowPad(true);
                 });
          }
        } else {
          Debug.Log("data为空");
        }
        break;
      case 3:
        getUndoExp();
        break;
      case 4:
        string all_msg = SystemManager.database.GetLanguagePark("welfare", "all_msg");
        int sum = 0;
        // The paid claim of all entries confirms the summed currency cost of every listed entry.
        // With an empty list nothing happens.
        if (_undoShowData != null && _undoShowData.Count > 0) {
          foreach (Cross.Variant child in _undoShowData._dct) {
            sum += child["yb"];
          }
          all_msg = DebugTrace.Printf(all_msg, new[] { sum.ToString() });
          UIToolTipManager.Instance.ShowDialogTip(all_msg, getUndoExp);
        }
        break;
    }
  }

  private void getUndoExp() {
    GameDataManager.olAwardData.GetUndoExpAwd(_cost_tp, _exp_tp);
  }

  //--------------离线经验--

  private void openOffLineExp() {
    // Only requests the offline time. The page is drawn when the reply reaches InitOffLine.
    GameDataManager.olAwardData.GetChaOLTm();
  }

  public void InitOffLine(NetSocket.Request.s2c_get_ol_tm_res msg) {
    // Purchase needs are reset so values from an earlier message never remain.
    needitem1cnt = 0;
    needitem2cnt = 0;
    needbuyitem1 = false;
    needbuyitem2 = false;
    offlinetime = msg.ofla_tm;
    OffLineTime.text = SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_titleContent") + FormatTotalSecondsToHours(msg.ofla_tm)
      + SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_titleContent_"+ (PlayerManager.characterInfo.isVip?"1":"0"));
    VIPLabel.text = SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_titleContentTips");

    if (PlayerManager.characterInfo.isVip) {
      VipBtnLabel.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag13");
    } else {
      VipBtnLabel.text = SystemManager.database.GetLanguagePark("lan_panel", "giftbag14");
    }

    TipsRed[2].SetActive(false);
    // Reward items are shown only when there is offline time and a matching reward, and extra
    // slots are hidden.
    for (int i = 0; i < OffLineItems.Length; i++) {
      if (msg.ofla_tm > 0 && msg.awd != null && i < msg.awd.Count) {
        OffLineItems[i].gameObject.SetActive(true);
        OffLineItems[i].SetValue((int)msg.awd[i].id);
        OffLineItems[i].SetItemNum((int)msg.awd[i].cnt);
      } else {
        OffLineItems[i].gameObject.SetActive(false);
      }
    }
    costMoney = msg.yb_cost;
    // Each experience part uses the same rule: 100000 or more is shown divided by 10000 with the
    // unit suffix.
    string ModelExp = SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_one") +
      (msg.ol_add_exp < 100000 ? msg.ol_add_exp.ToString() : (msg.ol_add_exp / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12")));

    string ModelExp2 = SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_two") +
      (msg.dan_add_exp < 100000 ? msg.dan_add_exp.ToString() : (msg.dan_add_exp / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12")));

    string ModelExp3 = SystemManager.database.GetLanguagePark("ui_text", "ofla_tm_three") +
      (msg.bb_add_exp < 100000 ? msg.bb_add_exp.ToString() : (msg.bb_add_exp / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12")));

    expLabel1.text = ModelExp + "   " + ModelExp2 + "   " + ModelExp3;

    cfg_general_ofl_exp_dict _genOflExpConf = CfgDatabase.svrGeneralConfig.GetOflExp();
    tpid2 = 0;
    tpid3 = 0;
    // Finds the item ids for the double (tp 2) and triple (tp 3) claims in the offline config.
    for (int i = 0; i < _genOflExpConf.ValueList.Count; i++) {
      cfg_general_ofl_exp _oflExpConf = _genOflExpConf.ValueList[i];
      if (_oflExpConf.tp <= 0 || _oflExpConf == null) {
        continue;
      }
      if (_oflExpConf.tp == 2) {
        tpid2 = _oflExpConf.pt_tpid;
      }
      if (_oflExpConf.tp == 3) {
        tpid3 = _oflExpConf.pt_tpid;
      }
    }
    // The double and triple options show two and three times the summed base experience.
    uint oldExpTotal = msg.ol_add_exp + msg.dan_add_exp + msg.bb_add_exp;
    uint oldExpTotalTemp_1 = oldExpTotal * 2;
    uint oldExpTotalTemp_2 = oldExpTotal * 3;

    string needitem1str = SystemManager.database.GetLanguagePark("offline", "message_0");
    string needbuyitem1str = SystemManager.database.GetLanguagePark("offline", "message_1");
    item_cnt_cost = msg.item_cnt_cost;
    item_cnt_other_cost = msg.item_cnt_other_cost;

    getExpLabel1.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "："
                       + (oldExpTotal < 100000 ? oldExpTotal.ToString() : oldExpTotal / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"));

    // When enough items are owned, this holds the full cost; otherwise it holds the shortfall. For
    // example, a cost of 3 with 1 owned gives 2 to buy, while a cost of 3 with 5 owned gives 3 and
    // no purchase. A cost of 0 gives 0 and a plain label.
    needitem1cnt = msg.item_cnt_cost <= PlayerManager.bagPacks.GetItemCount(tpid2) ? item_cnt_cost
                                                  : msg.item_cnt_cost - PlayerManager.bagPacks.GetItemCount(tpid2);

    needitem2cnt = msg.item_cnt_other_cost <= PlayerManager.bagPacks.GetItemCount(tpid3) ? item_cnt_other_cost
                 : msg.item_cnt_other_cost - PlayerManager.bagPacks.GetItemCount(tpid3);

    if (msg.item_cnt_cost > PlayerManager.bagPacks.GetItemCount(tpid2)) {
      needbuyitem1 = true;
      // The purchase price is the item's configured currency price times the shortfall.
      int buyCost = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid2).GetInt("yb") * needitem1cnt;
      getExpLabel2.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_1 < 100000 ? oldExpTotalTemp_1.ToString() : oldExpTotalTemp_1 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"))
                       + DebugTrace.Printf(needbuyitem1str, new[] { needitem1cnt.ToString(), SystemManager.database.GetLanguagePark("itemname", tpid2.ToString()), buyCost.ToString() });
    } else if (needitem1cnt > 0) {
      getExpLabel2.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_1 < 100000 ? oldExpTotalTemp_1.ToString() : oldExpTotalTemp_1 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"))
                      + DebugTrace.Printf(needitem1str, new[] { msg.item_cnt_cost.ToString(), SystemManager.database.GetLanguagePark("itemname", tpid2.ToString()) });
    } else {
      getExpLabel2.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_1 < 100000 ? oldExpTotalTemp_1.ToString() : oldExpTotalTemp_1 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"));
    }

    if (msg.item_cnt_other_cost > PlayerManager.bagPacks.GetItemCount(tpid3)) {
      needbuyitem2 = true;
      int buyCost = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid3).GetInt("yb") * needitem2cnt;
      getExpLabel10.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_2 < 100000 ? oldExpTotalTemp_2.ToString() : oldExpTotalTemp_2 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"))
                          + DebugTrace.Printf(needbuyitem1str, new[] { needitem2cnt.ToString(), SystemManager.database.GetLanguagePark("itemname", tpid3.ToString()), buyCost.ToString() });
    } else if (needitem2cnt > 0) {
      getExpLabel10.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_2 < 100000 ? oldExpTotalTemp_2.ToString() : oldExpTotalTemp_2 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"))
                          + DebugTrace.Printf(needitem1str, new[] { msg.item_cnt_other_cost.ToString(), SystemManager.database.GetLanguagePark("itemname", tpid3.ToString()) });
    } else {
      getExpLabel10.text = SystemManager.database.GetLanguagePark("lan_panel", "qa7") + "：" + (oldExpTotalTemp_2 < 100000 ? oldExpTotalTemp_2.ToString() : oldExpTotalTemp_2 / 10000 + SystemManager.database.GetLanguagePark("lan_panel", "compose12"));
    }
    expLabel1.ResizeCollider();
    costexp = msg.ol_add_exp;
    // The extra-pack buttons are shown only when there is base offline experience but that pack's
    // part is zero.
    if (msg.ol_add_exp > 0 && msg.dan_add_exp <= 0) { //未购买机械经验包
      expLabel2.text = "[ff0000]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag15");
      BuyJYJBtn.SetActive(true);
    } else {
      BuyJYJBtn.SetActive(false);
    }
    if (msg.ol_add_exp > 0 && msg.bb_add_exp <= 0) { //未购买人偶经验包
      expLabel3.text = "[ff0000]" + SystemManager.database.GetLanguagePark("lan_panel", "giftbag16");
      BuyBBBtn.SetActive(true);
    } else {
      BuyBBBtn.SetActive(false);
    }
  }

  public void BuyJYJ() {
    GUIManager.PadShop.ShowPad(true);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void BuyBB() {
    GUIManager.PadShop.ShowPad(true);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  /// <summary>
  /// Splits seconds into three zero-padded parts. For example, 3725 gives 01, 02 and 05. The parts
  /// are hours, minutes and seconds despite the variable names.
  /// </summary>
  private string FormatTotalSecondsToHours(UInt32 totalSeconds) {
    UInt32 hours = 0, totalhours = 0;
    UInt32 minute = 0;
    totalhours = totalSeconds / 3600;
    hours = (totalSeconds - totalhours * 3600) / 60;
    minute = (totalSeconds - totalhours * 3600 - hours * 60);
    
    return "[00ff00]" + totalhours.ToString("d2") + " " + SystemManager.database.GetLanguagePark("time", "hour")  + "  "
      + hours.ToString("d2") + " " + SystemManager.database.GetLanguagePark("time", "min") + "  " + minute.ToString("d2") + " " + SystemManager.database.GetLanguagePark("time", "sec") + "[-]";
  }

  public void VipBuy() {
    // Stores a callback on PadBase that reopens this panel on tab 3, then opens shop page 3.
    PadBase.needCallBack = true;
    PadBase.callback = delegate () {
      this.ShowPad(true);
      GUIManager.PadGiftBad.SetTog(3);
    };
    GUIManager.PadShop.SetCurrentToggle(3);
    GUIManager.PadShop.ShowPad(true);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void FreeGetOffLineExp() {
    // Type 1 is the plain claim, sent only when there is base offline experience.
    if (costexp > 0) {
      GameDataManager.olAwardData.GetChaOflTmAwd(1);
      GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    } else {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag17"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
    }
  }

  public void MoneyGetOffLineExp() {
    // The paid claim needs VIP and some offline experience. The dialog shows the item cost of the
    // tp 2 option.
    if (PlayerManager.characterInfo.vip <= 0) {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag18"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
      return;
    }
    if (costexp <= 0) {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag17"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
      return;
    }
    string sure;
    sure = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "get_double_award");
    cfg_general_ofl_exp_dict _genOflExpConf = CfgDatabase.svrGeneralConfig.GetOflExp();
    UInt32 ItemCost = 0;
    for (int i = 0; i < _genOflExpConf.ValueList.Count; i++) {
      cfg_general_ofl_exp _oflExpConf = _genOflExpConf.ValueList[i];
      if (_oflExpConf.tp <= 0 || _oflExpConf == null) {
        continue;
      }
      if (_oflExpConf.tp == 2) {
        ItemCost = (UInt32)item_cnt_cost;
      }
    }
    sure = DebugTrace.Printf(sure, new[] { ItemCost.ToString() });
    UIToolTipManager.Instance.ShowDialogTip(sure, MoneyGetOffLineExpSure);
    GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
  }

  public void MoneyGetOffLineExpSure() {
    // Checks the bag against the cost from the last InitOffLine before sending type 2.
    if (PlayerManager.bagPacks.GetItemCount(tpid2) >= item_cnt_cost) {
      GameDataManager.olAwardData.GetChaOflTmAwd(2);
    } else {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag19"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }
  }

  //------------------------------------------兑换物品卡激活区---------------
  public void onExBtnClk() {
    string code = string.Empty;
    code = ActivationCode.value;
    // Surrounding whitespace is trimmed before the code is sent.
    code = code.Trim();
    GameDataManager.cardData.FetchItmCard(code);
  }

  public void NotOpenTips() {
    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag20"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
  }

  public void ShowGetBackInfo() {
    string dsc = string.Empty;
    dsc = SystemManager.database.GetLanguagePark("offlineexp", "explain");
    UIToolTipManager.Instance.ShowHelpTip(dsc);
  }

  /// <summary>
  /// Only a toggle turning on in group 110 changes the choice. The names map to options 1, 2 and
  /// 10.
  /// </summary>
  public void GetBackValueChanged() {
    if (UIToggle.current.value) {
      if (UIToggle.current.group == 110) {
        if (UIToggle.current.name == "getback1") {
          index = 1;
        } else if (UIToggle.current.name == "getback2") {
          index = 2;
        } else if (UIToggle.current.name == "getback3") {
          index = 10;
        }
      }
    }
  }

  public void GetOutlineExp() {
    if (costexp <= 0) {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag17"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
      return;
    }

    // Option 1 sends the plain claim. Options 2 and 10 first buy any shortfall of their item and
    // then, after DelayAction, run the bag check that sends claim type 2 or 3.
    if (index > 0) {
      if (index == 1) {  //一倍领取
        GameDataManager.olAwardData.GetChaOflTmAwd(1);
      } else if (index == 2) {//领取双倍
        string sure = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "get_double_award_2");
        cfg_general_ofl_exp_dict _genOflExpConf = CfgDatabase.svrGeneralConfig.GetOflExp();
        int itemId = 0;
        for (int i = 0; i < _genOflExpConf.ValueList.Count; i++) {
          cfg_general_ofl_exp _oflExpConf = _genOflExpConf.ValueList[i];
          if (_oflExpConf.tp <= 0 || _oflExpConf == null) {
            continue;
          }
          if (_oflExpConf.tp == 2) {
            itemId = _oflExpConf.pt_tpid;
          }
        }
        if (needbuyitem1) {
          buyItem(itemId, needitem1cnt, delegate () {
            DelayAction(5, MoneyGetOffLineExpSure);
          });
        } else {
          MoneyGetOffLineExpSure();
        }
      } else if (index == 10) {//兑换双倍
        string sure = SystemManager.database.GetLanguagePark("LGUINpcDialogImpl", "get_double_award_2");
        cfg_general_ofl_exp_dict _genOflExpConf = CfgDatabase.svrGeneralConfig.GetOflExp();
        int itemId = 0;
        for (int i = 0; i < _genOflExpConf.ValueList.Count; i++) {
          cfg_general_ofl_exp _oflExpConf = _genOflExpConf.ValueList[i];
          if (_oflExpConf.tp <= 0 || _oflExpConf == null) {
            continue;
          }
          if (_oflExpConf.tp == 3) {
            itemId = _oflExpConf.pt_tpid;
          }
        }
        if (needbuyitem2) {
          buyItem(itemId, needitem2cnt, delegate () {
            DelayAction(5, MoneyGetOffLineExpSure10);
          });
        } else {
          MoneyGetOffLineExpSure10();
        }
      }
    } else {
      DebugTrace.Log("离线经验选择的领取选项：" + index);
    }
  }

  /// <summary>
  /// Opens the shop's second pad to buy cnt of the item at market type 1. callback runs when the
  /// purchase callback fires.
  /// </summary>
  public void buyItem(int itemid, int cnt, Action callback) {
    TempShop temp = new TempShop();
    temp.buyType = "shop";
    temp.tpid = (uint)itemid;
    temp.npcid = 0;
    temp.usegold = false;
    temp.gift_cid = -1;
    temp.cnt = (uint)cnt;
    temp.mktp = 1;
    temp.buydata = null;
    temp.buyCallback = delegate () {
      callback();
    };
    UIToolTipManager.Instance.ShowShopSecondPad(true, temp);
  }

  // 第二次兑换机械碎片
  public void MoneyGetOffLineExpSure10() {
    // Same as MoneyGetOffLineExpSure but for the second item, sending claim type 3.
    if (PlayerManager.bagPacks.GetItemCount(tpid3) >= item_cnt_other_cost) {
      GameDataManager.olAwardData.GetChaOflTmAwd(3);
    } else {
      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "giftbag19"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }
  }


  public void ShowActiveShop() {
    GUIManager.Pad_ActiveConvert.ShowPad(true);
  }
}
