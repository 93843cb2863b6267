/*
 * Runs the marriage panel. A left toggle group switches among five sub-pages: couple hall, level
 * tasks, intimacy (sweet) levels, divorce and love tree. The panel turns the marry, sweet and
 * flower config tables plus the server's s2c_marry_res into display values for the ToMarry, ToLVL,
 * ToHeart, LoveTree and SendFlowers widgets. Proposal, reply, teleport, ring change and divorce
 * actions are forwarded to GameDataManager.marryData. The shared state is _marryInfoData and
 * _curRadio (the page shown); most refresh methods return early when the data is null, the panel
 * is hidden or another page is selected. Opening with index 1 goes through OpenMayyOption, and
 * married players reach refleshRadio through OpenMarryInfo and marryInfoOpenCallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Cross;
using NetSocket;
using NetSocket.Request;


using XLua;

/// <summary>
/// ShowPad, CheckRedPoint, Awake, OnEnable and OnDisable override PadBase, and each calls the base
/// version first where the base is invoked.
/// </summary>
public class Pad_Marry : PadBase
{
	public GameObject ToMarryPage;
	public GameObject ToLVLPage;
	public GameObject ToEyetoEyePage;
	public GameObject ToDivorcePage;
	public GameObject LoveTreePage;
	public UIToggle marrytog;
    public UIToggle lvltog;
    public UIToggle eyetog;
    public UIToggle dismarrytog;
	public UIToggle LoveTreeTog;
	public UIGrid TogGrid;
    /// <summary>
    /// CheckRedPoint writes indices 0 to 3: level-up ready, free task entries left, sweet level-up
    /// ready and love tree. The array needs at least four entries.
    /// </summary>
    public GameObject[] MarryRed;
	public UITexture bg;

    public GetMarry _getMarryPage;
	public AskMarry _askMarryPage ;
	public GameObject MarriedBg;

    public ToMarry _toMarry;
    public ToLVL _toLVL;
    public ToDivorce _toDivorce;
    public ToHeart _toHeart;
	public SendFlowers _sendFlowers;

    public MarryLogPage _logPage;
	public LoveTree lovetree;

	/// <summary>
	/// Awake writes indices 0 to 9, giving each consecutive pair the same localized text, so at
	/// least ten labels are required.
	/// </summary>
	public UILabel[] TogLabs;
	public UILabel TitleTabName1;
	public UILabel TitleTabName2;
	public UILabel TitleTabName3;
	public UILabel TitleTabName4;
	public UILabel TitleTabName11;
	public UILabel TitleTabName22;
	public UILabel TitleTabName33;
	public UILabel TitleTabName44;
	public UILabel HandbtnName;
	public UILabel HugbtnName;
	public UILabel KissbtnName;
	public UILabel lineLabel;
	public UILabel xiaohaoLab;
	public UILabel jinjieLab;
	public UILabel ToLVLLab;
	public UILabel serectlab0;
	public UILabel serectlab1;
	public UILabel serectlab2;
	public UILabel serectlab3;
	public UILabel serectlab4;

	[Header("X适配")]
	public UIAnchor anchorFit;

    string _curDivtype =  "";

	private bool _isFirstOpen = true;
	/// <summary>
	/// Set only by the "proposal" event before openpanle is shown for that friend.
	/// </summary>
	private msg_buddy seletedFriend; //选择的好友
	private int _resttm;
	/// <summary>
	/// The friend's fcid captured by openpanle. The confirm lambda reads this field when the dialog
	/// is accepted, not when it is built.
	/// </summary>
	private uint _cid;
    /// <summary>
    /// Written only by Showinfo, which is the callback of _setdata's player query; openRecharge
    /// blocks a proposal while it is above zero.
    /// </summary>
    private int _marryid=0;//被求婚人的结婚状态下所属阶级 如果大于0不能发起求婚
	protected string _sendMsg = string.Empty;
	private bool _maySend = true;
	private bool _firstOpenMarryInfo = true;

	/// <summary>
	/// Filled lazily from marryData.getMarryData by GetMayyRed, GetLeftTime and OpenMayyOption, and
	/// replaced by RefreshMarryInfoData. Methods such as isUpdata, SetRingShow and changelodingbar
	/// dereference it without a null check, so they need it set first.
	/// </summary>
	private NetSocket.Request.s2c_marry_res _marryInfoData; //结婚相关数据
	/// <summary>
	/// LeftOptionValueChanged also sets 3 for divorce and 4 for love tree. reflshMissiontime acts
	/// only while it is 1, and SetLovetree only while it is 4.
	/// </summary>
	private int _curRadio ;//当前打开哪个界面 0 夫妻 1 等级任务 2亲密

	/// <summary>
	/// Server time in seconds of the last OpenMarryInfo call, used to throttle the level-info
	/// request.
	/// </summary>
	private int _chekOpenTime;
	/// <summary>
	/// openDivorceBox compares current server seconds minus this value against the marryseek
	/// lose_tm before allowing a "disappear" divorce.
	/// </summary>
	private float _lastlogoff;
	/// <summary>
	/// The mate's name recorded by Set3dChaShow; the whisper button and the flower panel both read
	/// it.
	/// </summary>
	private string MarryName = "";
    private bool _istrans = true;
    /// <summary>
    /// Reused between calls; setInteractInfo clears and refills it each time and passes it to
    /// ToMarry.
    /// </summary>
    private List<Variant> _interactArr = null;

	/// <summary>
	/// True until the first log load while the panel is visible; that load merges and sorts, and
	/// later loads rebuild without sorting.
	/// </summary>
	private bool _isfirstopenlog = true;
	private List<msg_marry_dlglog> _logCache = new List<msg_marry_dlglog>();

	/// <summary>
	/// Cached by GetLeftTime and reflshlvlmissInfo. reflshMissionCnt, clkVipBuy and the
	/// "entermarrylvl" event dereference it, so one of those two must have run before them.
	/// </summary>
	private cfg_client_general_marry_level_lvl _curLvlConf;
	/// <summary>
	/// Set while reflshMissiontime is showing a live countdown and cleared when it shows the closed
	/// state.
	/// </summary>
	private bool _isprocess = false;
	private string[] _attarr = {"atk_in_add","def_in_add" ,"hp_in_add","atk_rate_in_add","miss_rate_in_add","extra_add_all_atk_val","extra_sub_all_atk_val"};
	private uint _sendtpid;
	private Variant _recvdata;
	/// <summary>
	/// The flower market entry whose discount window was active at the last hotSellRefresh;
	/// getFlowers appends its tpid.
	/// </summary>
	private ShopItmsInfo _hotdata;
	protected override void Awake()
	{
		base.Awake();
		// Consecutive toggle labels share one localized key: 0 and 1, 2 and 3, and so on up to 8
		// and 9.
		TogLabs[0].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab1");
        TogLabs[1].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab1");
        TogLabs[2].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab2");
        TogLabs[3].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab2");
        TogLabs[4].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab3");
        TogLabs[5].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab3");
        TogLabs[6].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab23");
		TogLabs[7].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab23");
		TogLabs[8].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab4");
		TogLabs[9].text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab4");
		HandbtnName.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab6");
		HugbtnName.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab7");
		KissbtnName.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab8");
		lineLabel.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab9");
		xiaohaoLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab10");
		jinjieLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab11");
		ToLVLLab.text = SystemManager.database.GetLanguagePark("marrypanel", "marrypanellab13");

		serectlab0.text = SystemManager.database.GetLanguagePark("marry", "serectpage0");
		serectlab1.text = SystemManager.database.GetLanguagePark("marry", "serectpage1");
		serectlab2.text = SystemManager.database.GetLanguagePark("marry", "serectpage2");
		serectlab3.text = SystemManager.database.GetLanguagePark("marry", "serectpage3");
		serectlab4.text = SystemManager.database.GetLanguagePark("marry", "serectpage4");
		AdjustForIpx(anchorFit);
    }

    protected override void OnDisable()
    {
        // The base class runs first, then the pad resets so the next open starts on the couple
        // hall.
        base.OnDisable();

		ToMarryPage.SetActive(false);
        ToLVLPage.SetActive(false);
        ToEyetoEyePage.SetActive(false);
        ToDivorcePage.SetActive(false);
		LoveTreePage.SetActive(false);
		// Closes the log page along with the sub-pages so a reopened panel does not show a stale
		// log.
		_logPage.Close();

        // Selects the mate toggle and deselects the others, which matches _curRadio's default page
        // 0.
        marrytog.Set(true);
        lvltog.Set(false);
        eyetog.Set(false);
		LoveTreeTog.Set(false);
        dismarrytog.Set(false);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
		// The texture load is asynchronous; _setTexture applies the result later, and only when it
		// is not null.
		LuaHelper.LoadTexture("jhunzuixiadi", _setTexture);

		// When no open-system entry is found, the love tree toggle and page keep whatever
		// visibility they had before.
		var tcfg = SystemManager.database.getOpenSystemPageDataById(16, 1);
		if (tcfg != null)
		{
			// The love tree toggle is shown only when both the character level and the carrlvl
			// meet the config's OpenLevel and OpenCarrlvl. Its content stays hidden until that
			// toggle is chosen.
			var eable = UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, tcfg.OpenLevel, PlayerManager.characterInfo.carrlvl, tcfg.OpenCarrlvl);
			LoveTreeTog.gameObject.SetActive(eable);
			lovetree.gameObject.SetActive(false);

		}

		// Enabled after the love tree toggle's visibility may have changed.
		TogGrid.enabled = true;
    }

	private void _setTexture(Texture2D texture)
	{
		if (texture != null)
		{
			bg.mainTexture = texture;
		}
	}

	public void LeftOptionValueChanged()
	{
		// UIToggle.current is the toggle that fired. Turning a toggle off also fires, so only the
		// one switching on inside group 301 is handled.
		if (UIToggle.current.value == true && UIToggle.current.group == 301)
		{
			// The toggle's GameObject name chooses the page. An unknown name leaves _curRadio
			// unchanged, and refleshRadio then re-renders the previous page.
			if (UIToggle.current.name == "mate")
			{
				ToMarryPage.SetActive(true);
				ToLVLPage.SetActive(false);
				ToEyetoEyePage.SetActive(false);
				ToDivorcePage.SetActive(false);
				LoveTreePage.SetActive(false);
				_curRadio = 0;
			}
			else if (UIToggle.current.name == "lvl")
			{
				ToMarryPage.SetActive(false);
				ToLVLPage.SetActive(true);
				ToEyetoEyePage.SetActive(false);
				ToDivorcePage.SetActive(false);
				LoveTreePage.SetActive(false);
				_curRadio = 1;
			}
			else if (UIToggle.current.name == "eyeToeye")
			{
				ToMarryPage.SetActive(false);
				ToLVLPage.SetActive(false);
				ToEyetoEyePage.SetActive(true);
				ToDivorcePage.SetActive(false);
				LoveTreePage.SetActive(false);
				_curRadio = 2;
			}
			else if(UIToggle.current.name == "divorce")
			{
				ToMarryPage.SetActive(false);
				ToLVLPage.SetActive(false);
				ToEyetoEyePage.SetActive(false);
				ToDivorcePage.SetActive(true);
				LoveTreePage.SetActive(false);
				_curRadio = 3;
			}
			else if (UIToggle.current.name == "loveTree")
			{
				ToMarryPage.SetActive(false);
				ToLVLPage.SetActive(false);
				ToEyetoEyePage.SetActive(false);
				ToDivorcePage.SetActive(false);
				LoveTreePage.SetActive(true);
				_curRadio = 4;
			}

			refleshRadio(_curRadio);

			// The event name embeds this pad's GameObject name, so renaming the object changes the
			// reported key.
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_LeftOptionValueChanged", 1);
		}
	}

	public override void ShowPad(bool isShow, int index = 1)
	{
        // The index is not forwarded, so the base always receives its default.
        base.ShowPad(isShow);
		if (isShow)
		{
			// Index 1 is the normal entry. Index 2 shows only the AskMarry page, for an incoming
			// proposal, and hides every other page including the married background. Other values
			// only show the base pad.
			if (index == 1)
			{
				OpenMayyOption();
			}
			else if (index == 2)
			{
				_askMarryPage.gameObject.SetActive(true);
				_getMarryPage.gameObject.SetActive(false);
				ToMarryPage.SetActive(false); ToLVLPage.SetActive(false); 
				ToEyetoEyePage.SetActive(false); ToDivorcePage.SetActive(false);
				LoveTreePage.SetActive(false);
				MarriedBg.SetActive(false); 
			}
		}
	}

	void setlogInfo(List<msg_marry_dlglog> logs)
	{
		for (int i =0;i<logs.Count;i++)
		{
			Debug.LogError(logs.Count);
		}
	}

	public override bool CheckRedPoint()
	{
		// Every marker is cleared first, so a slot without a check below stays hidden.
		for (int i = 0; i < MarryRed.Length;i++)
		{
			MarryRed[i].SetActive(false);
		}

		// All four checks run before the result is combined, so every marker is updated even when
		// an earlier one is already red.
		var redmayy = GetMayyRed();
		var redsweet = GetSweetRed();
		var redtm = GetLeftTime();
		var redLove = GetLoveTree();
		MarryRed[0].SetActive(redmayy);
		MarryRed[1].SetActive(redtm);
		MarryRed[2].SetActive(redsweet);
		MarryRed[3].SetActive(redLove);
		if (redmayy ||redsweet||redtm|| redLove)
		{
			return true;
		}
		else return false;
	}

	bool GetMayyRed ()
	{
		// The first call with no cached data loads it and reports no red point; the next
		// CheckRedPoint evaluates it.
		if (_marryInfoData == null)
		{
			_marryInfoData = GameDataManager.marryData.getMarryData();
			return false;
		}

		int curLvl = _marryInfoData.lvl;
		// marrylvlconf index n holds level n + 1, so entry curLvl describes the next level. With
		// Count 10 and lvl 3 this gives 4, read from index 3. At the top level, lvl 10 equals
		// Count, so it stays 10 and index 9, the current level, is used.
		int nextLvl = (marrylvlconf.Count != curLvl && marrylvlconf[curLvl]  != null ? curLvl + 1 : curLvl);
		cfg_general_marrylvl curconf = marrylvlconf[nextLvl - 1];
		int lvlneed = curconf.attchk[0].min;

		// Red only when the next level has a cost item, the bag holds at least its cnt, and pt has
		// reached that level's pt. A level without a cost never shows red.
		if (curconf.cost.Count > 0 && curconf.cost[0].itm.data.Count > 0)
		{
			int curcnt = getBagItemCount(curconf.cost[0].itm.data[0].id);
			int needcnt = curconf.cost[0].itm.data[0].cnt;
			if (curcnt >= needcnt)
			{
				if ((long)_marryInfoData.pt >= marrylvlconf[nextLvl - 1].pt)
				{
					return true;
				}
				return false;
			}
		}
		return false;
	}

	bool GetSweetRed()
	{
		// No sweet data from marryData means no red point.
		var sweet = GameDataManager.marryData.GetSweetData();
		if (sweet == null)
		{
			return false;
		}

		int perneed = CfgDatabase.clientGeneralConfig.GetCommonConfInt("cursweetlvl");
		int curlvl = sweet.swlvl;
		// sweetlvlconf is keyed by sweet level itself. When level + 1 has no entry the key falls
		// back to 0, and red then depends on whether key 0 exists and its pt is met.
		int nextLvl = (sweetlvlconf.ContainsKey(curlvl + 1) == true ? curlvl + 1 : 0);
		if (sweetlvlconf.ContainsKey(nextLvl))
		{
			if(sweet.swpt >= sweetlvlconf[nextLvl].pt)
			{
				return true;
			}
		}
		return false;
	}

	bool GetLeftTime ()
	{
		// Lazy load as in GetMayyRed: the first call returns false and fills the cache.
		if (_marryInfoData == null)
		{
			_marryInfoData = GameDataManager.marryData.getMarryData();
			return false;
		}

		int curLvl = _marryInfoData.lvl;
		int level = GameDataManager.marryData.getMatelvl();
		// The task tier follows the higher of the two couple levels; with own level 3 and mate
		// level 5 the config for 5 is used.
		int maxlvl = curLvl <= level ? level : curLvl;
		_curLvlConf = CfgDatabase.clientGeneralConfig.GetCurlvlconf(maxlvl);	
		Variant cntinfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)_curLvlConf.ltpid, _curLvlConf.diff);
		// Red while free entries remain for that task's ltpid and diff.
		if (cntinfo["free_cnt"]._int > 0)
		{
			return true;
		}
		return false;
	}

	bool GetLoveTree()
	{
		return lovetree.CheckRed();
	}

	public void UIinit()
	{
		// Shows the couple hall without hiding the others; the toggle handler has already hidden
		// them before refleshRadio calls this.
		ToMarryPage.SetActive (true);
	}

	public void initDivorce ()
	{
	}
		
	public void OpenMayyOption ()
	{
		// Both proposal pages are hidden first, and the branch below decides which set of pages
		// reappears.
		_askMarryPage.gameObject.SetActive (false);
        _getMarryPage.gameObject.SetActive(false);
        
		// A positive marryid leads to the married view, and any other value leads to the proposal
		// page.
		if (PlayerManager.characterInfo.marryid > 0)
        {
			if (_marryInfoData == null)
			{
				// 已结婚未获得数据，防止打开出错
				_marryInfoData = GameDataManager.marryData.getMarryData();
			}
			OpenMarryInfo();
		}
        else
        {
			openProposalPlane();
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OpenMayyOption", 1);
	}

	public void openProposalPlane()
	{
		// Hides every married page and the married background before openCallback builds the
		// proposal page.
		MarriedBg.SetActive (false);
		ToMarryPage.SetActive(false);
		ToLVLPage.SetActive(false);
		ToEyetoEyePage.SetActive(false);
		ToDivorcePage.SetActive(false);
		LoveTreePage.SetActive(false);

		openCallback();

		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_openProposalPlane", 1);
	}

	public void CloseUI()
	{
		// The pages are hidden and the pad closed only when the panel is in the active hierarchy,
		// but the SDK event is sent in every case.
		if (gameObject.activeInHierarchy)
		{
			ToMarryPage.SetActive(false);
			ToLVLPage.SetActive(false);
			ToEyetoEyePage.SetActive(false);
			ToDivorcePage.SetActive(false);
			MarriedBg.SetActive(false);
			LoveTreePage.SetActive(false);
			base.ShowPad(false);
		}

		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_CloseUI", 1);
	}

	void openCallback()
	{
		// Order matters: SetApplyMarryBtnState configures the button on _getMarryPage, and
		// setRingTile then activates and opens that page and fills its ring tiles.
		init();
		SetApplyMarryBtnState();
		setRingTile();
	}

	void init()
	{
		string str1 = SystemManager.database.GetLanguagePark("marry", "freeProposal");
		string str2 = SystemManager.database.GetLanguagePark("marry", "help");
	}
	
	void ShowDialogEff()
	{
		if (GUIManager.MarryPanel.gameObject.activeInHierarchy)
		{
			return;
		}
	}

	public int GerMarryLevel()
	{
		// Fixed minimum level that setFriendComBoxInfo applies to friends.
		return 54;
	}

	public void setFriendComBoxInfo(bool openflag = false)
	{
		List<msg_buddy> showBuddy;
		List<msg_buddy> friend = new List<msg_buddy>();

		RoleInfo selfinfo = PlayerManager.characterInfo;
		showBuddy = new List<msg_buddy>();
		// Buddy list 1u is read, and only entries passing the filter reach the combo box.
		friend = GameDataManager.buddyData.getBuddyList(1u);

		for (int i = 0; i < friend.Count; i++)
		{
			msg_buddy f = friend[i];
			// A friend is listed only with level at or above GerMarryLevel, the same camp as the
			// player and online at least 1. The Contains check skips entries already added.
			if (f.lvl >= GerMarryLevel() && f.camp == selfinfo.camp && f.online >= 1)
			{
				if (showBuddy.Contains(f)==false)
				{
					showBuddy.Add(f);
				}
			}
		}
		// An empty list is still passed on, so the combo box is cleared when no friend qualifies.
		_getMarryPage.reflushFriendComBox(showBuddy);
	}

	//根据玩家结婚流程，按钮可用性改变（如主动，被动，结果可以申请）
	public void SetApplyMarryBtnState()
	{
		// The PlayerPrefs key is the character cid followed by "sendMarryTm". It holds the server
		// second until which proposing is blocked, and openRecharge writes now + 10. With no
		// stored value GetInt returns 0, so the time check passes.
		int state = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "sendMarryTm");
		// cur_server_tm is divided by 1000 to compare in seconds. For a proposal sent at 1000 the
		// stored value is 1010: at 1005 the button is off, and from 1010 it is on again if the
		// player is still unmarried.
		if ((int)(NetSocket.Connection.cur_server_tm / 1000) >= state)
		{
			if (PlayerManager.characterInfo.marryid > 0)
			{
				_getMarryPage.SetMarryBtn(false);
			}
			else
			{
				_getMarryPage.SetMarryBtn(true);
			}
		}
		else
		{
			_getMarryPage.SetMarryBtn(false);
		}
		
	}

	public int selectBetterRing()
	{
		// Scans marryseek needitm in config order and returns the first ring id the bag holds at
		// least one of. It returns 0 when none is held, and openRecharge treats 0 as having no
		// ring.
		var vminseek = CfgDatabase.svrGeneralConfig.GetMarryseek();

		if(vminseek.needitm.Count > 0)
		{
			for (int i = 0; i < vminseek.needitm.Count ; i++)
			{
				var needItem = vminseek.needitm[i];
				
				int itemCount = 0;
				itemCount = PlayerManager.bagPacks.GetItemCount(needItem.id);
				if (itemCount > 0)
				{
					return needItem.id;
				}
			}
		}
		return 0;
	}

	//显示对应的戒指提供选择，求婚
	public void setRingTile()
	{
		// The page is activated and opened before the config check, so it appears even when no
		// ring list is configured.
		_getMarryPage.gameObject.SetActive(true);
		_getMarryPage.OpenMarryPage();
		cfg_general_marryseek conf = CfgDatabase.svrGeneralConfig.GetMarryseek();
		if (conf == null || conf.needitm.Count <= 0)
		{
			return;
		}
		List<cfg_general_needitm> needitem = conf.needitm;
		
		if (needitem != null && needitem.Count > 0)
		{
			_getMarryPage.showRingTile(needitem);
		}
	}
	
	public void insertSort(List<Variant> arr)
	{
		// In-place insertion sort, ascending by the "id" _uint. Element i + 1 moves left while its
		// predecessor is larger. Example [3,1,2]: i=0 gives [1,3,2]; i=1 swaps 2 and 3, then 2
		// versus 1 breaks, giving [1,2,3]. Equal ids are never swapped, and lists of size 0 or 1
		// skip the loop.
		for(int i =0;i<arr.Count-1;i++)
		{
			for(int j =i;j >= 0;j--)
			{
				if(arr[j+1]["id"]._uint < arr[j]["id"]._uint)
				{
					Variant tem = arr[j];
					arr[j] = arr[j+1];
					arr[j+1] = tem;
				}
				else
				{
					break;
				}
			}
		}
	}

	//被求婚对象弹出对应界面，进行是否接受
	public void OpenAskMarryPage(s2c_marry_res msg)
	{
		
		// Forwards the incoming proposal message unchanged to the AskMarry page.
		_askMarryPage.Open(msg);
	}

	public void _onEvtBack(string type, System.Object data = null)
	{
		// Dispatcher for sub-page events; unknown types are ignored.
		switch(type)
		{
		case "proposal":
			// A proposal with no friend selected shows a warning and stops.
			if(data == null)
			{
				string txt = SystemManager.database.GetLanguagePark("marry", "waring");
				UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
			// data must be a msg_buddy for "proposal", and the cast throws otherwise.
			seletedFriend = (msg_buddy)data;
			openpanle(seletedFriend);
			break;
		case "freePropsal":
			_openSendMsgPanel();
			break;
		case "opentips":
			string txtfri = SystemManager.database.GetLanguagePark("scriptenter", "nofriend");
			UIToolTipManager.Instance.ShowPopTipMessage(txtfri, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			break;
		case "close":
			CloseUI();
			break;
		case "_onclose":
			break;
		case "buy":
			if(data != null)
			{
				int num = 1;
			}
			break;
		case "Agree"://求婚 接受
			// For "Agree" and "Refuse", data must be the s2c_marry_res of the proposal; its cid
			// and id identify the reply. Only "Agree" closes the panel, and only when the panel is
			// visible.
			GameDataManager.marryData.ReplyMarry(((s2c_marry_res)data).cid, true, (uint)((s2c_marry_res)data).id);
			if (GUIManager.MarryPanel.gameObject.activeInHierarchy)
			{
				CloseUI();
			}
			break;
		case "Refuse"://求婚 拒绝
			GameDataManager.marryData.ReplyMarry(((s2c_marry_res)data).cid, false, (uint)((s2c_marry_res)data).id);
			break;
		}
	}

	//控制求婚按钮间隔时间，避免多次求婚
	void timeProcess (float tm)
	{
		// A marrycd of zero or below means no cooldown, and the method returns at once.
		cfg_general_marryseek conf = CfgDatabase.svrGeneralConfig.GetMarryseek();
		if(conf.marrycd <= 0)
		{
			return;
		}
		int cdNum = conf.marrycd;
		int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
		int endtm = curtm + conf.marrycd;
		string strt = SystemManager.database.GetLanguagePark("marry", "downtimename");
		if(endtm > curtm)
		{
			int nowtm = endtm - curtm;
			string txt = UIUtility.get_time((uint)nowtm);
		}
		else
		{
			SetApplyMarryBtnState();
		}
	}

	public void openpanle(msg_buddy data)
	{

		// The captured cid is stored in a field so the dialog's confirm action can read it later.
		_cid = data.fcid;
		string str = SystemManager.database.GetLanguagePark("marry", "proposalInfo");
		string gender = SystemManager.database.GetLanguagePark("marry", "sex_" + data.sex);
		string carr = SystemManager.database.GetLanguagePark("viewPlayerInfo", "carr");
		// The career text key is built from the friend's camp, carr and carrlvl.
		carr = DebugTrace.Printf(carr, new string[] { SystemManager.database.GetLanguagePark("carr", "carr_" + data.camp + "_" + data.carr + "_" + data.carrlvl) });
		// The proposal text fills four slots in order: name, localized gender, level and career
		// text.
		str = DebugTrace.Printf(str, new string[] { data.name, gender, data.lvl.ToString(), carr });
		UIToolTipManager.Instance.ShowDialogTip(str, (() =>
		                                             {
			openRecharge(_cid);

		})
		                                        , null, true);
	}

	private void openRecharge (uint cid)
	{
		// The order of checks sets which message the player sees: a missing ring is reported
		// before the target's married state.
		int ringid = selectBetterRing ();
		if (ringid == 0)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-1733"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		//被求婚人的结婚状态下所属阶级 如果大于0不能发起求婚
		if (_marryid > 0)
		{
			string txt = SystemManager.database.GetLanguagePark("marry", "ismarry");
			UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		// The proposal is sent first, then the 10-second local block is written and the button
		// state is recomputed from it.
		GameDataManager.marryData.ApplyMarry(cid, (uint)ringid);
		int state = (int)(NetSocket.Connection.cur_server_tm / 1000) + 10;
		PlayerPrefs.SetInt(PlayerManager.characterInfo.cid + "sendMarryTm", state);
		SetApplyMarryBtnState();
		string str = SystemManager.database.GetLanguagePark("marry", "grouppropose");
		UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
	}
	
	//求婚成功
	public void MarrySucess()
	{
		string strMarry = SystemManager.database.GetLanguagePark("marry", "mdlg_Agree");
	}
	
	//不同意结婚
	public void DefeteMarry()
	{
		string strMarry = SystemManager.database.GetLanguagePark("marry", "mdlg_Refuse");
	}

	//初始设置数据
	void _setdata(uint fcid)
	{
		// The query is asynchronous; Showinfo later stores the target's marryid in _marryid.
		RemotePlayerManager.Instance.GetPlayerInfoByCid(fcid, Showinfo ,-1 ,false ,false);
	}

	public void Showinfo(uint cid, s2c_query_ply_info_res data)
	{
		_marryid = data.marryid;
	}

	public void CloseDivorceForce()
	{
	}
  
	public void sendProposalMsg(Variant data)
	{
	}
	
	void sendMarryProcess(float tm)
	{

	}

	protected void _openSendMsgPanel()
	{
	}

	public int GetMarryLevel()
	{
		// Returns 0 when no marry data is cached, which is also the value before any data arrives.
		if (_marryInfoData != null)
		{
			return _marryInfoData.lvl;
		}
		return 0;
	}

	public int GetMarrypt()
	{
		if (_marryInfoData != null)
		{
			return _marryInfoData.pt;
		}
		return 0;
	}

	//当前所在界面  0 夫妻大厅界面 1 等级界面 2 亲密界面 一般由Option按钮调整
	public void refleshRadio(int radio)
	{
		// _curRadio is stored before dispatching so reflshMissiontime and SetLovetree see the new
		// page.
		_curRadio = radio;
		switch(radio)
		{
		case 0:
			UIinit();
			refreshMarryPlane();
			break;
		case 1://on lvl
			reflshlvlmissInfo();
			break;
		// The intimacy page is left as it was when marryData has no sweet data yet.
		case 2:
			var sweet = GameDataManager.marryData.GetSweetData();
			if (sweet != null)
			{
				ReflushSweetlvl(sweet);
			}

			break;
		case 3:
			initDivorce();
			break;
		case 4:
			// Only requests tree data; the love tree is filled later through SetLovetree, and only
			// while page 4 is still selected.
			GameDataManager.marryData.Get_MarryTreeInfo();
			break;
		}
	}

	public void refreshMarryPlane()
	{
		// Nothing is drawn without data or while the panel is hidden.
		if (_marryInfoData == null || !GUIManager.MarryPanel.gameObject.activeInHierarchy)
		{
			return;
		}
		if (_marryInfoData.mate != null)
		{
			// The mate query is asynchronous; Set3dChaShow receives its answer and fills the 3D
			// models and head.
			RemotePlayerManager.Instance.GetPlayerInfoByCid(_marryInfoData.mate.cid, Set3dChaShow);
		}
		nowFintingScore();
		setMarryStone();

		List<msg_marry_marryeqp> marryeqp = GameDataManager.marryData.marryeqp;
		
		// With no equipped ring the marry panel is closed and the ring and level parts are
		// skipped.
		if (marryeqp == null || marryeqp.Count <= 0) //无则退出
		{
			GUIManager.MarryPanel.CloseUI();
			return;
		}
		// Only the first equipped ring's tpid is shown.
		SetRingShow((int)marryeqp[0].tpid);
		_toMarry.ReflshMarryLvl(_marryInfoData);
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_refreshMarryPlane", 1);
	}

	public void RefreshMarryInfoData(s2c_marry_res data)
	{
		// The data is always stored. The couple hall is re-rendered only when the panel is visible
		// on page 0, so other pages use the new data on their next refresh.
		_marryInfoData = data;
		if (GUIManager.MarryPanel.gameObject.activeInHierarchy
           && _curRadio == 0)
		{
			OpenMarryInfo() ;
			setInteractInfo();
		}
	}
	
	public void OpenMarryInfo(int radio = 0)
    {
		// The level info is requested only if more than 60 seconds have passed since the last
		// call. The stamp is updated on every call, so opens at 5000, 5030 and 5080 request only
		// at 5000; each later open is within 60 seconds of the one before. The stamp starts at 0,
		// so the first call always requests.
		int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
		if (curtm - _chekOpenTime > 60)
		{
			GameDataManager.marryData.GetMarrylevelInfo();
		}
		_chekOpenTime = curtm;
        marryInfoOpenCallBack(radio);
    }

	public void CloseMarry()
    {
        CloseUI();
    }


	//打开结婚信息界面，检查当前的开启的菜单项
	void marryInfoOpenCallBack(int radio)
    {
		// Shows the married background, loads the log on the first open, sets the interaction
		// buttons, then renders the chosen page.
		MarriedBg.SetActive(true);
		if (_firstOpenMarryInfo)
		{
			reflshLogInfo(_marryInfoData); 
		}
		setInteractInfo(); //根据互动自己设置互动面板具体按钮
		refleshRadio(radio);
	}

	
	void Set3dChaShow(uint cid,s2c_query_ply_info_res data)
	{
		// The callback is ignored unless it answers for the current mate's cid; this also needs
		// _marryInfoData and its mate to be set.
		if (cid == _marryInfoData.mate.cid)
		{
			RoleInfo rinfo = PlayerManager.characterInfo;
			charaInfo pinfo = new charaInfo ();
			pinfo.sex = rinfo.sex;
			pinfo.carr = rinfo.carr;
			// Both models' clothing ids come from GetEduTpid on the equipped edu item's id and
			// line, and the weapon id comes from edu_weapon.
			pinfo.clothid = CfgDatabase.clientGeneralConfig.GetEduTpid(rinfo.edu_equip.id, rinfo.edu_equip.line);
			pinfo.weapoinid = (int)rinfo.edu_weapon.id;
			pinfo.Name = PlayerManager.characterInfo.name;

			charaInfo oinfo = new charaInfo ();
			oinfo.sex = data.sex;
			oinfo.carr = (int)data.carr;
			oinfo.clothid = CfgDatabase.clientGeneralConfig.GetEduTpid(data.edu_equip.id, data.edu_equip.line);
			oinfo.weapoinid = (int)data.edu_weapon.id;
			oinfo.Name = data.name;
			MarryName = data.name;
			_toMarry.Set3DChaShow (pinfo,oinfo);
			_toMarry.OnSetHeadSprit(data.sex, data.carr, data.name);
		}
	}

	public string GetMarryName ()
	{
		// Unmarried players get an empty name even when an earlier mate name is still stored.
		if (PlayerManager.characterInfo.marryid > 0)
		{
			return MarryName;
		}
		return "";

	}

	//结婚界面回调
	public void marryInfoEventCallBack(string msg, UnityEngine.Object data = null)
    {
		List<Variant> showarr = new List<Variant>();
		int type;
        switch(msg)
        {
        case "btn_lovers_trans":
            // _istrans is initialised true and this class never changes it.
            if (_istrans)
            {
				// The next allowed time is written only when a teleport is accepted, to 60 seconds
				// after now.
				int nextTransTime = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "trans");
				var curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
                if (curtm >= nextTransTime)
                {
                    PlayerPrefs.SetInt(PlayerManager.characterInfo.cid + "trans", curtm+60);
                    transToLovers();
                }
                else
                {
                    string txt = SystemManager.database.GetLanguagePark("marry", "moretrans");
                    UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                }
            }
            break;
        case "btn_lovers_whisper":
			if (_marryInfoData == null)
			{
				return;
			}
			GUIManager.chattingroomPanel.ShowPad(true);
			// Opens chat with the input prefilled as "/" + the mate name + a space.
			GUIManager.chattingroomPanel.UIInputText.value = "/" + MarryName + " ";
			UIToolTipManager.Instance.SetToolTipsHide();
            break;
        case "btn_lovers_team":
			if (_marryInfoData == null)
			{
				return;
			}
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "MarryTeam"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
            break;
        case "btn_lovers_logs":
			if (_marryInfoData == null)
			{
				return;
			}
			// The log page opens only when the server data holds at least one log entry.
			if (_marryInfoData.dlglog.Count <= 0 )
			{
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "NoLog"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
            _logPage.OpenLog();
            break;
        case "btn_look":
			if (_marryInfoData == null)
			{
				return;
			}
			RemotePlayerManager.Instance.GetPlayerInfoByCid (_marryInfoData.mate.cid, GUIManager.RoleInfoPanel.setVlaue, 1, false, false);
			break;
		case "entermarrylvl":
			// Needs _curLvlConf to have been set by GetLeftTime or reflshlvlmissInfo.
			GameDataManager.levelData.enter_scritp((uint)_curLvlConf.ltpid, 0, _curLvlConf.diff);
			break;
        case "change":
			// The clicked object's name is the ring id; Convert.ToUInt32 throws on a non-numeric
			// name.
			GameDataManager.marryData.ChangeRing(Convert.ToUInt32(((GameObject)data).name));
            break;
        }
    }

	//亲密度升级
	public void isUpdata()
	{
		// Same next-level rule as GetMayyRed. When it returns the current level, the player is at
		// the top and gets the max-level message.
		int curlvl = _marryInfoData.lvl;
		int upLvl = (marrylvlconf.Count != curlvl && marrylvlconf[curlvl]  != null ? curlvl + 1 : curlvl);
		if (upLvl == curlvl)//满级
		{
			string str = SystemManager.database.GetLanguagePark("marry", "hightlvl");
			UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}

		// Only the first cost item is checked, and a level with no cost skips the item test.
		if (marrylvlconf[upLvl - 1].cost.Count > 0)
		{
			int itmtpid = marrylvlconf[upLvl - 1].cost[0].itm.data[0].id;
			int curcnt = getBagItemCount(itmtpid);
			int needcnt = marrylvlconf[upLvl - 1].cost[0].itm.data[0].cnt;
			if (curcnt < needcnt)
			{
				string txt = SystemManager.database.GetLanguagePark("marry", "stonenoengh");
				UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
		}
		// The upgrade request is sent only when intimacy pt has reached the next level's pt;
		// otherwise a message is shown.
		if (_marryInfoData.pt >= marrylvlconf[upLvl-1].pt)
		{
			GameDataManager.marryData.UpLoversLvl();
		}
		else
		{
			string txt = SystemManager.database.GetLanguagePark("marry", "Fated");
			UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
		}

	}

	//设置互动信息
	void setInteractInfo()
    {
		if (_marryInfoData == null)
		{
			return;
		}
		// One display row is built for each non-null interaction config entry, in the config's
		// ValueList order.
		List<cfg_general_marrydlg> data = CfgDatabase.svrGeneralConfig.GetMarrydlg().ValueList;
		if (_interactArr == null)
		{
			_interactArr = new List<Variant>();
		}
		_interactArr.Clear();
		List<Variant> showarr = new List<Variant>();
		List<msg_marry_dlg_cnts> logInfo = new List<msg_marry_dlg_cnts>();
		if (_marryInfoData != null)
		{
			logInfo = _marryInfoData.dlg_cnts;
		}
		for (int i = 0; i < data.Count; i++)
        {
			cfg_general_marrydlg cfgData = data[i];
			if (cfgData == null)
			{
				continue;
			}
            Variant interact = new Variant();
			int useCnt = 0;
            int alignMaxCnt = cfgData.dalycnt;
			interact["id"] = cfgData.id;
            // The day's use count comes from the first dlg_cnts entry with a matching dlgid; with
            // no entry it stays 0.
            for (int t = 0; t < logInfo.Count; t++ )
			{
				msg_marry_dlg_cnts vinfo = logInfo[t];
				if (vinfo.dlgid == cfgData.id )
				{
					useCnt = (int)vinfo.cnt;
					break;
				}
			} 
			// The entry is marked as capped once uses reach dalycnt; with dalycnt 0 it is always
			// capped.
			bool reachedCap = useCnt >= alignMaxCnt;
			string txt = string.Empty;
            int count = 0;
			
			// The currency is chosen in priority order gold, then bndyb, then yb. Each setCur call
			// overwrites the one before, so the last entry of a given currency sets the ToMarry
			// value.
			if (cfgData.gold > 0)
            {
                txt = SystemManager.database.GetLanguagePark("ui_text", "Interact_costgold");
                count = cfgData.gold;
				_toMarry.setCurbndGold(count);
            }
			else if(cfgData.bndyb > 0)
			{
				txt = SystemManager.database.GetLanguagePark("ui_text", "Interact_costbndyb");
				count = cfgData.bndyb;
				_toMarry.setCurbndYb(count);
			}
			else if (cfgData.yb > 0)
			{
				txt = SystemManager.database.GetLanguagePark("ui_text", "Interact_costyb");
				// The yb price rises with use: yb + useCnt * addyb. With yb 10, addyb 5 and two
				// uses it is 20; without addyb it stays at yb.
				if (useCnt == 0)
				{
					count = cfgData.yb;
				}
				else
				{
					if (cfgData.addyb > 0)
					{
						count = cfgData.yb + useCnt * cfgData.addyb;
					}
					else
					{
						count = cfgData.yb;
					}
				}
				_toMarry.setCurYb(count);
			}
			var cost = DebugTrace.Printf(txt, new string[] { count.ToString() });

			// Every entry goes into showarr, regardless of the limit on _interactArr below.
			showarr.Add(APP.createGroup (new object[]{"desc",cost,"state",reachedCap}));

			// _interactArr is cleared on every call. Entries are added only while it holds 3 or
			// fewer, so it stops growing at 4.
			if (_interactArr.Count <= 3)
			{
				interact["costDesc"] = cost;
                txt = SystemManager.database.GetLanguagePark("ui_text", "Interact_showtips" + "_" + cfgData.id);
				// The tip text fills three slots: addpt, the computed price and dalycnt.
				cost = DebugTrace.Printf(txt, new string[] { "" + cfgData.addpt, "" + count, "" + cfgData.dalycnt });
				interact["tips"] = cost;
				_interactArr.Add(interact);
			}
        }
		_toMarry.SetInteractInfo(showarr, _interactArr);
    }

	//设置当前戒指的显示   男性左侧 女性右侧
	public void SetRingShow (int tpid)
	{
		// Skipped while the couple hall page is hidden, and _marryInfoData must be set when it is
		// not.
		if (!ToMarryPage.activeInHierarchy)
		{
			return;
		}
		var txt = SystemManager.database.GetLanguagePark("itemname", tpid.ToString());
		if (_marryInfoData.mate != null)
		{
			// Nothing is shown without a mate; the mate's iswife flag and the ring tpid are passed
			// on.
			_toMarry.SetRingShow(_marryInfoData.mate.iswife, tpid);
		}
	}
	
	public void setBoxItemShow()
	{
	}
	
	//亲密度界面，传送按钮，   传送到对方的所在的场景
	void transToLovers()
	{
		// Refused while inside a level.
		if(GameDataManager.levelData.in_level)
		{
			string str = SystemManager.database.GetLanguagePark("mission_manager", "t_cantTrans");
			UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		// The auto-play AI is stopped before the teleport request is sent.
		PlayController.Instance.components.aiMgr.stop();
		GameDataManager.marryData.TransToLovers(0);
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_transToLovers", 1);
	}

	void transProcess(int tm)
	{
	}

	//根据获取到的数据，刷新当前界面的的数据
	public void reflshLogInfo(s2c_marry_res logObj)
	{
		// Null data leaves both first-open flags unchanged.
		if (logObj == null)
		{
			return;
		}
		// Cleared even when the panel is hidden, so marryInfoOpenCallBack will not load the log
		// again. _isfirstopenlog stays true until a visible load.
		_firstOpenMarryInfo = false;
		if(GUIManager.MarryPanel.gameObject.activeInHierarchy)
		{
			if (_isfirstopenlog)
			{
				_isfirstopenlog = false;
				for(int i = 0;i < logObj.dlglog.Count;i++)
				{
					msg_marry_dlglog temobj = logObj.dlglog[i];
					// Each log entry's mate is overwritten on the message object itself before it
					// is cached.
					temobj.mate=logObj.mate;
					_logCache.Add(temobj);
				}
				// Only the first load sorts, ascending by tm. Later loads keep the server order
				// and take the mate from _marryInfoData.
				_logCache.Sort((small, big) => { return small.tm.CompareTo(big.tm); });
				_logPage.SetLog(_logCache);
			}
			else
			{
				_logCache = new List<msg_marry_dlglog>();
				for(int i = 0;i < logObj.dlglog.Count;i++)
				{
					msg_marry_dlglog temobj = logObj.dlglog[i];
					temobj.mate=_marryInfoData.mate;
					_logCache.Add(temobj);
				}
				_logPage.SetLog(_logCache);
			}
		}
	}


	//计算当前属性战力值
	public void nowFintingScore()
	{
		int score = 0;
		if (_marryInfoData == null)
		{
			return;
		}
		int curlvl = _marryInfoData.lvl;
		// Here nextLvl is an index: curlvl when an entry exists at that index, otherwise curlvl -
		// 1. With Count 10, lvl 3 gives index 3 (level 4's pt) and lvl 10 gives index 9, so at the
		// top the bar target is the current level's pt.
		int nextLvl = (marrylvlconf.Count > curlvl && marrylvlconf[curlvl] != null ? curlvl : curlvl-1);
		// Reads index curlvl - 1, so lvl must be at least 1.
		Dictionary<string,int> nowData = UIUtility.getAttData(marrylvlconf[curlvl - 1].att[0].ToVariant());
		// The score adds the combat value of the current level's attributes and, below, of the
		// first equipped ring's config attributes.
		score += UIUtility.GetAttToCombpt(nowData);
		List<msg_marry_marryeqp> marryeqp = GameDataManager.marryData.marryeqp;
		if (marryeqp != null && marryeqp.Count > 0)//当前有戒指
		{
			var confdata = CfgDatabase.svrGeneralConfig.GetRingDataWithTpid((int)marryeqp[0].tpid);
			var eqpdata = UIUtility.getAttData(confdata.ToVariant());

			score += UIUtility.GetAttToCombpt(eqpdata);
		}
		var nowdata = getAtt(marrylvlconf[curlvl - 1].att[0]);
		Variant curInfo = APP.createGroup(new object[] { "nowlvl", nowdata, "nowpt", _marryInfoData.pt, "nowneedpt", marrylvlconf[nextLvl].pt, "score", score });

		_toMarry.setcurPropertyInfo(curInfo);
		// The next-level panel is always refreshed right after the current one.
		nextFintingScore();

	}

	//计算下一级属性差值
	public void nextFintingScore()
	{
		int score = 0;
		if (_marryInfoData == null)
		{
			return;
		}
		int curlvl = _marryInfoData.lvl;
		int nextLvl;
		// Returns without updating the next-level panel when there is no entry at index curlvl,
		// which describes the next level.
		if (curlvl >= 0 && curlvl < marrylvlconf.Count && marrylvlconf[curlvl] != null)
		{
			nextLvl = curlvl + 1;
		}
		else
		{
			return;
		}
		Variant nowatt = marrylvlconf[curlvl - 1].att[0].ToVariant();
		Variant nextatt = marrylvlconf[nextLvl - 1].att[0].ToVariant();
		// For each key present in both levels the next value becomes the difference: atk 100 then
		// 150 gives 50. Keys only in the next level keep their full value. The score stays 0.
		for (int i = 0; i < nowatt.StrKeys.Count; i++)
		{
			string nowkey = nowatt.StrKeys[i];
			for (int j = 0; j < nextatt.StrKeys.Count; j++)
			{
				if (nowkey == nextatt.StrKeys[j])
				{
					nextatt[nowkey] = nextatt[nowkey]._int - nowatt[nowkey]._int;
					break;
				}
			}
		}
		var nextdata = getNextAtt(nextatt);
		Variant nextInfo = APP.createGroup(new object[] { "nowlvl", nextatt, "nextlvl", nextdata, "score", score });
		_toMarry.setnextPropertyInfo(nextInfo);
	}

	public Variant getAtt(cfg_att_base atts, int percent = 100, bool toint = false)
	{
		// Each attribute's index is its position in the att_sort list. A name not in the list gets
		// Count + 1 and sorts last. With no list, index is never changed and every entry keeps 0.
		var sortdata = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
		Variant maparr = new Variant();
		int i = 0;
		int index = 0;
		for (i = 0; i < atts.datas.Count; i++)
		{
			string tpstr = atts.datas[i].tpStr;
			if (sortdata != null)
			{
				for (int m = 0; m < sortdata.Count; m++)
				{
					if (tpstr == sortdata[m])
					{
						index = m;
						break;
					}
					index = sortdata.Count+1;
				}
			}

			// The raw value goes through ChangeThousandToHundred before display.
			var numstr = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(tpstr.ToString() ,atts[tpstr]).ToString();
			var descstr = SystemManager.database.GetLanguagePark("wuxun_att_name", tpstr);
			// A localized name containing "%" loses its last character and the number gains a "%":
			// a name ending "%" with value 5 becomes the name without it and "5%".
			if (descstr.IndexOf("%") > -1)
			{
				descstr = descstr.Substring(0, descstr.Length - 1);
				numstr = numstr + "%";
			}
			maparr.pushBack(APP.createGroup(new object[]{"desc", descstr, "tmpNum", numstr, "index", index }));
		}
		// The result is sorted ascending by index; entries with the same index may change order.
		maparr._arr.Sort((a, b) => { return a["index"]._int.CompareTo(b["index"]._int); });
		return maparr;
	}

	public Variant getNextAtt(Variant atts)
	{
		var sortdata = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
		
		Variant maparr = new Variant();
		int i = 0;
		int index = 0;
		for (i = 0; i < atts.StrKeys.Count; i++)
		{
			string tpstr = atts.StrKeys[i];
			if (sortdata != null)
			{
				for (int m = 0; m < sortdata.Count; m++)
				{
					if (tpstr == sortdata[m])
					{
						index = m;
						break;
					}
					index = sortdata.Count+1;
				}
			}
			// The same ordering as getAtt, but "desc" holds the converted number, not a localized
			// name.
			int attValue = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(tpstr.ToString() ,atts[tpstr]._int);
			maparr.pushBack(APP.createGroup(new object[]{"desc", attValue, "index", index }));
		}
		maparr._arr.Sort((a, b) => { return a["index"]._int.CompareTo(b["index"]._int); });
		return maparr;
	}
	
	public void changelodingbar(int pt,int nowpt)
	{
		if (!GUIManager.MarryPanel.gameObject.activeInHierarchy)
		{
			return;
		}
		int curlvl = _marryInfoData.lvl;
		// The bar target follows the next-level rule of GetMayyRed: next level's pt, or the
		// current level's at the top. _marryInfoData must be set.
		int nextLvl = (marrylvlconf.Count != curlvl && marrylvlconf[curlvl]  != null ? curlvl + 1 : curlvl);
		_toMarry.setptBar(APP.createGroup(new object[]{"nowneedpt", marrylvlconf[nextLvl - 1].pt, "nowpt", nowpt }));
	}
	
	public void setMarryStone()
	{
		// Skipped while the panel is hidden or no data is cached.
		if (!GUIManager.MarryPanel.IsShow())
		{
			return;
		}
		if (_marryInfoData == null)
		{
			return;
		}
		string str = SystemManager.database.GetLanguagePark("marry", "needitemeng");
		string strt = SystemManager.database.GetLanguagePark("marry", "needitem");
		string strlvl = SystemManager.database.GetLanguagePark("marry", "nextneedlvl");
		int curlvl = _marryInfoData.lvl;
		int nextLvl = (marrylvlconf.Count != curlvl && marrylvlconf[curlvl]  != null ? curlvl + 1 : curlvl);
		var curconf = marrylvlconf[nextLvl-1];
		// The level text shows the next level's attchk[0].min, the required character level.
		strlvl = DebugTrace.Printf(strlvl, new string[] { curconf.attchk[0].min.ToString() });
		if(curconf.cost.Count > 0 && curconf.cost[0].itm.data.Count > 0)
		{
			List<cfg_general_itm> itms = curconf.cost[0].itm.data;
			int curcnt = getBagItemCount(itms[0].id);
			int needcnt = itms[0].cnt;
			string cnttxt;
			// There are three outcomes: enough items uses the "needitemeng" text with the level
			// check, too few uses "needitem" with false, and no cost uses empty text with false.
			if (curcnt >= needcnt)
			{
				cnttxt = DebugTrace.Printf(str, new string[] { curcnt.ToString(), needcnt.ToString()});
				// At or above the requirement: a player exactly at attchk min gets true.
				bool levelEnough = PlayerManager.characterInfo.level >= curconf.attchk[0].min;
				// The level flag is computed only when enough items are held.
				_toMarry.setMarryStone(cnttxt, strlvl, levelEnough);
				return;
			}
			else
			{
				cnttxt = DebugTrace.Printf(strt, new string[] { curcnt.ToString(), needcnt.ToString()});
				_toMarry.setMarryStone(cnttxt, strlvl, false);
				return;
			}
		}
		_toMarry.setMarryStone(string.Empty, strlvl, false);
	}

	int getBagItemCount(int tpid)
	{
		return PlayerManager.bagPacks.GetItemCount(tpid);
	}

	// 显示结婚等级相关的活动信息
	public void reflshlvlmissInfo()
	{
		if(_marryInfoData == null)
		{
			return;
		}

		// The task tier follows the higher of the player's and the mate's couple levels, as in
		// GetLeftTime.
		int curlvl = _marryInfoData.lvl;
		int level = GameDataManager.marryData.getMatelvl();
		int maxlvl = curlvl <= level ? level : curlvl;
		var conf = CfgDatabase.clientGeneralConfig.GetMarryLevelInfos();
		_curLvlConf = CfgDatabase.clientGeneralConfig.GetCurlvlconf(maxlvl);

		List<Variant> curLvlItem = new List<Variant>();
		List<Variant> lvlitems = new List<Variant>();
		for (int i = 0; i< conf.Count ;i++ )
		{
			var vminfo = cfg_root_base.ObjToVariant(conf[i]);
			// Every node ends up with "lock" and "unlock" keys: "lock_" is copied into "lock", and
			// missing ones become empty strings.
			if (vminfo.ContainsKey("lock_"))
			{
				vminfo["lock"] = vminfo["lock_"];
			}
			if (!vminfo.ContainsKey("lock"))
			{
				vminfo["lock"] = "";
			}
			if (!vminfo.ContainsKey("unlock"))
			{
				vminfo["unlock"] = "";
			}
			lvlitems.Add(vminfo);
		}
		
		for (int i = 0; i< lvlitems.Count ;i++ )
		{
			var vminfo = lvlitems[i];
			// Nodes without a matching script config keep no "info".
			cfg_client_general_lvldiff_diff confl = CfgDatabase.clientGeneralConfig.GetScriptItem(vminfo["ltpid"]._int, vminfo["diff"]._int);
			if (confl == null)
			{
				continue;
			}
			vminfo["info"]=cfg_root_base.ObjToVariant(confl);
		}

		int len = lvlitems.Count;
		bool upAllSucess = true;
		int idx = 0;
		// The node whose diff matches the current tier gets state and show 1 and provides the
		// first award's item list. upAllSucess is cleared before its own check, so only earlier
		// nodes get "sucess". With diffs 1, 2, 3 and tier 2: node 1 succeeded, node 2 current,
		// node 3 neither. With no match idx stays 0 and every node is marked succeeded.
		for(int i = 0; i < len; i ++)
		{
			Variant vminfo = lvlitems[i];
			if(vminfo["diff"]._int == _curLvlConf.diff)
			{
				vminfo["state"] = 1;
				idx = i;
				vminfo["show"] = 1;
				curLvlItem = vminfo["info"]["awd"][0]["item"]._arr;
				upAllSucess = false;
			}
			else
			{
				vminfo["state"] = 0;
				vminfo["show"] = 0;
			}

			if (upAllSucess)
			{
				vminfo["sucess"] = true;
			}
		}
		_toLVL.showMarryLvl(curLvlItem); //界面
		_toLVL.SetDataArray(lvlitems, idx); //节点的数据，红点的处理
		reflshMissionCnt();
		reflshMissiontime(GameDataManager.marryData.marryLevelInfo());
	}
	
	public void reflshMissionCnt()
    {
		// Shows free and buy counts for the current tier's ltpid and diff, so _curLvlConf must
		// already be set.
		Variant cntinfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)_curLvlConf.ltpid, _curLvlConf.diff);

		string maybuy = SystemManager.database.GetLanguagePark("marry", "maybuy");
		string clkbuy = SystemManager.database.GetLanguagePark("marry", "clkbuy");
		_toLVL.showMissionCnt(APP.createGroup(new object[]{"ramcnt", cntinfo["free_cnt"],"rambuycnt", cntinfo["buy_cnt"],"buy", maybuy, "clkbuy", clkbuy }));
    }
	
	public void reflshMissiontime(List<msg_marry_marry_levels> arr)
	{
		// Runs only on the level page, and only when level data exists.
		if (arr == null || _curRadio != 1)
		{
			return;
		}
		
		string open = SystemManager.database.GetLanguagePark("marry", "open");
		string noopen = SystemManager.database.GetLanguagePark("marry", "noopen");
		string missionstate = SystemManager.database.GetLanguagePark("marry", "missionstate");
		string ramtime = SystemManager.database.GetLanguagePark("marry", "ramtime");
		int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
		for (int i=0; i < arr.Count; i++)
		{
			msg_marry_marry_levels vminfo = arr[i];
			if (vminfo.diff_lvl == _curLvlConf.diff)
			{
				cfg_level_lvl conf = CfgDatabase.svrLevelConfig.get_level_data(vminfo.ltpid);
				// Elapsed seconds since the active task was created, compared with the level's tm
				// in minutes. With tm 30 the window is 1800 s; created 600 s ago leaves 1200 s on
				// the countdown. Only the first entry matching the tier and still open is shown.
				int endtm = (int)(curtm - vminfo.createtm);
				if (endtm <= conf.tm * 60)
				{
					string txt = UIUtility.get_time((uint)(conf.tm*60 - endtm));
					_toLVL.showMissiontime(APP.createGroup(new object[]{"state", 1, "missionstate", missionstate, "isopen", open, "time", ramtime, "downtime", txt }));
					_isprocess = true;
					return;
				}
				
			}
		}
		if(_isprocess)
		{
			_isprocess = false;
		}
		// When no entry matches, or its window has ended, the closed state is shown.
		_toLVL.showMissiontime(APP.createGroup(new object[]{"state", 0, "missionstate", missionstate, "isopen", noopen }));
	}

	void clkVipBuy()
	{
		string txt = string.Empty;
		Variant cntinfo = GameDataManager.playerEnterData.GetLevelCntInfo((uint)_curLvlConf.ltpid, _curLvlConf.diff);
		// Buying is refused while free entries remain, and refused when no buy count is left.
		// Otherwise the script is entered with the fourth argument true.
		if (cntinfo["free_cnt"]._int > 0)
		{
			txt = SystemManager.database.GetLanguagePark("scriptenter", "nobuy");
			UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		if (cntinfo["buy_cnt"]._int <= 0)
		{
			txt = SystemManager.database.GetLanguagePark("scriptenter", "nobuycnt");
			UIToolTipManager.Instance.ShowPopTipMessage(txt, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			return;
		}
		GUIManager.ScriptEnter.ToEnterScript((uint)_curLvlConf.ltpid, 0, _curLvlConf.diff, true, false);
	}
    public void OpenDivorceSelect()
    {
		string str1 = SystemManager.database.GetLanguagePark("marry", "Divorce_1");

		// Confirming the dialog calls OpenDivorce, which replies true to the divorce.
		UIToolTipManager.Instance.ShowDialogTip(str1, OpenDivorce, null, true, "", "");
    }
	public void DivorForceSucess()
	{
		string str = SystemManager.database.GetLanguagePark("marry", "DivorceAgree");
		UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
	}
	public void DivorForceDefeated()
	{
		string str = SystemManager.database.GetLanguagePark("marry", "DivorceForce");
		UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
	}

	void OpenDivorce()
	{
		GameDataManager.marryData.ReplyDivorce(true);
	}
    void OpenfDisagreeDivorce()
    {
		GameDataManager.marryData.ReplyDivorce(false);
    }

	public void DivorceForce()
	{
		string str1 = SystemManager.database.GetLanguagePark("marry", "Divorceselect");
	}

	public void DisappearDivrce()
	{
		string str1 = SystemManager.database.GetLanguagePark("marry", "DisappearDivrce");
	}

	void openDivorceBox(string data)
    {
		// A "disappear" divorce needs at least lose_tm seconds since _lastlogoff. The data string
		// also serves as the language key describing the chosen divorce type.
		if ("disappear" == data)
		{
			int curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
			cfg_general_marryseek conf = CfgDatabase.svrGeneralConfig.GetMarryseek();
			int offInt = conf.lose_tm;
			if (curtm - _lastlogoff < offInt)
			{
				string empty = SystemManager.database.GetLanguagePark("marry", "disappearError");
				UIToolTipManager.Instance.ShowPopTipMessage(empty, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
				return;
			}
		}	
		string txt = SystemManager.database.GetLanguagePark("marry", "clickbox");
		string strt = SystemManager.database.GetLanguagePark("marry", data);
		txt = DebugTrace.Printf(txt, new string[]{strt});
		UIToolTipManager.Instance.ShowDialogTip(txt, () =>
		{
			opennextbox(data);
		}, null, true, "", "");
	}



	void opennextbox(string type)
	{
		// "agreement" applies for a divorce and leaves the panel open. "force" and "disappear"
		// call ForceDivorce with true and false and close the panel. Other types do nothing.
		if (type == "agreement")
		{
			GameDataManager.marryData.ApplyDivorce();
		}
		else if (type == "force")
		{
			GameDataManager.marryData.ForceDivorce(true);
			CloseMarry();
		}
		else if (type == "disappear")
		{
			GameDataManager.marryData.ForceDivorce(false);
			CloseMarry();
		}
	}


	public void OpenPoseMsg(object data = null)
	{
	}

	public void ReflushSweetlvl(s2c_marry_res sweet,bool lvlup = false)
    {
		// Skipped without sweet data or while the panel is hidden.
		if (sweet == null || !GUIManager.MarryPanel.IsShow())
		{
			return;
		}
		int perneed = CfgDatabase.clientGeneralConfig.GetCommonConfInt("cursweetlvl");

		// The sub-level is swlvl % perneed, with a remainder of 0 shown as 10. Grade is swlvl /
		// perneed + 1 above 10, and is lowered by one on multiples of 10 other than 10. With
		// perneed 10: swlvl 23 gives grade 3, sub 3; swlvl 20 gives grade 2, sub 10; swlvl 10
		// gives grade 1, sub 10; and 0 gives grade 1, sub 0.
		int cursubnum = (sweet.swlvl % perneed) != 0 ? (sweet.swlvl % perneed) : 10;
		if(sweet.swlvl == 0)
		{
			cursubnum = 0;
		}
		int curgrande = sweet.swlvl > 10 ? (sweet.swlvl / perneed) + 1 : 1;
		if (cursubnum > 0 && cursubnum % 10 == 0)
		{
			if (sweet.swlvl != 10)
			{
				curgrande--;
			}
		}

		int curlevel = sweet.swlvl;
		var taname = "";

		// The shared bonus uses the lower of the two partners' sweet levels; a missing
		// sweet_total_lvl entry shows 0.
		int lvl = sweet.swlvl >= sweet.mateswlvl ? (int)sweet.mateswlvl : sweet.swlvl;

		uint exval = 0;
		if (sweet_total_lvl.ContainsKey(lvl))
		{
			exval = (uint)sweet_total_lvl[lvl].per;
			taname = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "curper"), new string[] { exval.ToString() });
		}
		else
		{
			taname = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "curper"), new string[] { exval.ToString() });
		}
		var nextper = "";
		// The level is raised to at least 1 before looking one grade ahead. With lvl 5 and perneed
		// 10 the key is 15 and nextgrade is 14 / 10 + 1 = 2.
		if(lvl <= 0)
		{
			lvl = 1;
		}
		if (sweet_total_lvl.ContainsKey(lvl + perneed))
		{
			int nextgrade = (lvl + perneed - 1) / perneed + 1;
			nextper = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "nexrper"), new string[] { sweet_total_lvl[lvl + perneed].per.ToString(), nextgrade.ToString() });
		}

		_toHeart.SetPercent(taname, nextper, SystemManager.database.GetLanguagePark("ui_text", "descstr"));
		_toHeart.SetGradeHearts(cursubnum, lvlup);
		// The mate's grade is (mateswlvl - 1) / perneed + 1: 20 gives 2, and 0 gives 0.
		int temlvl = sweet.mateswlvl > 0 ? ((int)sweet.mateswlvl - 1) / perneed + 1 : 0;
		_toHeart.SetMyGrade(SystemManager.database.GetLanguagePark("ui_text", "myatt") + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "gradeprt"), new string[] { curgrande.ToString() }));
		_toHeart.SetTAGrade(SystemManager.database.GetLanguagePark("ui_text", "taratt") + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "gradeprt"),new string[]{ temlvl.ToString() }));
		_toHeart.SetCurGrade(curgrande);
		_toHeart.SetCurLevel(cursubnum);
		_toHeart.SetCurLevelStr(curlevel);
		int nextlvl;
		// At the last configured level the next level is 0, its display is hidden, and the point
		// target becomes 0.
		if (sweetlvlconf.ContainsKey(curlevel + 1))
		{
			nextlvl = curlevel + 1;
		}
		else
		{
			nextlvl = 0;
			_toHeart.HideNextLevel();
		}

		_toHeart.SetNextLevelStr(nextlvl);
		if (sweetlvlconf.ContainsKey(nextlvl))
		{
			_toHeart.SetSweetPt(sweet.swpt, sweetlvlconf[nextlvl].pt);
		}
		else
		{
			_toHeart.SetSweetPt(sweet.swpt, 0);
		}
		
		uint upLv = 0;
		if (sweetlvlconf.ContainsKey(nextlvl))
		{
			if (sweetlvlconf[nextlvl].attchk.Count > 0)
			{
				// The required couple level comes from the "marry_lv" check, using "equal" before
				// "min"; when several entries match, the last one wins.
				for (int j = 0; j < sweetlvlconf[nextlvl].attchk.Count;j++)
				{
					cfg_attchk_base vminfo = sweetlvlconf[nextlvl].attchk[j];
					if (vminfo.name == "marry_lv")
					{
						if (vminfo.ContainsKey("equal"))
						{
							upLv = (uint)vminfo.equal;
						}
						else if (vminfo.ContainsKey("min"))
						{
							upLv = (uint)vminfo.min;
						}
					}
				}
			}
		}
		if (upLv > 0)
		{
			int perGrade = CfgDatabase.clientGeneralConfig.GetCommonConfInt("curlvl");
			// Splits the required couple level into a grade and a sub-level for the text lookups.
			// With perGrade 10: upLv 23 gives 3 and 3, and upLv 20 gives 2 and 10.
			int lvl3 = ((int)upLv - 1) / perGrade + 1;
			// The same split as above gives the sub-level part; with upLv 20 and perGrade 10 it is
			// 10.
			int lvl4 = ((int)upLv - 1) % perGrade + 1;
			
			uint curlvlinfo;
			// With no marry data the couple level counts as 1 in the requirement check.
			if (_marryInfoData == null)
			{
				curlvlinfo = 1;
			}
			else
			{
				curlvlinfo = (uint)_marryInfoData.lvl;
			}
			
			// canup and the green colour both need the couple level at or above upLv; below it the
			// text is red.
			bool canup = curlvlinfo >= upLv;
			_toHeart.SetCanUp(canup);
			var txtcolor = curlvlinfo < upLv ? "[ff0000]" : "[00ff00]";

			_toHeart.SetNeedSweetlvl(txtcolor + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "marrystr"),new string[]{SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_level_"+lvl3), SystemManager.database.GetLanguagePark("mdlg_chainfo", "tips_level_"+lvl4)}));
		}
		else
		{
			_toHeart.SetNeedSweetlvl("");
		}

		int combat = 0;
		// Only these seven attribute keys are displayed, and any other key from the config is
		// dropped.
		var attinfo = new Dictionary<string, int>();
		attinfo.Add("atk_in_add", 0);
		attinfo.Add("def_in_add", 0);
		attinfo.Add("hp_in_add", 0);
		attinfo.Add("atk_rate_in_add", 0);
		attinfo.Add("miss_rate_in_add", 0);
		attinfo.Add("extra_add_all_atk_val", 0);
		attinfo.Add("extra_sub_all_atk_val", 0);

		if (sweet.swlvl > 0)
		{
			// With swlvl above 0, sweetlvlconf must hold that level, or the lookup fails.
			Variant nowatt = sweetlvlconf[sweet.swlvl].att[0].ToVariant();
			var attdata = UIUtility.getAttData(nowatt);
			combat = UIUtility.GetAttToCombpt(attdata);
			foreach (var e in attdata)
			{
				var tpstr = e.Key;
				if (attinfo.ContainsKey(tpstr))
				{
					// Values are stored after ChangeThousandToHundred, which is the same scale the
					// next-level difference uses below.
					attinfo[tpstr] = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(tpstr, nowatt[tpstr]._int);
				}
			}
			
		}
		// A copy is taken so the next-level differences do not overwrite the current values.
		var attinfo2 = new Dictionary<string, int>(attinfo);
		if (nextlvl > 0)
		{
			// sweet.swlvl + 1 equals nextlvl here, because nextlvl > 0 only when curlevel + 1 exists
			// in sweetlvlconf.
			Variant nextatt = sweetlvlconf[sweet.swlvl + 1].att[0].ToVariant();
			Dictionary<string, int> attdata = UIUtility.getAttData(nextatt);
			foreach (var e in attdata)
			{
				var tpstr = e.Key;
				if (attinfo2.ContainsKey(tpstr))
				{
					// Each shown key becomes next value minus current value; at the top level
					// every difference is shown as 0.
					attinfo2[tpstr] = (int)CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(tpstr, nextatt[tpstr]._int) - attinfo2[tpstr];
				}
			}

		}
		else
		{
			attinfo2 = new Dictionary<string, int>();
			attinfo2.Add("atk_in_add", 0);
			attinfo2.Add("def_in_add", 0);
			attinfo2.Add("hp_in_add", 0);
			attinfo2.Add("atk_rate_in_add", 0);
			attinfo2.Add("miss_rate_in_add", 0);
			attinfo2.Add("extra_add_all_atk_val", 0);
			attinfo2.Add("extra_sub_all_atk_val", 0);
		}

		_toHeart.SetAttsinfo(attinfo, sweet.swpt, combat, attinfo2);
    }

	public void OpenSendFlower()
	{
		List<uint> flowers = getFlowers();

		// No panel opens when no flower qualifies.
		if (flowers == null || flowers.Count <= 0)
		{
			return;
		}
		Variant flowerData = new Variant();
		_sendFlowers.OpenFlowerPanel(flowers, GetMarryName());
	}

	//获取礼盒配置的鲜花列表数据
	List<uint> getFlowers()
	{
		// Returns null when "floweritems" is missing or empty, and OpenSendFlower treats that as
		// nothing to send.
		List<int> itms = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("floweritems");
		if (itms == null || itms.Count <= 0)
		{
			return null;
		}
		List<uint> itmTpids = new List<uint>();
		itmTpids = new List<uint>();
		for (int j = 0; j < itms.Count; j++)
		{
			var iteminfo = CfgDatabase.svrItemConfig.get_item_conf(Convert.ToUInt32(itms[j]));
			if(iteminfo == null)
			{
				continue;
			}
			// Items without an "ignoremate" key are listed only for married players; items with it
			// are listed for everyone.
			if (!iteminfo.ContainsKey("ignoremate"))
			{
				if (PlayerManager.characterInfo.marryid <= 0)
				{
					continue;
				}
			}
			itmTpids.Add(Convert.ToUInt32(itms[j]));
		}
		
		// The hot item is added by one of two routes: the active discount entry when one exists,
		// otherwise "flowerhotitem" only if the bag holds at least one.
		if (_hotdata != null)
		{
			itmTpids.Add(_hotdata.tpid);
		}
		else
		{
			uint itm = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("flowerhotitem");
			if (itm > 0)
			{
				var itemCount = PlayerManager.bagPacks.GetItemCount((int)itm);
				if (itemCount > 0)
				{
					itmTpids.Add(itm);
				}
			}
		}
		return itmTpids;
	}

	void flowerEventCB(string type, Variant data = null)
	{
	}

	public void hotSellRefresh()
	{
		// Without market data a request is sent and the method returns; it has to be called again
		// once the data is there.
		NetSocket.Request.s2c_get_dbmkt_itm_res vinfo = GameDataManager.itemData.get_dbmkt_itm1();
		if (vinfo == null)
		{
			GameDataManager.itemData.get_dbmkt_itm();
			return;
		}
		uint itm = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("flowerhotitem");
		if (itm <= 0)
		{
			return;
		}
		cfg_var_base iteminfo = CfgDatabase.svrItemConfig.get_item_conf(itm);
		if(iteminfo == null)
		{
			return;
		}
		// Only the first market entry with the hot tpid is checked.
		for (int i = 0; i < vinfo.itms.Count; i++)
		{
			var iobj = vinfo.itms[i];
			if (itm == iobj.tpid)
			{
				if (iobj.stm > 0)
				{
					var curtm = (int)(NetSocket.Connection.cur_server_tm / 1000);
					// The discount is active strictly between stm and stm + estm. With stm 1000
					// and estm 3600 that is server seconds 1001 to 4599.
					if (iobj.stm < curtm && iobj.stm+iobj.estm > curtm)//打折之间中
					{
						_hotdata = iobj;
					}
				}
				break;
			}
		}
	}

	/// <summary>
	/// Every access fetches the list from CfgDatabase again. Index n describes couple level n + 1,
	/// which is why callers subtract one.
	/// </summary>
	private List<cfg_general_marrylvl> marrylvlconf
	{
		get
		{
			return CfgDatabase.svrGeneralConfig.GetMarrylvl();
		}
	}

	/// <summary>
	/// Keyed by sweet level itself, not by index, so level 0 and the last level + 1 are checked
	/// with ContainsKey.
	/// </summary>
	private cfg_general_sweetlvl_dict sweetlvlconf
	{
		get
		{
			return CfgDatabase.svrGeneralConfig.GetSweetlvl();
			
		}
	}

	private cfg_general_sweet_total_lvl_dict sweet_total_lvl
	{
		get
		{
			return CfgDatabase.svrGeneralConfig.GetSweetTotallvl();
		}
	}

	private cfg_general_floweract flowerActConf
	{
		get
		{
			return CfgDatabase.svrGeneralConfig.GetFlowerAct();
		}
	}
	
	public void SetLovetree()
	{
		// Tree data is applied only while the love tree page is selected.
		if (_curRadio == 4)
		{
			lovetree.SetData();
		}
	}
}
