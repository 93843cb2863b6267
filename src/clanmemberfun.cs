/*
 * Drives a popup of actions on one selected clan member. showWindow stores the member and opens
 * the leader page, the normal-member page or the remaining-role page, depending on the local
 * player's clan role; close hides all of them. Most button handlers build a localized prompt
 * containing the member's name and open a dialog. The callback passed to that dialog (an _on
 * method) sends the clan, friend or team request using the stored member's cid. Each method first
 * checks a static XLua hotfix delegate and, if one is set, runs it instead of its own body. Every
 * action reads _selectMbData, so showWindow must have run with non-null data before any button is
 * used.
 */
using System;
using NetSocket.Request;
using UnityEngine;
using XLua;

public class clanmemberfun : MonoBehaviour
{
	public GameObject LeaderPage;

	public GameObject MemberPage;

	public GameObject appointPage;

	public GameObject background;

	public GameObject secondLeaderpage;

	/// <summary>
	/// Set only by showWindow. Actions read its name or cid, and it is kept after close until the
	/// next showWindow call with non-null data.
	/// </summary>
	private clan_plysC _selectMbData;

	public UILabel memberNameLabel;

	public UILabel leaderPageNameLabel;

	public UILabel appointNameLabel;

	public UILabel secNameLabel;

	/// <summary>
	/// Awake writes indices 0 through 20, so this array needs at least 21 labels. Several language
	/// keys are reused at different indices.
	/// </summary>
	public UILabel[] btnnames;

	/// <summary>
	/// Holds the text of the current prompt and is overwritten by every prompt-building action.
	/// chatTo stores the bare member name here.
	/// </summary>
	private string tipStr;

	/// <summary>
	/// Hotfix hooks like this one stay null unless a patch assigns them. When one is set, the
	/// matching method forwards to it and skips its own body.
	/// </summary>
	private static __Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public clanmemberfun()
    {
        if(_c__Hotfix0_ctor != null)
            _c__Hotfix0_ctor(this);
    }
	private static __Gen_Hotfix_Delegate0 __Hotfix0_Awake;

    private void Awake()
    {
		if(__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake(this);
			return;
		}
		// Hides every page before the captions are filled, so the popup starts closed until
		// showWindow opens it.
		this.close();
		// Captions come from the clanpanel language table. Each index must match the position of
		// its label in btnnames.
		this.btnnames[0].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab86");
		this.btnnames[1].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab88");
		this.btnnames[2].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab89");
		this.btnnames[3].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab87");
		this.btnnames[4].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab90");
		this.btnnames[5].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab91");
		this.btnnames[6].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab92");
		this.btnnames[7].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab93");
		this.btnnames[8].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab94");
		this.btnnames[9].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab89");
		this.btnnames[10].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab87");
		this.btnnames[11].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab95");
		this.btnnames[12].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab96");
		this.btnnames[13].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab97");
		this.btnnames[14].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab98");
		this.btnnames[15].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab99");
		this.btnnames[16].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab93");
		this.btnnames[17].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab94");
		this.btnnames[18].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab89");
		this.btnnames[19].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab87");
		this.btnnames[20].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab92");
	}

	public void showWindow(clan_plysC data)
	{
		if(__Hotfix0_showWindow != null)
		{
			__Hotfix0_showWindow(this, data);
			return;
		}
		// Null data returns early and leaves both the popup and the previously selected member
		// unchanged.
		if (data == null)
		{
			return;
		}
		this._selectMbData = data;
		// The leader check runs first, then the normal-member check; any other role falls through
		// to secondLeaderpage. Every branch also turns on the shared background.
		if (GameDataManager.clanData.selfIsClanLeader())
		{
			this.background.SetActive(true);
			this.leaderPageNameLabel.text = data.name;
			this.LeaderPage.SetActive(true);
		}
		else if (GameDataManager.clanData.selfIsClanNormal())
		{
			this.background.SetActive(true);
			this.memberNameLabel.text = data.name;
			this.MemberPage.SetActive(true);
		}
		else
		{
			this.background.SetActive(true);
			this.secNameLabel.text = data.name;
			this.secondLeaderpage.SetActive(true);
		}
	}
	private static __Gen_Hotfix_Delegate3 __Hotfix0_showWindow;

