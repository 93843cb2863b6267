/*
 * Runs a team panel where the player picks a group dungeon target: none, or one of four categories
 * kept in levelState as 1 to 4. It checks the player's level or carrlvl against level config to
 * choose the matching ltpid, and lists posted teams filtered to that target. Outside callers pass
 * team data in through public methods such as set_teammates, get_publish_team, SetNowServCopyltpid
 * and AskTeamBack. These update shared fields (_selfTeamMates, CopyTpid, NowServCopyTpid, ctop,
 * diff_lvl, minPly), and the view is redrawn by setTitleMsg, SetTeamTeamData and
 * _setTeamPanelInfo. SvrLevelData must run before any request that sends CopyTpid, ctop and
 * diff_lvl, because it is where those fields are filled from config. OnClickEnterLevel asks the
 * team data object for the team condition. AskTeamBack then either calls enterLevel, which sends
 * c2s_create_lvl and a chat line, or starts a 10-second countdown.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using Cross;
using System;
using System.Runtime.InteropServices;
using XLua;

/// <summary>
/// XLua attribute that marks the class so XLua can replace its methods from Lua at runtime.
/// </summary>
[Hotfix]
public class TeamScript : PadBase
{
	/// <summary>
	/// Timer intervals are in milliseconds: 1000 * 60 * 2 = 120000 ms between member info
	/// refreshes, and 300000 ms for UPDATE_TM. A page index of -1 means no page is chosen yet, so
	/// _changeTog does nothing until ShowPad or initTeamPanel sets a page.
	/// </summary>
	public TeamScript()
	{
		_update_teamMbInfo_tmspace = 1000 * 60 * 2;
		_CurPageIndex = -1;
		diff_lvl = 1;
		SelectCurrentType = -1;
		_applyTeamArr = new List<team_join_reqs>();
		_pubedTeamArr = new List<team_info>();
		UPDATE_TM = 1000 * 60 * 5;
		_isFirstOpenTeamInfo = true;
	}

	private const int _maxTeamMemberNum = 10;
	public GameObject TeamPrefab;
	public Transform TeamPrefabList;
	public GameObject teampage;
	/// <summary>
	/// SetIsAddTeam switches these two as a pair, so one is active and the other hidden.
	/// </summary>
	public GameObject youdui;
	public GameObject wudui;
	/// <summary>
	/// _changeTog turns on only the toggle at index 0, and only when the current page is 1.
	/// </summary>
	public UIToggle[] wuduiToggles;
	public UILabel copyName;
	public UILabel copyNum;
	/// <summary>
	/// SetFbLv writes one label per entry of its config list, using the same index j, so this array
	/// needs at least as many labels as that list has entries.
	/// </summary>
	public UILabel[] limitLabels;
	public UIToggle _receiveApply;
	public GameObject receiveApply;
	public GameObject CreatTeamBtn;
	public GameObject QuitTeamBtn;
    public GameObject recruitBtn;
    public GameObject enterCopyBtn;
	public GameObject applyBtn;
	public GameObject applyRed;
    public GameObject TeamTeamObj;
    public Transform teamTeamLis;
    public GameObject teamTeamItem;//无队伍显示
	public GameObject noLabel;
	public UILabel timer;
	public GameObject enterCopyBtnGray;//副本进入倒计时按钮
	public GameObject helpTips;

	public UILabel[] uilables;
	public UILabel[] uilabels2;
	public UIPopupList targetSwitch;
	public UITexture Bg;

	/// <summary>
	/// set_teammates runs the throttled _onRefreshTeamPanel only while this is false, then sets it
	/// true.
	/// </summary>
	bool _isRegProcess = false;
	/// <summary>
	/// Server time in ms at which _shouldUpdateTeamMbInfo next returns true; starting at 0 lets the
	/// first check pass.
	/// </summary>
	long _update_teamMbInfo_tm = 0;
	long _update_teamMbInfo_tmspace;
	int _CurPageIndex;
	TimerHandler _timerHandle;
	/// <summary>
	/// Also set to 0 by OnSwitchTarget to mean no target. SvrLevelData uses it as the config
	/// category, and enterLevel uses it to pick the announcement text.
	/// </summary>
	int levelState;//1 经验；2 宝石；3 法宝；4 时装
	/// <summary>
	/// Written by SetNowServCopyltpid and cleared by SetLeave_teamData. Comparing it with CopyTpid
	/// tells setTitleMsg and SetTeamTeamData whether the team's dungeon matches the local choice.
	/// </summary>
	int NowServCopyTpid;//队伍加入副本
	bool isExit = false;//true退出还未创队伍 
	bool hasCnt = false;//是否有进入次数
	int uimax = 0;
	/// <summary>
	/// The locally chosen ltpid. SvrLevelData sets it when a tier fits the player; it goes back to
	/// 0 for the no-target choice, in OnDisable and in SetLeave_teamData.
	/// </summary>
	int CopyTpid = 0;
	/// <summary>
	/// Stamina cost taken from cost_ch.tp of the chosen difficulty. It is sent with team requests,
	/// and teamCreat only sets cost_tp when this is non-zero.
	/// </summary>
	int ctop = 0;
	/// <summary>
	/// Minimum player count from level config. enterLevel compares the team size with it, and
	/// setTitleMsg shows it in copyNum.
	/// </summary>
	int minPly = 0;
	uint diff_lvl = 1;//组队难度级别
	/// <summary>
	/// Level range text built by SvrLevelData. openSendTeamMsg puts it before the dungeon name in
	/// the default recruit message.
	/// </summary>
	string sendStrmsg;
	/// <summary>
	/// Written by each loop pass of SvrLevelData. SetFbLv declares locals with the same names, so
	/// it does not touch these fields.
	/// </summary>
	int min;
	int max;
	/// <summary>
	/// Set by SetSelectCopMap and read by _openPanlLogic; values 0 to 3 stand for levelState 1 to
	/// 4.
	/// </summary>
	int SelectCurrentType = -1;
	/// <summary>
	/// One-shot flag: _openPanlLogic runs the stored selection once and then clears it.
	/// </summary>
	bool SelectCopMap = false;
	/// <summary>
	/// Member list handed in by set_teammates and kept as the same reference. It is null until
	/// then, and changeAllTeamMate replaces it with an empty list.
	/// </summary>
	List<team_teammate> _selfTeamMates;
	List<team_join_reqs> _applyTeamArr;
	/// <summary>
	/// Last list received in get_publish_team; _getNearbyData filters it by the current target.
	/// </summary>
	List<team_info> _pubedTeamArr;
	/// <summary>
	/// Member slots. RefreshSelfTeamMates puts member i into slot i, so the array needs at least as
	/// many slots as the team has members.
	/// </summary>
	public teamprefab[] _teamMemberArr;
	bool _isFirstOpenTeamInfo;

	protected override void Awake()
	{
		// Label i gets the language entry "teampanellab" + i, so the array order must follow those
		// keys.
		for (int i = 0; i < uilables.Length; i++)
		{
			uilables[i].text = SystemManager.database.GetLanguagePark("teampanel", "teampanellab" + i);
		}
		// The second label set is filled only when it has exactly five entries; with any other
		// length those labels keep their scene text.
		if (uilabels2.Length == 5)
		{
			uilabels2[0].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_mir_team_0");
			uilabels2[1].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_mir_team_0");
			uilabels2[2].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_mir_team_0");
			uilabels2[3].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_mir_team_14");
			uilabels2[4].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_mir_team_15");
		}
      

		// These five items must stay in this order and keep this text, because OnSwitchTarget maps
		// them by string to levelState 0, 1, 2, 3 and 4.
		targetSwitch.Clear();
		targetSwitch.AddItem(SystemManager.database.GetLanguagePark("teampanel", "teampanellab1"));
		targetSwitch.AddItem(SystemManager.database.GetLanguagePark("teampanel", "teampanellab3"));
		targetSwitch.AddItem(SystemManager.database.GetLanguagePark("teampanel", "teampanellab4"));
		targetSwitch.AddItem(SystemManager.database.GetLanguagePark("teampanel", "teampanellab18"));
		targetSwitch.AddItem(SystemManager.database.GetLanguagePark("teampanel", "teampanellab19"));
		// Shows the no-target entry when CopyTpid is 0; otherwise shows the dungeon's name from
		// the zuduifuben table.
		if (CopyTpid == 0)
		{
			targetSwitch.value = SystemManager.database.GetLanguagePark("teampanel", "teampanellab1");
		}
		else
		{
			targetSwitch.value = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// The callback only assigns a texture when one is returned; OnDisable unloads the same
		// "bg1" key.
		LuaHelper.LoadTexture("bg1",
			(tex) =>
			{
				if (tex != null)
				{
					Bg.mainTexture = tex;
				}
			});
	}


	//不组队功能
	public void OnClickNoGoalBtn()
	{
		// Acts only when the toggle that fired is now on and belongs to group 110. A radio group
		// also fires for the toggle turning off, and that call is ignored here.
		if (UIToggle.current.value == true && UIToggle.current.group == 110)
		{
            // CopyTpid is cleared before setTitleMsg so the title shows the no-target text and the
            // posted-team list filters on ltpid 0.
            CopyTpid = 0;
			setTitleMsg();
            SetTeamTeamData();
		}
	}

	//提示
	public void OnClickHelpTips()
	{
		helpTips.SetActive(false);
	}

	//经验副本
	private void OnClickExpfbChangeMsg()
	{
		// Private twin of the button handlers, with no toggle check, so _openPanlLogic can pick a
		// category from code.
		levelState = 1;
		SvrLevelData(1);
		setTitleMsg();
        SetTeamTeamData();
	}

	public void OnClickExpfbBtn()
	{
		if (UIToggle.current.value == true && UIToggle.current.group == 110)
		{
			levelState = 1;
			// Unlike the other category buttons, this one re-picks the tier through SvrLevelData
			// only when the player has no team; inside a team it keeps the current CopyTpid.
			if (GameDataManager.teamData.team_id == 0)
			{
				SvrLevelData(1);
			}
			setTitleMsg();
			SetTeamTeamData();
		}
	}

	public void OnClickBaoShifbBtn()
	{
		if (UIToggle.current.value == true && UIToggle.current.group == 110)
		{
			levelState = 2;
			SvrLevelData(2);
			setTitleMsg();
            SetTeamTeamData();
		}
	}

	public void OnClickFaBaofbBtn()
	{
		if (UIToggle.current.value == true && UIToggle.current.group == 110)
		{
			levelState = 3;
			SvrLevelData(3);
			setTitleMsg();
            SetTeamTeamData();
		}
	}

	public void OnClickShiZhuangfbBtn()
	{
		if (UIToggle.current.value == true && UIToggle.current.group == 110)
		{
			levelState = 4;
			SvrLevelData(4);
			setTitleMsg();
            SetTeamTeamData();
		}
	}

	void OnClickBaoShifb()
	{
		// These three private variants match the public buttons without the toggle check and are
		// called from _openPanlLogic.
		levelState = 2;
		SvrLevelData(2);
		setTitleMsg();
        SetTeamTeamData();
	}

	void OnClickFaBaofb()
	{
		levelState = 3;
		SvrLevelData(3);
		setTitleMsg();
        SetTeamTeamData();
	}

	void OnClickShiZhuangfb()
	{
		levelState = 4;
		SvrLevelData(4);
		setTitleMsg();
        SetTeamTeamData();
	}

	//切换目标
	public void OnSwitchTarget()
	{
		// Only the team leader may change the target. Without a team nothing happens; a plain
		// member sees the popup reset to the current target along with a tip.
		if (!GameDataManager.teamData.selfHasTeam)
		{
			return;
		}

		if (GameDataManager.teamData.team_leader != PlayerManager.characterInfo.cid)
		{
			if (CopyTpid == 0)
			{
				targetSwitch.value = SystemManager.database.GetLanguagePark("teampanel", "teampanellab1");
			}
			else
			{
				targetSwitch.value = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
			}
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("UIMdlgTeam", "change"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			return;
		}

		// Kept so a blocked change can restore the previous category.
		int previousLevelState = levelState;
		if (UIPopupList.current.value == SystemManager.database.GetLanguagePark("teampanel", "teampanellab1"))
		{
			levelState = 0;
			// This is the only branch that clears CopyTpid directly. The other choices rely on
			// SvrLevelData to set it, and if no tier fits the player, CopyTpid keeps its old
			// value.
			CopyTpid = 0;
		}
		else if (UIPopupList.current.value == SystemManager.database.GetLanguagePark("teampanel", "teampanellab3"))
		{
			levelState = 1;
		}
		else if (UIPopupList.current.value == SystemManager.database.GetLanguagePark("teampanel", "teampanellab4"))
		{
			levelState = 2;
		}
		else if (UIPopupList.current.value == SystemManager.database.GetLanguagePark("teampanel", "teampanellab18"))
		{
			levelState = 3;
		}
		else if (UIPopupList.current.value == SystemManager.database.GetLanguagePark("teampanel", "teampanellab19"))
		{
			levelState = 4;
		}

		// SvrLevelData returns false only after it has shown a level or server-day block message.
		// On true, _yesChanger sends the CopyTpid, ctop and diff_lvl it has just filled in.
		if (SvrLevelData(levelState))
		{
			_yesChanger();
		}
		else
		{
			levelState = previousLevelState;
			// Puts the popup back to the target that is still in effect, so the shown choice
			// matches CopyTpid.
			targetSwitch.value = CopyTpid == 0 ? SystemManager.database.GetLanguagePark("teampanel", "teampanellab1") : SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
		}		
	}

	void RefreshTarget()
	{
		// Writes only the popup's label text from the team's team_ltpid, and leaves the popup
		// value and CopyTpid as they are.
		if (GameDataManager.teamData.team_ltpid == 0)
		{
			targetSwitch.GetComponentInChildren<UILabel>(true).text = SystemManager.database.GetLanguagePark("teampanel", "teampanellab1");
		}
		else
		{
			targetSwitch.GetComponentInChildren<UILabel>(true).text = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + GameDataManager.teamData.team_ltpid);
		}
	}

	public void OnClickRefresh()
	{
		// With a target chosen, the tier is re-picked for the current levelState before redrawing;
		// with no target, only the title and posted list are refreshed.
		if (CopyTpid != 0)
		{
			//刷新数据
			SvrLevelData(levelState);
			setTitleMsg();
            SetTeamTeamData();
		}
        else
        {
            setTitleMsg();
            SetTeamTeamData();
        }
	}

	public void SetFbLv()
	{
		// For each category-2 entry j, finds one requirement and writes it to limitLabels[j], red
		// when the player is below it and green otherwise. For example, with tiers starting at 30,
		// 50 and 70 and a player at level 55, the scan stops on the 50 tier and the label shows 50
		// in green; at level 25 there is no scan and 30 shows in red.
		List<cfg_client_general_lvl> lvlCfgdata = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(2);

		for (int j = 0; j < lvlCfgdata.Count; j++)
		{
			List<int> lttINDicSec = lvlCfgdata[j].ltpid;
			cfg_level_lvl levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[0]);
			// Only the first difficulty entry of each level is read.
			cfg_level_diff_lvl diffLvl = levelConf.diff_lvl.ValueList[0];
			int min = diffLvl.attchk[0].min;
			int max = diffLvl.attchk[0].max;
			if (diffLvl.showlvl.Count > 0)
			{
				max = diffLvl.showlvl[0].max;
			}
			bool isundefind = false;
			// The tier scan runs only when the player is strictly above the first tier's minimum,
			// measured on the attribute that tier checks; otherwise min and max stay at the first
			// tier's values.
			if ((diffLvl.attchk[0].name == "level" && min < PlayerManager.characterInfo.level) || (diffLvl.attchk[0].name == "carrlvl" && min < PlayerManager.characterInfo.carrlvl))
			{
				for (int h = 0; h < lttINDicSec.Count; h++)
				{
					levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[h]);
					diffLvl = levelConf.diff_lvl.ValueList[0];
					min = diffLvl.attchk[0].min;
					max = diffLvl.attchk[0].max;
					if (diffLvl.showlvl.Count > 0)
					{
						max = diffLvl.showlvl[0].max;
					}
					cfg_attchk_base att_attchk = diffLvl.attchk[0];
					Variant var = checks.ChkToObj(att_attchk);
					// A tier fits in one of three ways. A carrlvl tier needs carrlvl within min
					// and max. A tier with chkok 2 needs level in range and carrlvl within the
					// range of its second check. Any other level tier needs level in range and
					// carrlvl below 4. A tier whose chkok is not 2 never fits.
					if (var.ContainsKey("carrlvl"))
					{
						if (min <= PlayerManager.characterInfo.carrlvl && max >= PlayerManager.characterInfo.carrlvl)
						{
							isundefind = true;
							break;
						}
					}
					else
					{
						int chkOkMin = 0;
						int chkOkMax = 0;
						if (diffLvl.attchk[0].ContainsKey("chkok"))
						{
							if (diffLvl.attchk[0].chkok == 2)
							{
								chkOkMin = diffLvl.attchk[1].min;
								chkOkMax = diffLvl.attchk[1].max;
								if (min <= PlayerManager.characterInfo.level && max >= PlayerManager.characterInfo.level && chkOkMin <= PlayerManager.characterInfo.carrlvl && chkOkMax >= PlayerManager.characterInfo.carrlvl)
								{
									isundefind = true;
									break;
								}
							}
						}
						else if (min <= PlayerManager.characterInfo.level && max >= PlayerManager.characterInfo.level && PlayerManager.characterInfo.carrlvl < 4)
						{
							isundefind = true;
							break;
						}
					}
				}
			}

			// Read before diffLvl is reset below, so the attribute kind comes from the tier that
			// fit, or from the last tier scanned when none fit; min keeps the value from that same
			// tier.
			Variant actoltpid = checks.ChkToObj(diffLvl.attchk[0]);
			levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[0]);
			diffLvl = levelConf.diff_lvl.ValueList[0];

			List<int> ltpid = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1)[1].ltpid;
			if (ltpid.Contains(levelConf.tpid))
			{
				// The second tier is used only when no match was found and the player is above the
				// first tier's minimum.
				if (!isundefind && (diffLvl.attchk[0].name == "level" && PlayerManager.characterInfo.level > diffLvl.attchk[0].min || diffLvl.attchk[0].name == "carrlvl" && PlayerManager.characterInfo.carrlvl > diffLvl.attchk[0].min))
				{
					// Reads the second ltpid of the list, so lists that reach this rule need at
					// least two entries.
					actoltpid = checks.ChkToObj(CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[1]).diff_lvl.ValueList[0].attchk[0]);
					min = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[1]).diff_lvl.ValueList[0].attchk[0].min;
				}
			}

			if (actoltpid.ContainsKey("carrlvl"))
			{
				// For carrlvl requirements the minimum is shown through its "transfar_" name and
				// compared with carrlvl; otherwise the number itself is shown and compared with
				// level_.
				string tmpstr = SystemManager.database.GetLanguagePark("transfer", "transfar_" + min);
				if (PlayerManager.characterInfo.carrlvl < min)
				{
					limitLabels[j].text = "[FF0000](" + tmpstr + ")[-]";
				}
				else
				{
					limitLabels[j].text = "[00ff00](" + tmpstr + ")[-]";
				}
			}
			else
			{
				if (PlayerManager.characterInfo.level_ < min)
				{
					limitLabels[j].text = "[FF0000](" + min + SystemManager.database.GetLanguagePark("lan_panel", "xunshou2") + ")[-]";
				}
				else
				{
					limitLabels[j].text = "[00ff00](" + min + SystemManager.database.GetLanguagePark("lan_panel", "xunshou2") + ")[-]";
				}
			}

		}
	}

	//设置组队副本
	public void SetTeamTeamData()
	{
        // Three cases. With no team, it requests the posted teams and shows the list. A leader
        // whose team dungeon differs from the local choice also gets the list, and the tier is
        // re-picked and sent through _yesChanger so the team type follows the local choice. Any
        // other member hides the list and shows the team's target from server data.
        if (GameDataManager.teamData.team_id == 0)
        {
            _refreshPubedTeamData();
            TeamTeamObj.SetActive(true);
        }
        else
        {
            // The team_id check repeats the outer else condition; the deciding parts are
            // leadership and the NowServCopyTpid / CopyTpid mismatch.
            if(GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid && GameDataManager.teamData.team_id != 0 && NowServCopyTpid != CopyTpid)
            {
                _refreshPubedTeamData();
                TeamTeamObj.SetActive(true);
                //刷新数据
                SvrLevelData(levelState);
                setTitleMsg();
                _yesChanger();
            }
            else
            {
                TeamTeamObj.SetActive(false);
                noLabel.SetActive(false);//无组队空显示
                TeamPrefabList.gameObject.SetActive(true);
                RefreshTarget();
            }           
        }
	}

	/// <summary>
	/// Passes _yesChanger as the dialog callback, so the change is sent with whatever CopyTpid,
	/// ctop and diff_lvl hold at that moment.
	/// </summary>
	public void OnClickChangeTeamType()
	{
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("lan_panel", "team1") + SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid) + "？", _yesChanger);       
	}

	//确认更换
	void _yesChanger()
	{
		// A CopyTpid of 0 asks for the no-target type; the other values come from the last
		// SvrLevelData or SetNowLevelCosttp run.
		GameDataManager.teamData.change_teamType((uint)CopyTpid, (uint)ctop, diff_lvl);
	}

	public void OnClickFindTeam()
	{
		UIToolTipManager.Instance.ShowTeamPanelTip();
	}

	public void OnClickApplyBtn()
	{
		GUIManager.MainGUIPanel.ShowBottomTip(6, false); 
		UIToolTipManager.Instance.ShowApplyPanelTip();
	}

	//设置组队中的队伍副本
	public void SetNowServCopyltpid(int id)
	{
		// The tip appears only when the id changes: team2 when the team's dungeon is cleared,
		// team3 plus the dungeon name otherwise. Passing the same id again shows no tip but still
		// reruns the open logic.
		if (NowServCopyTpid != id)
		{
			if (id == 0)
			{
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team3") + SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + id), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
		}
		NowServCopyTpid = id;
        // The local choice is forced to the team's dungeon, so _openPanlLogic finds its category
        // and re-picks the tier for it.
        CopyTpid = NowServCopyTpid;
		_openPanlLogic();
	}

	public void OnClickExitNo()
	{
		// setTitleMsg clears this flag again on its next run.
		isExit = true;
		//退出队伍
		GameDataManager.teamData.change_teamType(0,0, diff_lvl);
		// Sends the team's ltpid held in NowServCopyTpid, not the local CopyTpid.
		GameDataManager.teamData.publish_team(3, (uint)NowServCopyTpid, diff_lvl);
	}

	//副本进入
	public void OnClickEnterLevel()
	{
        // Uses the team's dungeon. ctop and diff_lvl must describe that same dungeon, which
        // SetNowLevelCosttp ensures before the enter condition is asked in SetAskTeamCondition.
        GameDataManager.teamData.AskTeamCondition((uint)NowServCopyTpid, (uint)ctop, diff_lvl);
    }

    public void SetAskTeamCondition()
    {
        // Recomputes ctop and diff_lvl from NowServCopyTpid first, so values left over from a
        // different local choice are not sent.
        SetNowLevelCosttp();
        GameDataManager.teamData.AskEnterCondition((uint)NowServCopyTpid, (uint)ctop, diff_lvl);
    }

    public void SetShowCentPly(s2c_create_team_res data)
	{
        // Hides this panel and the team tip, then shows the confirm panel with the current team
        // data.
        ShowPad(false);
        UIToolTipManager.Instance.ToolTeamPanelTip.Show(false);
        GUIManager.TeamConfirm.Set_Team_Confirm(GameDataManager.teamData.teamdata);
        GUIManager.TeamConfirm.ShowPad(true);

        // Caches whether the team's dungeon still has free entries (free_cnt above 0); HasCopyCnt
        // returns this cached value.
        Variant LevelCnt = GameDataManager.playerEnterData.GetLevelCntInfo((uint)NowServCopyTpid,1);
        hasCnt = LevelCnt["free_cnt"]._int > 0;        
	}

    public bool HasCopyCnt()
    {
        return hasCnt;
    }

	//询问队伍返回信息
	public void AskTeamBack(s2c_create_team_res data)
	{
		// For the leader, agreement leads to enterLevel, and a refusal shows a tip and starts a
		// 10-second countdown: each 1000 ms tick in _updateTeampopTime lowers leastTime, the label
		// shows 9S down to 1S, and at 0 the enter button comes back. A non-leader always gets the
		// team5 tip.
		bool agreed = data.res;
		uint cid = data.cid;
		
		if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
		{
			if (agreed)
			{
				//大家所有人都同意
				enterLevel();
			}
			else
			{
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
				// While leastTime is above 0, setTitleMsg shows the gray enter button instead of
				// the active one.
				leastTime = 10;
				timer.text = "[ff0000]" + leastTime + "S[-]";
				timer.gameObject.SetActive(true);
				// The loop handle is kept in _timerHandle, the same field SetRefrshGret writes.
				_timerHandle = APP.Instance.timer.doLoop(1000, _updateTeampopTime) as TimerHandler;
			}
		}
		else
		{
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team5"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }

		//显示窗口
		if (agreed == false)
		{
			GUIManager.TeamConfirm.ShowPad(false);
			ShowPad(true, 1);
		}
	}

	//进入副本
	void enterLevel()
	{
		// The team must have at least minPly players. For example, with minPly 3 and two members,
		// only the team7 tip appears and nothing is sent.
		int number = GameDataManager.teamData.TeamPlayNum();
		if (number >= minPly)
		{
			if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
			{

				// The create request goes out before the announcement text is built.
				teamCreat();
				string announcement = string.Empty;
				if (levelState == 1)
				{
					announcement = DebugTrace.Printf(SystemManager.database.GetLanguagePark("char", "team_jingyan"), PlayerManager.characterInfo.name);
				}
				else if (levelState == 2)
				{
					announcement = DebugTrace.Printf(SystemManager.database.GetLanguagePark("char", "team_baoshi"), PlayerManager.characterInfo.name);
				}
				else if (levelState == 3)
				{
					announcement = DebugTrace.Printf(SystemManager.database.GetLanguagePark("char", "team_fabao"), PlayerManager.characterInfo.name);
				}
				else if (levelState == 4)
				{
					announcement = DebugTrace.Printf(SystemManager.database.GetLanguagePark("char", "team_shizhuang"), PlayerManager.characterInfo.name);
				}
				// Only the leader announces; for levelState 0 or any other value announcement stays empty
				// and an empty message is still sent on channel 7.
				GameDataManager.chatData.chat_msg(7, announcement);
			}
			else
			{
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team6"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
		}
		else
		{
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "team7"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }

	}

	//请求创建lvl
	void teamCreat()
	{
		// npcid is always 0 and ltpid is the team's dungeon. cost_tp is assigned only when ctop is
		// non-zero, so a zero cost leaves the message field at its default.
		NetSocket.Request.c2s_create_lvl msg = new NetSocket.Request.c2s_create_lvl();
		msg.npcid = 0;
		msg.ltpid = (uint)NowServCopyTpid;
		msg.diff_lvl = diff_lvl;
		if (ctop != 0)
		{
			msg.cost_tp = ctop;
		}
		NetworkManager.ClientHandle.Send(msg);
	}

	/// <summary>
	/// Three states. With no team, the no-team view and title are shown. A plain member gets the
	/// leader-only buttons hidden. A leader gets a button set chosen by comparing NowServCopyTpid
	/// with CopyTpid, with the enter button only when both name the same non-zero dungeon.
	/// </summary>
	public void setTitleMsg()
	{
		//退出后
		if (isExit)
		{
			isExit = false;
		}

		//没有组队
		if (GameDataManager.teamData.team_id == 0)
		{
			SetIsAddTeam(false);
			// With no target, both labels show the team8 text; with a target, they show the
			// dungeon name and minPly.
			if (CopyTpid == 0)
			{
				copyName.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
				copyNum.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
			}
			else
			{
                copyName.text = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
				copyNum.text = minPly.ToString();
			}
		}
		else if (GameDataManager.teamData.team_leader != PlayerManager.characterInfo.cid)
		{
			recruitBtn.SetActive(false);
			enterCopyBtn.SetActive(false);
			receiveApply.SetActive(false);
			applyBtn.SetActive(false);
			if (CopyTpid != 0)
			{
                copyName.text = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
				copyNum.text = minPly.ToString();
			}
			else
			{
				copyName.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
				copyNum.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
			}
		}
		else if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
		{
			// For example, with the team's dungeon and the local choice both equal to the same
			// non-zero id, recruit, enter (gray during the countdown), receive-apply and apply are
			// all shown. If they differ, only the apply button stays.
			if (NowServCopyTpid != 0 && NowServCopyTpid == CopyTpid)
			{
				//设置按钮
				recruitBtn.SetActive(true);
				if (leastTime > 0)
				{
					enterCopyBtn.SetActive(false);
					enterCopyBtnGray.SetActive(true);
				}
				else
				{
					enterCopyBtn.SetActive(true);
					enterCopyBtnGray.SetActive(false);
				}
				receiveApply.SetActive(true);
				applyBtn.SetActive(true);
			}
			else if (NowServCopyTpid != 0 && NowServCopyTpid != CopyTpid && CopyTpid != 0)
			{
				applyBtn.SetActive(true);
				recruitBtn.SetActive(false);
				enterCopyBtnGray.SetActive(false);
				enterCopyBtn.SetActive(false);
				receiveApply.SetActive(false);
			}
			else if (NowServCopyTpid != 0 && NowServCopyTpid != CopyTpid && CopyTpid == 0)
			{
				applyBtn.SetActive(true);
				recruitBtn.SetActive(false);
				enterCopyBtn.SetActive(false);
				receiveApply.SetActive(false);
				enterCopyBtnGray.SetActive(false);
			}
			else if (NowServCopyTpid == 0 && CopyTpid != 0)
			{
				applyBtn.SetActive(true);
				receiveApply.SetActive(false);
				recruitBtn.SetActive(false);
				enterCopyBtn.SetActive(false);
			}
			else if (NowServCopyTpid == 0 && CopyTpid == 0)
			{
				applyBtn.SetActive(true);
				receiveApply.SetActive(true);
				recruitBtn.SetActive(true);
				enterCopyBtn.SetActive(false);
				copyName.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
				copyNum.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
			}
			else
			{
				applyBtn.SetActive(true);
				receiveApply.SetActive(true);
				recruitBtn.SetActive(false);
				enterCopyBtn.SetActive(false);
				copyName.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
				copyNum.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
			}

			// Runs after the branches above and overwrites their title text, so for a leader the
			// title depends only on CopyTpid.
			if (CopyTpid == 0)
			{
				copyName.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
				copyNum.text = SystemManager.database.GetLanguagePark("lan_panel", "team8");
			}
			else
			{
                copyName.text = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
				copyNum.text = minPly.ToString();
			}
		}
	}

	/// <summary>
	/// Type 0 returns true and changes nothing. Otherwise it reads the ltpid list at index type - 1
	/// of category type, checks the gate, and returns false with a tip if the player is blocked. It
	/// then scans the tiers for one that fits, setting CopyTpid, minPly and sendStrmsg. It returns
	/// true even when no tier fits, and CopyTpid then keeps its old value.
	/// </summary>
	bool SvrLevelData(int type)
	{
		if (type == 0)
		{
			return true;
		}

		List<cfg_client_general_lvl> lvlCfgdata = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(type); 
		List<int> lttINDicSec = lvlCfgdata[type-1].ltpid;//列表中id列表
        if (lttINDicSec != null && lttINDicSec.Count > 0)
        {
            cfg_level_lvl levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[0]);
            // The gate uses the first tier's showlvl entry, so every tier list reaching this point
            // needs at least one showlvl.
            cfg_level_showlvl minlevel = levelConf.diff_lvl.ValueList[0].showlvl[0];

            List<int> ltpid = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1)[1].ltpid;
            if (ltpid.Contains(levelConf.tpid))
            {
                // For ltpids in that list, a player above the first tier's shown max is gated by
                // the second tier instead. For example, with a first-tier max of 60, a level 61
                // player is checked against the second tier's minimum.
                if (minlevel.name == "level" && PlayerManager.characterInfo.level > minlevel.max || minlevel.name == "carrlvl" && PlayerManager.characterInfo.carrlvl > minlevel.max)
                {
                    minlevel = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[1]).diff_lvl.ValueList[0].showlvl[0];
                }
            }

            string blockMsg = "";
            cfg_client_general_lvl singlelvl = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1)[type - 1];
            // An optm of 0 turns this gate off. Otherwise the category stays blocked while the
            // server day count is at or below optm; with optm 6 and server day 6 the message names
            // day 7.
            if (singlelvl.optm != 0 && singlelvl.optm >= SystemManager.database.GetServerDays())
            {
                // optm + 1 is added as numbers before the concatenation with "", so 6 gives "7".
                string tmpstr = DebugTrace.Printf(SystemManager.database.GetLanguagePark("singlelvl", "optmstr"), singlelvl.optm + 1 + "");
                blockMsg += tmpstr;
                if (minlevel.name == "carrlvl")
                {
                    blockMsg += DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team17"), minlevel.min.ToString());
                }
                else if (minlevel.name == "level")
                {
                    blockMsg += DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team9"), minlevel.min.ToString());
                }
            }

            // If the player is below the minimum, the message is replaced rather than appended, so
            // only the level text is shown; a player who meets the minimum still keeps any day
            // block message from above.
            if (minlevel.name == "carrlvl")
            {
                if (minlevel.min > PlayerManager.characterInfo.carrlvl)
                {
                    blockMsg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team17"), minlevel.min.ToString());
                }
            }
            else if (minlevel.name == "level")
            {
                if (minlevel.min > PlayerManager.characterInfo.level)
                {
                    blockMsg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team9"), minlevel.min.ToString());
                }
            }

            if (blockMsg != "")
            {
                UIToolTipManager.Instance.ShowPopTipMessage(blockMsg, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                return false;
            }


            // Each pass writes min, max, diff_lvl, ctop and uimax before testing the tier, so
            // these fields end up holding the tier that fit, or the last tier when none fits.
            for (int h = 0; h < lttINDicSec.Count; h++)
            {
                levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)lttINDicSec[h]);
                cfg_client_general_level autoLevelConf = CfgDatabase.clientGeneralConfig.GetAutoToLevel((uint)lttINDicSec[h]);

                cfg_level_diff_lvl diffLvl = levelConf.diff_lvl.ValueList[0];
                min = diffLvl.attchk[0].min;
                max = diffLvl.attchk[0].max;
                if (diffLvl.showlvl.Count > 0)
                {
                    max = diffLvl.showlvl[0].max;
                }
                diff_lvl = (uint)diffLvl.lv;
                ctop = diffLvl.cost_ch.tp;//消耗体力
                uimax = autoLevelConf.maxlvl;

                cfg_attchk_base att_attchk = diffLvl.attchk[0];
                Variant var = checks.ChkToObj(att_attchk);
                if (var.ContainsKey("carrlvl"))
                {
                    if (min <= PlayerManager.characterInfo.carrlvl && max >= PlayerManager.characterInfo.carrlvl)
                    {
                        CopyTpid = levelConf.tpid;
                        minPly = levelConf.minply;
                        string rangeFormat = SystemManager.database.GetLanguagePark("singlelvl", "carrlvlchk");
                        string singleFormat = SystemManager.database.GetLanguagePark("singlelvl", "carrlvlchk1");
                        string minName = SystemManager.database.GetLanguagePark("transfer", "transfar_" + min);
                        string maxName = SystemManager.database.GetLanguagePark("transfer", "transfar_" + max);

                        // A one-step range such as min 2 and max 2 uses the single-name format;
                        // otherwise both names go into the range format.
                        if (min != max)
                        {
                            sendStrmsg = DebugTrace.Printf(rangeFormat, minName, maxName);
                        }
                        else
                        {
                            sendStrmsg = DebugTrace.Printf(singleFormat, minName);
                        }
                        break;
                    }
                }
                else
                {
                    int chkOkMin = 0;
                    int chkOkMax = 0;
                    if (diffLvl.attchk[0].ContainsKey("chkok"))
                    {
                        if (diffLvl.attchk[0].chkok == 2)
                        {
                            chkOkMin = diffLvl.attchk[1].min;
                            chkOkMax = diffLvl.attchk[1].max;
                            if (min <= PlayerManager.characterInfo.level && max >= PlayerManager.characterInfo.level && chkOkMin <= PlayerManager.characterInfo.carrlvl && chkOkMax >= PlayerManager.characterInfo.carrlvl)
                            {
                                CopyTpid = levelConf.tpid;
                                minPly = levelConf.minply;

                                sendStrmsg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team10"), min.ToString(), max.ToString());
                                break;
                            }
                        }
                    }
                    else if (min <= PlayerManager.characterInfo.level && max >= PlayerManager.characterInfo.level && PlayerManager.characterInfo.carrlvl < 4)
                    {
                        CopyTpid = levelConf.tpid;
                        minPly = levelConf.minply;

                        sendStrmsg = DebugTrace.Printf(SystemManager.database.GetLanguagePark("lan_panel", "team10"), min.ToString(), max.ToString());
                        break;
                    }
                }
            }            
        }
		return true;
	}

	public bool isShowCarrLvlChk(uint ltpid)
	{
		// Returns true only when the config list exists and contains the ltpid; a missing list
		// gives false.
		List<int> mCarrlvllist = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("singleLvlChkCarrlvl");
		if (mCarrlvllist != null && mCarrlvllist.Contains((int)ltpid))
		{
			return true;
		}

		return false;
	}

	//设置当前副本消耗体力等
	void SetNowLevelCosttp()
	{
        // Searches list 0 of category 1 and then list 1 of category 2 for the team's dungeon. The
        // first hit sets ctop and diff_lvl from its first difficulty; with no hit both keep their
        // previous values.
        List<cfg_client_general_lvl> lvlCfgdata1 = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);
        List<int> lttINDicSec1 = lvlCfgdata1[0].ltpid;
        for (int j = 0; j < lttINDicSec1.Count; j++)
        {
            if (NowServCopyTpid == lttINDicSec1[j])
            {
                cfg_level_lvl levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)NowServCopyTpid);
                cfg_level_diff_lvl diffLvl = levelConf.diff_lvl.ValueList[0];

                ctop = diffLvl.cost_ch.tp;//消耗体力
                diff_lvl = (uint)diffLvl.lv;

                return;
            }
        }

        List<cfg_client_general_lvl> lvlCfgdata = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(2);
        List<int> lttINDicSec = lvlCfgdata[1].ltpid;
        for (int j = 0; j < lttINDicSec.Count; j++)
        {
            if (NowServCopyTpid == lttINDicSec[j])
            {
                cfg_level_lvl levelConf = CfgDatabase.svrLevelConfig.get_level_data((uint)NowServCopyTpid);
                cfg_level_diff_lvl diffLvl = levelConf.diff_lvl.ValueList[0];

                ctop = diffLvl.cost_ch.tp;//消耗体力
                diff_lvl = (uint)diffLvl.lv;

                return;
            }
        }

	}

    #region 组队界面
    teamTeamItem CreatTeamItem()
    {
        // The copy is parented under the list and its scale is set back to one. Because it is
        // added as the last child, RefreshNearTeambyData can address new rows with GetChild by
        // index.
        GameObject teamItemObject = Instantiate(teamTeamItem);
        teamItemObject.transform.parent = teamTeamLis;
        teamItemObject.transform.localScale = Vector3.one;

        return teamItemObject.GetComponent<teamTeamItem>();
    }
    //接受组队界面数据
    public void get_publish_team(NetSocket.Request.s2c_get_pubed_team_res data)
    {
        // The list is stored even while the panel is hidden; it is only filtered and drawn when
        // the panel is showing.
        _pubedTeamArr = data.teaminfo;
        if (_shouldSetTeamPanel())
        {
            _getNearbyData();
        }
    }
    // 数据过滤
    void _getNearbyData()
    {
        // Keeps teams whose ltpid equals CopyTpid and, when the player is in a team, drops the
        // player's own team by tid. With CopyTpid 0, only teams posted with ltpid 0 are listed.
        if (_pubedTeamArr != null)
        {
            List<team_info> data = new List<team_info>();
            
            for (int i = 0; i < _pubedTeamArr.Count; i++)
            {
                if (GameDataManager.teamData.team_id == 0)
                {
                    if (CopyTpid == _pubedTeamArr[i].ltpid)
                    {
                        data.Add(_pubedTeamArr[i]);
                    }
                }
                else
                {
                    if (GameDataManager.teamData.team_id != _pubedTeamArr[i].tid)
                    {
                        if (CopyTpid == _pubedTeamArr[i].ltpid)
                        {
                            data.Add(_pubedTeamArr[i]);
                        }
                    }
                }
            }

            if (data != null)
            {
                RefreshNearTeambyData(data);
            }
        }
    }
    //刷新数据
    void RefreshNearTeambyData(List<team_info> data)
    {
        // noLabel shows for an empty list. Rows are reused: for example, with 5 rows and 3 teams,
        // rows 3 and 4 are hidden and rows 0 to 2 are filled; with 2 rows and 4 teams, 2 rows are
        // created and then all 4 are filled.
        if (data == null || data.Count <= 0)
        {
            noLabel.SetActive(true);
        }
        else
        {
            noLabel.SetActive(false);
        }

        if (data != null)
        {
            if (teamTeamLis.childCount > data.Count)
            {
                for (int i = data.Count; i < teamTeamLis.childCount; i++)
                {
                    teamTeamLis.GetChild(i).gameObject.SetActive(false);
                }
                for (int i = 0; i < data.Count; i++)
                {
                    teamTeamLis.GetChild(i).GetComponent<teamTeamItem>().SetData(data[i]);
                    teamTeamLis.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (teamTeamLis.childCount < data.Count)
            {
                for (int i = teamTeamLis.childCount; i < data.Count; i++)
                {
                    CreatTeamItem();
                }
                for (int i = 0; i < data.Count; i++)
                {
                    teamTeamLis.GetChild(i).GetComponent<teamTeamItem>().SetData(data[i]);
                    teamTeamLis.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (teamTeamLis.childCount == data.Count)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    teamTeamLis.GetChild(i).GetComponent<teamTeamItem>().SetData(data[i]);
                    teamTeamLis.GetChild(i).gameObject.SetActive(true);
                }
            }
            // The UIGrid on the list is enabled after the rows change.
            teamTeamLis.GetComponent<UIGrid>().enabled = true;
        }

    }


    //////////////////////////////////以下为组队目标部分//////////////////////////////////////
    void _changeTog()
    {
        // On page 1 the comparison (1 - 1) == i is true only for i = 0, so the first toggle turns
        // on and all others turn off.
        if (_CurPageIndex == 1)
        {
            teampage.SetActive(true);
            for (int i = 0; i < wuduiToggles.Length; i++)
            {
                wuduiToggles[i].Set((_CurPageIndex - 1) == (i));
            }
        }
    }
    #endregion
    /// <summary>
    /// CopyTpid is cleared so the next opening starts without a local target unless _openPanlLogic
    /// picks one.
    /// </summary>
    protected override void OnDisable()
	{
		base.OnDisable();
		LuaHelper.UnloadObject("bg1", false);
        CopyTpid = 0;
    }

	/// <summary>
	/// Showing runs in this order: store the page, set the toggles, draw the member panel, pick the
	/// target in _openPanlLogic, then write the level limits in SetFbLv. Hiding only calls the base
	/// method.
	/// </summary>
	public override void ShowPad(bool isShow, int index = 1)
	{
		base.ShowPad(isShow);

		if (isShow)
		{
			_CurPageIndex = index;
			_changeTog();
			_setTeamPanelInfo();

			//打开后执行逻辑
			_openPanlLogic();

			//设置副本等级
			SetFbLv();
		}
	}

	public bool SetSelectCopMap(int type,bool bl)
	{
		// Accepts type 0 to 3 only when it matches the current levelState minus one, and returns
		// whether the selection was stored.
		if (levelState == (type+1))
		{
			SelectCopMap = bl;
			SelectCurrentType = type;
			return true;
		}
		return false;
	}

	//打开界面执行逻辑
	void _openPanlLogic()
	{
        // A pending selection wins and is cleared after use. Otherwise, with no team or no team
        // dungeon, the target resets to none. Failing both, the team's dungeon is looked up in the
        // list for each category, and the handler for that category re-picks the tier.
        if (SelectCopMap)
		{
			if (SelectCurrentType == 0)
			{
				OnClickExpfbChangeMsg();
			}
			else if(SelectCurrentType == 1)
			{
				OnClickBaoShifb();
			}
			else if (SelectCurrentType == 2)
			{
				OnClickFaBaofb();
			}
			else if (SelectCurrentType == 3)
			{
				OnClickShiZhuangfb();
			}
			SelectCopMap = false;
		}
		else
		{
			//判断初始化类型
			//单人或未组队
            if (GameDataManager.teamData.team_id == 0 || NowServCopyTpid == 0)
            {
                CopyTpid = 0;
                setTitleMsg();
                SetTeamTeamData();
            }
            else
            {
                List<cfg_client_general_lvl> lvlCfgBufferExp = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);
                List<cfg_client_general_lvl> lvlCfgBufferMoney = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(2);
                List<cfg_client_general_lvl> lvlCfgBufferConsum = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(3);
                List<cfg_client_general_lvl> lvlCfgBufferHonor = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(4);

                // Each category's own list is read at a different index (0, 1, 2, 3), matching the
                // type - 1 index used in SvrLevelData.
                List<int> ltpidExp = lvlCfgBufferExp[0].ltpid;
                List<int> ltpidMoney = lvlCfgBufferMoney[1].ltpid;
                List<int> ltpidConsum = lvlCfgBufferConsum[2].ltpid;
                List<int> ltpidHonor = lvlCfgBufferHonor[3].ltpid;

                // These checks are separate ifs, so an id found in several lists runs several
                // handlers, and the last one sets the final state.
                if (ltpidExp.Contains(NowServCopyTpid))
                {
                    OnClickExpfbChangeMsg();
                }
                if (ltpidMoney.Contains(NowServCopyTpid))
                {
                    OnClickBaoShifb();
                }
                if (ltpidConsum.Contains(NowServCopyTpid))
                {
                    OnClickFaBaofb();
                }
                if (ltpidHonor.Contains(NowServCopyTpid))
                {
                    OnClickShiZhuangfb();
                }
            }
		}
	}

	#region lua close window
	public void close()
	{
		// Same as ShowPad(false), so only the base hide runs.
		ShowPad(false);
	}
	#endregion

    #region 创建队伍
    ///基础数据
    public void initTeamPanel()
    {
        // Same as the show path of ShowPad for page 1, without target selection or SetFbLv.
        _CurPageIndex = 1;
        _changeTog();
        _setTeamPanelInfo();
    }
    //自动分配
    public void setAutoReceive()
    {
        // Flips CheckBoxApplyStatus and plays the click sound; nothing is sent from here.
        if (GameDataManager.teamData.CheckBoxApplyStatus) // 是否自动加入(gamedata数据预留)
        {
            GameDataManager.teamData.CheckBoxApplyStatus = false;
        }
        else
        {
            GameDataManager.teamData.CheckBoxApplyStatus = true;
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    //限制申请加入
    public void setReceiveApply()
    {
        // Sends the opposite of the current CheckBoxInvStatus; the flag itself is not changed in
        // this method.
        if (GameDataManager.teamData.CheckBoxInvStatus)
        {
            GameDataManager.teamData.msg_set_dir_join(false); //申请列表隐藏数据(是否允许申请加入):0一般，1定向
        }
        else
        {
            GameDataManager.teamData.msg_set_dir_join(true);
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    // 邀请组队
    public void SetInviteTeamPlayer(teamprefab itemdata)
    {
        if (PlayerManager.characterInfo.cid == itemdata.cid)
        {
            itemdata.SetPlyState(0);//在附近
            return;
        }
        // A remote iid of 0 means the player is not among the nearby remote players, which leads
        // to state 1 for an online member.
        uint remoteIid = RemotePlayerManager.Instance.get_iid_by_cid(itemdata.cid);
        if (itemdata.online)
        {
            if (remoteIid != 0)
            {
                itemdata.SetPlyState(0);
            }
            else
            {
                itemdata.SetPlyState(1);//不在附近
            }
        }
        else
        {
            itemdata.SetPlyState(2);//不在线
        }
    }

    //组队人员侃斜
    void _openTips()
    {
        // Builds the team tip text: the member count, the leader line, then one line per member
        // with the away text when that member is not among the nearby remote players. The lines
        // are joined by "{br}" markers, and a team with no other members gets a single "{br}".
        if (_selfTeamMates == null || _selfTeamMates.Count == 0) return;
        Dictionary<uint, RemotePlayerInfo> radar_list = RemotePlayerManager.Instance.RemotePlayerInfos;
        string tipsStr;

        string _tips = SystemManager.database.GetLanguagePark("UIMUTeaminfo", "curTeamNum");
        _tips = DebugTrace.Printf(_tips, _selfTeamMates.Count.ToString());
        tipsStr = _tips;

        team_teammate plyInf;
        RemotePlayerInfo carInfo;

        string leaderLine = SystemManager.database.GetLanguagePark("UIMUTeaminfo", "teamLeader");
        string leaderName = string.Empty;
        string awayStr;
        string memberTitle = SystemManager.database.GetLanguagePark("UIMUTeaminfo", "teamMember");
        string memberName = string.Empty;
        string memberLines = string.Empty;
        string memberAway = string.Empty;
        string zaiwaiStr = SystemManager.database.GetLanguagePark("UIMUTeaminfo", "away");

        for (int i = 0; i < _selfTeamMates.Count; i++)
        {
            plyInf = _selfTeamMates[i];
            if (plyInf.cid == GameDataManager.teamData.team_leader)
            {
                leaderName = plyInf.name;
                foreach (KeyValuePair<uint, RemotePlayerInfo> kvp in radar_list)
                {
                    if (kvp.Key == plyInf.cid)
                    {
                        carInfo = kvp.Value;
                        awayStr = "";
                        break;
                    }
                    awayStr = zaiwaiStr;
                    leaderName =  leaderName + awayStr;
                }
            }
            else
            {
                memberName = plyInf.name;
                foreach (KeyValuePair<uint, RemotePlayerInfo> kvp in radar_list)
                {
                    carInfo = kvp.Value;
                    if(carInfo.cid == plyInf.cid)
                    {
                        
                        memberAway = "";                      
                        break;
                    }
                    
                    memberAway = zaiwaiStr;
                }
                memberLines = memberLines + memberTitle + memberName + memberAway + "{br}";
            }
        }
        if (memberLines == string.Empty)
        {
            memberLines = "{br}";
        }
        leaderLine = DebugTrace.Printf(leaderLine, leaderName);//组队长
        tipsStr = tipsStr + leaderLine;
        tipsStr = tipsStr + memberLines;

        // The closing text is looked up by member count, under a key such as "tips_memnum_3".
        string teamType = SystemManager.database.GetLanguagePark("UIMUTeaminfo", "tips_memnum_" + _selfTeamMates.Count);
        tipsStr = tipsStr + teamType;       
    }
    
    // 点击组队队伍
    public void creatTeam()
    {
        // Sends the current CopyTpid, ctop and diff_lvl, so SvrLevelData should have run for the
        // chosen target. The direct-join flag is then sent and the popup is set to match the
        // target.
        GameDataManager.teamData.create_teamToLtpid((uint)CopyTpid, (uint)ctop, diff_lvl); //创建队伍
        GameDataManager.teamData.msg_set_dir_join(GameDataManager.teamData.CheckBoxInvStatus); //申请队伍状态

        if (CopyTpid == 0)
        {
            targetSwitch.value = SystemManager.database.GetLanguagePark("teampanel", "teampanellab1");
        }
        else
        {
            targetSwitch.value = SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + CopyTpid);
        }
    }

    // 点击离开队伍 :LeaveTeam
    public void leaveTeam()
    {
        // Shows a confirm dialog with _yesLeave as its callback.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("lan_panel", "team11"), _yesLeave);
    }

    //确定离开队伍
    public void _yesLeave()
    {
        // Only asks team data to leave; the view updates later through remove_teammate and
        // OnTeamChange.
        GameDataManager.teamData.leave_team();//离开队伍
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }
    //刷新数据
    public void refrsh()
    {
        // Re-requests the posted teams only when page 3 is current; the click sound always plays.
        if (_CurPageIndex == 3)
        {
            _refreshPubedTeamData();
        }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    /// <summary>
    /// Starts a loop that calls fun every 1000 ms and stores its handle in _timerHandle, which the
    /// countdown in AskTeamBack also uses.
    /// </summary>
    void SetRefrshGret(Action fun)
    {
        _timerHandle = APP.Instance.timer.doLoop(1000, fun) as TimerHandler;
    }

    //打开组队附近人员
    public void openSendTeamMsg()
    {
        // With no team dungeon, the default text is team14. Otherwise it is the level range text,
        // then the dungeon name, then team15. _sendTeamMsg runs with the entered text.
        if (NowServCopyTpid == 0)
        {
            UIToolTipManager.Instance.ShowWriteTip(SystemManager.database.GetLanguagePark("lan_panel", "team12"), SystemManager.database.GetLanguagePark("lan_panel", "team13"), SystemManager.database.GetLanguagePark("lan_panel", "team14"), _sendTeamMsg);
        }
        else
        {
            UIToolTipManager.Instance.ShowWriteTip(SystemManager.database.GetLanguagePark("lan_panel", "team12"), SystemManager.database.GetLanguagePark("lan_panel", "team13"), sendStrmsg + SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + NowServCopyTpid) + SystemManager.database.GetLanguagePark("lan_panel", "team15"), _sendTeamMsg);
        }

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
    }

    public void _sendTeamMsg(string msg)
    {
        // Empty or null input sends nothing.
        if (msg == string.Empty || msg == null)
        {
            return;
        }

        //发消息
        int invStatus;
        if (GameDataManager.teamData.CheckBoxInvStatus == true)
        {
            invStatus = 1;
        }
        else
        {
            invStatus = 0;
        }
        // Puts a join link in front of the text. For example, team 42 with invites on, ltpid 7,
        // difficulty 1 and 3 members gives "[url=ApplyTeam_42_1_7_1]" and a count of "(3/5)".
        msg = "[url=ApplyTeam_" + GameDataManager.teamData.team_id + "_"+ invStatus + "_" + NowServCopyTpid + "_" + diff_lvl + "]" + "[u][00ff00]<" + SystemManager.database.GetLanguagePark("lan_panel", "team16") + "(" + _selfTeamMates.Count + "/5)" + ">[-][/u][/url]" + msg;
        GameDataManager.chatData.chat_msg(7, msg);
    }
    // 组队界面渲染
    void _onRefreshTeamPanel()
    {
        // Throttled by _shouldUpdateTeamMbInfo. When due, it queries every member's info and
        // redraws the member panel if the panel is showing.
        if (_shouldUpdateTeamMbInfo())
        {
            for (int i = 0; i < _selfTeamMates.Count; i++)
            {
                team_teammate plyInf = _selfTeamMates[i];
                RemotePlayerManager.Instance.GetPlayerInfoByCid(plyInf.cid, _getTeamMbDetailInfo);
            }
            if (_shouldSetTeamPanel())
            {
                _setTeamPanelInfo(); //主界面或组队界而打开渲染
            }
        }
    }
    //定时器刷新
    bool _shouldUpdateTeamMbInfo()
    {
        // Each true result pushes the next due time forward. For example, at server time 1,000,000
        // ms with a 120,000 ms interval it returns true and sets the next check to 1,120,000.
        if (NetSocket.Connection.cur_server_tm >= _update_teamMbInfo_tm)
        {
            _update_teamMbInfo_tm = NetSocket.Connection.cur_server_tm + _update_teamMbInfo_tmspace;
            return true;
        }
        else
        {
            return false;
        }
    }
    //删除请求
    void _getTeamMbDetailInfo(uint cid, s2c_query_ply_info_res info)
    {
        // Copies carrlvl onto the first member with that cid, then removes the cid from
        // backActlist if present.
        for (int i = 0; i < _selfTeamMates.Count; i++)
        {
            if (_selfTeamMates[i].cid == cid)
            {
                _selfTeamMates[i].carrlvl = info.carrlvl;
                break;
            }
        }
		if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
		{
			RemotePlayerManager.Instance.backActlist.Remove(cid);
		}
    }
    //主界面或组队界而打开渲染
    bool _shouldSetTeamPanel()
    {
        // Both this and _shouldSetTeamInfo return IsShow(), so panel redraws and tip updates
        // happen only while the panel is visible.
        if (IsShow())
        {
            return true;
        }
        
        return false;
    }
    //聊天消息渲染
    bool _shouldSetTeamInfo()
    {
        return IsShow();
    }
    //组队界面刷新数据
    void _setTeamPanelInfo()
    {
        // Nearness is recomputed on every call, but the full member redraw runs only on page 1.
        _teamMemberIsNear();
        if (_CurPageIndex == 1)
        {
            _alwaysSetTeamInfo();
        }
    }
    //渲染
    void _alwaysSetTeamInfo()
    {
        // Order matters: member indices are set first, then the throttled info query runs, then
        // the buttons, then the slots. Without a team, all slots are hidden.
        _updateTeamMemberIdx(); // 刷新数据
        _updateTeammateInfo();
        SetSelfTeamInfo();  // 更新组队面板
        if (GameDataManager.teamData.selfHasTeam)
        {
            RefreshSelfTeamMates(_selfTeamMates);
        }
        else
        {
            if (_teamMemberArr != null)
            {
                for (int i = 0; i < _teamMemberArr.Length; ++i)
                    _teamMemberArr[i].gameObject.SetActive(false);
            }
        }
    }
    // 组队状态监听
    void SetSelfTeamInfo()
    {
        // The create button shows only without a team, the quit button only with one, and the
        // recruit button only for the leader.
        if (GameDataManager.teamData.selfHasTeam)
        {
            CreatTeamBtn.SetActive(false);
            QuitTeamBtn.SetActive(true);
            if (GameDataManager.teamData.isLeader)
            {
                recruitBtn.SetActive(true);
            }
            else
            {
                recruitBtn.SetActive(false);
            }
        }
        else
        {
            CreatTeamBtn.SetActive(true);
            QuitTeamBtn.SetActive(false);
            recruitBtn.SetActive(false);
        }
    }

    // 重新设置组队成员数据
    public void RefreshSelfTeamMates(List<team_teammate> plyArr)
    {
        // Every slot is first cleared and shown, and can be clicked only when the player is
        // leader. The first plyArr.Count slots then get member data and an online or nearby state;
        // any other slots stay visible with null data.
        for (int i = 0; i < _teamMemberArr.Length; ++i)
        {
            _teamMemberArr[i].SetData(null);
            if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
            {
                _teamMemberArr[i].SetIsClick(true);
            }
            else
            {
                _teamMemberArr[i].SetIsClick(false);
            }
            _teamMemberArr[i].gameObject.SetActive(true);
        }

        team_teammate plyInf;
        for (int i = 0; i < plyArr.Count; ++i)
        {
            plyInf = plyArr[i];
            _teamMemberArr[i].SetData(plyInf);
            SetInviteTeamPlayer(_teamMemberArr[i]);
        }
    }

    //判断队伍中成员是否附近
    void _teamMemberIsNear()
    {
        // Each member starts marked far away and is marked near when its cid matches a key of the
        // remote player dictionary. A cid of 0 always stays far away.
        if (_selfTeamMates == null)
        {
            return;
        }
        Dictionary<uint, RemotePlayerInfo> radar_list = RemotePlayerManager.Instance.RemotePlayerInfos;
        for (int i = 0; i < _selfTeamMates.Count; i++)
        {
            _selfTeamMates[i].isFaraway = true;
            if (_selfTeamMates[i].cid > 0)
            {
                foreach (KeyValuePair<uint, RemotePlayerInfo> kvp in radar_list)
                {
                    uint iid = kvp.Key;
                    RemotePlayerInfo carInfo = kvp.Value;
                    if (_selfTeamMates[i].cid == iid)
                    {
                        _selfTeamMates[i].isFaraway = false;
                    }
                }
            }
        }
    }
    void _refreshPubedTeamData()//在附近
    {
        GameDataManager.teamData.get_pubed_team(0, 10);
    }

    /// <summary>
    /// Stores the list reference; add_teammate removes entries from it as requesters join.
    /// </summary>
    public void set_join_reqs(List<team_join_reqs> reqs)
    {
        _applyTeamArr = reqs;
    }

    #endregion
    #region 渲染数据
    protected void _updateTeamMemberIdx()
    {
        // Gives the leader 0 and numbers the other members from 1 in list order. For example, the
        // list [A, leader, B] gives A 1, the leader 0 and B 2. Only positive indices are reset to
        // 0 first.
        if (_selfTeamMates != null)
        {
            bool found = false;
            for (int index = 0; index < _selfTeamMates.Count; ++index)
            {
                team_teammate p = _selfTeamMates[index];
                if (p.idx > 0) p.idx = 0;

                if (GameDataManager.teamData.team_leader == p.cid)
                {
                    found = true;
                }
                else if (found)
                {
                    p.idx = index;
                }
                else
                {
                    p.idx = index + 1;
                }
            }
        }
    }

    /// <summary>
    /// The constructor sets the same value again.
    /// </summary>
    protected int UPDATE_TM = 5 * 60 * 1000;
    protected long _lastUpdateTm = 0;

    protected void _updateTeammateInfo()
    {
        // Works in seconds. For example, at server time 1,000,000 ms, now is 1000, so with 300,000
        // ms the next query is allowed from second 1300 on.
        int now = (int)(NetSocket.Connection.cur_server_tm / 1000);
        if (now < _lastUpdateTm)
        {
            return;
        }
        _lastUpdateTm = now + UPDATE_TM / 1000;
        if (_selfTeamMates != null)
        {
            for (int i = 0; i < _selfTeamMates.Count; ++i)
            {
                RemotePlayerManager.Instance.GetPlayerInfoByCid(_selfTeamMates[i].cid, PlyInfoRes);
            }
        }
    }

    // 提示打开
    void _setTeamInfo()
    {
        // Builds the tip only when a member list exists; _openTips also returns on an empty list.
        if(_selfTeamMates!= null)
        {
            _openTips();
        }
    }
    public void SetIsAddTeam(bool bl)
    {
        youdui.SetActive(bl);
        wudui.SetActive(!bl);
    }

    public void setApplyRed(bool bl)
    {
        applyRed.SetActive(bl);
        // The red dot and the scale tween are turned on and off together; when turned off, the
        // scale goes back to 1 so the button is not left partway through a tween.
        applyBtn.GetComponent<TweenScale>().enabled = bl;
        if (!bl)
        {
            applyBtn.GetComponent<TweenScale>().transform.localScale = new Vector3(1, 1, 1);
        }
    }
    #endregion

    #region 组队成员信息
    public void set_teammates(List<team_teammate> plys)  //数据接收
    {
        // Keeps the caller's list itself, so later edits to member entries, such as carrlvl or
        // data, are made on that same list.
        _selfTeamMates = plys;

        if (!_isRegProcess)
        {
            _onRefreshTeamPanel();
            _isRegProcess = true;
        }
        _teamMemberIsNear();
        // Each member then goes through add_teammate, which can redraw the panel once per member.
        for (int i = 0; i < plys.Count; i++)
        {
            team_teammate ply = plys[i];
            add_teammate(ply);
        }
        openTeamInfo();
    }

    //添加数据
    public void add_teammate(team_teammate ply) //组队的数据返回
    {
      //屏蔽申请人的组队数据 并且清除申请组队数据列表
        if (_applyTeamArr != null)
        {
            // Only the first join request with the member's cid is removed.
            team_join_reqs requester = null;
            for (int i = 0; i < _applyTeamArr.Count; i++)
            {
                requester = _applyTeamArr[i];
                if (requester.cid == ply.cid)
                {
                    _applyTeamArr.RemoveAt(i);
                    break;
                }
            }
        }
        // Info is queried for every member except the player, and PlyInfoRes stores the reply on
        // the matching member.
        if (ply.cid != PlayerManager.characterInfo.cid)
        {
            RemotePlayerManager.Instance.GetPlayerInfoByCid(ply.cid, PlyInfoRes);
        }

            if (_shouldSetTeamPanel())
            {
                _setTeamPanelInfo();  //刷新数据接口   
            }
        if (_shouldSetTeamInfo())
        {
            _setTeamInfo(); //刷新聊天数据
        }
    }
    //换一批
    public void changeAllTeamMate()
    {
        // Runs only when a member list exists: it hides every row under TeamPrefabList and
        // replaces the list with a new empty one.
        if (_selfTeamMates != null)
        {
            for (int i = 0; i < TeamPrefabList.childCount; i++)
            {
                TeamPrefabList.GetChild(i).gameObject.SetActive(false);
            }

            _selfTeamMates = new List<team_teammate>();
        }
    }

    //删除数据
    public void remove_teammate(uint cid)   //队员的增加或退出
    {
        // When the removed cid is the player, the panel switches to the no-team view and the team
        // fields are cleared before the redraw.
        if (cid == PlayerManager.characterInfo.cid)
        {
            SetIsAddTeam(false);
            SetLeave_teamData();
        }
        OnTeamChange();
    }

    public void SetLeave_teamData()//退出组队
    {
        // diff_lvl and minPly keep their last values; only the dungeon ids and the cost are
        // cleared.
        NowServCopyTpid = 0;  //这个数据也要清除
        CopyTpid = 0;
        ctop = 0;
    }

    public void OnTeamChange()
    {
        // Runs only while the panel is showing: member panel, team tip, then the posted list or
        // team target.
        if (_shouldSetTeamPanel()) // 打开界面
        {
            _setTeamPanelInfo(); 
            _setTeamInfo(); // 刷新聊天
            SetTeamTeamData();
        }
    }
    public void set_team_leader(uint cid)
    {
        // Leadership itself is read from team data, so this only redraws while the panel is
        // showing.
        if (_shouldSetTeamPanel())
        {
            _setTeamPanelInfo(); 
        }
    }

    /// 返回data 是队员的状态信息
    protected void PlyInfoRes(uint cid, s2c_query_ply_info_res data)
    {
        // Stores the reply on the first member with that cid; a cid not in the list changes no
        // member. The cid is then removed from backActlist if present.
        int i = 0;
        for (; i < _selfTeamMates.Count; ++i)
        {
            team_teammate p = _selfTeamMates[i];
            if (p.cid == cid)
            {
                p.data = data;
                break;
            }
        }
		if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid))
		{
			RemotePlayerManager.Instance.backActlist.Remove(cid);
		}
	}
    #endregion

    #region 组队聊天
    public void openTeamInfo()  // 打开界面
    {
    }

    #region 组队聊天信息部分

    protected void _msgBox()
    {
        
    }

    /// <summary>
    /// Countdown in seconds, set to 10 by AskTeamBack. setTitleMsg shows the gray enter button
    /// while it is above 0.
    /// </summary>
    float leastTime = 0f;

    public void _updateTeampopTime()
    {
        // Called once per 1000 ms tick. For example, from 10 the label shows 9S, then down to 1S;
        // at 0 the timer hides and the enter button returns. Once the value is below 0, each tick
        // returns at once.
        if(leastTime < 0)
        {
            return;
        }
        leastTime--;
        if(leastTime > 0)
        {
            timer.text = "[ff0000]" + leastTime + "S[-]";
        }
        else
        {
			timer.gameObject.SetActive(false);
			enterCopyBtn.SetActive(true);
			enterCopyBtnGray.SetActive(false);
		}
        
    }
    #endregion
    #endregion

}
