/*
 * Holds the Inspector-wired NGUI widgets and the private state for a PadBase panel that spans
 * seven-day new-server activities, six charge-back content pages and a login-gift list with a
 * draggable model. It also holds one static XLua hotfix slot per method. The public fields are
 * assigned in the scene. The private fields carry selection indices, table rows, rank lookups and
 * first-open flags from one call to the next. Under XLua's hotfix scheme, a slot stays null until
 * a Lua patch is registered for its method, and a non-null slot sends that method's call to Lua.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public partial class Pad_NewServerActive : PadBase
{
	public UITexture MainBg;

	public GameObject rightDiban;

	/// <summary>
	/// Header only draws a caption above uilables in the Unity Inspector; it changes nothing at
	/// runtime.
	/// </summary>
	[Header("读表")]
	public UILabel[] uilables;

	public UILabel[] titleLables;

	/// <summary>
	/// Inspector caption only, for the anchorFix UIAnchor below; it has no runtime effect.
	/// </summary>
	[Header("X适配")]
	public UIAnchor anchorFix;

	/// <summary>
	/// The length comes from the Inspector, so any index used on this array must stay below the
	/// size the scene assigns, or it throws IndexOutOfRangeException.
	/// </summary>
	public bool[] isShowKillMonRed;

	/// <summary>
	/// Seconds in one day (24 × 60 × 60 = 86400). Because it is a long, multiplying it by an int
	/// day count is done in 64-bit and does not wrap, e.g. 30 × 86400 = 2592000.
	/// </summary>
	private long oneDayTime = 86400;

	public UITexture fp_bg;

	public TitleShow thisTitleShow;

	public GameObject New;

	public UIGrid titleGrid;

	/// <summary>
	/// No initializer, so it is null until assigned; reading its Length or elements before that
	/// throws NullReferenceException.
	/// </summary>
	private GuiBagItem[] FirstGifts;

	/// <summary>
	/// Starts at -1, which is never a valid array index, so the field reads as "no day chosen"
	/// until a real index is stored.
	/// </summary>
	private int CurrentDayIndex = -1;

	/// <summary>
	/// BigType, SmallType, NSType and labelType have no initializer, so each starts at int's
	/// default of 0.
	/// </summary>
	private int BigType;

	private int SmallType;

	private int NSType;

	private int labelType;

	/// <summary>
	/// CurrentDay and CurrentDayType also default to 0, so they differ from CurrentDayIndex, which
	/// starts at -1.
	/// </summary>
	private int CurrentDay;

	private int CurrentDayType;

	/// <summary>
	/// CurrentGiftIndex and Content1_Index start at 0, the first valid index of any non-empty array
	/// they are used against.
	/// </summary>
	private int CurrentGiftIndex;

	private int Content1_Index;

	public GameObject OpenServer;

	public GameObject OpenServerRed;

	public GameObject ChargeBack;

	public GameObject ChargeBackRed;

	public GameObject FKButton;

	public GameObject FKRed;

	public GameObject NSContent;

	public GameObject CBContent;

	public GameObject FKContent;

	public Transform FrameTrs;

	public GameObject FrameSprite1;

	public GameObject FrameSprite2;

	public GameObject FrameSprite3;

	public UILabel MyRank;

	public Transform LeftButtonFrame;

	public UISprite[] LeftButton;

	public GameObject[] LeftButtonRed;

	public GameObject[] LeftCurrent;

	public RichText BtntoPos;

	public GameObject BtnPossprite;

	public GameObject BtntoUpgrade;

	public RichText[] Upgradepath;

	public GameObject UpgradepathPad;

	public UISprite UpgradepathPadsprite;

	public UITexture SevenTexture;

	public UILabel SevenTextureLabel;

	public UISprite LeftTitleBtn;

	public UISprite RightTitleBtn;

	public UISprite ExtraTitleBtn;

	public UIButton GetGift;

	public GameObject LeftTitleBtnRed;

	public GameObject RightTitleBtnRed;

	public GameObject ExtraTitleBtnRed;

	public UILabel LeftTitleBtnLabel;

	public UILabel RightTitleBtnLabel;

	public UILabel ExtraTitleBtnLabel;

	public UIScrollView ContentScrollView;

	public UIGrid ContentScrollGrid;

	public GameObject[] ContentObj;

	public UISprite[] ContentBg;

	public UISprite[] ContentBgLine;

	public UILabel[] ContentTitle;

	public UIGrid[] ContentGrid;

	public GuiBagItem[] ContentItem1;

	public GuiBagItem[] ContentItem2;

	public GuiBagItem[] ContentItem3;

	public GuiBagItem[] ContentItem4;

	public UIButton[] ContentGetBtn;

	public UILabel[] ContentGetBtnLabel;

	public GameObject[] GotoPos;

	public GameObject[] ContentGetBtnGo;

	public Transform ChargeBackLeftButtonFrame;

	public UISprite[] ChargeBackLeftButton;

	public GameObject[] ChargeBackLeftButtonRed;

	public GameObject[] ChargeBackContent;

	public UITexture ChargeBackContent1_Texture;

	public UITexture ChargeBackContent1_TextureDown;

	public UISprite ChargeBackContent1_Btn1;

	public UISprite ChargeBackContent1_Btn2;

	public UISprite ChargeBackContent1_Btn3;

	public UISprite ChargeBackContent1_Btn4;

	public GameObject ChargeBackContent1_Btn1red;

	public GameObject ChargeBackContent1_Btn2red;

	public GameObject ChargeBackContent1_Btn3red;

	public GameObject ChargeBackContent1_Btn4red;

	public GameObject ChargeBackContent1_Btn1sellect;

	public GameObject ChargeBackContent1_Btn2sellect;

	public GameObject ChargeBackContent1_Btn3sellect;

	public GameObject ChargeBackContent1_Btn4sellect;

	public GuiBagItem[] ChargeBackContent1_Item;

	public UIButton ChargeBackContent1_Button;

	public UILabel ChargeBackContent1_ButtonLabel;

	public UITexture ChargeBackContent2_Texture;

	public GameObject[] ChargeBackContent2_Obj;

	public UILabel[] ChargeBackContent2_Title;

	public GuiBagItem[] ChargeBackContent2_Item1;

	public GuiBagItem[] ChargeBackContent2_Item2;

	public GuiBagItem[] ChargeBackContent2_Item3;

	public GuiBagItem[] ChargeBackContent2_Item4;

	public GuiBagItem[] ChargeBackContent2_Item5;

	public GuiBagItem[] ChargeBackContent2_Item6;

	/// <summary>
	/// Unity does not serialize nested collections such as a List of arrays. This field therefore
	/// never receives Inspector data, unlike the six GuiBagItem arrays above it, and it stays null
	/// until code assigns it.
	/// </summary>
	public List<GuiBagItem[]> ChargeBackContent2_Item;

	public UIButton[] ChargeBackContent2_GetBtn;

	public UILabel[] ChargeBackContent2_GetTimes;

	public UILabel[] ChargeBackContent2_GetBtnLabel;

	public UITexture ChargeBackContent3_Texture;

	public GuiBagItem[] ChargeBackContent3_Item;

	public GameObject ChargeBackContent3_GoBtn;

	public UIButton ChargeBackContent3_GetBtn;

	public UILabel ChargeBackContent3_GetBtnLabel;

	public GameObject ChargeBackContent3_TurnedEffect;

	public UITexture ChargeBackContent4_Texture;

	public UITexture ChargeBackContent4_TextureRight;

	public UIScrollView ChargeBackContent4_ScrollView;

	public GameObject[] ChargeBackContent4_ItemObj;

	public UILabel[] ChargeBackContent4_ItemTitle;

	public UILabel[] ChargeBackContent4_ItemMoney;

	public UIButton[] ChargeBackContent4_ItemGetBtn;

	public UILabel[] ChargeBackContent4_ItemLabel;

	public UILabel ChargeBackContent4_HaveGiveLabel;

	public UILabel ChargeBackContent4_CanGiveLabel;

	public UIButton ChargeBackContent4_GiveBtn;

	public UILabel ChargeBackContent4_Tips;

	public GameObject ChargeBackContent4_PopWindow;

	public UISprite ChargeBackContent4_PopWindow_Bg;

	public GameObject[] ChargeBackContent4_PopWindow_Item;

	public UILabel[] ChargeBackContent4_PopWindow_Label;

	public UITexture ChargeBackContent5_Texture;

	public GameObject[] ChargeBackContent5_ItemObj;

	public UILabel[] ChargeBackContent5_ItemTitle;

	public GuiBagItem[] ChargeBackContent5_Item;

	public UIButton[] ChargeBackContent5_ItemGetBtn;

	public UILabel[] ChargeBackContent5_ItemGetBtnLabel;

	public UISprite[] ChargeBackContent5_ItemTitleSprite;

	public UITexture ChargeBackContent6_Texture;

	public UILabel[] ChargeBackContent6_ItemTitle;

	public UILabel[] ChargeBackContent6_ItemMoney;

	public UIButton[] ChargeBackContent6_ItemGetBtn;

	public UILabel[] ChargeBackContent6_ItemGetBtnLabel;

	public GameObject ChargeBackContent6_GiveBtn;

	public Transform[] ChargeBackContent6_ItemParent;

	public UILabel ChargeBackContent6_Tips;

	public UIGrid LeftTogGrid;

	public GameObject GoToTaijiRed;

	/// <summary>
	/// sg_type and day5 are private ints that start at 0.
	/// </summary>
	private int sg_type;

	private int day5;

	public UIToggle[] SevenDayToggles;

	public UILabel[] SevenDayTogglesLabs;

	public UIToggle[] SevenDaySmallToggles;

	public UILabel[] SevenDaySmallTogglesLabs;

	public UITexture SevenDayTitleTexture;

	public UILabel SevenDayTimeLabel;

	public UIButton SevenDayTitleButton;

	public UILabel SevenDayTitleButtonLab;

	/// <summary>
	/// The six SevenDayData arrays are private and uninitialized, so each is null until it is
	/// filled from data.
	/// </summary>
	private NewServerActiveData[] SevenDayData1;

	private NewServerActiveData[] SevenDayData2;

	private NewServerActiveData[] SevenDayData3;

	private NewServerActiveData[] SevenDayData4;

	private NewServerActiveData[] SevenDayData5;

	private NewServerActiveData[] SevenDayData6;

	/// <summary>
	/// Two-level lookup: an outer int key selects an inner dictionary, whose int key selects a
	/// NewServerAct. The field is null until created, and indexing a missing key throws
	/// KeyNotFoundException, while TryGetValue returns false.
	/// </summary>
	private Dictionary<int, Dictionary<int, NewServerAct>> RankDic;

	/// <summary>
	/// Null until assigned, like the other reference fields here without an initializer.
	/// </summary>
	private string allAct;

	/// <summary>
	/// SevenServerTp and SevenServerSmallTp are unsigned, so they hold values from 0 up to
	/// 4294967295 and start at 0.
	/// </summary>
	private uint SevenServerTp;

	private uint SevenServerSmallTp;

	/// <summary>
	/// Sized four, the same count as the ChargeBackContent1_Btn1–Btn4 sprites and their red
	/// markers. Valid indices are 0 to 3, and all entries start false.
	/// </summary>
	private bool[] ChargeBackContent1_Btnreds = new bool[4];

	/// <summary>
	/// Eighteen zero-initialized entries; index 18 or above throws IndexOutOfRangeException.
	/// </summary>
	private int[] SevenDayTipsTable = new int[18];

	/// <summary>
	/// Starts false. Like the other first-open flags, it only changes when code sets it.
	/// </summary>
	private bool firstSetCBLReds;

	/// <summary>
	/// Content2Msg and ContentMsg are uninitialized lists of msg_cards, so each must be assigned
	/// before Count or foreach is used.
	/// </summary>
	private List<msg_cards> Content2Msg;

	private List<msg_cards> ContentMsg;

	/// <summary>
	/// Created empty at construction, so Count and foreach work at once, unlike the uninitialized
	/// lists above.
	/// </summary>
	private List<int> CarrlvlList = new List<int>();

	/// <summary>
	/// Also created empty, holding uint level values.
	/// </summary>
	private List<uint> LevelList = new List<uint>();

	private string A2;

	/// <summary>
	/// firstOpenWeek, firstOpenLevel and firstOpenDay all begin false.
	/// </summary>
	private bool firstOpenWeek;

	private bool firstOpenLevel;

	private bool firstOpenDay;

	/// <summary>
	/// Starts at 0.
	/// </summary>
	private int showchargered;

	/// <summary>
	/// Six zero-initialized entries, valid indices 0 to 5.
	/// </summary>
	private int[] ChargeTipsTable = new int[6];

	public Transform logGiftPanent;

	public UITexture LogBg;

	/// <summary>
	/// Null until created, unlike TextureTable below, which starts as an empty list.
	/// </summary>
	private List<string> loadedTextureNames;

	private bool isfirstOpen;

	public playerLoginItem[] loginItems;

	public GameObject[] current;

	public UITexture bg;

	public GuiModelBag modelParent;

	public GameObject dragbg;

	public UILabel awdDes;

	public UILabel awdItem;

	public UIButton awdBtn;

	public UILabel btnName;

	public Transform list;

	/// <summary>
	/// Null until assigned; a List of kf_info entries.
	/// </summary>
	private List<kf_info> CurrentTitleStatus;

	/// <summary>
	/// Created empty at construction, so it can be added to without a null check.
	/// </summary>
	private List<string> TextureTable = new List<string>();

	/// <summary>
	/// UIDragRotation reference, null until assigned; the underscore-prefixed fields are private
	/// state alongside the public model widgets.
	/// </summary>
	private UIDragRotation _dragRotate;

	/// <summary>
	/// Starts false.
	/// </summary>
	private bool _isfst;

	/// <summary>
	/// Holds a playerLoginItem reference, null until one is stored.
	/// </summary>
	private playerLoginItem _nowLoginItem;

	/// <summary>
	/// Constructor slot. The "_c_" prefix keeps it apart from the method slots, which all start
	/// with "__Hotfix0_".
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	/// <summary>
	/// Every slot typed __Gen_Hotfix_Delegate0 shares one delegate signature, as do Awake,
	/// OnEnable, OnDisable, Start and Closed. A Lua patch for any of them must match that
	/// signature.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Awake;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_InitLablesInfo;

	/// <summary>
	/// Delegate30 is shared by SetSevenDayTips, SetChargeTips and InitContent6Msg, so these three
	/// methods share one signature shape.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate30 __Hotfix0_SetSevenDayTips;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnEnable;

	/// <summary>
	/// Delegate26 serves FirstTitleClick and many other click or index handlers, such as
	/// SevenDayClick, GotoPosMethod and Content4GetClick, which share one signature.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_FirstTitleClick;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetFrameSpritePos;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_CheckSevenDayCurrent;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_SevenDayClick;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_LeftOrRightBtnClcik;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_GotoPosMethod;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_NSContentClick;

	/// <summary>
	/// InitDay and InitContent1 both use Delegate503, so they share one signature.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate503 __Hotfix0_InitDay;

	/// <summary>
	/// Delegate3 covers the InitDay…_1/_2 family and several content initializers, one shared
	/// signature across them.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayContent;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayContent1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayContent2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay1_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay1_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay2_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay2_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay3_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay3_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay4_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay4_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay5_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay5_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay6_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay7_1;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDay7_2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayWing;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayNob;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayMagicWeapon;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitDayPet;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_RegisterRankFun;

	/// <summary>
	/// The delegate type here appears nowhere else in this class, so GetSendActByType has a
	/// signature unique within it.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate1323 __Hotfix0_GetSendActByType;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SevenLeftToggleValueChange;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ButtonChange;

	/// <summary>
	/// SetSevenDayAct and GetLevelInvestment, like GetSendActByType, each use a delegate type found
	/// only once in this class.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate1324 __Hotfix0_SetSevenDayAct;

	private static XLua.__Gen_Hotfix_Delegate480 __Hotfix0_SetData;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_TransfromData;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_setIndex;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ChargeBackClick2;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_ChargeBackClick;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_Content1Click;

	private static XLua.__Gen_Hotfix_Delegate503 __Hotfix0_InitContent1;

	private static XLua.__Gen_Hotfix_Delegate558 __Hotfix0_SetRedGift;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_BuyContent1Click;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitContent2;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_Content2GetBtnClick;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitContent3;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Content3GetClick;

	/// <summary>
	/// SetEffectFalse uses Delegate29, as do InitContent4Msg2, QuickUpgrade, GiveBtnClcik,
	/// InitContent6Msg1, setLoginGift and the second ShowPad overload.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_SetEffectFalse;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_InitContent4;

	/// <summary>
	/// Delegate18 is shared with LoadTextrue and _LoadTextrue.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate18 __Hotfix0_InitContent4Msg1;

	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_InitContent4Msg2;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitContent4Msg3;

	private static XLua.__Gen_Hotfix_Delegate1325 __Hotfix0_GetLevelInvestment;

	private static XLua.__Gen_Hotfix_Delegate55 __Hotfix0_InitContent4Msg4;

	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_QuickUpgrade;

	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_GiveBtnClcik;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_GiveBtnClcikIndex;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_Content4GetClick;

	/// <summary>
	/// Split has its own slot typed Delegate142; patching it affects only calls to Split.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_Split;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_InitContent5;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_Content5GetClick;

	private static XLua.__Gen_Hotfix_Delegate393 __Hotfix0_GetWeekInvestment;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_InitContent6;

	private static XLua.__Gen_Hotfix_Delegate30 __Hotfix0_InitContent6Msg;

	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_InitContent6Msg1;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_InitContent6Msg2;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Content6Give;

	private static XLua.__Gen_Hotfix_Delegate26 __Hotfix0_Content6GetClick;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SetRedTips;

	private static XLua.__Gen_Hotfix_Delegate30 __Hotfix0_SetChargeTips;

	private static XLua.__Gen_Hotfix_Delegate567 __Hotfix0_GetChargeTips;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_ResoveMessage;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_RefreshActiveTime;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_CheckToggleShow;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnDisable;

	private static XLua.__Gen_Hotfix_Delegate506 __Hotfix0_SetCurrentType;

	/// <summary>
	/// This slot covers only the ShowPad overload whose signature matches Delegate604; the other
	/// overload is patched through __Hotfix1_ShowPad.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate604 __Hotfix0_ShowPad;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Closed;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GotoCharge;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GotoBShop;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OpenGetAwdSucess;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_GotoTaiji;

	private static XLua.__Gen_Hotfix_Delegate1303 __Hotfix0_getFirstChargeAwdItems;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Start;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_opFstCharge;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetItems;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClickGetGift;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_AddClick;

	private static XLua.__Gen_Hotfix_Delegate18 __Hotfix0_LoadTextrue;

	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix0_setLoginGift;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_getLoginGift;

	/// <summary>
	/// transToHeadword uses Delegate71, a type found only here in this class.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate71 __Hotfix0_transToHeadword;

	private static XLua.__Gen_Hotfix_Delegate18 __Hotfix0__LoadTextrue;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_loginItemChang;

	/// <summary>
	/// Hotfix1 rather than Hotfix0 means a second ShowPad overload with a different signature
	/// (Delegate29 here versus Delegate604). Each overload has its own slot, so patching one does
	/// not patch the other.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate29 __Hotfix1_ShowPad;

	/// <summary>
	/// DragModel uses Delegate662, a type found only once in this class.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate662 __Hotfix0_DragModel;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_initDate;

	private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetRinghtData;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_RefurbishData;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_SetNowDay;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OnClosePanle;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_getLoginGifts;

	private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_RefreshKillMonRed;

	/// <summary>
	/// AddDays has its own slot typed Delegate1326, a type found only once in this class.
	/// </summary>
	private static XLua.__Gen_Hotfix_Delegate1326 __Hotfix0_AddDays;
}