	public void close()
	{
		if(__Hotfix0_close != null)
		{
			__Hotfix0_close(this);
			return;
		}
		// Hides all five objects, including appointPage opened by SetJob, so one call resets
		// whichever page was showing.
		this.background.SetActive(false);
		this.LeaderPage.SetActive(false);
		this.MemberPage.SetActive(false);
		this.appointPage.SetActive(false);
		this.secondLeaderpage.SetActive(false);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_close;

	public void kickMember()
	{
		if(__Hotfix0_kickMember != null)
		{
			__Hotfix0_kickMember(this);
			return;
		}
		// The kickMember template is filled with the member name by DebugTrace.Printf. The kick
		// request is not sent here but in _onKickMember, the callback handed to the dialog.
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "kickMember");
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onKickMember), null, true, string.Empty, string.Empty);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_kickMember;

	public void SetJob()
	{
		if(__Hotfix0_SetJob != null)
		{
			__Hotfix0_SetJob(this);
			return;
		}
		// Replaces the leader page with the appoint page and leaves the background on, so a later
		// close still hides both.
		this.LeaderPage.SetActive(false);
		this.appointNameLabel.text = this._selectMbData.name;
		this.appointPage.SetActive(true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_SetJob;

	public void setLeader()
	{
		if(__Hotfix0_setLeader != null)
		{
			__Hotfix0_setLeader(this);
			return;
		}
		// No sound plays here; the sound plays in _onSetLeader once the dialog calls back.
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "setLeader");
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onSetLeader), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_setLeader;

	public void setZhanglao()
	{
		if(__Hotfix0_setZhanglao != null)
		{
			__Hotfix0_setZhanglao(this);
			return;
		}
		// setZhanglao, setHufa and setPresbyter follow one pattern. Their callbacks pass clanc 1,
		// 2 and 3 respectively to change_ply_clanc.
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "setZhanglao");
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onSetZhanglao), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_setZhanglao;

	public void setHufa()
	{
		if(__Hotfix0_setHufa != null)
		{
			__Hotfix0_setHufa(this);
			return;
		}
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "setHufa");
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onSetHufa), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_setHufa;

	public void setPresbyter()
	{
		if(__Hotfix0_setPresbyter != null)
		{
			__Hotfix0_setPresbyter(this);
			return;
		}
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", "setPresbyter");
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onSetPresbyter), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_setPresbyter;

	public void unsetjob()
	{
		if(__Hotfix0_unsetjob != null)
		{
			__Hotfix0_unsetjob(this);
			return;
		}
		string text = string.Empty;
		// The prompt key follows the member's current clanc. Values 3, 2 and 1 pick the matching
		// unset key and 0 picks "unse1"; for example, clanc 2 gives "unsetHufa". Whichever key is
		// chosen, _onUnsetJob then sets clanc to 0.
		if (this._selectMbData.clanc == 3u)
		{
			text = "unsetPresbyter";
		}
		else if (this._selectMbData.clanc == 2u)
		{
			text = "unsetHufa";
		}
		else if (this._selectMbData.clanc == 1u)
		{
			text = "unsetZhanglao";
		}
		else if (this._selectMbData.clanc == 0u)
		{
			text = "unse1";
		}
		this.tipStr = SystemManager.database.GetLanguagePark("LGUIClanImpl", text);
		this.tipStr = DebugTrace.Printf(this.tipStr, new string[]
		{
			this._selectMbData.name
		});
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onUnsetJob), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_unsetjob;

	public void addBlock()
	{
		if(__Hotfix0_addBlock != null)
		{
			__Hotfix0_addBlock(this);
			return;
		}
		// Language text with the raw name appended, not a formatted template. The _onAddBlack
		// callback does not close the popup.
		this.tipStr = SystemManager.database.GetLanguagePark("ui_text", "lahei") + this._selectMbData.name;
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onAddBlack), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_addBlock;

	public void addFriend()
	{
		if(__Hotfix0_addFriend != null)
		{
			__Hotfix0_addFriend(this);
			return;
		}
		// Built the same way as addBlock. The popup also stays open after _onAddFriend runs.
		this.tipStr = SystemManager.database.GetLanguagePark("ui_text", "mdlg_addFriend_0") + this._selectMbData.name;
		UIToolTipManager.Instance.ShowDialogTip(this.tipStr, new Action(this._onAddFriend), null, true, string.Empty, string.Empty);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_addFriend;

	public void chatTo()
	{
		if(__Hotfix0_chatTo != null)
		{
			__Hotfix0_chatTo(this);
			return;
		}
		// No dialog is shown; the chat opens at once. _onChatTo takes the name from _selectMbData,
		// not from tipStr.
		this.tipStr = this._selectMbData.name;
		this._onChatTo();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_chatTo;

	public void inviteJoinTeam()
	{
		if(__Hotfix0_inviteJoinTeam != null)
		{
			__Hotfix0_inviteJoinTeam(this);
			return;
		}
		// Forwards straight to the private helper without a prompt or a sound of its own.
		this._inviteJoinTeam();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_inviteJoinTeam;

	public void check()
	{
		if(__Hotfix0_check != null)
		{
			__Hotfix0_check(this);
			return;
		}
		// Forwards straight to _checkRole, which also closes the popup.
		this._checkRole();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0_check;

	private void _onKickMember()
	{
		if(__Hotfix0__onKickMember != null)
		{
			__Hotfix0__onKickMember(this);
			return;
		}
		// The request is keyed by cid, and the popup closes right after the call.
		GameDataManager.clanData.kick_clan_ply(this._selectMbData.cid);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onKickMember;

	private void _onSetLeader()
	{
		if(__Hotfix0__onSetLeader != null)
		{
			__Hotfix0__onSetLeader(this);
			return;
		}
		// Leadership transfer goes by cid. The popup closes afterward, like the other job
		// callbacks.
		GameDataManager.clanData.change_clan_leader(this._selectMbData.cid);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onSetLeader;

	private void _onSetPresbyter()
	{
		if(__Hotfix0__onSetPresbyter != null)
		{
			__Hotfix0__onSetPresbyter(this);
			return;
		}
		// 3u is the same clanc value that unsetjob maps to the unsetPresbyter key.
		GameDataManager.clanData.change_ply_clanc(this._selectMbData.cid, 3u);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onSetPresbyter;

	private void _onSetHufa()
	{
		if(__Hotfix0__onSetHufa != null)
		{
			__Hotfix0__onSetHufa(this);
			return;
		}
		// 2u matches the clanc value that unsetjob maps to unsetHufa.
		GameDataManager.clanData.change_ply_clanc(this._selectMbData.cid, 2u);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onSetHufa;

	private void _onSetZhanglao()
	{
		if(__Hotfix0__onSetZhanglao != null)
		{
			__Hotfix0__onSetZhanglao(this);
			return;
		}
		// 1u matches the clanc value that unsetjob maps to unsetZhanglao.
		GameDataManager.clanData.change_ply_clanc(this._selectMbData.cid, 1u);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onSetZhanglao;

	private void _onUnsetJob()
	{
		if(__Hotfix0__onUnsetJob != null)
		{
			__Hotfix0__onUnsetJob(this);
			return;
		}
		// Resets clanc to 0, the value that unsetjob maps to "unse1".
		GameDataManager.clanData.change_ply_clanc(this._selectMbData.cid, 0u);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onUnsetJob;

	private void _onAddBlack()
	{
		if(__Hotfix0__onAddBlack != null)
		{
			__Hotfix0__onAddBlack(this);
			return;
		}
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		// The numbers are passed to FriendPanel as they stand. This call and the one in
		// _onAddFriend differ only in the second value: 3 here and 1 there.
		GUIManager.FriendPanel.changeFriendType(3u, 3u, this._selectMbData.cid);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onAddBlack;

	private void _onAddFriend()
	{
		if(__Hotfix0__onAddFriend != null)
		{
			__Hotfix0__onAddFriend(this);
			return;
		}
		GUIManager.FriendPanel.changeFriendType(3u, 1u, this._selectMbData.cid);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onAddFriend;

	private void _onChatTo()
	{
		if(__Hotfix0__onChatTo != null)
		{
			__Hotfix0__onChatTo(this);
			return;
		}
		// Shows the chat pad with 5 and selects radio 5, then adds a private chat with the
		// member's name. The clan popup stays open.
		GUIManager.chattingroomPanel.ShowPad(true, 5);
		GUIManager.chattingroomPanel.setClickRadio(5);
		GUIManager.chattingroomPanel.AddPrivateChat(this._selectMbData.name);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__onChatTo;

	private void _inviteJoinTeam()
	{
		if(__Hotfix0__inviteJoinTeam != null)
		{
			__Hotfix0__inviteJoinTeam(this);
			return;
		}
		// A team_id of 0 triggers creatTeam before the invite call that follows in the same
		// method.
		if (GameDataManager.teamData.team_id <= 0u)
		{
			GUIManager.Teampanel.creatTeam();
		}
		// The number arguments are passed unchanged, and the empty string is passed as given.
		GameDataManager.teamData.invite_join_team(this._selectMbData.cid, string.Empty, -9999999, -9999999);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__inviteJoinTeam;

	private void _checkRole()
	{
		if(__Hotfix0__checkRole != null)
		{
			__Hotfix0__checkRole(this);
			return;
		}
		// The static PadBase flag and callback are set before the player-info request.
		// _onRoleInfoClosed is static and touches only ClanPanel, so it does not need this popup
		// to stay open.
		PadBase.needCallBack = true;
		PadBase.callback = new Action(_onRoleInfoClosed);
		// The reply is routed to RoleInfoPanel.setVlaue, with the mode argument 1 and both flags
		// false. The popup closes right after the request.
		RemotePlayerManager.Instance.GetPlayerInfoByCid(this._selectMbData.cid, new Action<uint, s2c_query_ply_info_res>(GUIManager.RoleInfoPanel.setVlaue), 1, false, false);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		this.close();
	}
	private static __Gen_Hotfix_Delegate0 __Hotfix0__checkRole;
	private static __Gen_Hotfix_Delegate81 __Hotfix0__onRoleInfoClosed;
	
	private static void _onRoleInfoClosed()
	{
		if(__Hotfix0__onRoleInfoClosed != null)
		{
			__Hotfix0__onRoleInfoClosed();
			return;
		}
		// Puts the clan panel back on page 0, toggle 0 and the "myClan" toggle, in that order.
		GUIManager.ClanPanel.SetpageIndex(0);
		GUIManager.ClanPanel.ChangeTog(0);
		GUIManager.ClanPanel.SetTog("myClan");
	}
}
