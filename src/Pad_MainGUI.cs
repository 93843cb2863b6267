using Mogo.Util;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pad_MainGUI : PadBase
{
	public UnityEngine.GameObject SystemSettingRed;
	private const string Halfblank = "                                  ";
	public ShowPowerAndAdd showPower;
	public UnityEngine.GameObject MainArrow;
	public TweenScale BuffBg;
	public TweenScale BagBg;
	public UISprite autoGame;
	public UnityEngine.GameObject autoEffect;
	public UnityEngine.GameObject autoEffecten;
	public UnityEngine.GameObject autoEffectcn;
	public UnityEngine.GameObject autoffSprite;
	public UnityEngine.GameObject autoffSprite1;
	public UnityEngine.GameObject _taskTrack;
	public UnityEngine.GameObject FirstIcon;
	public UnityEngine.GameObject[] needShowUI;
	public UnityEngine.GameObject[] needHideUI;
	public UnityEngine.GameObject IconAll;
	public UnityEngine.GameObject _taskList;
	public UnityEngine.GameObject _missionTemplate;
	public UnityEngine.GameObject _missionTipTemplate;
	public template_main_chat template_chat;
	public Transform buffParent;
	public template_main_buff template_buff;
	private List<missionTemplate> _missionList = new List<missionTemplate>();
	public UITable _taskTable;
	public UnityEngine.GameObject talkList;
	public UIToggle tasktog;
	public UIToggle teamtog;
	public UnityEngine.GameObject _smalltalkicon;
	public UITable _talkTable;
	public UITable _branch;
	public UILabel buffCount;
	public UnityEngine.GameObject buffWindow;
	/// <summary>
	/// Pool of 20 buff tiles created once in AddBuffTemplate. refreshStateTileInfo shows the first
	/// N tiles for the player's states and hides the rest, so any state beyond the twentieth is
	/// counted in buffCount but gets no tile.
	/// </summary>
	private List<template_main_buff> buffs = new List<template_main_buff>();
	public RichText hornLabel;
	public UILabel pkstate;
	public UnityEngine.GameObject hornBox;
	public Transform BranchStoryList;
	public UnityEngine.GameObject EffectParent;
	public UnityEngine.GameObject mainLine;
	public UnityEngine.GameObject firstEff;
	public UnityEngine.GameObject[] SelfRedPoint;
	public UnityEngine.GameObject HeadRed;
	public UnityEngine.GameObject[] MessageRedPoint;
	public UnityEngine.GameObject FsvJoy;
	public TweenScale MissionDoneEffect;
	public UISpriteAnimation MissionDoneEffect1;
	public UISprite Adbg;
	/// <summary>
	/// Ride-tip countdown loaded from the PlayerPrefs key "&lt;cid&gt;_320". Update lowers it by
	/// one per second while the player is below level 50 and writes it back every eleventh tick.
	/// PlayerPrefs.GetInt returns 0 for a missing key, and 0 still passes the ridestimer &gt;= 0
	/// check once.
	/// </summary>
	private int ridestimer;
	public UIWidget leftdepth;
	public UnityEngine.GameObject genzhanzhong;
	public BossHurtRank bossHurtRank;
	public UnityEngine.GameObject chatred;
	public PlayerSkillUseController playerskillusec;
	public UnityEngine.GameObject fbExpInfo;
	public UILabel fbExpLable;
	public UnityEngine.GameObject CollectIcon;
	public PlayerSkillUseController playerskilluse;
	public UnityEngine.GameObject MapUpBtnUp;
	public UnityEngine.GameObject MisMapTipGO;
	public UILabel[] MisMapTipDesc;
	public UILabel[] uilables;
	public UnityEngine.GameObject Vietnam18;
	public Experience _experience;
	public UnityEngine.GameObject chapters;
	public UnityEngine.GameObject chaptersRewards;
	public UnityEngine.GameObject goChaptersShow;
	private int mapid;
	public UnityEngine.GameObject downloadingRes;
	public UILabel downloadingProgress;
	/// <summary>
	/// Timed-mission and equipment-reward tip rows. Both are instantiated lazily into
	/// BranchStoryList ahead of the branch rows and destroyed when their config entry disappears.
	/// </summary>
	private MissionTipTemplate timeMis;
	private MissionTipTemplate eqpMis;
	private UIPanel mainuipanel;
	public UnityEngine.GameObject BossLevelGo;
	public UILabel BossLevelLable;
	public UILabel BossKillTipLable;
	/// <summary>
	/// Guards the head sprite so it is built only on the first SetCharacterInfo call for this
	/// instance; later sex or carr changes do not redraw it.
	/// </summary>
	private bool isSetHead;
	public UISprite Sprite_HeadIcon;
	public UILabel Lable_Name;
	public UILabel Lable_FramLevel;
	public UILabel Lable_HpShow;
	public UISlider HpSlider;
	public UISlider MpSlider;
	public UISlider sheildSlider;
	public UILabel sheildLable;
	public UISprite Sprite_Angry;
	public UISprite Sprite_Angry1;
	public UILabel Lable_Power;
	public UnityEngine.GameObject Lable_Power_parent;
	public UISprite Sprite_Exp;
	public UILabel Lable_Exp;
	/// <summary>
	/// ExpCurrentWidth is the bar width when UpdateExp started and ExpGoalWidth is the target. Both
	/// are pixel widths measured against maxExpWidth, the full bar width of 1136.
	/// </summary>
	private int ExpCurrentWidth;
	private int ExpGoalWidth;
	private float maxExpWidth = 1136f;
	/// <summary>
	/// Id of the FrameTimerHeap entry that drives ExpAnimation; 0 means no animation is pending.
	/// Both UpdateExp and ExpAnimation delete the timer before zeroing this id.
	/// </summary>
	private uint exptimer;
	public UnityEngine.GameObject Thumb;
	private bool isAuto;
	/// <summary>
	/// The last ten chat messages, oldest first; ShowTalkMsg drops index 0 when an eleventh
	/// arrives.
	/// </summary>
	private List<NetSocket.Request.s2c_chat_msg> _mainChat = new List<NetSocket.Request.s2c_chat_msg>();
	/// <summary>
	/// Ten pooled chat row widgets created on the first message. List order is not the same as
	/// child order; see ShowTalkMsg.
	/// </summary>
	private List<template_main_chat> _initChat = new List<template_main_chat>();
	private float hornTime;
	/// <summary>
	/// First-in, first-out queue of horn banner entries built from type-2 chat messages. Update
	/// shows one entry at a time for labaStopTime seconds.
	/// </summary>
	private List<HornStruct> hornList = new List<HornStruct>();
	private bool hornStart;
	/// <summary>
	/// How many pooled chat rows have been filled so far. It reaches 10 and stays there once the
	/// pool is full, and from then on ShowTalkMsg rotates rows instead of filling them.
	/// </summary>
	private int curUsedTalkMsgIndex;
	private AIActCollectPickItem _pickItem;
	private bool canShowCollect = true;
	/// <summary>
	/// collectTime counts down from the value given to SetCollectBar, and collectLastTime keeps the
	/// starting total, so the fill fraction is elapsed time over total. A collectTime of 0 means no
	/// collection is running.
	/// </summary>
	private float collectTime;
	private float collectLastTime;
	private Action colletDo;
	public UISprite collectBar;
	/// <summary>
	/// One flag per extra-mission category. Each is reset to true at the start of SetTaskTrack and
	/// cleared once an entry of that category is seen. Types 9, 10 and 11 use the flag to keep only
	/// their first entry; the 4, 7 and 14 flags decide whether type 12 and 13 entries are shown.
	/// </summary>
	private bool exMisType9 = true;
	private bool exMisType10 = true;
	private bool exMisType11 = true;
	private bool exMisType14 = true;
	private bool exMisType4 = true;
	private bool exMisType7 = true;
	private string tempUrl;
	/// <summary>
	/// 1 while the timed-mission tip row sits at the head of BranchStoryList, 0 after
	/// DisableTimeMis. Branch rows are indexed from hasTimeMis + hasEqpMis, so both counters must
	/// match the tip rows actually present.
	/// </summary>
	private int hasTimeMis = 1;
	private uint remainMisTime;
	private string timeMisTitle = string.Empty;
	private string timeMisLevel = string.Empty;
	private int timeMisItemid;
	private bool isMisTmUp;
	/// <summary>
	/// Same role as hasTimeMis for the equipment-reward tip row, which sits directly after the
	/// timed row.
	/// </summary>
	private int hasEqpMis = 1;
	private string eqpMisTitle = string.Empty;
	private string eqpMisLevel = string.Empty;
	private int eqpMisItemid;
	private UnityEngine.Vector3 step = new UnityEngine.Vector3(1f, 0f, 0f);
	/// <summary>
	/// timer holds the Time.time at which the next ride-countdown tick may run, one timertick
	/// later. _timer counts the ticks since the last PlayerPrefs save.
	/// </summary>
	private float timertick = 1f;
	private float timer;
	private int _timer;
	/// <summary>
	/// Seconds left for firstEff to stay visible once isShoweff is set; ResettingTime restores the
	/// value to 10.
	/// </summary>
	private float firstEfftime = 10f;
	private bool isShoweff;
	private bool labaBol;
	/// <summary>
	/// Seconds the current horn entry has been on screen. labaBol is true while the banner is up,
	/// and labaStopTime is the display length in seconds.
	/// </summary>
	private float labaTime;
	private int labaStopTime = 10;
	private bool taskonclick;
	private bool teamonclick;
	/// <summary>
	/// Cached red-dot flags per feature. CheckSelfRedPoint and RedBack write them, and SetHeadRed
	/// combines them into the head badge.
	/// </summary>
	private bool skillRed;
	private bool CloakRed;
	private bool ComposeRed;
	private bool WuxunRed;
	private bool XunshouRed;
	private bool ShieldRed;
	private bool ClanRed;
	private bool MailRed;
	private bool SheildRed;
	private bool WelfareRed;
	private bool ActiveRed;
	private bool BattleRandRed;
	private bool NewActiveRed;
	private bool ChargeBackRed;
	private bool FirstPayRed;
	private bool MarryRed;
	private bool ChargeBackModel1Red;
	private bool SevenTargetRed;
	private bool GodFeatherRed;
	private bool NewStrengthenRed;
	private bool shopRed;
	/// <summary>
	/// Throttle for CheckSelfRedPoint. It is set when a check runs and cleared two seconds later by
	/// SetCheckFalse, so calls in between return without doing any work.
	/// </summary>
	private bool isNeedCheck;
	/// <summary>
	/// Set after the first CheckSelfRedPoint run, so the challenge-player request is sent only once
	/// per instance.
	/// </summary>
	private bool isAsked;
	/// <summary>
	/// Configured reward days used by ShowUIRemind, compared against the number of days since
	/// firstracttmt.
	/// </summary>
	public List<int> days = new List<int>();
	/// <summary>
	/// While true, RedBack type 1 keeps the clan badge lit whenever clanawd is not 1;
	/// setFirstClickClan clears it.
	/// </summary>
	private bool firstClickClan = true;
	public UIGrid BottomTipList;
	public UnityEngine.GameObject[] BottomTips;
	/// <summary>
	/// Monster id from the last ShowBottomTip call that showed a tip. GotoWorldBoss and
	/// GotoSingleBoss act only when it is above 0.
	/// </summary>
	private int bossMid;
	public string ReturnbossName;
	public bool SingleBossId;
	private bool isFirst;
	public UnityEngine.GameObject[] HidePart;
	public template_main_team[] hasTeamList;
	public UnityEngine.GameObject template_main_team;
	public UnityEngine.GameObject noTeam;
	public UnityEngine.GameObject hasTeam;
	public UnityEngine.GameObject arrBtnGo;
	public UnityEngine.GameObject[] ArrButton;
	/// <summary>
	/// CurrentInfo is the roster row whose action buttons are open. CurrentGenShuiInfo is the row
	/// currently being followed, and QuXiaoGenSui clears it.
	/// </summary>
	private template_main_team CurrentInfo;
	private template_main_team CurrentGenShuiInfo;
	/// <summary>
	/// The team list last passed to set_Team_reqs, sorted leader first. Update refreshes every
	/// roster row from it each frame while it is non-empty.
	/// </summary>
	private List<team_teammate> _selfTeamMates;
	private bool isGenSui;
	/// <summary>
	/// Set before a transfer request. SetChuanAndGen moves the player only while it is set and
	/// clears it on success.
	/// </summary>
	private bool isChuanSong;
	public UnityEngine.GameObject otherPlayerHead;
	public UISprite otherPlayerHeadSp;
	public UISprite otherPlayerSprite;
	public UILabel otherPlayerName;
	public UILabel otherPlayerHp;
	public UILabel otherLvl;
	public TextureManager otherCamp;
	public UnityEngine.GameObject bossHead;
	private RemotePlayerInfo rpinfo;
	public UnityEngine.GameObject getStrongerObj;
	public TweenScale StrongerTween;
	public UnityEngine.GameObject MapShowBtn;
	public UnityEngine.GameObject MapHideBtn;
	/// <summary>
	/// True while the icon grid is collapsed. HeadIconClick expands the grid when this is true,
	/// collapses it when false, and flips the flag each time.
	/// </summary>
	private bool isChangeAllIcon = true;
	public UnityEngine.GameObject InfoAndIcon;
	public UnityEngine.GameObject LevelFrame;
	public UILabel LevelFrameLabel;
	public UnityEngine.GameObject Pk_StateObj;
	public SpringPanel springPanel;
	private bool isRunned;
	private bool isInit;
	public UnityEngine.GameObject btn_closeapp;
	public UnityEngine.GameObject btn_Openapp;
	public UnityEngine.GameObject MoveIcon;
	public UnityEngine.GameObject MapUpBtnDown;
	public UnityEngine.GameObject MapTitle;
	public UIGrid MoveIconGrid;
	public UnityEngine.GameObject BossHpContent;
	public UISprite BossHead;
	public UILabel BossName;
	public UISprite BossHpSpite;
	public UILabel BossHpNum;
	public UnityEngine.GameObject TaskBg;
	public UnityEngine.GameObject InBtn;
	public UnityEngine.GameObject outBtn;
	public UnityEngine.GameObject[] FirstIcons;
	public UnityEngine.GameObject[] IconAllBtn;
	public UnityEngine.GameObject tasklistui;
	public UnityEngine.GameObject teamui;
	public UnityEngine.GameObject taskbtn;
	public UnityEngine.GameObject teambtn;
	public UnityEngine.GameObject IconAllBg;
	public UIGrid IconAllSort;
	public UnityEngine.GameObject AdBg;
	public UISprite AdSprite;
	public UILabel AdLevelLabel;
	public UILabel AdContentLabel;
	public UILabel AdTxtLabel;
	public UILabel AdTxt1Label;
	public UnityEngine.GameObject btnopenc;
	public UnityEngine.GameObject bag;
	public UnityEngine.GameObject team;
	public UnityEngine.GameObject task;
	public UILabel pkstateclone;
	/// <summary>
	/// Guid of the boss shown in BossHpContent, or -1 after it is hidden. A hide request carrying
	/// any other guid is ignored.
	/// </summary>
	private int mguid;
	/// <summary>
	/// Set by the first ShowAdTips(true) in a CheckLevelOrMission pass, so later rows cannot
	/// replace that ad. CheckLevelOrMission clears it at the start of each pass.
	/// </summary>
	private bool isShowAdTips;
	/// <summary>
	/// The seven-target request in CheckLevelOrMission runs while sevenTargetFlag is set;
	/// sevenCheckCnt turns it off after the second request.
	/// </summary>
	private bool sevenTargetFlag = true;
	private int sevenCheckCnt;
	/// <summary>
	/// Horn queue entry holding the formatted banner text and the server time, in seconds, when it
	/// was queued.
	/// </summary>
	private struct HornStruct
	{
		public string str;
		public uint time;
	}
	/// <summary>
	/// carrlvl values for which TransferIconRule hides the transfer button in its default branch.
	/// </summary>
	private List<int> Transmigrationcarrlvlss = new List<int>
	{
		3,
		6,
		9,
		13,
		15,
		17
	};
	/// <summary>
	/// carrlvl values for which TransmigrationIconRule shows IconAllBtn[16] from level 200. Values
	/// 13, 15 and 17 are handled there separately with a level-300 threshold.
	/// </summary>
	private List<int> Transmigrationcarrlvls = new List<int>
	{
		3,
		6,
		9
	};
	public UISprite LoginIcon;
	public Pad_MainGUI()
	{
		this.isOne = false;
	}
	/// <summary>
	/// Label i of uilables gets the "mainguipanel" entry "mainguilab" + i, and label j of
	/// MisMapTipDesc gets "mismaptiplab" + j. The array order set in the inspector therefore
	/// decides each label's text. Null slots are skipped but still use up their index.
	/// </summary>
	private void initlab()
	{
		for (int i = 0; i < this.uilables.Length; i++)
		{
			if (this.uilables[i] != null)
			{
				this.uilables[i].text = SystemManager.database.GetLanguagePark("mainguipanel", "mainguilab" + i);
			}
		}
		for (int j = 0; j < this.MisMapTipDesc.Length; j++)
		{
			if (this.MisMapTipDesc[j] != null)
			{
				this.MisMapTipDesc[j].text = SystemManager.database.GetLanguagePark("mismaptippanle", "mismaptiplab" + j);
			}
		}
		// The clickable target is the first child of CollectIcon, the same sprite whose fillAmount
		// shows collect progress in map 794.
		UIEventListener.Get(this.CollectIcon.transform.GetChild(0).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnclickCollectApp);
	}
	/// <summary>
	/// Order matters here: the buff pool must exist before refreshStateTileInfo fills it, and the
	/// labels are localized before the PK label is drawn.
	/// </summary>
	protected override void Awake()
	{
		// FirstIcons[10] gets listener parameter 11 in InitGameObject, and FistIconClick has no
		// branch for 11; the icon is hidden from the start.
		this.FirstIcons[10].SetActive(false);
		this.AddBuffTemplate();
		this.buffWindow.SetActive(true);
		this.refreshStateTileInfo();
		this.JudgeOpenStrongerFunc();
		this.initlab();
		this.refreshPk(0);
		// Device models whose name contains "iPhone10" get the fixed left-anchor offsets from
		// AdjustForIpxs.
		if (UnityEngine.SystemInfo.deviceModel.Contains("iPhone10"))
		{
			this.AdjustForIpxs();
		}
	}
	/// <summary>
	/// Sets absolute left-anchor offsets in pixels: 45 for the task tracker and -95 for the
	/// skill-use panel.
	/// </summary>
	protected void AdjustForIpxs()
	{
		this._taskTrack.GetComponent<UIWidget>().leftAnchor.absolute = 45;
		this.playerskilluse.gameObject.GetComponent<UIWidget>().leftAnchor.absolute = -95;
	}
	protected override void Start()
	{
		this.CollectIcon.SetActive(false);
		GameDataManager.singleboss.SingleBossdata();
		// The same PlayerPrefs key is written by reinitTipTimer and read again by setRidertimer.
		this.ridestimer = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "_320");
		// Level 105 is the same gate CheckSelfRedPoint uses for the shield badge. Below it the MP
		// bar sits at (-5, -10); from 105 it moves to (-19, -19), matching ShowSheildSlider.
		if (PlayerManager.characterInfo.level < 105u)
		{
			this.MpSlider.transform.localPosition = new UnityEngine.Vector3(-5f, -10f, 0f);
		}
		else
		{
			this.MpSlider.transform.localPosition = new UnityEngine.Vector3(-19f, -19f, 0f);
		}
		this.InitGameObject();
		// level is unsigned and openLevel is signed, so both are widened to long before the
		// comparison.
		int openLevel = CfgDatabase.svrGeneralConfig.GetOffLineOpenLevel();
		if ((long)((ulong)PlayerManager.characterInfo.level) >= openLevel)
		{
			this.SetSystemSettingRed(true);
		}
		else
		{
			this.SetSystemSettingRed(false);
		}
		this.sheildLable.gameObject.SetActive(false);
	}
	public void SetSystemSettingRed(bool open)
	{
		this.SystemSettingRed.SetActive(open);
	}
	public void ShowMinMap(bool b)
	{
		this.MapUpBtnUp.SetActive(b);
		this.MapTitle.SetActive(b);
	}
	public void ShowFbExpInfo(bool bl)
	{
		// The text is wrapped in an NGUI green color tag and reads the experience total from
		// CopyEndPanel at the moment of the call.
		this.fbExpLable.text = "[00ff00]" + SystemManager.database.GetLanguagePark("newpanel", "exp") + GUIManager.CopyEndPanel.expLevelExp + "[-]";
		this.fbExpInfo.SetActive(bl);
	}
	public void OnClickCloseExpInfo()
	{
		this.fbExpInfo.SetActive(false);
		// Hides the box and calls clearLeveExp on CopyEndPanel, so the next ShowFbExpInfo reads
		// whatever value CopyEndPanel holds at that point.
		GUIManager.CopyEndPanel.clearLeveExp();
	}
	/// <summary>
	/// Moves the MP bar to the position used from level 105; below 105 the bar stays where Start
	/// placed it.
	/// </summary>
	public void ShowSheildSlider()
	{
		if (PlayerManager.characterInfo.level >= 105u)
		{
			this.MpSlider.transform.localPosition = new UnityEngine.Vector3(-19f, -19f, 0f);
		}
	}
	/// <summary>
	/// Hides or shows the whole HUD through panel alpha instead of deactivating it, so the game
	/// objects stay active and 0.01 leaves the panel nearly invisible. The UIPanel is looked up on
	/// first use and cached; if it cannot be found, a warning is logged and nothing changes.
	/// </summary>
	public void ChangeAlpha(bool show)
	{
		if (this.mainuipanel == null)
		{
			this.mainuipanel = base.transform.GetComponent<UIPanel>();
		}
		if (this.mainuipanel == null)
		{
			UnityEngine.Debug.LogWarning("can not get main ui panle");
			return;
		}
		if (show)
		{
			// SortWidgets and SetDirty make NGUI rebuild the panel's draw calls once it is visible
			// again.
			this.mainuipanel.alpha = 255f;
			this.mainuipanel.SortWidgets();
			this.mainuipanel.SetDirty();
		}
		else
		{
			this.mainuipanel.alpha = 0.01f;
		}
	}
	/// <summary>
	/// Shows go and starts a coroutine that deactivates it one second later. Each call starts its
	/// own coroutine.
	/// </summary>
	public void VietnamWarn(UnityEngine.GameObject go)
	{
		go.SetActive(true);
		if (go.activeSelf)
		{
			base.StartCoroutine(this.VietnamDel(go));
		}
	}
	private IEnumerator VietnamDel(UnityEngine.GameObject go)
	{
		yield return new UnityEngine.WaitForSeconds(1f);
		go.SetActive(false);
		yield break;
	}
	/// <summary>
	/// Every enable repaints the head frame, recomputes unlocked icons, slides the icon strip back
	/// left and clears activity badge 5. The red-dot pass is deferred three seconds through Invoke,
	/// and a level-1 character starts tutorial guide 1.
	/// </summary>
	protected override void OnEnable()
	{
		base.OnEnable();
		this.ShowArrow(true);
		this.SetCharacterInfo();
		base.Invoke("CheckSelfRedPoint", 3f);
		if (PlayerManager.characterInfo.level == 1u)
		{
			GUIManager.TutorialPad.DoGuildById(1);
		}
		this.MoveIconRight(base.gameObject, false);
		this.CheckLevelOrMission();
		GUIManager.MainGUIPanel.RedBack(false, 5);
	}
	/// <summary>
	/// isHide hides both the level box and the kill tip. Otherwise the monster config supplies the
	/// level, and a missing monster or a level of 0 also hides both.
	/// </summary>
	public void OnBossHpInfoCHanged(uint mid, bool isHide)
	{
		if (isHide)
		{
			this.BossLevelGo.SetActive(false);
			this.BossKillTipLable.gameObject.SetActive(false);
		}
		else
		{
			Monster monster = SystemManager.database.GetMonster((int)mid);
			if (monster == null || monster.monLvl == 0)
			{
				if (this.BossLevelGo.activeSelf)
				{
					this.BossLevelGo.SetActive(false);
				}
				if (this.BossKillTipLable.gameObject.activeSelf)
				{
					this.BossKillTipLable.gameObject.SetActive(false);
				}
			}
			else
			{
				int monLvl = monster.monLvl;
				this.BossLevelLable.text = monLvl.ToString();
				if (!this.BossLevelGo.activeSelf)
				{
					this.BossLevelGo.SetActive(true);
				}
				// Warns when the boss is a drop boss of level 100 or less and the player is at
				// least ten levels above it; for example, player 85 against boss 70 gives 15. The
				// subtraction is done in unsigned space and cast back to long, so a lower-level
				// player (60 against 70) ends up at -10 and gets no warning.
				if (MonsterManager.Instance != null && MonsterManager.Instance.IsDropDownBoss(mid) && monLvl <= 100 && (long)(PlayerManager.characterInfo.level - (ulong)((long)monLvl)) >= 10L)
				{
					string languagePark = SystemManager.database.GetLanguagePark("target", "boss_drop_waring");
					// An empty warning text falls through to the hide step below instead of
					// returning.
					if (!string.IsNullOrEmpty(languagePark))
					{
						this.BossKillTipLable.text = languagePark;
						if (!this.BossKillTipLable.gameObject.activeSelf)
						{
							this.BossKillTipLable.gameObject.SetActive(true);
						}
						return;
					}
				}
				if (this.BossKillTipLable.gameObject.activeSelf)
				{
					this.BossKillTipLable.gameObject.SetActive(false);
				}
			}
		}
	}
	/// <summary>
	/// The head sprite name is "head_" + sex + "_" + carr; sex 1 and carr 3 give "head_1_3". It is
	/// set only on the first call.
	/// </summary>
	public void SetCharacterInfo()
	{
		if (!this.isSetHead)
		{
			this.isSetHead = true;
			this.Sprite_HeadIcon.spriteName = string.Format("{0}{1}{2}{3}", new object[]
			{
				"head_",
				global::PlayerManager.characterInfo.sex,
				"_",
				global::PlayerManager.characterInfo.carr
			});
			this.Sprite_HeadIcon.MakePixelPerfect();
		}
		string transferName = string.Empty;
		// The bracketed transfer title is added only when carrlvl is above 0, looked up with the
		// key "transfar_" + carrlvl.
		if (PlayerManager.characterInfo.carrlvl > 0)
		{
			transferName = "(" + SystemManager.database.GetLanguagePark("transfer", "transfar_" + PlayerManager.characterInfo.carrlvl) + ")";
		}
		// The name line is the level, the localized level word, the optional transfer title, a
		// space and the camp name looked up by the camp number as a string.
		this.Lable_Name.text = string.Concat(new object[]
		{
			PlayerManager.characterInfo.level,
			SystemManager.database.GetLanguagePark("newpanel", "level1"),
			transferName,
			" ",
			SystemManager.database.GetLanguagePark("camp", string.Empty + PlayerManager.characterInfo.camp)
		});
		this.Lable_FramLevel.text = PlayerManager.characterInfo.level.ToString();
		this.UpdateRoleValue();
		this.UpdateSheildValue();
	}
	/// <summary>
	/// Clamps HP to 0..max_hp before display. For example, hp 1200 with max_hp 1000 shows
	/// "1000/1000" and a full slider, and a negative hp shows 0. It then refreshes anger, power and
	/// experience through UpdateRoleInfo, and the shield bar.
	/// </summary>
	public void UpdateRoleValue()
	{
		float hp = global::PlayerManager.characterInfo.hp;
		if (hp > global::PlayerManager.characterInfo.max_hp)
		{
			hp = global::PlayerManager.characterInfo.max_hp;
		}
		hp = ((hp >= 0f) ? hp : 0f);
		this.Lable_HpShow.text = string.Concat(new object[]
		{
			hp,
			"/",
			PlayerManager.characterInfo.max_hp
		});
		this.HpSlider.value = hp / global::PlayerManager.characterInfo.max_hp;
		this.MpSlider.value = global::PlayerManager.characterInfo.mp * 1f / global::PlayerManager.characterInfo.max_mp;
		this.UpdateRoleInfo();
		this.UpdateSheildValue();
	}
	public void UpdateRemotoValue(int hp, int max_hp)
	{
		// Fill is hp over max_hp in float division; 300 of 1200 gives 0.25.
		this.otherPlayerSprite.fillAmount = hp / (float)max_hp;
		this.otherPlayerHp.text = hp + "/" + max_hp;
	}
	public void UpdateMp()
	{
		this.MpSlider.value = global::PlayerManager.characterInfo.mp * 1f / global::PlayerManager.characterInfo.max_mp;
	}
	public void UpdateSheildValue()
	{
		// Multiplying by 1f forces float division; shield 50 of 200 gives 0.25.
		this.sheildSlider.value = PlayerManager.characterInfo.shield * 1f / PlayerManager.characterInfo.max_shield;
	}
	public void UpdateRoleInfo()
	{
		// Anger is measured against a fixed 2000. Sprite_Angry fills agry/2000 and Sprite_Angry1
		// fills the remainder, so agry 500 gives 0.25 and 0.75.
		this.Sprite_Angry.fillAmount = global::PlayerManager.characterInfo.agry / 2000f;
		this.Sprite_Angry1.fillAmount = 1f - global::PlayerManager.characterInfo.agry / 2000f;
		this.UpdateRolePower();
		this.UpdateExp();
	}
	public void UpdateRolePower()
	{
		this.Lable_Power.text = global::PlayerManager.characterInfo.combpt.ToString();
	}
	/// <summary>
	/// Computes the target bar width as exp * 1136 / max_exp_; exp 300 of 1200 gives 284 pixels.
	/// Any running animation is cancelled first. A lower target, such as after a level-up, snaps
	/// the bar down at once, and a higher one is animated.
	/// </summary>
	public void UpdateExp()
	{
		this.ExpCurrentWidth = this.Sprite_Exp.width;
		this.ExpGoalWidth = (int)(PlayerManager.characterInfo.exp * this.maxExpWidth / global::PlayerManager.characterInfo.max_exp_);
		if (this.exptimer != 0u)
		{
			FrameTimerHeap.DelTimer(this.exptimer);
			this.exptimer = 0u;
		}
		// When the width already matches, the label is left as it was.
		if (this.ExpGoalWidth == this.ExpCurrentWidth)
		{
			return;
		}
		if (this.ExpGoalWidth <= this.ExpCurrentWidth)
		{
			this.Sprite_Exp.width = this.ExpGoalWidth;
			this.Lable_Exp.text = this.getExp() + "%";
		}
		else
		{
			this.ExpAnimation();
			// The first step runs at once. FrameTimerHeap then repeats ExpAnimation until the bar
			// reaches the goal, and ExpAnimation deletes the timer itself.
			this.exptimer = FrameTimerHeap.AddTimer(10u, 10, delegate
			{
				this.ExpAnimation();
			});
		}
	}
	/// <summary>
	/// Percentage of the full bar the sprite currently covers, floored and clamped to 0..100; width
	/// 568 of 1136 gives 50.
	/// </summary>
	private float getExp()
	{
		if (Mathf.Floor(Sprite_Exp.width * 100f / this.maxExpWidth) < 0f)
		{
			return 0f;
		}
		if (Mathf.Floor(Sprite_Exp.width * 100f / this.maxExpWidth) > 100f)
		{
			return 100f;
		}
		return Mathf.Floor(Sprite_Exp.width * 100f / this.maxExpWidth);
	}
	/// <summary>
	/// Each step adds one hundredth of the gap recorded in UpdateExp, rounded up, so the climb
	/// takes about 100 steps. From 100 to 284 the gap is 184, which gives 2 per step and reaches
	/// 284 on step 92. At that point the width is clamped, the label set and the timer removed.
	/// </summary>
	public void ExpAnimation()
	{
		if (this.Sprite_Exp != null && this.Lable_Exp != null)
		{
			this.Sprite_Exp.width += (int)Mathf.Ceil((this.ExpGoalWidth - this.ExpCurrentWidth) / 100f);
			this.Lable_Exp.text = this.getExp() + "%";
			if (this.Sprite_Exp.width >= this.ExpGoalWidth)
			{
				this.Sprite_Exp.width = this.ExpGoalWidth;
				this.Lable_Exp.text = this.getExp() + "%";
				FrameTimerHeap.DelTimer(this.exptimer);
				this.exptimer = 0u;
			}
		}
	}
	/// <summary>
	/// Creates the 20 buff tiles under buffParent with zero offset and unit scale; the table lays
	/// them out later.
	/// </summary>
	public void AddBuffTemplate()
	{
		for (int i = 0; i < 20; i++)
		{
			template_main_buff buff = UnityEngine.Object.Instantiate<template_main_buff>(this.template_buff);
			buff.transform.parent = this.buffParent;
			buff.transform.localPosition = UnityEngine.Vector3.zero;
			buff.transform.localScale = UnityEngine.Vector3.one;
			this.buffs.Add(buff);
		}
	}
	/// <summary>
	/// Toggles according to the cached isAuto flag; SetAutoEffect stores the new state.
	/// </summary>
	public void OnClickAutoGame()
	{
		if (this.isAuto)
		{
			PlayController.Instance.components.aiMgr.stop();
			this.SetAutoEffect(false);
		}
		else
		{
			PlayController.Instance.components.aiMgr.AutoGame();
			this.SetAutoEffect(true);
		}
	}
	/// <summary>
	/// Forces auto mode on, whatever the current flag says.
	/// </summary>
	public void AutoGame()
	{
		this.isAuto = true;
		PlayController.Instance.components.aiMgr.AutoGame();
		this.SetAutoEffect(true);
	}
	/// <summary>
	/// With auto on, the button sprite drops to alpha 0.01 and the effect for the current language
	/// shows (the English one or the other one). One of the two auto-off sprites is shown, picked
	/// by whether team_id is nonzero.
	/// </summary>
	public void SetAutoEffect(bool Auto)
	{
		this.autoGame.alpha = ((!Auto) ? 1f : 0.01f);
		this.autoEffect.SetActive(Auto);
		if (LocalizationManager.Instance.LanguageType == LanguageType.English)
		{
			this.autoEffecten.SetActive(Auto);
			this.autoEffectcn.SetActive(false);
		}
		else
		{
			this.autoEffecten.SetActive(false);
			this.autoEffectcn.SetActive(Auto);
		}
		this.autoffSprite.SetActive(GameDataManager.teamData.team_id != 0u);
		this.autoffSprite1.SetActive(GameDataManager.teamData.team_id == 0u);
		this.isAuto = Auto;
	}
	public bool isAutoFight()
	{
		return this.isAuto;
	}
	/// <summary>
	/// Swaps the team-dependent auto-off sprite only when one of the pair is already visible.
	/// </summary>
	public void ChanegeAutoffSpriteWhenTidChanege(bool hasteam)
	{
		if (this.autoffSprite.gameObject.activeSelf || this.autoffSprite1.gameObject.activeSelf)
		{
			this.autoffSprite.SetActive(hasteam);
			this.autoffSprite1.SetActive(!hasteam);
		}
	}
	public void ShowMisMapTips(bool show)
	{
		this.MisMapTipGO.SetActive(show);
	}
	public void CloseMisMapTips()
	{
		this.ShowMisMapTips(false);
	}
	public void OnClickVip()
	{
		GUIManager.PadShop.SetCurrentToggle(3);
		GUIManager.PadShop.ShowPad(true);
	}
	public void OnClickSheild()
	{
		GUIManager.padSheild.ShowPad(true);
	}
	/// <summary>
	/// ShakeType 1 replays the buff background tween from its start and 2 replays the bag
	/// background tween; any other value does nothing.
	/// </summary>
	public void IconShake(int ShakeType)
	{
		switch (ShakeType)
		{
		case 1:
			this.BuffBg.enabled = true;
			this.BuffBg.ResetToBeginning();
			this.BuffBg.PlayForward();
			break;
		case 2:
			this.BagBg.enabled = true;
			this.BagBg.ResetToBeginning();
			this.BagBg.PlayForward();
			break;
		}
	}
	/// <summary>
	/// Routes one chat message. Some types become tips or are dropped, type 2 is also queued for
	/// the horn banner, and everything that remains goes into the ten-row chat ticker, which a
	/// one-shot timer hides again.
	/// </summary>
	public void ShowTalkMsg(NetSocket.Request.s2c_chat_msg msg)
	{
		// Type 6 messages whose type-25 spec parameter equals the "skillboss" config value are
		// dropped.
		if (msg.tp == 6u && msg.spec != null && msg.spec.tp == 25u && (long)((ulong)msg.spec.par) == CfgDatabase.clientGeneralConfig.GetCommonConfInt("skillboss"))
		{
			return;
		}
		// Types 11 and 12 go to the rolling tip and the mid-screen pop tip and do not reach the
		// ticker.
		if (msg.tp == 11u)
		{
			UIToolTipManager.Instance.ShowRollTipMessage(msg.msg, 1);
			return;
		}
		if (msg.tp == 12u)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(msg.msg, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		// Item links (spec type 1) whose item id is listed in the "chat_block_itemid" config are
		// dropped.
		if (msg.spec != null && msg.spec.tp == 1u)
		{
			List<int> commonConfIntList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("chat_block_itemid");
			if (commonConfIntList != null && commonConfIntList.Contains((int)msg.spec.itm.id))
			{
				return;
			}
		}
		this.talkList.SetActive(true);
		if (msg.tp == 2u)
		{
			string str = string.Empty;
			string sender = string.Empty;
			// A cid of 0 leaves the sender empty. The player's own messages use the localized
			// "text_me" entry, and other senders become a checkTip link carrying their name and
			// cid.
			if (msg.cid > 0u)
			{
				if (msg.cid == global::PlayerManager.characterInfo.cid)
				{
					sender = "[u] " + SystemManager.database.GetLanguagePark("chat", "text_me") + "[/u]";
				}
				else
				{
					sender = string.Concat(new object[]
					{
						"[u][url=openui_checkTip_",
						msg.nm,
						"_",
						msg.cid,
						"]",
						msg.nm,
						"[/url][/u]"
					});
				}
			}
			string content = string.Empty;
			// Voice messages carry "yy=" followed by a number. The banner shows the "@ef99 "
			// marker, then that number divided by 1000, then a double quote.
			if (msg.msg.Contains("yy="))
			{
				string[] parts = msg.msg.split(new string[]
				{
					"yy="
				});
				content = "@ef99 " + parts[1].ToInt() / 1000 + "\"";
			}
			else
			{
				content = msg.msg;
			}
			// The banner line is the sender, a full-width colon, the content and a run of trailing
			// spaces.
			str = string.Concat(new string[]
			{
				str,
				sender,
				"：",
				content,
				"                                  "
			});
			this.hornList.Add(new Pad_MainGUI.HornStruct
			{
				str = str,
				time = (uint)(NetSocket.Connection.cur_server_tm / 1000L)
			});
		}
		// The ten rows are built once, on layer 23 and inactive, under the talk table.
		if (this._initChat.Count == 0)
		{
			for (int i = 0; i < 10; i++)
			{
				template_main_chat chatItem = UnityEngine.Object.Instantiate<template_main_chat>(this.template_chat);
				chatItem.transform.parent = this._talkTable.transform;
				chatItem.transform.localPosition = UnityEngine.Vector3.zero;
				chatItem.transform.localScale = UnityEngine.Vector3.one;
				NGUITools.SetLayer(chatItem.gameObject, 23);
				NGUITools.SetChildLayer(chatItem.transform, 23);
				NGUITools.SetActive(chatItem.gameObject, false);
				this._initChat.Add(chatItem);
			}
		}
		this._mainChat.Add(msg);
		// Keeps only the newest ten messages.
		if (this._mainChat.Count > 10)
		{
			this._mainChat.RemoveAt(0);
		}
		// While the pool is not yet full, message j is drawn into row Count-1-j: the first message
		// goes to row 9, the second to row 8, and so on, and rows without a message are hidden.
		// The tenth message lands in row 0 and sets curUsedTalkMsgIndex to 10.
		if (this.curUsedTalkMsgIndex < this._mainChat.Count || this._initChat.Count != this._mainChat.Count)
		{
			for (int j = 0; j < this._initChat.Count; j++)
			{
				if (j < this._mainChat.Count)
				{
					if (j > this.curUsedTalkMsgIndex - 1)
					{
						this._initChat[this._initChat.Count - j - 1].gameObject.SetActive(true);
						this._initChat[this._initChat.Count - j - 1].UpdateMsg(this._mainChat[j]);
						this.curUsedTalkMsgIndex = j + 1;
					}
				}
				else
				{
					this._initChat[this._initChat.Count - j - 1].gameObject.SetActive(false);
				}
			}
		}
		else
		{
			// Once all ten rows are in use, the row at the end of the list holds the oldest
			// message. It is reloaded with the newest message, made the first sibling and moved to
			// list index 0, so list index 0 holds the newest message.
			int index = this._initChat.Count;
			template_main_chat oldest = this._initChat[index - 1];
			oldest.UpdateMsg(this._mainChat[this._mainChat.Count - 1]);
			oldest.ChangeSiblingToFirst();
			this._initChat.RemoveAt(index - 1);
			this._initChat.Insert(0, oldest);
		}
		// Repositions the table, then schedules closetalkicon once on APP.Instance.timer with a
		// delay of 30000 to hide the ticker.
		this._talkTable.repositionNow = true;
		APP.Instance.timer.doOnce(30000, new Action(this.closetalkicon), true);
	}
	/// <summary>
	/// Shows the unread badge with its number when the count is positive, and hides it for 0 or
	/// less.
	/// </summary>
	public void ShowChatIcon(int number)
	{
		if (number > 0)
		{
			this.chatred.SetActive(true);
			this.chatred.GetComponentInChildren<UILabel>().text = number.ToString();
		}
		else
		{
			this.chatred.SetActive(false);
		}
	}
	/// <summary>
	/// Shows the collect button over a world point only when show is true and canShowCollect allows
	/// it; otherwise it hides the button and forgets the pick item.
	/// </summary>
	public void OpenCollectAPP(AIActCollectPickItem pickItem, bool show, UnityEngine.Vector3 trs)
	{
		if (show && this.canShowCollect)
		{
			this._pickItem = pickItem;
			// The world point is taken to screen space through the game camera and back to world
			// space through the NGUI camera. The icon keeps its own z and is raised by 0.2 units.
			UnityEngine.Vector3 screenPos = PlayerManager.Instance.cameraCurrent.WorldToScreenPoint(trs);
			UnityEngine.Vector3 iconPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
			iconPos.z = this.CollectIcon.transform.localPosition.z;
			iconPos.y = iconPos.y + 0.2f;
			this.CollectIcon.transform.position = iconPos;
			this.CollectIcon.SetActive(true);
		}
		else
		{
			this.CollectIcon.SetActive(false);
			this._pickItem = null;
		}
	}
	private void OnclickCollectApp(UnityEngine.GameObject go)
	{
		if (this._pickItem != null)
		{
			PlayController.Instance.components.aiMgr.doAct(this._pickItem);
		}
	}
	private void closetalkicon()
	{
		this.talkList.SetActive(false);
	}
	public bool isInCollect()
	{
		return this.collectTime != 0f;
	}
	/// <summary>
	/// Starts a collection only when none is running; a second call during a collection is ignored,
	/// including its callback. In map 794 progress is drawn on the collect icon's child sprite, and
	/// elsewhere on collectBar, which is shown.
	/// </summary>
	public void SetCollectBar(float time, Action Do)
	{
		if (this.collectTime == 0f)
		{
			this.collectTime = time;
			this.collectLastTime = time;
			this.colletDo = Do;
			this.IsInTesurelvl();
			if (this.IsInTesurelvl())
			{
				this.CollectIcon.transform.GetChild(0).GetComponent<UISprite>().fillAmount = 0f;
			}
			else
			{
				this.collectBar.fillAmount = 0f;
				this.collectBar.gameObject.SetActive(true);
			}
		}
	}
	private bool IsInTesurelvl()
	{
		return MapManager.Instance.currentId == 794u;
	}
	/// <summary>
	/// Clears the collection. In map 794 it also lets OpenCollectAPP show the button again through
	/// canShowCollect; elsewhere it hides collectBar.
	/// </summary>
	public void StopCollect()
	{
		this.collectTime = 0f;
		this.collectLastTime = 0f;
		this.colletDo = null;
		if (MapManager.Instance != null && this.IsInTesurelvl())
		{
			this.CollectIcon.transform.GetChild(0).GetComponent<UISprite>().fillAmount = 0f;
			this.canShowCollect = true;
		}
		else
		{
			this.collectBar.fillAmount = 0f;
			this.collectBar.gameObject.SetActive(false);
		}
	}
	public void OnClickOpenChat()
	{
		GUIManager.chattingroomPanel.ShowPad(true);
	}
	public void SetMissionEffectTrue()
	{
		this.mainLine.SetActive(true);
	}
	public void SetMissionEffFalse()
	{
		this.mainLine.SetActive(false);
	}
	/// <summary>
	/// Rebuilds the task tracker from the server's task list. Entries whose "wm" is "0" are
	/// skipped. Type 2 is the main mission, and the last one wins. Type 6 is split by ExmistypeTemp
	/// into 9, 10 and 11 (first of each kept), 12/13 and 14. Type 7 counts only while
	/// IconAllBtn[15] is visible, and type 4 is collected. The main entry fills child 0 of
	/// _taskList; the rest fill BranchStoryList after the timed and equipment tip rows.
	/// </summary>
	public void SetTaskTrack(List<Cross.Variant> content)
	{
		// The tip rows are refreshed first, so hasTimeMis and hasEqpMis are current before branch
		// row indices are computed.
		this.ResetTimeMis(false);
		this.ResetEqpMis();
		this.exMisType9 = true;
		this.exMisType10 = true;
		this.exMisType11 = true;
		this.exMisType14 = true;
		this.exMisType4 = true;
		this.exMisType7 = true;
		// Target vertical scroll position, in rows, turned into a drag fraction at the end.
		float scrollIndex = 0f;
		List<Cross.Variant> branchEntries = new List<Cross.Variant>();
		List<Cross.Variant> exMis12And13 = new List<Cross.Variant>();
		List<Cross.Variant> exMis9 = new List<Cross.Variant>();
		List<Cross.Variant> exMis10 = new List<Cross.Variant>();
		List<Cross.Variant> exMis11 = new List<Cross.Variant>();
		List<Cross.Variant> exMis14 = new List<Cross.Variant>();
		List<Cross.Variant> type4Mis = new List<Cross.Variant>();
		List<Cross.Variant> clanTaskLines = new List<Cross.Variant>();
		Cross.Variant mainEntry = new Cross.Variant();
		if (this._taskList != null && this._missionTemplate != null)
		{
			for (int i = 0; i < content.Count; i++)
			{
				if (!content[i].ContainsKey("wm") || !((string)content[i]["wm"] == "0"))
				{
					if (content[i].ContainsKey("type"))
					{
						if (content[i]["type"]._int32 == 2)
						{
							mainEntry = content[i];
						}
						else if (content[i]["type"]._int32 == 6)
						{
							if (content[i].ContainsKey("ExmistypeTemp") && (int)content[i]["ExmistypeTemp"] == 9)
							{
								if (this.exMisType9)
								{
									exMis9.Add(content[i]);
									this.exMisType9 = false;
								}
							}
							else if (content[i].ContainsKey("ExmistypeTemp") && (int)content[i]["ExmistypeTemp"] == 10)
							{
								if (this.exMisType10)
								{
									exMis10.Add(content[i]);
									this.exMisType10 = false;
								}
							}
							else if (content[i].ContainsKey("ExmistypeTemp") && (int)content[i]["ExmistypeTemp"] == 11)
							{
								if (this.exMisType11)
								{
									exMis11.Add(content[i]);
									this.exMisType11 = false;
								}
							}
							else if (content[i].ContainsKey("ExmistypeTemp") && ((int)content[i]["ExmistypeTemp"] == 12 || (int)content[i]["ExmistypeTemp"] == 13))
							{
								exMis12And13.Add(content[i]);
							}
							else if (content[i].ContainsKey("ExmistypeTemp") && content[i]["ExmistypeTemp"]._int == 14)
							{
								exMis14.Add(content[i]);
								this.exMisType14 = false;
							}
						}
						else if (content[i]["type"]._int32 == 7 && this.IconAllBtn[15].activeSelf)
						{
							branchEntries.Add(content[i]);
							this.exMisType7 = false;
						}
						else if (content[i]["type"]._int32 == 4)
						{
							type4Mis.Add(content[i]);
							this.exMisType4 = false;
						}
					}
				}
			}
			if (mainEntry != null && mainEntry.ContainsKey("str"))
			{
				missionTemplate mainTemplate = this._taskList.transform.GetChild(0).GetComponent<missionTemplate>();
				mainTemplate.gameObject.SetActive(true);
				// A flash plays only when the main text changes from a non-empty value, so the
				// first fill of an empty row does not flash. For the main row the effect is first
				// moved to (-109, -24), and a one-shot timer with a 3000 delay turns it off.
				if (mainTemplate.desc.text != string.Empty && mainTemplate.desc.text != mainEntry["str"]._str.Trim())
				{
					this.mainLine.transform.localPosition = new UnityEngine.Vector3(-109f, -24f, 0f);
					GUIManager.MainGUIPanel.SetMissionEffectTrue();
					APP.Instance.timer.doOnce(3000, delegate
					{
						GUIManager.MainGUIPanel.SetMissionEffFalse();
					}, true);
				}
				mainTemplate.desc.text = mainEntry["str"]._str.Trim();
				// Kept for OnClickMain, which pulls the link out of it.
				this.tempUrl = mainEntry["str"]._str.Trim();
				mainTemplate.desc.ResizeCollider();
				// With no current mission id yet, one is derived from the line-1 mission config
				// entry keyed by the main entry's "tp". It is the accept premis, taken from the
				// per-camp variant when the config entry has a "camp" key. The timed tip, icon
				// unlocks and the bag's transfer view are then refreshed.
				if (PlayerManager.characterInfo.cur_mission_id == 0)
				{
					Dictionary<int, cfg_mission_mission> mainLineMissions = CfgDatabase.svrMissionConfig.get_mis_by_line(1u);
					if (mainLineMissions != null && mainLineMissions.Count > 0 && mainLineMissions.ContainsKey(mainEntry["tp"]._int))
					{
						cfg_mission_mission mainMission = mainLineMissions[mainEntry["tp"]._int];
						if (mainMission.ContainsKey("camp"))
						{
							PlayerManager.characterInfo.cur_mission_id = mainMission.camp[(int)PlayerManager.characterInfo.camp].accept.premis;
						}
						else
						{
							PlayerManager.characterInfo.cur_mission_id = mainMission.accept.premis;
						}
						this.ResetTimeMis(false);
						GUIManager.MainGUIPanel.CheckLevelOrMission();
						GUIManager.BagPanel.SetTransShow();
					}
				}
			}
			// branchEntries.Count >= 0 is always true. The clan daily-task line depends only on there being
			// no type-4 mission and a level of at least 49.
			if (branchEntries.Count >= 0 && this.exMisType4 && PlayerManager.characterInfo.level >= 49u)
			{
				// Requests clan task data, then adds a synthetic daily-task line only for clan
				// members with fewer than 8 finishes. With 3 finished, the line reads the daily
				// task title and "(3/8)"; with none finished, it shows the details prompt instead.
				GUIManager.ClanPanel._clanTask.GetClanTask();
				if (PlayerManager.characterInfo._clanid != 0u && GUIManager.ClanPanel._clanTask.hasFinishNum < 8)
				{
					string str;
					if (GUIManager.ClanPanel._clanTask.hasFinishNum == 0)
					{
						str = SystemManager.database.GetLanguagePark("newpanel", "dailyTask") + "\n" + SystemManager.database.GetLanguagePark("newpanel", "checkdetails");
					}
					else
					{
						str = string.Concat(new object[]
						{
							SystemManager.database.GetLanguagePark("newpanel", "dailyTask"),
							"\n",
							SystemManager.database.GetLanguagePark("newpanel", "clantaskComplete"),
							"(",
							GUIManager.ClanPanel._clanTask.hasFinishNum,
							"/8)[/url]"
						});
					}
					// The synthetic line is a dictionary Variant with only a "str" key, so the
					// row-filling loop handles it like a server entry.
					Cross.Variant clanTaskLine = new Cross.Variant();
					clanTaskLine.setToDct();
					clanTaskLine["str"] = str;
					clanTaskLines.Add(clanTaskLine);
				}
			}
			// Assembly order of the branch rows: type 7 entries (added during the scan), then 14,
			// 12/13, type 4, the clan line, 9, 10 and 11.
			if (exMis14.Count > 0)
			{
				for (int j = 0; j < exMis14.Count; j++)
				{
					branchEntries.Add(exMis14[j]);
				}
			}
			// Type 12/13 entries appear only when there is no type 14, 7 or 4 entry and no clan
			// line.
			if (exMis12And13.Count > 0 && this.exMisType14 && this.exMisType7 && this.exMisType4 && clanTaskLines.Count <= 0)
			{
				for (int k = 0; k < exMis12And13.Count; k++)
				{
					branchEntries.Add(exMis12And13[k]);
				}
			}
			if (type4Mis.Count > 0)
			{
				for (int l = 0; l < type4Mis.Count; l++)
				{
					branchEntries.Add(type4Mis[l]);
				}
			}
			if (clanTaskLines.Count > 0)
			{
				for (int m = 0; m < clanTaskLines.Count; m++)
				{
					branchEntries.Add(clanTaskLines[m]);
				}
			}
			if (exMis9.Count > 0)
			{
				for (int n = 0; n < exMis9.Count; n++)
				{
					branchEntries.Add(exMis9[n]);
				}
			}
			if (exMis10.Count > 0)
			{
				for (int i = 0; i < exMis10.Count; i++)
				{
					branchEntries.Add(exMis10[i]);
				}
			}
			if (exMis11.Count > 0)
			{
				for (int i = 0; i < exMis11.Count; i++)
				{
					branchEntries.Add(exMis11[i]);
				}
			}
			if (branchEntries.Count > 0)
			{
				// Grows BranchStoryList until it holds one child per entry plus the tip rows; 4
				// entries with both tip rows need 6 children. Branch rows are not destroyed here,
				// only hidden.
				while (branchEntries.Count + this.hasTimeMis + this.hasEqpMis > this.BranchStoryList.childCount)
				{
					UnityEngine.GameObject missionRow = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this._missionTemplate);
					missionRow.transform.gameObject.layer = 23;
					missionRow.name = "mission";
					missionRow.transform.parent = this.BranchStoryList.transform;
					missionRow.transform.localScale = UnityEngine.Vector3.one;
				}
				int changedCount = 0;
				for (int i = 0; i < branchEntries.Count; i++)
				{
					Cross.Variant entry = branchEntries[i];
					if (entry.ContainsKey("str"))
					{
						// Entry i maps to child i + hasTimeMis + hasEqpMis. Entries without "str"
						// leave their row untouched.
						missionTemplate branchTemplate = this.BranchStoryList.GetChild(i + this.hasTimeMis + this.hasEqpMis).GetComponent<missionTemplate>();
						branchTemplate.gameObject.SetActive(true);
						// A row counts as changed only when it already had text and the text
						// differs. With three or more entries, the first change sets the scroll
						// target to its own index, or to count - 2.4 when it is one of the last
						// two. For example, 5 entries with a change at index 4 give 2.6, a drag
						// fraction of 1.
						if (branchTemplate.desc.text != string.Empty && branchTemplate.desc.text != entry["str"]._str.Trim())
						{
							changedCount++;
							if (branchEntries.Count >= 3)
							{
								if (i < branchEntries.Count - 2)
								{
									scrollIndex = i;
								}
								else
								{
									scrollIndex = branchEntries.Count - 2.4f;
								}
							}
							// Only the first changed row flashes the effect. Each further change
							// resets the scroll target to 0, so several changes scroll the list to
							// the top.
							if (changedCount < 2)
							{
								GUIManager.MainGUIPanel.SetMissionEffectTrue();
								APP.Instance.timer.doOnce(3000, delegate
								{
									GUIManager.MainGUIPanel.SetMissionEffFalse();
								}, true);
							}
							else
							{
								scrollIndex = 0f;
							}
						}
						branchTemplate.desc.text = entry["str"]._str.Trim();
						branchTemplate.desc.ResizeCollider();
					}
				}
				// Hides the leftover rows after the ones in use.
				for (int childIndex = branchEntries.Count + this.hasTimeMis + this.hasEqpMis; childIndex < this.BranchStoryList.childCount; childIndex++)
				{
					this.BranchStoryList.GetChild(childIndex).gameObject.SetActive(false);
				}
			}
			else
			{
				// With no branch entries, every row after the tip rows is hidden.
				for (int childIndex = this.hasTimeMis + this.hasEqpMis; childIndex < this.BranchStoryList.childCount; childIndex++)
				{
					this.BranchStoryList.GetChild(childIndex).gameObject.SetActive(false);
				}
			}
		}
		this.BranchStoryList.GetComponent<UITable>().repositionNow = true;
		// The scroll fraction is scrollIndex divided by (count - 2.4). With 5 entries and a change at
		// entry 1, the result is 1 / 2.6, about 0.38. With exactly 2.4 entries the divisor would
		// be zero, but counts are whole numbers, so it never is. With 0, 1 or 2 entries the
		// divisor is negative. scrollIndex then stays 0 and the drag amount is 0 or -0.
		this.BranchStoryList.GetComponent<UIScrollView>().SetDragAmount(0f, scrollIndex / (branchEntries.Count - 2.4f), false);
	}
	/// <summary>
	/// Takes the text between "[url=" and the next "]" from the main task text and passes it to
	/// UrlTrigger.Linkfun; "[url=goto_12]Find" gives "goto_12". The arrow hides whenever "[url=" is
	/// present, even without a closing bracket. The icon grid is then collapsed through
	/// TutorialSetHeadIcon(false).
	/// </summary>
	public void OnClickMain()
	{
		if (this.tempUrl.IndexOf("[url=") > -1)
		{
			int start = this.tempUrl.IndexOf("[url=") + 5;
			int end = this.tempUrl.IndexOf("]", start);
			if (end > start)
			{
				UrlTrigger.Linkfun(this.tempUrl.Substring(start, end - start));
			}
			this.ShowArrow(false);
		}
		GUIManager.MainGUIPanel.TutorialSetHeadIcon(false);
	}
	/// <summary>
	/// Runs only when GetTimeMis reports a new entry or a click. It redraws the tip, restarts the
	/// countdown from the "time_mis_tm" config value and restarts the per-second tick. SetTaskTrack
	/// passes false, so a task refresh with the same level text does not restart the countdown.
	/// </summary>
	public void ResetTimeMis(bool isClick = true)
	{
		if (this.GetTimeMis(isClick))
		{
			this.SetTimeMis();
			this.remainMisTime = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("time_mis_tm");
			this.SetMisTimer();
		}
	}
	/// <summary>
	/// Ticks once a second while the timed row exists. It draws the current value and then
	/// decrements, so a countdown from 2 shows 2, then 1, then the time-up text. At 0 it redraws
	/// the time-up text on every tick.
	/// </summary>
	private void updateMisTime()
	{
		if (this.hasTimeMis == 1)
		{
			if (this.remainMisTime > 0u)
			{
				this.SetTimeMis();
				this.remainMisTime -= 1u;
			}
			else
			{
				this.MisTimeUp();
			}
		}
	}
	/// <summary>
	/// Cancels first so repeated calls leave a single repeating invoke; the first tick runs
	/// immediately.
	/// </summary>
	private void SetMisTimer()
	{
		base.CancelInvoke("updateMisTime");
		base.InvokeRepeating("updateMisTime", 0f, 1f);
	}
	private void SetTimeMis()
	{
		// Enables the _branch table when the countdown is at 0.
		if (this.remainMisTime <= 0u)
		{
			this._branch.enabled = true;
		}
		// Three lines: title, remaining time formatted in green, and the level text. The award
		// icon shows timeMisItemid.
		this.timeMis.desc.text = string.Concat(new string[]
		{
			this.timeMisTitle,
			"\n[00ff00]",
			GameDataManager.lguiNewKfActivityData.TimeStampToTime(this.remainMisTime, false),
			"[-]\n",
			this.timeMisLevel
		});
		this.timeMis.awdItem.SetValue(this.timeMisItemid);
	}
	/// <summary>
	/// Returns false and removes the row when no timed mission is configured. Otherwise the row is
	/// created once and placed at sibling index 0, above everything else in the list.
	/// </summary>
	private bool GetTimeMis(bool isClick)
	{
		cfg_client_general_mis curTimeMis = CfgDatabase.clientGeneralConfig.GetCurTimeMis();
		if (curTimeMis == null)
		{
			this.DisableTimeMis();
			return false;
		}
		this.hasTimeMis = 1;
		if (this.timeMis == null)
		{
			UnityEngine.GameObject tipObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this._missionTipTemplate);
			tipObject.transform.gameObject.layer = 23;
			tipObject.transform.parent = this.BranchStoryList.transform;
			tipObject.transform.localPosition = UnityEngine.Vector3.one;
			tipObject.transform.localScale = UnityEngine.Vector3.one;
			tipObject.SetActive(true);
			this.BranchStoryList.GetComponent<UITable>().repositionNow = true;
			this.timeMis = tipObject.GetComponent<MissionTipTemplate>();
			tipObject.transform.SetSiblingIndex(0);
			this.timeMisLevel = string.Empty;
		}
		string a = DebugTrace.Printf(SystemManager.database.GetLanguagePark("timetask", "lab2"), new string[]
		{
			curTimeMis.lvl.ToString()
		});
		// The level text acts as the change key: a refresh that produces the same text is ignored
		// unless isClick forces it. Otherwise the new title, level text and item id are stored and
		// true is returned.
		if (!isClick && this.timeMisLevel == a)
		{
			return false;
		}
		// The title uses the localized name of the first mission id in misid.
		this.timeMisTitle = DebugTrace.Printf(SystemManager.database.GetLanguagePark("timetask", "lab1"), new string[]
		{
			SystemManager.database.GetLanguagePark("misName", curTimeMis.misid[0].ToString())
		});
		this.timeMisLevel = a;
		this.timeMisItemid = curTimeMis.itemid;
		return true;
	}
	/// <summary>
	/// Replaces the countdown with the time-up text and arms OnResetTimeMisClick.
	/// </summary>
	private void MisTimeUp()
	{
		this.timeMis.desc.text = string.Concat(new string[]
		{
			this.timeMisTitle,
			"\n",
			SystemManager.database.GetLanguagePark("timetask", "lab3"),
			",",
			SystemManager.database.GetLanguagePark("timetask", "lab4"),
			"\n",
			this.timeMisLevel
		});
		this.isMisTmUp = true;
	}
	/// <summary>
	/// Once Destroy completes, Unity's overloaded == treats timeMis as null, so the next GetTimeMis
	/// builds a fresh row. Setting hasTimeMis to 0 shifts the branch rows up one slot, and the
	/// countdown invoke is stopped.
	/// </summary>
	private void DisableTimeMis()
	{
		if (this.timeMis != null)
		{
			UnityEngine.Object.Destroy(this.timeMis.gameObject);
		}
		this.hasTimeMis = 0;
		base.CancelInvoke("updateMisTime");
		this.BranchStoryList.GetComponent<UIScrollView>().ResetPosition();
	}
	/// <summary>
	/// Restarts the timed mission only after it has run out; clicks while it is still counting do
	/// nothing.
	/// </summary>
	public void OnResetTimeMisClick()
	{
		if (this.isMisTmUp)
		{
			this.ResetTimeMis(true);
			this.isMisTmUp = false;
		}
	}
	public void ResetEqpMis()
	{
		if (this.GetEqpMis())
		{
			this.SetEqpMis();
		}
	}
	/// <summary>
	/// Same pattern as GetTimeMis for the equipment-reward row, but with no click override: an
	/// unchanged level text returns false. The row goes to sibling index hasTimeMis, right after
	/// the timed row when that row exists, and its text button has its click handler removed.
	/// </summary>
	private bool GetEqpMis()
	{
		cfg_client_general_mis curEqpMis = CfgDatabase.clientGeneralConfig.GetCurEqpMis();
		if (curEqpMis == null)
		{
			this.DisableEqpMis();
			return false;
		}
		this.hasEqpMis = 1;
		if (this.eqpMis == null)
		{
			UnityEngine.GameObject tipObject = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this._missionTipTemplate);
			tipObject.transform.gameObject.layer = 23;
			tipObject.transform.parent = this.BranchStoryList.transform;
			tipObject.transform.localPosition = UnityEngine.Vector3.one;
			tipObject.transform.localScale = UnityEngine.Vector3.one;
			tipObject.SetActive(true);
			this.BranchStoryList.GetComponent<UITable>().repositionNow = true;
			this.eqpMis = tipObject.GetComponent<MissionTipTemplate>();
			this.eqpMis.desc.GetComponent<UIButton>().onClick = null;
			this.eqpMis.desc.GetComponent<RichText>().spacingY = 7;
			// The award icon is moved to the fixed local position (277.5, 1), and the line spacing
			// of the text is set to 7.
			this.eqpMis.awdItem.gameObject.transform.localPosition = new UnityEngine.Vector2(277.5f, 1f);
			tipObject.transform.SetSiblingIndex(this.hasTimeMis);
			this.eqpMisLevel = string.Empty;
		}
		string a = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lvlawd", "lab1"), new string[]
		{
			curEqpMis.lvl.ToString()
		});
		if (this.eqpMisLevel == a)
		{
			return false;
		}
		// The title is the "lvlawd" entry "awd_" + level.
		this.eqpMisTitle = SystemManager.database.GetLanguagePark("lvlawd", "awd_" + curEqpMis.lvl);
		this.eqpMisLevel = a;
		this.eqpMisItemid = curEqpMis.itemid;
		return true;
	}
	private void SetEqpMis()
	{
		this.eqpMis.desc.text = this.eqpMisTitle + "\n" + this.eqpMisLevel;
		this.eqpMis.awdItem.SetValue(this.eqpMisItemid);
	}
	/// <summary>
	/// Works like DisableTimeMis, but also asks the table to reposition.
	/// </summary>
	private void DisableEqpMis()
	{
		if (this.eqpMis != null)
		{
			UnityEngine.Object.Destroy(this.eqpMis.gameObject);
		}
		this.hasEqpMis = 0;
		this.BranchStoryList.GetComponent<UITable>().repositionNow = true;
		this.BranchStoryList.GetComponent<UIScrollView>().ResetPosition();
	}
	public void OnPress(UnityEngine.GameObject button, bool isPressed)
	{
		if (button.transform.parent.name == "mainmission")
		{
			if (this.mainLine != null)
			{
			}
		}
		else if (button.transform.parent.parent == this.BranchStoryList && this.mainLine != null)
		{
		}
	}
	public void OnClickTaskIcon()
	{
		GUIManager.TaskPanel.ShowPad(true, 1);
	}
	/// <summary>
	/// Toggles the buff window and refreshes the tiles only when opening it.
	/// </summary>
	public void OnClickBuff()
	{
		if (this.buffWindow.activeSelf)
		{
			this.buffWindow.SetActive(false);
		}
		else
		{
			this.buffWindow.SetActive(true);
			this.refreshStateTileInfo();
		}
	}
	/// <summary>
	/// Self states fill the first tiles and bless states follow. For example, 3 self and 2 bless
	/// states fill tiles 0-2 with kind 1 and tiles 3-4 with kind 2 using bless indices 0 and 1, and
	/// the label reads "X5".
	/// </summary>
	public void refreshStateTileInfo()
	{
		for (int i = 0; i < this.buffs.Count; i++)
		{
			template_main_buff buff = this.buffs[i];
			if (i < PlayerManager.characterInfo._selfStates.Count + PlayerManager.characterInfo._blessStates.Count)
			{
				buff.gameObject.SetActive(true);
				if (i < PlayerManager.characterInfo._selfStates.Count)
				{
					buff.UpdateBuff(1, PlayerManager.characterInfo._selfStates[i]);
				}
				else
				{
					buff.UpdateBuff(2, PlayerManager.characterInfo._blessStates[i - PlayerManager.characterInfo._selfStates.Count]);
				}
			}
			else
			{
				buff.gameObject.SetActive(false);
			}
		}
		this.buffCount.text = "X" + (PlayerManager.characterInfo._selfStates.Count + PlayerManager.characterInfo._blessStates.Count);
		this.buffParent.gameObject.GetComponent<UITable>().repositionNow = true;
	}
	public void SetCampWarid(int id)
	{
		this.mapid = id;
	}
	/// <summary>
	/// Maps 791 and 777 each show their own pop tip and stop. Elsewhere the PK selector opens only
	/// from level 50; below that a message box is shown.
	/// </summary>
	public void OnClickPK()
	{
		if (MapManager.Instance.currentId == 791u)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("zhenying", "shili"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		if (MapManager.Instance.currentId == 777u)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("zhenying", "menpai"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		if (PlayerManager.characterInfo.level >= 50u)
		{
			UIToolTipManager.ShowPK();
		}
		else
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "changeMapErr"), PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
		}
	}
	/// <summary>
	/// Sets the color-tagged mode name for states 0 to 4; other values leave both strings empty. It
	/// then redraws the clone label from the player's stored pk_state rather than from state, and
	/// that label uses white for peace instead of green.
	/// </summary>
	public void ChangePk(int state)
	{
		string color = string.Empty;
		string modeName = string.Empty;
		if (state == 0)
		{
			color = "[5BFF2FFF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "peace");
		}
		else if (state == 1)
		{
			color = "[FF4141FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "All");
		}
		else if (state == 2)
		{
			color = "[FFE200FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "Team");
		}
		else if (state == 3)
		{
			color = "[3BCEFFFF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "Clan");
		}
		else if (state == 4)
		{
			color = "[CA5E23FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "influence");
		}
		this.pkstate.text = color + modeName;
		this.refreshPk((int)global::PlayerManager.characterInfo.pk_state);
	}
	/// <summary>
	/// Sends the server the index of the selected entry in the popup's item list, matching a
	/// localized popup through Localization.Get. With no current popup, state 0 is sent.
	/// </summary>
	public void OnChangePkState()
	{
		uint state = 0u;
		if (UIPopupList.current != null)
		{
			string value = (!UIPopupList.current.isLocalized) ? UIPopupList.current.value : Localization.Get(UIPopupList.current.value);
			state = (uint)UIPopupList.current.items.IndexOf(value);
		}
		GameDataManager.generalData.SendPKState(state, 1u);
	}
	private void upDateSingleBossItem()
	{
		for (int i = 0; i < GUIManager.GetTreasure.SingleBossChilds.Count; i++)
		{
		}
	}
	/// <summary>
	/// Restarts the ten-second window during which Update keeps firstEff visible.
	/// </summary>
	public void ResettingTime()
	{
		this.firstEfftime = 10f;
		this.isShoweff = true;
	}
	private void Update()
	{
		// Team rows are refreshed every frame while a roster is set.
		if (this._selfTeamMates != null && this._selfTeamMates.Count != 0)
		{
			this.refreshTeamState();
		}
		if (UnityEngine.Time.frameCount % 20 == 0)
		{
			this.upDateSingleBossItem();
		}
		// firstEff stays on while the countdown is above 0, and is turned off once it passes 0,
		// which ends the window.
		if (this.isShoweff)
		{
			this.firstEfftime -= UnityEngine.Time.deltaTime;
			if (this.firstEfftime < 0f)
			{
				this.firstEfftime = 0f;
				this.isShoweff = false;
				if (this.firstEff.activeSelf)
				{
					this.firstEff.SetActive(false);
				}
			}
			if (this.firstEfftime > 0f && !this.firstEff.activeSelf)
			{
				this.firstEff.SetActive(true);
			}
		}
		// LeftAlt+Q pushes a local broadcast built from the "chargenew" text with fixed sample
		// arguments and a random id from 1 to 998. RightAlt+N forces a red-dot check, which is
		// still subject to the throttle.
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftAlt) && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Q))
		{
			string str = SystemManager.database.GetLanguagePark("chat", "chargenew");
			str = DebugTrace.Printf(str, new string[]
			{
				"测试",
				"物品"
			});
			List<string> broadcastArgs = new List<string>();
			broadcastArgs.Add(str);
			broadcastArgs.Add("测试");
			LocalVirtualBroadcastControl.instance.AddBroadCast((uint)UnityEngine.Random.Range(1, 999), broadcastArgs, (int)(NetSocket.Connection.cur_server_tm / 1000L));
		}
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.N) && UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightAlt))
		{
			this.CheckSelfRedPoint();
		}
		// The next horn entry is taken only when no banner is showing, so entries appear one at a
		// time in arrival order.
		if (!this.labaBol && this.hornList.Count > 0)
		{
			this.labaBol = true;
			this.hornBox.SetActive(true);
			this.hornLabel.SetText(this.hornList[0].str);
			this.hornList.RemoveAt(0);
		}
		// Each banner stays up for labaStopTime seconds (10 by default), then hides; the next
		// entry starts on the following frame.
		if (this.labaBol)
		{
			this.labaTime += UnityEngine.Time.deltaTime;
			if (this.labaTime >= labaStopTime)
			{
				this.labaTime = 0f;
				this.labaBol = false;
				this.hornBox.SetActive(false);
			}
		}
		// collectBar follows the collect icon's child. Fill is elapsed over total, so a 3 s
		// collection with 1.2 s left gives 0.6.
		if (this.collectTime > 0f)
		{
			this.collectBar.transform.position = this.CollectIcon.transform.GetChild(0).position;
			this.collectTime -= UnityEngine.Time.deltaTime;
			if (this.IsInTesurelvl())
			{
				this.CollectIcon.transform.GetChild(0).GetComponent<UISprite>().fillAmount = (this.collectLastTime - this.collectTime) / this.collectLastTime;
			}
			else
			{
				this.collectBar.fillAmount = (this.collectLastTime - this.collectTime) / this.collectLastTime;
			}
			// At the end the callback runs and StopCollect resets everything; without a callback,
			// only collectTime is zeroed.
			if (this.collectTime <= 0f)
			{
				if (this.colletDo != null)
				{
					this.colletDo();
					this.StopCollect();
				}
				this.collectTime = 0f;
			}
		}
		// Below level 50 the saved countdown ticks once per timertick second, gated by timer.
		// Every eleventh tick it is saved, so starting from 100 the first save writes 89. The
		// early return ends Update, and nothing follows this block in it.
		if (this.ridestimer >= 0 && PlayerManager.characterInfo.level < 50u)
		{
			if (this.timer > UnityEngine.Time.time)
			{
				return;
			}
			this.timer = UnityEngine.Time.time + this.timertick;
			this.ridestimer--;
			this._timer++;
			if (this._timer > 10)
			{
				this._timer = 0;
				this.reinitTipTimer(this.ridestimer);
			}
		}
		else if (UIToolTipManager.Instance != null && UIToolTipManager.Instance.GetTipSpite2State())
		{
			UIToolTipManager.Instance.SetTipSprite2(false, string.Empty);
		}
	}
	/// <summary>
	/// Reads the countdown again from the same key Start uses.
	/// </summary>
	public void setRidertimer()
	{
		this.ridestimer = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "_320");
	}
	private void reinitTipTimer(int _timer)
	{
		PlayerPrefs.SetInt(PlayerManager.characterInfo.cid + "_320", _timer);
	}
	/// <summary>
	/// With isUp, AllIconMoveDownOver runs when the SpringPanel on go finishes; otherwise the
	/// handler is replaced with an empty delegate. Objects without a SpringPanel are left alone.
	/// </summary>
	public void SetMoveFinished(UnityEngine.GameObject go, bool isUp)
	{
		SpringPanel spring = go.GetComponent<SpringPanel>();
		if (spring == null)
		{
			return;
		}
		if (isUp)
		{
			spring.onFinished = new SpringPanel.OnFinished(this.AllIconMoveDownOver);
		}
		else
		{
			spring.onFinished = delegate
			{
			};
		}
	}
	/// <summary>
	/// Opens the task panel only when it is not already showing.
	/// </summary>
	public void OnClickTask()
	{
		if (!GUIManager.TaskPanel.IsShow())
		{
			GUIManager.TaskPanel.ShowPad(true);
			this.taskonclick = false;
		}
	}
	public void OnClickTeam()
	{
		if (!GUIManager.Teampanel.IsShow())
		{
			GUIManager.Teampanel.ShowPad(true, 1);
			this.teamonclick = false;
		}
	}
	/// <summary>
	/// Hides the tracker, the icon grid and the needHideUI objects, and shows the needShowUI
	/// objects.
	/// </summary>
	public void HideMainUI()
	{
		this._taskTrack.SetActive(false);
		for (int i = 0; i < this.needShowUI.Length; i++)
		{
			this.needShowUI[i].SetActive(true);
		}
		for (int j = 0; j < this.needHideUI.Length; j++)
		{
			this.needHideUI[j].SetActive(false);
		}
		this.IconAll.SetActive(false);
	}
	/// <summary>
	/// Restores the tracker, the first-row icons, the needHideUI objects and the icon grid, and
	/// re-enables the task toggle's collider. The needShowUI objects keep the state HideMainUI gave
	/// them.
	/// </summary>
	public void ShowMainUI()
	{
		this.tasktog.GetComponent<BoxCollider>().enabled = true;
		this._taskTrack.SetActive(true);
		this.FirstIcon.SetActive(true);
		for (int i = 0; i < this.needHideUI.Length; i++)
		{
			this.needHideUI[i].SetActive(true);
		}
		this.IconAll.SetActive(true);
	}
	/// <summary>
	/// Shows the tracker locked to the team tab: the team toggle is set, the view is updated
	/// through changetasktog and the task toggle's collider is disabled.
	/// </summary>
	public void ShowMainTrackUI()
	{
		this.teamtog.Set(true);
		GUIManager.MainGUIPanel.changetasktog();
		this.tasktog.GetComponent<BoxCollider>().enabled = false;
		this._taskTrack.SetActive(true);
		this.FirstIcon.SetActive(false);
		this.IconAll.SetActive(false);
	}
	private void SetCheckFalse()
	{
		this.isNeedCheck = false;
	}
	/// <summary>
	/// Recomputes every feature badge. It returns when throttled or when there is no loading
	/// screen, and retries once a second while the loading screen is active. Each run blocks
	/// further runs for two seconds.
	/// </summary>
	public void CheckSelfRedPoint()
	{
		if (this.isNeedCheck || SystemManager.Loading == null)
		{
			return;
		}
		if (SystemManager.Loading.gameObject.activeSelf)
		{
			base.Invoke("CheckSelfRedPoint", 1f);
			return;
		}
		this.isNeedCheck = true;
		base.Invoke("SetCheckFalse", 2f);
		this.skillRed = GUIManager.SkillPanel.CheckRedPoint();
		this.CloakRed = GUIManager.PadCloak.CheckRedPoint();
		this.ComposeRed = GUIManager.ComposePanel.CheckRedPoint();
		this.WuxunRed = GUIManager.WuxunPanel.CheckRedPoint();
		this.XunshouRed = GUIManager.padXunshou.CheckRedPoint();
		this.shopRed = GUIManager.PadShop.CheckRedPoint();
		// The marriage flag is refreshed only for married characters; otherwise it keeps its
		// previous value.
		if (PlayerManager.characterInfo.marryid > 0u)
		{
			this.MarryRed = GUIManager.MarryPanel.CheckRedPoint();
		}
		// The shield badge is checked only from level 105. It is routed through RedBack type 3,
		// which stores it in SheildRed for SetHeadRed.
		if (PlayerManager.characterInfo.level >= 105u)
		{
			this.ShieldRed = GUIManager.padSheild.CheckRedPoint();
		}
		else
		{
			this.ShieldRed = false;
		}
		this.ChargeBackModel1Red = GUIManager.ChargeBackPanel.CheckRedPoint();
		this.SevenTargetRed = GUIManager.Pad_SevenTarget.CheckRedPoint();
		// SelfRedPoint slots: 0 skill, 1 cloak, 2 compose, 3 wuxun, 4 xunshou, 5 treasure, 6
		// marriage, 8 charge-back, 9 seven-target, 10 god-feather, 11 forge and 12 shop.
		this.SelfRedPoint[9].SetActive(this.SevenTargetRed);
		this.SelfRedPoint[8].SetActive(this.ChargeBackModel1Red);
		this.RedBack(this.ShieldRed, 3);
		this.GodFeatherRed = GUIManager.GodFeatherPad.CheckRedPoint();
		this.SelfRedPoint[10].SetActive(this.GodFeatherRed);
		this.NewStrengthenRed = GUIManager.ForgePanel.CheckRedPoint();
		this.SelfRedPoint[11].SetActive(this.NewStrengthenRed);
		this.SelfRedPoint[0].SetActive(this.skillRed);
		this.SelfRedPoint[1].SetActive(this.CloakRed);
		this.SelfRedPoint[2].SetActive(this.ComposeRed);
		this.SelfRedPoint[3].SetActive(this.WuxunRed);
		this.SelfRedPoint[4].SetActive(this.XunshouRed);
		this.SelfRedPoint[5].SetActive(GUIManager.GetTreasure.CheckRedPoint());
		this.SelfRedPoint[6].SetActive(this.MarryRed);
		this.SelfRedPoint[12].SetActive(this.shopRed);
		// The ask helpers clear their badges and send requests for clan, welfare, tower and
		// copy-map, first-buy and charge-back state.
		this.askClanRed();
		this.askWelfareRed();
		this.askNineTowerAndCopyMap();
		this.askFirstBuy();
		this.askChargeBack();
		if (!this.isAsked)
		{
			GameDataManager.activityData.sendGetchallengePlayerMsg(4, 0u, 0u);
		}
		this.isAsked = true;
	}
	/// <summary>
	/// Lights the skill badge only when its parent button is visible, then recomputes the head
	/// badge.
	/// </summary>
	public void SetSkillRedPoint()
	{
		if (this.SelfRedPoint[0].transform.parent.gameObject.activeSelf)
		{
			this.skillRed = true;
			this.SelfRedPoint[0].SetActive(this.skillRed);
			this.SetHeadRed();
		}
	}
	/// <summary>
	/// Runs the festival red-point check, then fires the "onRadio" callback for indices 0, 1, 4, 2
	/// and 3 in that order.
	/// </summary>
	private void askChargeBack()
	{
		GUIManager.FestivalPanel.CheckRedPoint();
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 0, -1, -1);
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 1, -1, -1);
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 4, -1, -1);
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 2, -1, -1);
		GameDataManager.lguiNewKfActivityData.evtCallBack("onRadio", 3, -1, -1);
	}
	/// <summary>
	/// The head badge lights when a visible button's cached flag is set; hidden buttons do not
	/// count, and checking stops at the first hit. IconAllBtn indices 1, 2, 3, 4, 5, 6, 9, 12 and
	/// 19 map to the skill, cloak, forge, compose, wuxun, xunshou, clan, shield and god-feather
	/// flags.
	/// </summary>
	private void SetHeadRed()
	{
		bool anyRed = false;
		if (this.IconAllBtn[1].activeSelf)
		{
			anyRed |= this.skillRed;
		}
		if (!anyRed && this.IconAllBtn[2].activeSelf)
		{
			anyRed |= this.CloakRed;
		}
		if (!anyRed && this.IconAllBtn[3].activeSelf)
		{
			anyRed |= this.NewStrengthenRed;
		}
		if (!anyRed && this.IconAllBtn[4].activeSelf)
		{
			anyRed |= this.ComposeRed;
		}
		if (!anyRed && this.IconAllBtn[5].activeSelf)
		{
			anyRed |= this.WuxunRed;
		}
		if (!anyRed && this.IconAllBtn[6].activeSelf)
		{
			anyRed |= this.XunshouRed;
		}
		if (!anyRed && this.IconAllBtn[9].activeSelf)
		{
			anyRed |= this.ClanRed;
		}
		if (!anyRed && this.IconAllBtn[12].activeSelf)
		{
			anyRed |= this.SheildRed;
		}
		if (!anyRed && this.IconAllBtn[19].activeSelf)
		{
			anyRed |= this.GodFeatherRed;
		}
		this.HeadRed.SetActive(anyRed);
	}
	/// <summary>
	/// Clears the clan badge, which RedBack type 1 may still light through firstClickClan, and asks
	/// the server for clan requests when the player has a clan.
	/// </summary>
	private void askClanRed()
	{
		this.RedBack(false, 1);
		if (PlayerManager.characterInfo._clanid > 0u)
		{
			GameDataManager.clanData.get_clan_reqs();
		}
	}
	/// <summary>
	/// Clears badge 6, then lights it when the team copy-map check, the single copy-map check or
	/// the tower check reports something.
	/// </summary>
	private void askNineTowerAndCopyMap()
	{
		this.RedBack(false, 6);
		bool teamRed = GUIManager.pad_CopyMap.CheckRedPoint(1);
		bool singleRed = GUIManager.pad_CopyMap.CheckRedPoint(0);
		if (singleRed || teamRed || GUIManager.pad_CopyMap.SetTowerRed())
		{
			this.RedBack(true, 6);
		}
	}
	/// <summary>
	/// Badge 8 follows whether getTcyb returns more than 0.
	/// </summary>
	private void askFirstBuy()
	{
		if (GameDataManager.cardData.getTcyb() > 0u)
		{
			this.RedBack(true, 8);
		}
		else
		{
			this.RedBack(false, 8);
		}
	}
	/// <summary>
	/// Clears the welfare badge and sends four data requests.
	/// </summary>
	private void askWelfareRed()
	{
		this.RedBack(false, 4);
		GameDataManager.awardData.SendGetAwardInfo();
		GameDataManager.dmissionData.GetDmis();
		GameDataManager.olAwardData.GetChaOLTm();
		GameDataManager.olAwardData.GetUndoExp();
	}
	/// <summary>
	/// Combines three sources into badge 9: the summed seven-day counts, the charge-back tips and
	/// the day-reward check. cntKfCanGets is read by keys 0 to Count-1, so its keys must be exactly
	/// that range.
	/// </summary>
	public void ShowUIRemind()
	{
		Dictionary<int, int> cntKfCanGets = GameDataManager.newActivityData.cntKfCanGets;
		int sevenDayCount = 0;
		for (int i = 0; i < cntKfCanGets.Count; i++)
		{
			GUIManager.NewServerActive.SetSevenDayTips(i, cntKfCanGets[i]);
			sevenDayCount += cntKfCanGets[i];
		}
		int chargeBackCount = 0;
		for (int j = 0; j < GameDataManager.lguiNewKfActivityData.ChargeBackRedTips.Length; j++)
		{
			if (j == 0)
			{
				if (!GUIManager.NewServerActive.GetChargeTips(j, GameDataManager.lguiNewKfActivityData.ChargeBackRedTips[j]))
				{
					chargeBackCount++;
				}
			}
			else
			{
				GUIManager.NewServerActive.SetChargeTips(j, GameDataManager.lguiNewKfActivityData.ChargeBackRedTips[j]);
				chargeBackCount += GameDataManager.lguiNewKfActivityData.ChargeBackRedTips[j];
			}
		}
		GUIManager.NewServerActive.RefreshKillMonRed();
		GUIManager.NewServerActive.SetRedTips();
		bool fkRed = false;
		NetSocket.Request.s2c_award_res awardInfo = GameDataManager.awardData._awardInfo;
		long secondsSinceStart = NetSocket.Connection.cur_server_tm / 1000L - GameDataManager.activityData.firstracttmt;
		// Days since firstracttmt, rounded up: 90000 s gives ceil(1.04) = 2.
		uint day = (uint)Math.Ceiling(secondsSinceStart / 86400.0);
		if (awardInfo != null && awardInfo.day_awd.day > 0u)
		{
			int futureDays = 0;
			List<uint> getHasAwdDays = GameDataManager.awardData.GetHasAwdDays;
			for (int k = 0; k < this.days.Count; k++)
			{
				// futureDays counts the configured days still in the future. days.Count - futureDays is how
				// many reward days have been reached.
				if (day < this.days[k])
				{
					futureDays++;
				}
			}
			// No badge when today's reward has already been taken. Otherwise it lights when more
			// days have been reached than rewards taken and some days are still ahead. For
			// example, days {1,2,3,5,7} on day 4 reach 3 with 2 ahead, so 2 taken rewards light
			// it.
			if (getHasAwdDays.Contains(day))
			{
				fkRed = false;
				GUIManager.NewServerActive.FKRed.SetActive(false);
			}
			else if (this.days.Count - futureDays > getHasAwdDays.Count && futureDays > 0)
			{
				fkRed = true;
				GUIManager.NewServerActive.FKRed.SetActive(true);
			}
			else
			{
				fkRed = false;
				GUIManager.NewServerActive.FKRed.SetActive(false);
			}
		}
		int redCount = 0;
		if (sevenDayCount > 0)
		{
			redCount++;
		}
		if (chargeBackCount > 0)
		{
			redCount++;
		}
		if (fkRed || GUIManager.NewServerActive.ChargeBackRed.activeSelf || GUIManager.NewServerActive.OpenServerRed.activeSelf)
		{
			redCount++;
		}
		// Each source adds at most one, and the badge is on when any source is set.
		this.RedBack(redCount > 0, 9);
	}
	public void setFirstClickClan()
	{
		this.firstClickClan = false;
	}
	/// <summary>
	/// Stores the flag for badge type redType, shows its MessageRedPoint slot, then recomputes the
	/// head badge. Types 7 and 9 share slot 3, which lights when either flag is set. Types 10 to 12
	/// are not cached, and unknown types only refresh the head badge.
	/// </summary>
	public void RedBack(bool isRed, int redType)
	{
		switch (redType)
		{
		case 1:
			// With the clan feature not open, the badge is off. When it is open, a false request
			// still lights it while clanawd is not 1 and the clan has not been clicked yet.
			if (!UIUtility.GetOpenFlagByName("门派"))
			{
				this.ClanRed = false;
			}
			else
			{
				this.ClanRed = isRed;
				if (!this.ClanRed && PlayerManager.characterInfo.clanawd != 1u && this.firstClickClan)
				{
					this.ClanRed = true;
				}
			}
			this.MessageRedPoint[5].SetActive(this.ClanRed);
			break;
		case 2:
			this.MailRed = isRed;
			// The mail flag is mirrored on the mail, friend and system panels.
			GUIManager.MailPanel.SetMailRed(this.MailRed);
			GUIManager.FriendPanel.tilemailred.SetActive(this.MailRed);
			GUIManager.SystemPanel.titlemailred.SetActive(this.MailRed);
			this.MessageRedPoint[6].SetActive(this.MailRed);
			break;
		case 3:
			this.SheildRed = isRed;
			this.MessageRedPoint[10].SetActive(this.SheildRed);
			break;
		case 4:
			this.WelfareRed = isRed;
			this.MessageRedPoint[0].SetActive(this.WelfareRed);
			break;
		case 5:
			this.ActiveRed = isRed;
			this.MessageRedPoint[1].SetActive(this.ActiveRed);
			break;
		case 6:
			this.BattleRandRed = isRed;
			this.MessageRedPoint[2].SetActive(this.BattleRandRed);
			break;
		case 7:
			this.NewActiveRed = isRed;
			this.MessageRedPoint[3].SetActive(this.NewActiveRed || this.ChargeBackRed);
			break;
		case 8:
			this.FirstPayRed = isRed;
			this.MessageRedPoint[4].SetActive(this.FirstPayRed);
			break;
		case 9:
			this.ChargeBackRed = isRed;
			this.MessageRedPoint[3].SetActive(this.NewActiveRed || this.ChargeBackRed);
			break;
		case 10:
			this.MessageRedPoint[7].SetActive(isRed);
			break;
		case 11:
			this.MessageRedPoint[8].SetActive(isRed);
			break;
		case 12:
			this.MessageRedPoint[9].SetActive(isRed);
			break;
		}
		this.SetHeadRed();
	}
	/// <summary>
	/// Indices 2 and 7 return at once. Indices above 9 are skipped, but the grid still repositions.
	/// Each shown tip overwrites bossMid, with 0 unless the caller passes a monster id.
	/// </summary>
	public void ShowBottomTip(int index, bool isshow = true, int mid = 0)
	{
		if (index == 2 || index == 7)
		{
			return;
		}
		if (this.BottomTips != null && index <= 9)
		{
			if (isshow)
			{
				this.bossMid = mid;
				if (index == 7)
				{
					this.BottomTips[index].SetActive(false);
					GUIManager.PadShop.VipRedsign.SetActive(true);
				}
				else
				{
					this.BottomTips[index].SetActive(true);
				}
			}
			else
			{
				this.BottomTips[index].SetActive(false);
			}
		}
		this.BottomTipList.repositionNow = true;
	}
	public void NeedShowMail(bool isNew = false)
	{
		// A new mail shows the tip every time; otherwise the tip is shown only on the first call
		// for this instance.
		if (isNew)
		{
			this.ShowBottomTip(0, true, 0);
		}
		else
		{
			if (!this.isFirst)
			{
				this.ShowBottomTip(0, true, 0);
			}
			this.isFirst = true;
		}
	}
	public void OnClickMail()
	{
		GUIManager.MailPanel.ShowPad(true);
		this.ShowBottomTip(0, false, 0);
	}
	public void OnClickFriend()
	{
		GUIManager.FriendPanel.ShowPad(true);
	}
	public void OnClickRide()
	{
		this.ShowBottomTip(1, false, 0);
	}
	public void OnClickPanda()
	{
		GUIManager.ExperiencePanel.notifyPetTimeOutCallback();
		this.ShowBottomTip(2, false, 0);
	}
	public void OnClickTipTeam()
	{
		GameDataManager.teamData.ShowInviteTip();
		this.ShowBottomTip(3, false, 0);
	}
	public void OnClickTipFriend()
	{
		this.ShowBottomTip(4, false, 0);
	}
	public void OnClickWing()
	{
		GUIManager.ExperiencePanel.notifyCloakTimeOutCallback();
		this.ShowBottomTip(5, false, 0);
	}
	public void OnClickAttTeam()
	{
		GameDataManager.teamData.Add_join_req();
		this.ShowBottomTip(6, false, 0);
	}
	public void OnClickVipTip()
	{
		GUIManager.PadShop.SetCurrentToggle(3);
		GUIManager.PadShop.ShowPad(true);
		this.ShowBottomTip(7, false, 0);
	}
	public void OnClickMarryTip()
	{
		GUIManager.MarryPanel._toDivorce.OpenDivorceSelect();
		this.ShowBottomTip(8, false, 0);
	}
	/// <summary>
	/// For a single boss, the dialog offers to open the boss panel, and cancelling clears
	/// SingleBossId. Otherwise the dialog offers travel to the world boss. Tip 9 is hidden in both
	/// cases.
	/// </summary>
	public void OnClickBoss()
	{
		string str = string.Empty;
		if (this.SingleBossId)
		{
			str = DebugTrace.Printf(SystemManager.database.GetLanguagePark("chat", "attention_sing"), new string[]
			{
				this.ReturnbossName
			});
			UIToolTipManager.Instance.ShowDialogTip(str, new Action(this.GotoSingleBoss), delegate
			{
				this.SingleBossId = false;
			}, true, string.Empty, string.Empty);
		}
		else
		{
			str = DebugTrace.Printf(SystemManager.database.GetLanguagePark("chat", "attention"), new string[]
			{
				this.ReturnbossName
			});
			UIToolTipManager.Instance.ShowDialogTip(str, new Action(this.GotoWorldBoss), null, true, string.Empty, string.Empty);
		}
		this.ShowBottomTip(9, false, 0);
	}
	/// <summary>
	/// Needs a boss name and a monster id. With more than one map line it requests line index 0 and
	/// travels once the line change completes, through the action stored with SetChangeLineAction;
	/// with a single line it travels directly.
	/// </summary>
	public void GotoWorldBoss()
	{
		if (!string.IsNullOrEmpty(this.ReturnbossName) && this.bossMid > 0)
		{
			if (GUIManager.MapPanel.getLinCount() > 1u)
			{
				NetSocket.Request.c2s_change_line changeLine = new NetSocket.Request.c2s_change_line();
				changeLine.idx = 0u;
				NetworkManager.ClientHandle.Send(changeLine);
				GameDataManager.playerFunData.SetChangeLineAction(delegate
				{
					GUIManager.GetTreasure.GotoTrans(this.bossMid, true);
				});
			}
			else
			{
				GUIManager.GetTreasure.GotoTrans(this.bossMid, true);
			}
		}
	}
	/// <summary>
	/// Sets the treasure panel's OpenType to 6 and SmallType to 0 before ShowPad, so they are in
	/// place when the panel opens.
	/// </summary>
	public void GotoSingleBoss()
	{
		if (!string.IsNullOrEmpty(this.ReturnbossName) && this.bossMid > 0)
		{
			this.SingleBossId = false;
			GUIManager.GetTreasure.OpenType = 6;
			GUIManager.GetTreasure.SmallType = 0;
			GUIManager.GetTreasure.ShowPad(true);
		}
	}
	/// <summary>
	/// Only type 1 is handled, and show hides the HidePart objects.
	/// </summary>
	public void HideMainUIPart(int type, bool show)
	{
		int i;
		switch (type)
		{
		case 1:
			for (i = 0; i < this.HidePart.Length; i++)
			{
				this.HidePart[i].SetActive(!show);
			}
			break;
		}
	}
	/// <summary>
	/// The guide arrow appears only below level 45.
	/// </summary>
	public void ShowArrow(bool isShow)
	{
		if (PlayerManager.characterInfo.level < 45u)
		{
			this.MainArrow.SetActive(isShow);
		}
		else
		{
			this.MainArrow.SetActive(false);
		}
	}
	/// <summary>
	/// Plays both effects from their start and hides them one second later through
	/// MissionEffectOver.
	/// </summary>
	public void ShowMissionDoneEffect()
	{
		this.MissionDoneEffect.gameObject.SetActive(true);
		this.MissionDoneEffect.ResetToBeginning();
		this.MissionDoneEffect.PlayForward();
		this.MissionDoneEffect1.gameObject.SetActive(true);
		this.MissionDoneEffect1.ResetToBeginning();
		this.MissionDoneEffect1.Play();
		base.Invoke("MissionEffectOver", 1f);
	}
	private void MissionEffectOver()
	{
		this.MissionDoneEffect.gameObject.SetActive(false);
		this.MissionDoneEffect1.gameObject.SetActive(false);
	}
	/// <summary>
	/// Clears every roster slot, sorts the list leader first, fills one slot per member and marks
	/// slot 0 as leader. The click handler is bound once per slot. The list is kept for the
	/// per-frame refresh in Update.
	/// </summary>
	public void set_Team_reqs(List<team_teammate> teamJoins)
	{
		for (int i = 0; i < this.hasTeamList.Length; i++)
		{
			this.hasTeamList[i].SetPlayerData(null);
		}
		this.SotrTeamList(teamJoins);
		for (int j = 0; j < teamJoins.Count; j++)
		{
			this.hasTeamList[j].SetPlayerData(teamJoins[j]);
			if (this.hasTeamList[j].ActionOnClick == null)
			{
				this.hasTeamList[j].ActionOnClick = new Action<template_main_team>(this.OnClickItemInfo);
			}
			this.hasTeamList[j].SetSelectbg(false);
			if (j == 0)
			{
				this.hasTeamList[j].SetTeamLeader();
			}
		}
		this._selfTeamMates = new List<team_teammate>();
		this._selfTeamMates = teamJoins;
	}
	public void refreshTeamState()
	{
		for (int i = 0; i < this._selfTeamMates.Count; i++)
		{
			this.hasTeamList[i].SetState(this._selfTeamMates[i]);
		}
	}
	/// <summary>
	/// Clicking a row whose buttons are open closes them. Otherwise the row becomes CurrentInfo,
	/// its buttons are chosen and it becomes the only highlighted row.
	/// </summary>
	private void OnClickItemInfo(template_main_team item)
	{
		if (item.isShowArrBtn)
		{
			item.SetSelectbg(false);
			this.arrBtnGo.SetActive(false);
			return;
		}
		this.CurrentInfo = item;
		this._setArrButtonState(item);
		this.arrBtnGo.SetActive(true);
		for (int i = 0; i < this.hasTeamList.Length; i++)
		{
			this.hasTeamList[i].SetSelectbg(false);
		}
		item.SetSelectbg(true);
	}
	public void refresh_teamRemotePlayerData(NetSocket.Request.s2c_member_att_change data)
	{
		for (int i = 0; i < this.hasTeamList.Length; i++)
		{
			this.hasTeamList[i]._setRemotePlayerData(data);
		}
	}
	/// <summary>
	/// Picks the action buttons for the clicked member, with later blocks overriding earlier ones.
	/// A leader sees 0-3, a member viewing someone else sees 0 and 1, and viewing yourself shows
	/// only 4 and 5.
	/// </summary>
	private void _setArrButtonState(template_main_team item)
	{
		if (global::PlayerManager.characterInfo.cid == GameDataManager.teamData.team_leader)
		{
			this.ArrButton[0].SetActive(true);
			this.ArrButton[1].SetActive(true);
			this.ArrButton[2].SetActive(true);
			this.ArrButton[3].SetActive(true);
			this.ArrButton[4].SetActive(false);
			this.ArrButton[5].SetActive(false);
		}
		else if (global::PlayerManager.characterInfo.cid != item.data.cid)
		{
			this.ArrButton[0].SetActive(true);
			this.ArrButton[1].SetActive(true);
			this.ArrButton[2].SetActive(false);
			this.ArrButton[3].SetActive(false);
			this.ArrButton[4].SetActive(false);
			this.ArrButton[5].SetActive(false);
		}
		if (global::PlayerManager.characterInfo.cid == item.data.cid)
		{
			this.ArrButton[0].SetActive(false);
			this.ArrButton[1].SetActive(false);
			this.ArrButton[2].SetActive(false);
			this.ArrButton[3].SetActive(false);
			this.ArrButton[4].SetActive(true);
			this.ArrButton[5].SetActive(true);
		}
		uint iid_by_cid = RemotePlayerManager.Instance.get_iid_by_cid(item.data.cid);
		// When the player already follows this member, button 6 shows and 0 hides; otherwise 0
		// shows for other members and hides for yourself.
		if (RemotePlayerManager.Instance.GetFollowId() != 0u && RemotePlayerManager.Instance.GetFollowId() == iid_by_cid)
		{
			this.ArrButton[6].SetActive(true);
			this.ArrButton[0].SetActive(false);
		}
		else
		{
			this.ArrButton[6].SetActive(false);
			if (global::PlayerManager.characterInfo.cid == item.data.cid)
			{
				this.ArrButton[0].SetActive(false);
			}
			else
			{
				this.ArrButton[0].SetActive(true);
			}
		}
		// An offline member leaves the leader only button 3 and a non-leader no buttons.
		if (global::PlayerManager.characterInfo.cid != item.data.cid && !item.data.online)
		{
			if (global::PlayerManager.characterInfo.cid == GameDataManager.teamData.team_leader)
			{
				this.ArrButton[0].SetActive(false);
				this.ArrButton[1].SetActive(false);
				this.ArrButton[2].SetActive(false);
				this.ArrButton[3].SetActive(true);
				this.ArrButton[4].SetActive(false);
				this.ArrButton[5].SetActive(false);
			}
			else
			{
				this.ArrButton[0].SetActive(false);
				this.ArrButton[1].SetActive(false);
				this.ArrButton[2].SetActive(false);
				this.ArrButton[3].SetActive(false);
				this.ArrButton[4].SetActive(false);
				this.ArrButton[5].SetActive(false);
			}
		}
	}
	public void OnClickArrbtnQuxiao()
	{
		this.QuXiaoGenSui();
		this.arrBtnGo.SetActive(false);
	}
	/// <summary>
	/// An iid of 0 means the member is not in the local scene, so the player is asked whether to
	/// transfer to them; otherwise following starts at once.
	/// </summary>
	public void OnClickArrbtnGensui()
	{
		uint iid_by_cid = RemotePlayerManager.Instance.get_iid_by_cid(this.CurrentInfo.data.cid);
		if (iid_by_cid == 0u)
		{
			UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "transToPlayer"), new Action(this._yesGen), null, true, string.Empty, string.Empty);
		}
		else
		{
			this._genSui(iid_by_cid);
		}
	}
	private void _yesGen()
	{
		this.isChuanSong = true;
		this.SendMsgChuanSong();
		this.arrBtnGo.SetActive(false);
	}
	/// <summary>
	/// Stops following only while following is on. It clears the follow target, the row mark and
	/// the following label, and forgets both rows.
	/// </summary>
	public void QuXiaoGenSui()
	{
		if (this.isGenSui)
		{
			RemotePlayerManager.Instance.SetFollowTarget(0u);
			if (this.CurrentGenShuiInfo != null)
			{
				this.CurrentGenShuiInfo.SetGenSui(false);
			}
			this.genzhanzhong.SetActive(false);
			this.CurrentGenShuiInfo = null;
			this.CurrentInfo = null;
		}
	}
	/// <summary>
	/// Clears the follow mark on every slot, marks the current row, shows the following label and
	/// sets the follow target.
	/// </summary>
	private void _genSui(uint iid)
	{
		for (int i = 0; i < this.hasTeamList.Length; i++)
		{
			this.hasTeamList[i].SetGenSui(false);
		}
		this.CurrentGenShuiInfo = this.CurrentInfo;
		this.CurrentGenShuiInfo.SetGenSui(true);
		this.genzhanzhong.SetActive(true);
		this.isGenSui = true;
		RemotePlayerManager.Instance.SetFollowTarget(iid);
		this.arrBtnGo.SetActive(false);
	}
	public void OnClickArrbtnChuansong()
	{
		this.isChuanSong = true;
		this.SendMsgChuanSong();
		this.arrBtnGo.SetActive(false);
	}
	private void SendMsgChuanSong()
	{
		GameDataManager.teamData.msg_set_chuansong(this.CurrentInfo.data.cid);
	}
	/// <summary>
	/// Handles the response to a transfer request. The player moves only when the target map has no
	/// camp (0) or has the player's camp, with coordinates scaled by 0.01 so x 12345 becomes 123.
	/// Otherwise an error tip shows and the request stays pending.
	/// </summary>
	public void SetChuanAndGen(NetSocket.Request.s2c_create_team_res msg)
	{
		if (this.isChuanSong)
		{
			if (this._mapCamp(msg.map_id) == 0u || this._mapCamp(msg.map_id) == global::PlayerManager.characterInfo.camp)
			{
				this.isChuanSong = false;
				AImgr.goto_map(msg.map_id, (uint)(msg.x * 0.01), (uint)(msg.y * 0.01), true, null);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-1219"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			}
		}
	}
	/// <summary>
	/// Camp required by a map's entry config, or 0 when the entry has no "camp" key.
	/// </summary>
	private uint _mapCamp(uint mapid)
	{
		Cross.Variant entermaplvl = CfgDatabase.svrGeneralConfig.get_entermaplvl(mapid);
		if (entermaplvl.ContainsKey("camp"))
		{
			return entermaplvl["camp"]._uint;
		}
		return 0u;
	}
	public void OnClickArrbtnYijiao()
	{
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "changeLeaderTo") + this.CurrentInfo.data.name + "[-]？", new Action(this._yes), null, true, string.Empty, string.Empty);
	}
	private void _yes()
	{
		this.arrBtnGo.SetActive(false);
		GameDataManager.teamData.change_team_leader(this.CurrentInfo.data.cid);
		UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	public void OnClickArrbtnQingli()
	{
		string kickTip = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "kickPlayer"), new string[]
		{
			this.CurrentInfo.data.name
		});
		UIToolTipManager.Instance.ShowDialogTip(kickTip, new Action(this._kickyes), null, true, string.Empty, string.Empty);
	}
	private void _kickyes()
	{
		this.arrBtnGo.SetActive(false);
		GameDataManager.teamData.kick_team_member(this.CurrentInfo.data.cid);
		UIToolTipManager.Instance.SetToolTipsHide();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	/// <summary>
	/// Posts the player's position to chat channel 3 as a gotomap link with integer coordinates;
	/// map 12 at (103.7, 88.2) gives "gotomap_12_103_88". The link is followed by the map name and
	/// the localized "iAmHere" text.
	/// </summary>
	public void OnClickArrbtnFasong()
	{
		MapInfoConfig mapInfo = SystemManager.database.GetMapInfo((int)global::PlayerManager.characterInfo.map_id);
		string locationMsg = string.Concat(new object[]
		{
			"[00ff00][url=gotomap_",
			global::PlayerManager.characterInfo.map_id,
			"_",
			(int)PlayController.Instance.GetReadyBc().transform.position.x,
			"_",
			(int)PlayController.Instance.GetReadyBc().transform.position.z,
			"]<",
			mapInfo.name,
			"(",
			(int)PlayController.Instance.GetReadyBc().CacheTrans.position.x,
			",",
			(int)PlayController.Instance.GetReadyBc().CacheTrans.position.z,
			")>[/u][-]",
			SystemManager.database.GetLanguagePark("newpanel", "iAmHere")
		});
		GameDataManager.chatData.chat_msg(3u, locationMsg, 0u, false, 0u, null);
		this.arrBtnGo.SetActive(false);
	}
	public void OnClickArrbtnLikai()
	{
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitTeam"), new Action(this._yesLeave), null, true, string.Empty, string.Empty);
	}
	private void _yesLeave()
	{
		this.arrBtnGo.SetActive(false);
		GameDataManager.teamData.leave_team();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	public void OnClickToggleTask()
	{
		this.arrBtnGo.SetActive(false);
	}
	/// <summary>
	/// Gives every member an idx and sorts by it so the leader comes first. The leader gets 0,
	/// members before the leader get i + 1 and members after it get i, so the others keep their
	/// order. For [A, B, L, C] with leader L, idx is A 1, B 2, L 0, C 3, which sorts to [L, A, B,
	/// C].
	/// </summary>
	private void SotrTeamList(List<team_teammate> TempList)
	{
		if (TempList != null && TempList.Count > 0)
		{
			bool afterLeader = false;
			for (int i = 0; i < TempList.Count; i++)
			{
				team_teammate mate = TempList[i];
				if (mate.idx > 0)
				{
					mate.idx = 0;
				}
				if (GameDataManager.teamData.team_leader == mate.cid)
				{
					afterLeader = true;
				}
				else if (afterLeader)
				{
					mate.idx = i;
				}
				else
				{
					mate.idx = i + 1;
				}
			}
		}
		TempList.Sort((team_teammate a, team_teammate b) => a.idx.CompareTo(b.idx));
	}
	/// <summary>
	/// Shows the no-team view or the team view depending on whether team_id is 0.
	/// </summary>
	public void OnClickTeamBtnWithoutLUA()
	{
		if (GameDataManager.teamData.team_id <= 0u)
		{
			this.hasTeam.SetActive(false);
			this.noTeam.SetActive(true);
		}
		else
		{
			this.hasTeam.SetActive(true);
			this.noTeam.SetActive(false);
		}
	}
	/// <summary>
	/// Mount toggling needs level 29. The mount is hidden when the player is mounted and shown when
	/// not.
	/// </summary>
	public void OnClickRideUPorDown()
	{
		if (PlayerManager.characterInfo.level < 29u)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "RiderOpen"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		if (PlayController.Instance.readyState == eReadyState.Mount)
		{
			PlayController.Instance.HideMount();
		}
		else
		{
			PlayController.Instance.ShowMount();
		}
	}
	/// <summary>
	/// Only hides the joystick; passing true does nothing.
	/// </summary>
	public void SetFsvJoy(bool IsShow)
	{
		if (!IsShow)
		{
			this.FsvJoy.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// NGUITools.SetActive runs only on an actual change. IsTrue false forces the joystick off
	/// afterwards, whatever IsShow asked for.
	/// </summary>
	public void SetFsvJoyState(bool IsShow, bool IsTrue = true)
	{
		if (IsShow)
		{
			if (!this.FsvJoy.activeSelf)
			{
				NGUITools.SetActive(this.FsvJoy, true);
			}
		}
		else if (this.FsvJoy.activeSelf)
		{
			NGUITools.SetActive(this.FsvJoy, false);
		}
		if (!IsTrue)
		{
			this.FsvJoy.SetActive(false);
		}
	}
	/// <summary>
	/// Showing the head slides the icon strip right, and if a boss head is also visible the boss
	/// blood display is refreshed through Nordarix.Health. A null info changes only visibility.
	/// Otherwise name, HP, level, head sprite and camp texture are set, with camp 1 using "zheng1"
	/// and any other camp "xie1".
	/// </summary>
	public void ShowOtherPlayerHead(bool active, RemotePlayerInfo ro = null)
	{
		this.otherPlayerHead.SetActive(active);
		if (active)
		{
			this.MoveIconRight(base.gameObject, true);
		}
		if (active && this.bossHead.activeSelf)
		{
			Nordarix.Health.UpdateBossBlood(Nordarix.Health.CurrentBossBloodGuid, true, null, null, 0, 0, 0u, 0u);
		}
		if (ro == null)
		{
			return;
		}
		this.rpinfo = ro;
		string spriteName = string.Concat(new object[]
		{
			"head_",
			ro.sex,
			"_",
			ro.carr
		});
		this.otherPlayerHeadSp.spriteName = spriteName;
		this.otherPlayerName.text = ro.name;
		this.otherPlayerHp.text = ro.hp + "/" + ro.max_hp;
		this.otherLvl.text = ro.level.ToString();
		this.otherCamp.LoadTextureNow((ro.camp != 1u) ? "xie1" : "zheng1");
	}
	/// <summary>
	/// Does nothing in map 820; elsewhere it opens the trade panel in its SeeTip mode.
	/// </summary>
	public void OnClickOtherHead()
	{
		if (MapManager.Instance.currentId == 820u)
		{
			return;
		}
		GUIManager.TradPanel.ShowPanel(true, trade_panel_type.SeeTip);
	}
	/// <summary>
	/// Switches the tracker to the team tab when joining and back to the task tab when leaving.
	/// </summary>
	public void JoinTeam(bool join)
	{
		if (join)
		{
			this.tasktog.Set(false);
			this.teamtog.Set(true);
			GUIManager.MainGUIPanel.changetasktog();
		}
		else
		{
			this.tasktog.Set(true);
			this.teamtog.Set(false);
			GUIManager.MainGUIPanel.changetasktog();
		}
	}
	public void OnClickWantoStronger()
	{
		GUIManager.pad_GetStronger.ShowPad(true);
		this.EndStrongerScale();
	}
	public void StartStrongerScale()
	{
		this.StrongerTween.enabled = true;
	}
	public void EndStrongerScale()
	{
		this.StrongerTween.enabled = false;
		this.StrongerTween.transform.localScale = UnityEngine.Vector3.one;
	}
	/// <summary>
	/// The stronger button appears from level 44.
	/// </summary>
	public void JudgeOpenStrongerFunc()
	{
		if (PlayerManager.characterInfo.level >= 44u)
		{
			this.getStrongerObj.SetActive(true);
		}
		else
		{
			this.getStrongerObj.SetActive(false);
		}
	}
	/// <summary>
	/// Acts only when visibility actually changes, and binds the click handler each time the
	/// indicator is shown.
	/// </summary>
	public void ShowDownloading(bool _isShow)
	{
		if (this.downloadingRes != null && this.downloadingRes.activeSelf != _isShow)
		{
			this.downloadingRes.SetActive(_isShow);
			if (_isShow)
			{
				this.InitDownloadResClick();
			}
		}
	}
	public void InitDownloadResClick()
	{
		UIEventListener.Get(this.downloadingRes).onClick = new UIEventListener.VoidDelegate(BackGroundDownLoad.Instance.ShowDownLoadResOps);
	}
	public void SetDownLoadingProgress(string progress)
	{
		if (this.downloadingProgress != null)
		{
			this.downloadingProgress.text = progress;
		}
	}
	/// <summary>
	/// Binds every click handler. FirstIcons[i] and IconAllBtn[i] carry parameter i + 1, which
	/// FistIconClick and IconAllClick switch on, so IconAllBtn[15] dispatches 16. Every IconAllBtn
	/// starts hidden except 10, 14 and 17, and CheckLevelOrMission decides the rest.
	/// </summary>
	public void InitGameObject()
	{
		this.Vietnam18.SetActive(false);
		UIEventListener.Get(this.Sprite_HeadIcon.gameObject).onClick = new UIEventListener.VoidDelegate(this.HeadIconClick);
		UIEventListener.Get(this.btn_closeapp.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.MoveIconRight(base.gameObject, true);
		};
		UIEventListener.Get(this.btn_Openapp.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.TutorialSetHeadIcon1(false);
		};
		for (int i = 0; i < this.FirstIcons.Length; i++)
		{
			UIEventListener listener = UIEventListener.Get(this.FirstIcons[i].gameObject);
			listener.onClick = new UIEventListener.VoidDelegate(this.FistIconClick);
			listener.parameter = i + 1;
		}
		for (int j = 0; j < this.IconAllBtn.Length; j++)
		{
			UIEventListener listener = UIEventListener.Get(this.IconAllBtn[j].gameObject);
			listener.onClick = new UIEventListener.VoidDelegate(this.IconAllClick);
			listener.parameter = j + 1;
			this.IconAllBtn[j].gameObject.SetActive(false);
		}
		this.IconAllBtn[10].SetActive(true);
		this.IconAllBtn[14].SetActive(true);
		this.IconAllBtn[17].SetActive(true);
		UIEventListener.Get(this.MapShowBtn.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.ShowMiniMap(true);
		};
		UIEventListener.Get(this.MapHideBtn.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.ShowMiniMap(false);
		};
		UIEventListener.Get(this.MapUpBtnUp.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.MoveMapUp(true);
		};
		UIEventListener.Get(this.MapUpBtnDown.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.MoveMapUp(false);
		};
		UIEventListener.Get(this.InBtn.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.ShowTask(true);
		};
		UIEventListener.Get(this.outBtn.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.ShowTask(false);
		};
		UIEventListener.Get(this.btnopenc.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.opChatroom();
		};
		UIEventListener.Get(this.bag.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.OnClickBag();
		};
		UIEventListener.Get(this.team.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.changetasktog();
		};
		UIEventListener.Get(this.task.gameObject).onClick = delegate(UnityEngine.GameObject obj)
		{
			this.changetasktog();
		};
		this.refreshPk((int)global::PlayerManager.characterInfo.pk_state);
	}
	/// <summary>
	/// Draws pkstateclone for states 0 to 4, with white for peace. Any other state keeps the
	/// default color and an empty name.
	/// </summary>
	public void refreshPk(int state)
	{
		string color = "[FFFFFFF]";
		string modeName = string.Empty;
		switch (state)
		{
		case 0:
			color = "[ffffff]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "peace");
			break;
		case 1:
			color = "[FF4141FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "All");
			break;
		case 2:
			color = "[FFE200FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "Team");
			break;
		case 3:
			color = "[3BCEFFFF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "Clan");
			break;
		case 4:
			color = "[CA5E23FF]";
			modeName = SystemManager.database.GetLanguagePark("newpanel", "influence");
			break;
		}
		this.pkstateclone.text = color + modeName;
	}
	/// <summary>
	/// When collapsed, expands the icon grid by springing it to y -92, shows the level and PK state
	/// and slides the icon strip right. When expanded, springs the grid back to y 100, shows the
	/// info block and slides the strip back.
	/// </summary>
	private void HeadIconClick(UnityEngine.GameObject go)
	{
		if (this.isChangeAllIcon)
		{
			this.isChangeAllIcon = false;
			this.InfoAndIcon.SetActive(false);
			this.LevelFrame.SetActive(true);
			this.LevelFrameLabel.text = PlayerManager.characterInfo.level.ToString();
			this.Pk_StateObj.SetActive(true);
			this.IconAll.SetActive(true);
			SpringPanel.Begin(this.IconAll, new UnityEngine.Vector3(520f, -92f, 0f), 8f);
			if (!this.isRunned)
			{
				GUIManager.MainGUIPanel.SetMoveFinished(this.IconAll, true);
			}
			this.MoveIconRight(base.gameObject, true);
		}
		else
		{
			this.isChangeAllIcon = true;
			this.InfoAndIcon.SetActive(true);
			this.LevelFrame.SetActive(true);
			this.LevelFrameLabel.text = PlayerManager.characterInfo.level.ToString();
			this.Pk_StateObj.SetActive(true);
			SpringPanel.Begin(this.IconAll, new UnityEngine.Vector3(520f, 100f, 0f), 8f);
			this.MoveIconRight(base.gameObject, false);
		}
	}
	/// <summary>
	/// Forces the grid state: true expands and false collapses. A collapse request returns early
	/// when the grid is already above y 0.
	/// </summary>
	public void TutorialSetHeadIcon(bool isShowAll)
	{
		if (!isShowAll && this.IconAll.transform.localPosition.y > 0f)
		{
			return;
		}
		this.isChangeAllIcon = isShowAll;
		this.HeadIconClick(base.gameObject);
	}
	/// <summary>
	/// Same as TutorialSetHeadIcon without the position check.
	/// </summary>
	public void TutorialSetHeadIcon1(bool isShowAll)
	{
		this.isChangeAllIcon = isShowAll;
		this.HeadIconClick(base.gameObject);
	}
	/// <summary>
	/// Deactivating and reactivating runs OnDisable and OnEnable on the grid and its children.
	/// </summary>
	public void AllIconMoveDownOver()
	{
		this.IconAll.SetActive(false);
		this.IconAll.SetActive(true);
	}
	/// <summary>
	/// Moving right tweens the strip to x 740 over 0.5 s and swaps the open and close buttons after
	/// a 300 TimerHeap delay. Moving left tweens it to x 320 and swaps the buttons at once.
	/// </summary>
	public void MoveIconRight(UnityEngine.GameObject go, bool isMoveRight)
	{
		if (isMoveRight)
		{
			TimerHeap.AddTimer(300u, 0, delegate
			{
				this.btn_closeapp.SetActive(false);
				this.btn_Openapp.SetActive(true);
			});
			TweenPosition.Begin(this.MoveIcon, 0.5f, new UnityEngine.Vector3(740f, 0f, 0f));
		}
		else
		{
			TweenPosition.Begin(this.MoveIcon, 0.5f, new UnityEngine.Vector3(320f, 0f, 0f));
			this.btn_closeapp.SetActive(true);
			this.btn_Openapp.SetActive(false);
		}
	}
	/// <summary>
	/// Parameter values 1-10 and 12-15 open their panels; 11 and any other value do nothing.
	/// </summary>
	public void FistIconClick(UnityEngine.GameObject go)
	{
		int iconIndex = Convert.ToInt32(go.GetComponent<UIEventListener>().parameter);
		if (iconIndex == 1)
		{
			GUIManager.GetTreasure.ShowPad(true);
		}
		else if (iconIndex == 2)
		{
			GUIManager.PadGiftBad.ShowPad(true);
		}
		else if (iconIndex == 3)
		{
			GUIManager.ActivityHallPanel.ShowPad(true, 1);
		}
		else if (iconIndex == 4)
		{
			GUIManager.pad_CopyMap.ShowPad(true);
		}
		else if (iconIndex == 5)
		{
			GUIManager.PlayerShopPanel.ShowPad(true);
		}
		else if (iconIndex == 6)
		{
			GUIManager.FestivalPanel.ShowPad(true);
		}
		else if (iconIndex == 7)
		{
			GUIManager.NewServerActive.SetCurrentType(2, 1, 0);
			GUIManager.NewServerActive.ShowPad(true);
		}
		else if (iconIndex == 8)
		{
			GUIManager.FirstRechargePanel.ShowPad(true);
		}
		else if (iconIndex == 9)
		{
			GUIManager.PadShop.ShowPad(true);
		}
		else if (iconIndex == 10)
		{
			GUIManager.LotteryPanel.ShowPad(true);
		}
		else if (iconIndex == 12)
		{
			this.OpenWebView();
		}
		else if (iconIndex == 13)
		{
			GUIManager.ChargeBackPanel.ShowPad(true);
		}
		else if (iconIndex == 14)
		{
			GUIManager.CbActPanel.ShowPad(true);
		}
		else if (iconIndex == 15)
		{
			GUIManager.Pad_SevenTarget.ShowPad(true);
		}
	}
	/// <summary>
	/// Sends the SDK a JSON object holding role id, role name, server id and productId "0".
	/// </summary>
	public void OpenWebView()
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		dictionary.Add("roleID", global::PlayerManager.characterInfo.cid.ToString());
		dictionary.Add("roleName", global::PlayerManager.characterInfo.name);
		dictionary.Add("zoneID", SystemManager.sid.ToString());
		dictionary.Add("productId", "0");
		string requestJson = UIUtility.ConvertToJSON(dictionary);
		PlatformSdkManager.Instance.Connector.ExchangeGoods(requestJson);
	}
	/// <summary>
	/// Parameter 9 returns without action, and 22 and 23 open the links configured under "btn_url".
	/// </summary>
	public void IconAllClick(UnityEngine.GameObject go)
	{
		int iconIndex = Convert.ToInt32(go.GetComponent<UIEventListener>().parameter);
		if (iconIndex == 1)
		{
			GUIManager.BagPanel.ShowPad(true, 0);
		}
		else if (iconIndex == 2)
		{
			GUIManager.SkillPanel.ShowPad(true);
		}
		else if (iconIndex == 3)
		{
			GUIManager.PadCloak.ShowPad(true);
		}
		else if (iconIndex == 4)
		{
			GUIManager.ForgePanel.ShowPad(true, 0);
		}
		else if (iconIndex == 5)
		{
			GUIManager.ComposePanel.ShowPad(true);
		}
		else if (iconIndex == 6)
		{
			GUIManager.WuxunPanel.ShowPad(true);
		}
		else if (iconIndex == 7)
		{
			GUIManager.padXunshou.ShowPad(true);
		}
		else if (iconIndex == 8)
		{
			GUIManager.MarryPanel.ShowPad(true, 1);
		}
		else
		{
			if (iconIndex == 9)
			{
				return;
			}
			if (iconIndex == 10)
			{
				GUIManager.ClanPanel.ShowPad(true);
			}
			else if (iconIndex == 11)
			{
				GUIManager.FriendPanel.ShowPad(true);
			}
			else if (iconIndex == 12)
			{
				GUIManager.PadRank.ShowPad(true);
			}
			else if (iconIndex == 13)
			{
				GUIManager.padSheild.ShowPad(true);
			}
			else if (iconIndex == 14)
			{
				GUIManager.CloakConvertPanel.ShowPad(true, 0);
			}
			else if (iconIndex == 15)
			{
				GUIManager.SystemPanel.ShowPad(true);
			}
			else if (iconIndex == 16)
			{
				GUIManager.TranferPad.ShowPad(true);
			}
			else if (iconIndex == 17)
			{
				GUIManager.BagPanel.ShowPad(true, 5);
			}
			else if (iconIndex == 18)
			{
				GUIManager.MailPanel.ShowPad(true);
			}
			else if (iconIndex == 19)
			{
				GUIManager.SuperForgePad.ShowPad(true, 0);
			}
			else if (iconIndex == 20)
			{
				GUIManager.GodFeatherPad.ShowPad(true);
			}
			else if (iconIndex == 21)
			{
				GUIManager.crossServiceHall.ShowPad(true);
			}
			else if (iconIndex == 22)
			{
				UrlTrigger.Linkfun(SystemManager.database.GetLanguagePark("btn_url", "facebook"));
			}
			else if (iconIndex == 23)
			{
				UrlTrigger.Linkfun(SystemManager.database.GetLanguagePark("btn_url", "active"));
			}
		}
	}
	/// <summary>
	/// Springs the map title to x 150 or back to -77 and swaps the up and down buttons. The off and
	/// on toggle of MapTitle reruns its components' enable hooks.
	/// </summary>
	public void MoveMapUp(bool isUp)
	{
		if (isUp)
		{
			this.MapUpBtnUp.SetActive(false);
			this.MapUpBtnDown.SetActive(true);
			SpringPanel.Begin(this.MapTitle, new UnityEngine.Vector3(150f, -82f, 0f), 8f);
		}
		else
		{
			this.MapUpBtnUp.SetActive(true);
			this.MapUpBtnDown.SetActive(false);
			SpringPanel.Begin(this.MapTitle, new UnityEngine.Vector3(-77f, -82f, 0f), 8f);
		}
		this.MapTitle.SetActive(false);
		this.MapTitle.SetActive(true);
	}
	/// <summary>
	/// Hides the first-recharge icon and enables the grid so it can lay out again.
	/// </summary>
	public void SetFirstChargeClosed()
	{
		this.FirstIcons[7].SetActive(false);
		this.MoveIconGrid.enabled = true;
	}
	/// <summary>
	/// Hide requests apply only to the boss currently shown. Showing records the guid, slides the
	/// icon strip right, uses "BOSS1" when no head sprite is given and draws the HP.
	/// </summary>
	public void ShowBossHp(uint guid, bool isShow, string name, string headName, int hp, int hpMax)
	{
		if (!isShow && mguid == (long)((ulong)guid))
		{
			this.BossHpContent.SetActive(false);
			this.mguid = -1;
		}
		if (isShow)
		{
			this.mguid = (int)guid;
			this.BossHpContent.SetActive(true);
			this.MoveIconRight(base.gameObject, true);
			if (string.IsNullOrEmpty(headName))
			{
				this.BossHead.spriteName = "BOSS1";
			}
			else
			{
				this.BossHead.spriteName = headName;
			}
			this.BossHead.MakePixelPerfect();
			this.BossName.text = name;
			this.UpdateBossHp(hp, hpMax);
		}
	}
	/// <summary>
	/// Values above 10000 are shown as floor(value / 10000) plus a localized unit suffix; 253000 of
	/// 1200000 reads "25" and "120", each with the suffix. Values of 10000 and below are shown as
	/// they are. The fill is hp over hpMax.
	/// </summary>
	public void UpdateBossHp(int hp, int hpMax)
	{
		this.BossHpSpite.fillAmount = hp * 1f / hpMax;
		string str = hp.ToString();
		if (hp > 10000)
		{
			str = Math.Floor((double)(hp / 10000f)) + SystemManager.database.GetLanguagePark("team_lvl", "teamlvl_profit");
		}
		string hpMaxText = hpMax.ToString();
		if (hpMax > 10000)
		{
			hpMaxText = Math.Floor((double)(hpMax / 10000f)) + SystemManager.database.GetLanguagePark("team_lvl", "teamlvl_profit");
		}
		this.BossHpNum.text = str + "/" + hpMaxText;
	}
	/// <summary>
	/// Sliding in moves TaskBg to x -310, shows the out button and clears the team action buttons
	/// and the row selection marks; sliding out returns TaskBg to x 0.
	/// </summary>
	public void ShowTask(bool isIn)
	{
		if (isIn)
		{
			SpringPanel.Begin(this.TaskBg, new UnityEngine.Vector3(-310f, 0f, 0f), 8f);
			this.outBtn.SetActive(true);
			for (int i = 0; i < this.arrBtnGo.transform.childCount; i++)
			{
				this.arrBtnGo.transform.GetChild(i).gameObject.SetActive(false);
			}
			for (int j = 0; j < this.hasTeamList.Length; j++)
			{
				this.hasTeamList[j].transform.GetChild(0).transform.FindChild("select").gameObject.SetActive(false);
			}
		}
		else
		{
			SpringPanel.Begin(this.TaskBg, new UnityEngine.Vector3(0f, 0f, 0f), 8f);
			this.outBtn.SetActive(false);
		}
	}
	/// <summary>
	/// The task tab wins when both toggles are on; with neither on, nothing changes.
	/// </summary>
	public void changetasktog()
	{
		if (this.tasktog.value)
		{
			this.tasklistui.SetActive(true);
			this.teamui.SetActive(false);
			this.taskbtn.SetActive(true);
			this.teambtn.SetActive(false);
		}
		else if (this.teamtog.value)
		{
			this.tasklistui.SetActive(false);
			this.teamui.SetActive(true);
			this.taskbtn.SetActive(false);
			this.teambtn.SetActive(true);
		}
	}
	public void opChatroom()
	{
		GUIManager.chattingroomPanel.ShowPad(true);
	}
	/// <summary>
	/// Recomputes feature unlocks. A row is open when the level and carrlvl check passes,
	/// OpenTaskID is 0 or not above the current mission id, and ServerDay is 0 or reached. Each
	/// OpenName drives a fixed icon. A closed row with a nonzero AdLevel the player has reached
	/// offers an ad tip, and only the first such tip in the pass is shown, so row order in
	/// OpenSystemDatas decides which one appears.
	/// </summary>
	public void CheckLevelOrMission()
	{
		this.ShowAdTips(false, string.Empty, string.Empty, string.Empty, string.Empty);
		this.isShowAdTips = false;
		long serverTime = GameDataManager.lguiNewKfActivityData.getServerTime();
		int cur_mission_id = PlayerManager.characterInfo.cur_mission_id;
		uint level = PlayerManager.characterInfo.level;
		int carrlvl = PlayerManager.characterInfo.carrlvl;
		int openCount = SystemManager.database.OpenSystemDatas.Length;
		for (int i = 0; i < openCount; i++)
		{
			OpenSystemData openSystemData = SystemManager.database.OpenSystemDatas[i];
			bool levelOk = UIUtility.LevelAndCarrlvlEnough2((int)level, openSystemData.OpenLevel, carrlvl, openSystemData.OpenCarrlvl);
			bool missionOk = false;
			if (openSystemData.OpenTaskID == 0 || cur_mission_id >= openSystemData.OpenTaskID)
			{
				missionOk = true;
			}
			bool serverDayOk = openSystemData.ServerDay == 0 || SystemManager.database.GetServerDays() >= openSystemData.ServerDay;
			bool isOpen = levelOk && missionOk && serverDayOk;
			// Rows whose OpenName matches none of the branches below are ignored.
			if (openSystemData.OpenName == "选择阵营")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "阵营", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "NAP")
			{
				this.FirstIcons[11].SetActive(false);
			}
			else if (openSystemData.OpenName == "传奇强化")
			{
				this.IconAllBtn[18].SetActive(isOpen);
			}
			else if (openSystemData.OpenName == "体验疾跑1")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "疾跑", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "技能")
			{
				if (isOpen)
				{
					this.IconAllBtn[1].SetActive(true);
				}
				else
				{
					this.IconAllBtn[1].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "技能", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "福利大厅")
			{
				if (isOpen)
				{
					this.FirstIcons[1].SetActive(true);
				}
				else
				{
					this.FirstIcons[1].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "福利", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "披风系统")
			{
				if (isOpen)
				{
					this.IconAllBtn[2].SetActive(true);
				}
				else
				{
					this.IconAllBtn[2].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "时装", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "小熊猫")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "熊猫", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "坐骑体验")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "坐骑", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "气功")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "技能", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "锻造系统")
			{
				if (isOpen)
				{
					this.IconAllBtn[3].SetActive(true);
				}
				else
				{
					this.IconAllBtn[3].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "强化", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "开启1转职")
			{
				if (isOpen)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "江湖命", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "新服活动")
			{
				if (isOpen)
				{
					this.FirstIcons[6].SetActive(true);
				}
				else
				{
					this.FirstIcons[6].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "新服", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "返利")
			{
				if (isOpen)
				{
					this.FirstIcons[6].SetActive(true);
				}
				else
				{
					this.FirstIcons[6].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "新服", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "副本大厅")
			{
				if (isOpen)
				{
					this.FirstIcons[3].SetActive(true);
				}
				else
				{
					this.FirstIcons[3].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "副本", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "门派")
			{
				if (isOpen)
				{
					this.IconAllBtn[9].SetActive(true);
				}
				else
				{
					this.IconAllBtn[9].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "帮派", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "打宝地图")
			{
				if (isOpen)
				{
					this.FirstIcons[0].SetActive(true);
				}
				else
				{
					this.FirstIcons[0].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "打宝", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "武勋系统")
			{
				if (GUIManager.MainGUIPanel.playerskilluse != null)
				{
					GUIManager.MainGUIPanel.playerskilluse.InitialAngrySKill();
				}
				if (isOpen)
				{
					this.IconAllBtn[5].SetActive(true);
				}
				else
				{
					this.IconAllBtn[5].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "武勋", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "日常任务")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "任务", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "制造")
			{
				if (isOpen)
				{
					this.IconAllBtn[4].SetActive(true);
				}
				else
				{
					this.IconAllBtn[4].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "制造", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "兑换系统")
			{
				if (isOpen)
				{
					this.IconAllBtn[13].SetActive(true);
				}
				else
				{
					this.IconAllBtn[13].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "兑换", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "二转职")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "江湖命", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "活动大厅")
			{
				if (isOpen)
				{
					this.FirstIcons[2].SetActive(true);
				}
				else
				{
					this.FirstIcons[2].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "活动", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "市场")
			{
				if (isOpen)
				{
					this.FirstIcons[4].SetActive(true);
				}
				else
				{
					this.FirstIcons[4].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "市场", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "战甲")
			{
				// Several rows share FirstIcons[3] and FirstIcons[6], and some of them only switch
				// the icon on, so the final state depends on row order.
				if (isOpen)
				{
					this.FirstIcons[3].SetActive(true);
				}
				else if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
				{
					this.ShowAdTips(true, "战甲", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
				}
			}
			else if (openSystemData.OpenName == "排行榜")
			{
				if (isOpen)
				{
					this.IconAllBtn[11].SetActive(true);
				}
				else
				{
					this.IconAllBtn[11].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "排行榜", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "内甲")
			{
				if (isOpen)
				{
					this.FirstIcons[3].SetActive(true);
				}
				else if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
				{
					this.ShowAdTips(true, "内甲", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
				}
			}
			else if (openSystemData.OpenName == "江湖宝藏")
			{
				if (isOpen)
				{
					this.FirstIcons[9].SetActive(true);
				}
				else
				{
					this.FirstIcons[9].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "寻宝", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "驯兽师")
			{
				if (isOpen)
				{
					this.IconAllBtn[6].SetActive(true);
				}
				else
				{
					this.IconAllBtn[6].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "驯兽", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "暗器系统")
			{
				if (isOpen)
				{
					this.FirstIcons[3].SetActive(true);
				}
				else if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
				{
					this.ShowAdTips(true, "暗器", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
				}
			}
			else if (openSystemData.OpenName == "金钟罩")
			{
				if (isOpen)
				{
					this.IconAllBtn[12].SetActive(true);
				}
				else
				{
					this.IconAllBtn[12].SetActive(false);
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "金钟罩", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "首充")
			{
				// The first-charge icon also requires that its reward has not yet been claimed.
				if (isOpen && !GameDataManager.cardData.IsFirstChargeGet())
				{
					this.FirstIcons[7].SetActive(true);
				}
				else
				{
					this.FirstIcons[7].SetActive(false);
				}
			}
			else if (openSystemData.OpenName == "首测")
			{
				// The festival and combined-server icons are evaluated from level 2; below that
				// both are hidden.
				if (PlayerManager.characterInfo.level >= 2u)
				{
					this.SetFesIconStatus();
					this.SetCbIconStatus();
				}
				else
				{
					this.FirstIcons[5].SetActive(false);
					this.FirstIcons[13].SetActive(false);
				}
			}
			else if (openSystemData.OpenName == "邮件")
			{
				if (isOpen)
				{
					this.IconAllBtn[10].SetActive(true);
				}
				else
				{
					this.IconAllBtn[10].SetActive(false);
				}
			}
			else if (openSystemData.OpenName == "侠侣")
			{
				if (isOpen)
				{
					this.IconAllBtn[7].SetActive(true);
				}
				else
				{
					this.IconAllBtn[7].SetActive(false);
				}
			}
			else if (openSystemData.OpenName == "提真")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "制造", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "坐骑")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "制造", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "赋属")
			{
				if (!isOpen)
				{
					if (level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
					{
						this.ShowAdTips(true, "强化", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
					}
				}
			}
			else if (openSystemData.OpenName == "神羽")
			{
				this.IconAllBtn[19].SetActive(isOpen);
			}
			else if (openSystemData.OpenName == "七日目标")
			{
				// While the feature is open, seven-target data is requested and the app icon
				// updated. After the second request this stops for the life of the instance.
				if (isOpen && this.sevenTargetFlag)
				{
					this.sevenCheckCnt++;
					GameDataManager.playerFunData.GetSevenTargetData(1u, 0u, 0u, 0u, 0u, 1u);
					GameDataManager.playerFunData.SetAppIcon();
					if (this.sevenCheckCnt == 2)
					{
						this.sevenTargetFlag = false;
					}
				}
			}
			else if (openSystemData.OpenName == "法宝")
			{
				GUIManager.GodFeatherPad.SetServerDay(0, isOpen);
				if (!isOpen && level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
				{
					this.ShowAdTips(true, "法宝", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
				}
			}
			else if (openSystemData.OpenName == "守护")
			{
				GUIManager.GodFeatherPad.SetServerDay(1, isOpen);
				if (!isOpen && level >= openSystemData.AdLevel && openSystemData.AdLevel != 0u)
				{
					this.ShowAdTips(true, "守护", openSystemData.AdContent, openSystemData.LockCondition, openSystemData.Introduce);
				}
			}
			else if (openSystemData.OpenName == "跨服")
			{
				this.IconAllBtn[20].SetActive(isOpen);
			}
			else if (openSystemData.OpenName == "暗器合成")
			{
				// Passes only the server-day part of the check.
				GUIManager.ComposePanel.SetServerDay(0, serverDayOk);
			}
			else if (openSystemData.OpenName == "facebook")
			{
				if (isOpen)
				{
					this.IconAllBtn[21].SetActive(true);
				}
				else
				{
					this.IconAllBtn[21].SetActive(false);
				}
			}
			else if (openSystemData.OpenName == "运营活动")
			{
				if (isOpen)
				{
					this.IconAllBtn[22].SetActive(true);
				}
				else
				{
					this.IconAllBtn[22].SetActive(false);
				}
			}
		}
		// Above level 65, the ad background, sprite and level label are disabled.
		if (PlayerManager.characterInfo.level > 65u)
		{
			this.Adbg.enabled = false;
			this.AdSprite.enabled = false;
			this.AdLevelLabel.enabled = false;
		}
		// The transfer rules run after the loop and override what the rows set for IconAllBtn[15]
		// and [16]. Enabling the grids and toggling IconAllBg off and on refreshes the layouts.
		this.SetActChargeIcon();
		this.TransferIconRule();
		this.TransmigrationIconRule();
		this.IconAllSort.enabled = true;
		this.MoveIconGrid.enabled = true;
		this.IconAllBg.SetActive(false);
		this.IconAllBg.SetActive(true);
		this.TempHotFix();
	}
	/// <summary>
	/// The charge icon shows when the current server second falls inside any activity's
	/// start-to-end range, with both ends included.
	/// </summary>
	public void SetActChargeIcon()
	{
		List<msg_app_act> chargeback = GameDataManager.playerFunData.GetChargeback();
		long now = NetSocket.Connection.cur_server_tm / 1000L;
		bool active = false;
		if (chargeback != null)
		{
			for (int i = 0; i < chargeback.Count; i++)
			{
				if (now >= (long)((ulong)chargeback[i].starttm) && now <= (long)((ulong)chargeback[i].endtm))
				{
					active = true;
					break;
				}
			}
		}
		this.FirstIcons[12].SetActive(active);
	}
	/// <summary>
	/// Visible when any festival status is 1.
	/// </summary>
	public void SetFesIconStatus()
	{
		int count = GUIManager.FestivalPanel.FesOpenStatus.Length;
		bool active = false;
		for (int i = 0; i < count; i++)
		{
			if (GUIManager.FestivalPanel.FesOpenStatus[i] == 1)
			{
				active = true;
			}
		}
		this.FirstIcons[5].GetComponent<UISprite>().spriteName = "全民活动";
		this.FirstIcons[5].SetActive(active);
	}
	public void SetCbIconStatus()
	{
		int count = GUIManager.CbActPanel.FesOpenStatus.Length;
		bool active = false;
		for (int i = 0; i < count; i++)
		{
			if (GUIManager.CbActPanel.FesOpenStatus[i] == 1)
			{
				active = true;
			}
		}
		this.FirstIcons[13].GetComponent<UISprite>().spriteName = "合服";
		this.FirstIcons[13].SetActive(active);
	}
	private void TempHotFix()
	{
	}
	/// <summary>
	/// Only the first show request takes effect until isShowAdTips is cleared, and a hide request
	/// changes nothing on screen. The tips text is split on "&amp;": "Lv30&amp;Unlocks X" puts
	/// "Lv30" in the level label and "Unlocks X" in the content; without "&amp;" the content is
	/// empty.
	/// </summary>
	public void ShowAdTips(bool isShow, string spriteName, string tips, string txt, string txt1)
	{
		if (isShow)
		{
			if (this.isShowAdTips)
			{
				return;
			}
			this.isShowAdTips = isShow;
		}
		if (isShow)
		{
			this.AdSprite.spriteName = spriteName;
			this.AdSprite.MakePixelPerfect();
			string[] tipParts = tips.split(new string[]
			{
				"&"
			});
			this.AdLevelLabel.text = tipParts[0];
			if (tipParts.Length >= 2)
			{
				this.AdContentLabel.text = tipParts[1];
			}
			else
			{
				this.AdContentLabel.text = string.Empty;
			}
			this.AdTxtLabel.text = txt;
			this.AdTxt1Label.text = txt1;
		}
	}
	/// <summary>
	/// Sets IconAllBtn[15] from carrlvl and level. carrlvl 0 needs level 50; 1, 4, 7 and 10 need
	/// 100; 2, 5, 8 and 11 need 150; 12, 14 and 16 need 250. The listed transmigration levels and
	/// all other values hide it. For several carrlvl values, a specific current mission id opens
	/// TranferPad directly.
	/// </summary>
	public void TransferIconRule()
	{
		int carrlvl = PlayerManager.characterInfo.carrlvl;
		uint level = PlayerManager.characterInfo.level;
		switch (carrlvl)
		{
		case 0:
			if (level >= 50u)
			{
				this.IconAllBtn[15].SetActive(true);
			}
			else
			{
				this.IconAllBtn[15].SetActive(false);
			}
			break;
		case 1:
			if (level >= 100u)
			{
				this.IconAllBtn[15].SetActive(true);
			}
			else
			{
				this.IconAllBtn[15].SetActive(false);
			}
			if (PlayerManager.characterInfo.cur_mission_id == 29070)
			{
				GUIManager.TranferPad.ShowPad(true);
			}
			break;
		case 2:
			if (level >= 150u)
			{
				this.IconAllBtn[15].SetActive(true);
			}
			else
			{
				this.IconAllBtn[15].SetActive(false);
			}
			if (PlayerManager.characterInfo.cur_mission_id == 29110)
			{
				GUIManager.TranferPad.ShowPad(true);
			}
			break;
		default:
			if (this.Transmigrationcarrlvlss.Contains(carrlvl))
			{
				this.IconAllBtn[15].SetActive(false);
			}
			else if (carrlvl == 4)
			{
				if (level >= 100u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
				if (PlayerManager.characterInfo.cur_mission_id == 29150)
				{
					GUIManager.TranferPad.ShowPad(true);
				}
			}
			else if (carrlvl == 5)
			{
				if (level >= 150u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
				if (PlayerManager.characterInfo.cur_mission_id == 29190)
				{
					GUIManager.TranferPad.ShowPad(true);
				}
			}
			else if (carrlvl == 7)
			{
				if (level >= 100u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
				if (PlayerManager.characterInfo.cur_mission_id == 29230)
				{
					GUIManager.TranferPad.ShowPad(true);
				}
			}
			else if (carrlvl == 8)
			{
				if (level >= 150u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
				if (PlayerManager.characterInfo.cur_mission_id == 29270)
				{
					GUIManager.TranferPad.ShowPad(true);
				}
			}
			else if (carrlvl == 10)
			{
				if (level >= 100u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
				if (PlayerManager.characterInfo.cur_mission_id == 29310)
				{
					GUIManager.TranferPad.ShowPad(true);
				}
			}
			else if (carrlvl == 11)
			{
				if (level >= 150u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
			}
			else if (carrlvl == 12)
			{
				if (level >= 250u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
			}
			else if (carrlvl == 14)
			{
				if (level >= 250u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
			}
			else if (carrlvl == 16)
			{
				if (level >= 250u)
				{
					this.IconAllBtn[15].SetActive(true);
				}
				else
				{
					this.IconAllBtn[15].SetActive(false);
				}
			}
			else
			{
				this.IconAllBtn[15].SetActive(false);
			}
			break;
		}
	}
	/// <summary>
	/// IconAllBtn[16] shows for carrlvl 3, 6 or 9 from level 200, and for 13, 15 or 17 from level
	/// 300; otherwise it is hidden.
	/// </summary>
	public void TransmigrationIconRule()
	{
		int carrlvl = PlayerManager.characterInfo.carrlvl;
		uint level = PlayerManager.characterInfo.level;
		if (this.Transmigrationcarrlvls.Contains(carrlvl))
		{
			if (level >= 200u)
			{
				this.IconAllBtn[16].SetActive(true);
			}
			else
			{
				this.IconAllBtn[16].SetActive(false);
			}
		}
		else if (carrlvl == 13 || carrlvl == 15 || carrlvl == 17)
		{
			if (level >= 300u)
			{
				this.IconAllBtn[16].SetActive(true);
			}
			else
			{
				this.IconAllBtn[16].SetActive(false);
			}
		}
		else
		{
			this.IconAllBtn[16].SetActive(false);
		}
	}
	public void OnClickBag()
	{
		GUIManager.BagPanel.ShowPad(true, 1);
	}
	public void ShowMiniMap(bool isShow)
	{
	}
	/// <summary>
	/// The sprite name comes from the "loginday_" + dayIndex language entry.
	/// </summary>
	private void SetLoginIcon(int dayIndex)
	{
		string languagePark = SystemManager.database.GetLanguagePark("loginday", "loginday_" + dayIndex);
		if (this.LoginIcon != null)
		{
			this.LoginIcon.spriteName = languagePark;
		}
	}
	public void OpenChaptersRewards()
	{
		this.chaptersRewards.transform.GetChild(0).gameObject.SetActive(true);
	}
	/// <summary>
	/// Creates a copy of the chapter effect under chapters and destroys it 3.5 s later, when
	/// showOver swaps the reward children and restarts their timer through changeTime.
	/// </summary>
	public void GoChaptersShow(bool isShow)
	{
		if (isShow)
		{
			UnityEngine.GameObject go = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.goChaptersShow);
			go.transform.parent = this.chapters.transform;
			go.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
			go.transform.localScale = UnityEngine.Vector3.one;
			go.SetActive(true);
			isShow = false;
			base.StartCoroutine(this.showOver(go));
		}
	}
	private IEnumerator showOver(UnityEngine.GameObject go)
	{
		yield return new UnityEngine.WaitForSeconds(3.5f);
		UnityEngine.Object.Destroy(go);
		this.showOver();
		yield break;
	}
	/// <summary>
	/// Hides reward child 0, shows child 1 and calls changeTime on the chaptersRewards component.
	/// </summary>
	private void showOver()
	{
		this.chaptersRewards.transform.GetChild(0).gameObject.SetActive(false);
		this.chaptersRewards.transform.GetChild(1).gameObject.SetActive(true);
		this.chaptersRewards.transform.GetComponent<chaptersRewards>().changeTime();
	}
}
