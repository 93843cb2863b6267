/*
 * Shows the player's buddy lists in four tabs: list types 1, 2 and 3 from buddyData, plus the
 * pending list of players who want to become buddies. Rows come from a reusable pool of cloned
 * templates. ShowPad starts a 3-second online-status poll and stops it on hide. UpdatePanel
 * rebuilds whichever tab _tab names. SetChoseCid stores the clicked buddy and its list type, and
 * the option-button handlers act on those two fields. Bulk delete runs DeleteAllFriends, then
 * OnClickDeleteAll, then deleteAllAct, then OnClickBack. The _showFriendRed flag is kept alike on
 * this panel, SystemPanel and MailPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// The XLua Hotfix attribute lets this class's methods be replaced from Lua at run time.
/// </summary>
[Hotfix]
public class FriendPanel : PadBase
{
	/// <summary>
	/// Parent of the pooled rows; its UITable is told to reposition whenever UpdateList resizes the
	/// pool.
	/// </summary>
	public GameObject listParent;

	/// <summary>
	/// Prototype row that UpdateList clones when the pool is too small.
	/// </summary>
	public template_firend _friend;

	/// <summary>
	/// Stays visible when the current tab of lists 1–3 has no rows; the pending tab always hides
	/// it.
	/// </summary>
	public UISprite mask;

	/// <summary>
	/// Online/total count line, used only on the type 1 tab.
	/// </summary>
	public UILabel firend_num;

	/// <summary>
	/// Online/total count line shared by the type 2 and type 3 tabs.
	/// </summary>
	public UILabel black_num;

	public UIButton btn_add;

	/// <summary>
	/// Add-by-name dialog holding friendName and the sure/cancel buttons.
	/// </summary>
	public GameObject addfriendPanel;

	public UIInput friendName;

	public GameObject bg;

	public UIScrollBar ScrollBar;

	public UIScrollView uiscv;

	public GameObject addAll;

	public GameObject tilemailred;

	public GameObject titlefriendred;

	/// <summary>
	/// Action popup for the row picked in SetChoseCid; exactly one of the three sub-panels below is
	/// shown for types 1–3.
	/// </summary>
	public GameObject OptPanel;

	public GameObject FriendOptPanel;

	public GameObject EmemyOptPanel;

	public GameObject BlackOptPanel;

	public UILabel OptNameLabel;

	public GameObject DeleteBtn;

	public GameObject BackBtn;

	/// <summary>
	/// Enters select mode on the type 1 tab; DeleteBtn and BackBtn replace it while selecting.
	/// </summary>
	public GameObject DeleteAllBtn;

	public UILabel[] leftlabs;

	public UILabel[] uilables;

	/// <summary>
	/// Name of the checked UIToggle; UpdatePanel branches on it, so toggle objects must be named
	/// Toggle_1 to Toggle_4.
	/// </summary>
	private string _tab = "Toggle_1";

	/// <summary>
	/// Row pool; it only grows, and rows past the current count are hidden rather than destroyed.
	/// </summary>
	private List<template_firend> _list = new List<template_firend>();

	/// <summary>
	/// Handle of the repeating poll, kept so the hide branch of ShowPad can cancel it.
	/// </summary>
	private object timeHandle;

	/// <summary>
	/// List type of the buddy in the option popup; the move and remove handlers use it as the
	/// source list.
	/// </summary>
	private uint _type;

	private msg_buddy buddy;

	public UILabel _titleNmae;

	public GameObject askRedPoint;

	/// <summary>
	/// Cleared when the pending tab is opened so its red point stays off; ResetRedPoint turns it
	/// back on.
	/// </summary>
	private bool _showFriendRed = true;

	private int clickTime;

	/// <summary>
	/// Friend list captured for bulk delete; entry i belongs to pooled row i.
	/// </summary>
	private List<msg_buddy> DelectList;

	/// <summary>
	/// Makes IsNeedShowRed request recommendations only on its first call.
	/// </summary>
	private bool isFirstRequireBuddyData = true;

	protected override void Awake()
	{
		base.Awake();
		// Each button's label is its child at index 1.
		DeleteBtn.transform.GetChild (1).GetComponent<UILabel> ().text = SystemManager.database.GetLanguagePark ("gamedata", "Delete");
		BackBtn.transform.GetChild (1).GetComponent<UILabel> ().text = SystemManager.database.GetLanguagePark ("ui_text", "MBRespawn_6");
        DeleteAllBtn.transform.GetChild (1).GetComponent<UILabel> ().text = SystemManager.database.GetLanguagePark ("gamedata", "Delete");
	}

	protected override void Start()
	{
		base.Start();
		UIEventListener.Get(bg).onClick = OnClickBg;
		_titleNmae.text = SystemManager.database.GetLanguagePark("buddy", "addFriendPanelTitle");
		// Label i reads the key with suffix i, e.g. leftlabs[2] reads "systemleftlab2".
		for (int i = 0; i < leftlabs.Length; i++)
		{
			leftlabs[i].text = SystemManager.database.GetLanguagePark("systempanel", "systemleftlab" + i);
		}
		for (int j = 0; j < uilables.Length; j++)
		{
			uilables[j].text = SystemManager.database.GetLanguagePark("friendpanel", "friendpanellab" + j);
		}
		addfriendPanel.transform.FindChild("labExplain").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_14");
		addfriendPanel.transform.FindChild("btnSure").FindChild("lab").GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_5");
	}

	private void HideContent()
	{
		// Hides the group of the third label and moves the fourth label's group to a fixed spot.
		uilables[2].transform.parent.gameObject.SetActive(false);
		uilables[3].transform.parent.transform.localPosition = new Vector2(272f, 24f);
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// The scroll bar goes back to the top each time the panel is enabled, after a 100 ms delay
		// through the app timer.
		APP.Instance.timer.doOnce(100, RestScorllBar, true);
	}

	private void RestScorllBar()
	{
		ScrollBar.value = 0f;
		ScrollBar.ForceUpdate();
	}

	public void setBuddyRedPoint()
	{
		// The red points need both pending requests and a set _showFriendRed.
		bool showRed = GUIManager.FriendPanel.IsNeedShowRed() && _showFriendRed;
		titlefriendred.SetActive(showRed);
		askRedPoint.SetActive(showRed);
	}

	public void ResetRedPoint()
	{
		// Sets the flag again on all three panels so pending requests can raise the red point once
		// more.
		GUIManager.SystemPanel._showFriendRed = true;
		GUIManager.MailPanel._showFriendRed = true;
		_showFriendRed = true;
	}

	public void OnClickBg(GameObject go)
	{
		NGUITools.SetActive(OptPanel, false);
	}

	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		if (isShow)
		{
			setBuddyRedPoint();
			// Online status is queried once now and then every 3000 ms until the panel is hidden.
			GameDataManager.buddyData.queryAllOnlineBuddy();
			timeHandle = APP.Instance.timer.doLoop(3000, GameDataManager.buddyData.queryAllOnlineBuddy, true);
			GameDataManager.buddyData.GetRecommedBuddy();
			UpdatePanel();
		}
		else
		{
			APP.Instance.timer.clearTimer(timeHandle);
		}
	}

	public void UpdatePanel()
	{
		// Every optional widget is reset first, and each tab branch turns on only its own. The
		// mask starts visible, so an empty list leaves it showing.
		firend_num.text = string.Empty;
		black_num.text = string.Empty;
		NGUITools.SetActive(firend_num.gameObject, false);
		NGUITools.SetActive(black_num.gameObject, false);
		NGUITools.SetActive(mask.gameObject, true);
		NGUITools.SetActive(btn_add.gameObject, false);
		NGUITools.SetActive(OptPanel, false);
		NGUITools.SetActive(addAll, false);
		NGUITools.SetActive(DeleteAllBtn, false);
		NGUITools.SetActive(DeleteBtn, false);
		NGUITools.SetActive(BackBtn, false);
		setBuddyRedPoint();
		if (_tab == "Toggle_1")
		{
			// UpdateList sizes the pool before the loop indexes _list, so _list[i] exists for
			// every buddy.
			List<msg_buddy> buddyList = GameDataManager.buddyData.getBuddyList(1u);
			if (buddyList != null && buddyList.Count > 0)
			{
				UpdateList(buddyList.Count);
				for (int i = 0; i < buddyList.Count; i++)
				{
					_list[i].UpdateData(buddyList[i], 1);
				}
				NGUITools.SetActive(mask.gameObject, false);
			}
			else
			{
				UpdateList(0);
			}
			// Uses NGUI colour markup to tint the online count when some friends are offline. For
			// example, 3 of 5 online gives "：[f90808]3[-]/5", while 5 of 5 gives a plain "5/5".
			if (GameDataManager.buddyData.getOLBuddyCnt(1u) < GameDataManager.buddyData.getBuddyCnt(1u))
			{
				firend_num.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_6new") + "：[f90808]" + GameDataManager.buddyData.getOLBuddyCnt(1u) + "[-]/" + GameDataManager.buddyData.getBuddyCnt(1u);
			}
			else
			{
				firend_num.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_6new") + "：" + GameDataManager.buddyData.getOLBuddyCnt(1u) + "/" + GameDataManager.buddyData.getBuddyCnt(1u);
			}
			NGUITools.SetActive(firend_num.gameObject, true);
			NGUITools.SetActive(DeleteAllBtn.gameObject, true);
		}
		else if (_tab == "Toggle_2")
		{
			List<msg_buddy> buddyList2 = GameDataManager.buddyData.getBuddyList(2u);
			if (buddyList2 != null && buddyList2.Count > 0)
			{
				UpdateList(buddyList2.Count);
				for (int j = 0; j < buddyList2.Count; j++)
				{
					_list[j].UpdateData(buddyList2[j], 2);
				}
				NGUITools.SetActive(mask.gameObject, false);
			}
			else
			{
				UpdateList(0);
			}
			black_num.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_8") + "：" + GameDataManager.buddyData.getOLBuddyCnt(2u) + "/" + GameDataManager.buddyData.getBuddyCnt(2u);
			NGUITools.SetActive(black_num.gameObject, true);
		}
		else if (_tab == "Toggle_3")
		{
			List<msg_buddy> buddyList3 = GameDataManager.buddyData.getBuddyList(3u);
			if (buddyList3 != null && buddyList3.Count > 0)
			{
				UpdateList(buddyList3.Count);
				for (int k = 0; k < buddyList3.Count; k++)
				{
					_list[k].UpdateData(buddyList3[k], 3);
				}
				NGUITools.SetActive(mask.gameObject, false);
			}
			else
			{
				UpdateList(0);
			}
			black_num.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_friend_request_list_7") + "：" + GameDataManager.buddyData.getOLBuddyCnt(3u) + "/" + GameDataManager.buddyData.getBuddyCnt(3u);
			NGUITools.SetActive(black_num.gameObject, true);
		}
		else if (_tab == "Toggle_4")
		{
			// The pending tab always shows the add button and addAll, and opening it clears the
			// red-point flag on all three panels.
			NGUITools.SetActive(mask.gameObject, false);
			NGUITools.SetActive(btn_add.gameObject, true);
			List<msg_buddy> becomeBuddyList = GameDataManager.buddyData.getBecomeBuddyList();
			if (becomeBuddyList != null && becomeBuddyList.Count > 0)
			{
				UpdateList(becomeBuddyList.Count);
				for (int l = 0; l < becomeBuddyList.Count; l++)
				{
					_list[l].UpdateData(becomeBuddyList[l], 4);
				}
			}
			else
			{
				UpdateList(0);
			}
			NGUITools.SetActive(addAll, true);
			GUIManager.SystemPanel._showFriendRed = false;
			GUIManager.MailPanel._showFriendRed = false;
			_showFriendRed = false;
			setBuddyRedPoint();
		}
	}

	/// <summary>
	/// Keeps the row's buddy and type for the action handlers. For a type outside 1–3, all three
	/// sub-panels stay hidden.
	/// </summary>
	public void SetChoseCid(msg_buddy data, uint type)
	{
		NGUITools.SetActive(OptPanel, true);
        // The popup's y follows the pointer at a quarter scale; a mouse at y 800 puts it at local
        // y 200.
        OptPanel.transform.localPosition = new Vector3(180f, Input.mousePosition.y / 4, 0f);
        OptNameLabel.text = data.name;
		NGUITools.SetActive(FriendOptPanel, false);
		NGUITools.SetActive(EmemyOptPanel, false);
		NGUITools.SetActive(BlackOptPanel, false);
		buddy = data;
		_type = type;
		if (type == 1)
		{
			NGUITools.SetActive(FriendOptPanel, true);
		}
		else if (type == 2)
		{
			NGUITools.SetActive(EmemyOptPanel, true);
		}
		else if (type == 3)
		{
			NGUITools.SetActive(BlackOptPanel, true);
		}
	}

	public void OnClickAddFriend()
	{
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickScoreHelp");
		NGUITools.SetActive(addfriendPanel, true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	/// <summary>
	/// With an empty name only the sound plays. Otherwise the name lookup is asynchronous and
	/// finishes in setAddFriendMsg.
	/// </summary>
	public void OnClickSure()
	{
		if (!friendName.value.IsNullOrEmpty())
		{
			RemotePlayerManager.Instance.get_player_cid_by_name(friendName.value, false, setAddFriendMsg);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickSure");
		}
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	public void setAddFriendMsg(string name, uint fcid)
	{
		// An fcid of 0 means no player matched, and the dialog stays open. A found player is taken
		// off list 3 if present and added to list 1.
		if (fcid > 0)
		{
			changeFriendType(3u, 1u, fcid);
			NGUITools.SetActive(addfriendPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	public void OnClickCancle()
	{
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickCancle");
		NGUITools.SetActive(addfriendPanel, false);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	public void OnClickPrivate()
	{
		// Opens chat channel 5 with a private chat to the buddy. Hiding the panel afterwards also
		// stops the online poll.
		if (buddy.fcid > 0)
		{
			GUIManager.chattingroomPanel.ShowPad(true, 5);
			GUIManager.chattingroomPanel.setClickRadio(5);
			GUIManager.chattingroomPanel.AddPrivateChat(buddy.name);
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickPrivate");
		NGUITools.SetActive(addfriendPanel, false);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		ShowPad(false);
	}

	public void OnClickAdd()
	{
		if (buddy.fcid > 0)
		{
			// Moves the buddy from its current list to list 1.
			changeFriendType(_type, 1u, buddy.fcid);
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickAdd");
		}
	}

	public void OnClickDel()
	{
		if (buddy.fcid > 0)
		{
			GameDataManager.buddyData.rmv_buddy(buddy.fcid, _type);
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickDel");
		}
	}

	public void OnClickInvite()
	{
		if (buddy.fcid > 0)
		{
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickInvite");
			// Without a team, a new team is created for the player's own cid and a tip is shown;
			// the buddy is not invited in that branch.
			if (GameDataManager.teamData.selfHasTeam)
			{
				GameDataManager.teamData.invite_join_team(buddy.fcid, buddy.name);
			}
			else
			{
				GameDataManager.teamData.create_teamToCid((int)PlayerManager.characterInfo.cid, null);
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "creatTeam"), PopTipMsgType.SYSMSG_TYPE_FUNBAR3);
			}
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			NGUITools.SetActive(OptPanel, false);
		}
	}

	/// <summary>
	/// Removes cid from f_type only when it is there, then always adds it to t_type. With equal
	/// types, the entry is removed and added again.
	/// </summary>
	public void changeFriendType(uint f_type, uint t_type, uint cid)
	{
		if (GameDataManager.buddyData.isBuddyInList(f_type, cid))
		{
			GameDataManager.buddyData.rmv_buddy(cid, f_type);
		}
		GameDataManager.buddyData.add_buddy(cid, t_type);
	}

	public void OnClickJoin()
	{
		if (buddy.fcid > 0)
		{
			// The join request is a group keyed "cid" with the buddy's fcid.
			GameDataManager.teamData.JoinTeam(APP.createGroup("cid", buddy.fcid));
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickJoin");
		}
	}

	public void OnClickAddBlack()
	{
		if (buddy.fcid > 0)
		{
			changeFriendType(_type, 3u, buddy.fcid);
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickAddBlack");
		}
	}

	public void OnClickView()
	{
		if (buddy.fcid > 0)
		{
			NGUITools.SetActive(OptPanel, false);
			// Sets the shared PadBase.needCallBack flag before hiding, then asks for the player's
			// info with RoleInfoPanel.setVlaue as the callback.
			PadBase.needCallBack = true;
			ShowPad(false);
			RemotePlayerManager.Instance.GetPlayerInfoByCid(buddy.fcid, GUIManager.RoleInfoPanel.setVlaue, 1, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickView");
		}
	}

	public void OnClickCopy()
	{
		if (buddy.fcid > 0)
		{
			// A Unity TextEditor given content and focus copies that text to the system clipboard
			// with Copy.
			TextEditor textEditor = new TextEditor();
			textEditor.content = new GUIContent(buddy.name);
			textEditor.OnFocus();
			textEditor.Copy();
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickCopy");
		}
	}

	public void OnClickDelEmemy()
	{
		if (buddy.fcid > 0)
		{
			GameDataManager.buddyData.rmv_buddy(buddy.fcid, _type);
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickDelEmemy");
		}
	}

	public void OnClickDelBlack()
	{
		if (buddy.fcid > 0)
		{
			GameDataManager.buddyData.rmv_buddy(buddy.fcid, _type);
			NGUITools.SetActive(OptPanel, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickDelBlack");
		}
	}

	/// <summary>
	/// Grows the pool to count and hides the rest. With 3 pooled rows and count 5, two clones are
	/// added. With 5 pooled rows and count 2, rows 0–1 show and rows 2–4 hide.
	/// </summary>
	private void UpdateList(int count)
	{
		if (count > _list.Count)
		{
			int pooledCount = _list.Count;
			for (int i = 0; i < count - pooledCount; i++)
			{
				template_firend row = UnityEngine.Object.Instantiate(_friend);
				row.transform.parent = listParent.transform;
				row.transform.localScale = Vector3.one;
				row.transform.localPosition = Vector3.zero;
				_list.Add(row);
			}
		}
		listParent.GetComponent<UITable>().repositionNow = true;
		int rowIndex = 0;
		foreach (template_firend item in _list)
		{
			if (rowIndex < count)
			{
				NGUITools.SetActive(item.gameObject, true);
			}
			else
			{
				NGUITools.SetActive(item.gameObject, false);
			}
			rowIndex++;
		}
		// Scrolls back to the top after each resize.
		uiscv.SetDragAmount(0f, 0f, false);
	}

	public void OnSubmit()
	{
		NGUITools.SetActive(addfriendPanel, false);
	}

	public void OnClickCLose()
	{
		ShowPad(false);
	}

	public void OnToggleTab()
	{
		// The handler fires for the toggle losing its check too; only the newly checked toggle
		// changes the tab.
		if (UIToggle.current.value)
		{
			_tab = UIToggle.current.name;
			UpdatePanel();
			uiscv.SetDragAmount(0f, 0f, false);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
			PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnToggleTab");
		}
	}

	public void OnClickCloseOPT()
	{
		NGUITools.SetActive(OptPanel, false);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickCloseOPT");
	}

	public void OnClickAndAllFriend()
	{
		// Sends an add as list 1 for every pending player; the panel is not refreshed here.
		List<msg_buddy> becomeBuddyList = GameDataManager.buddyData.getBecomeBuddyList();
		for (int i = 0; i < becomeBuddyList.Count; i++)
		{
			GameDataManager.buddyData.add_buddy(becomeBuddyList[i].fcid, 1u);
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickAndAllFriend");
	}

	public void OnClickChangeALot()
	{
		GameDataManager.buddyData.GetRecommedBuddy();
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickChangeALot");
	}

	/// <summary>
	/// Enters select mode by swapping DeleteAllBtn for DeleteBtn and BackBtn, then marks the friend
	/// rows selectable.
	/// </summary>
	public void DeleteAllFriends()
	{
		NGUITools.SetActive(DeleteBtn, true);
		NGUITools.SetActive(BackBtn, true);
		NGUITools.SetActive(DeleteAllBtn, false);
		ToSelect();
	}

	/// <summary>
	/// Puts the first DelectList.Count rows into select mode; DelectList is read afresh each time
	/// select mode begins, so it matches the current rows.
	/// </summary>
	private void ToSelect()
	{
		DelectList = GameDataManager.buddyData.getBuddyList(1u);
		
		if(DelectList!=null && DelectList.Count > 0)
		{
			for(int i= 0 ; i< DelectList.Count ; i++)
			{
				_list[i].IntoSelectModel(true);
			}
		}
	}

	public void OnClickDeleteAll()
	{
		// Asks for confirmation; only the yes button runs deleteAllAct.
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("gamedata", "Delete_1"),delegate
		{
			deleteAllAct();
		}, null, true, SystemManager.database.GetLanguagePark("systembox", "btnyes"), SystemManager.database.GetLanguagePark("systembox", "btnno"));
	}

	private void deleteAllAct()
	{
		// Falls back to the live list when select mode never captured one.
		if(DelectList == null)
		{
			DelectList = GameDataManager.buddyData.getBuddyList(1u);
		}

		int selected = 0;
		for (int i = 0; DelectList != null && i < DelectList.Count; i++)
		{
			// Row i stands for DelectList[i]. With 4 friends and rows 0 and 2 checked, two removes
			// are sent, selected ends at 2, and select mode ends.
			if (DelectList[i].fcid > 0 && _list[i].GetSelectState())
			{
				GameDataManager.buddyData.rmv_buddy(DelectList[i].fcid, 1u);
				selected++;
			}
		}
		
		// With nothing checked, a tip is shown and select mode stays on.
		if (selected <= 0)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("gamedata", "Delete_2"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
		}
		else
		{
			OnClickBack();
		}
	}

	public void OnClickBack()
	{
		// Takes every row tied to DelectList out of select mode and restores the DeleteAllBtn /
		// DeleteBtn / BackBtn layout.
		if(DelectList == null)
		{
			DelectList = GameDataManager.buddyData.getBuddyList(1u);
		}

		if(DelectList!=null && DelectList.Count > 0)
		{
			for(int i= 0 ; i< DelectList.Count ; i++)
			{
				_list[i].IntoSelectModel(false);
			}
		}

		NGUITools.SetActive(DeleteAllBtn, true);
		NGUITools.SetActive(DeleteBtn, false);
		NGUITools.SetActive(BackBtn, false);
	}

	public bool IsNeedShowRed()
	{
		// The first call also requests recommended buddies. The result is true whenever the
		// pending list has at least one entry.
		if (isFirstRequireBuddyData)
		{
			isFirstRequireBuddyData = false;
			GameDataManager.buddyData.GetRecommedBuddy();
		}
		List<msg_buddy> becomeBuddyList = GameDataManager.buddyData.getBecomeBuddyList();
		return becomeBuddyList.Count > 0;
	}
}
