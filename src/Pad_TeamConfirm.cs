/*
 * Drives a timed team-confirmation popup in which the leader and members confirm before a team
 * action proceeds. ShowPad resets every slot to waiting, marks the leader ready, picks the buttons
 * by role and starts a one-second loop that counts leastTime down from 20. Set_Team_Confirm fills
 * the playerItem slots with the leader first. Server replies arrive through SendSvreCentPly, which
 * flips a member to ready, and SetErrLvl, which shows an error tip. When the count reaches zero,
 * the popup closes, the team panel opens and a tip is shown for each slot still waiting.
 */
using System;
using System.Collections.Generic;
using Cross;
using UnityEngine;
using NetSocket.Request;

public class Pad_TeamConfirm : PadBase {

	public UILabel   LableBackTime;
	public UISlider  sliderValue;

	public GameObject YesBtn;
	public GameObject ReadyOk;
	public GameObject NoBtn;

	public playerItem[] playerItems;
	
	public UILabel[] alllabs;

	private TimerHandler _timerHandle = null;
	/// <summary>
	/// Seconds left on the countdown; any negative value makes the timer callback do nothing, so
	/// ShowPad(false) sets it to -1 to stop ticking.
	/// </summary>
	private long leastTime;

	private uint enterCid;
	/// <summary>
	/// Stored so the asynchronous name lookup in onGetPlyNameInfoRes can format the message from
	/// the latest SetErrLvl call.
	/// </summary>
	private int errID;

	private List<team_teammate> _teamJoins;

	public Pad_TeamConfirm ()
	{
		leastTime = -1;	
	}

	protected override void Awake()
	{
		base.Awake ();
		for (int i=0;i<alllabs.Length;i++) {
			alllabs[i].text = SystemManager.database.GetLanguagePark("teamconfirm","teamconfirmlab" + i);
		}
	}

	public override void ShowPad(bool isShow)
	{
		base.ShowPad (isShow);
		if (isShow) {
			// All slots are set to waiting before the leader's slot is set to ready, so this order
			// matters.
			SetTeamPlyState ();
			SetTeamLeaderReadyOk ();
			// The leader only gets the reject button, while other members get the confirm button.
			if(GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid)
			{
				YesBtn.SetActive(false);
				ReadyOk.SetActive(false);
				NoBtn.SetActive(true);

			}else{
				YesBtn.SetActive(true);
				ReadyOk.SetActive(false);
				NoBtn.SetActive(false);

			}
	
			leastTime = 20;

			_timerHandle = APP.Instance.timer.doLoop(1000, _updateTeampopTime, true) as TimerHandler;
		} else {
			leastTime = -1;		
		}
	}

	public void _yes()
	{  
		// Sends a confirmation carrying the local player's cid.
		GameDataManager.teamData.AskTeamBack(true,PlayerManager.characterInfo.cid);
	}


	public void _no()
	{
		// Only the leader can reject, and the rejection is sent with cid 0.
		if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid) {
			GameDataManager.teamData.AskTeamBack(false,0);
		}
	}

	public void  SendSvreCentPly(s2c_create_team_res  data)
	{
		enterCid = data.cid;
		// The leader relays each confirmation it receives back through AskTeamBack with the
		// confirming player's cid.
		if (GameDataManager.teamData.team_leader == PlayerManager.characterInfo.cid) {	
			GameDataManager.teamData.AskTeamBack(true,enterCid);
		} 
		// The confirming player's own confirm button is swapped for the ready marker.
		if (enterCid == PlayerManager.characterInfo.cid) {
			YesBtn.SetActive(false);
			ReadyOk.SetActive(true);
		}
		playerItem item = _get_by_cidItem(enterCid);
		if (item != null)
			item.SetWait (false);
	}

	//回复错误
	public void SetErrLvl(s2c_lvl_err_msg  data)
	{
		errID = data.res;
		int cid =  data.cid;
		// A local error is shown at once; for another player, the name is fetched first and the
		// tip is shown in the callback.
		if (cid == PlayerManager.characterInfo.cid) {
			string hintstr = DebugTrace.Printf (SystemManager.database.GetLanguagePark ("ServerErrorCode", errID.ToString ()));
			UIToolTipManager.Instance.ShowPopTipMessage (hintstr, PopTipMsgType.SYSMSG_TYPE_RB1,0,false);	
		} else {
			RemotePlayerManager.Instance.GetPlayerInfoByCid ((uint)cid, onGetPlyNameInfoRes);
		}

	}


	private void onGetPlyNameInfoRes(uint cid, s2c_query_ply_info_res data)
	{
				string hintstr = DebugTrace.Printf (SystemManager.database.GetLanguagePark ("ServerErrorCode", errID.ToString ()), data.name);	
				UIToolTipManager.Instance.ShowPopTipMessage (hintstr, PopTipMsgType.SYSMSG_TYPE_RB1,0,false);		
				// Drops the pending lookup entry for this cid once the tip has been shown.
				if (RemotePlayerManager.Instance.backActlist.ContainsKey (cid)) {
					RemotePlayerManager.Instance.backActlist.Remove(cid);
				}
	}

	public void Set_Team_Confirm(List<team_teammate> teamJoins)
	{
		// Orders the list in place so the leader ends up in slot 0, which the loop below treats as
		// the leader.
		SotrTeamList (teamJoins);
		_teamJoins = teamJoins;
	
		// Clears every slot first so slots beyond the current team size are hidden.
		for (int j= 0; j< playerItems.Length; j++) {
			playerItems[j].SetPlayerData (null);
		}

		for (int i =0; i < teamJoins.Count; i++) {
			playerItems[i].SetPlayerData(teamJoins[i]);
			if(i == 0)
			{
				playerItems[i].SetTeamLeader(true);
			}else{
				playerItems[i].SetTeamLeader(false);
				playerItems[i].SetWait (true);
			}
		}
		
	}
	
	//uiview规则
	List<team_teammate> SotrTeamList(List<team_teammate> TempList)
	{
		// The leader gets idx 0, members before the leader get i+1 and members after it get i. For
		// example, [A, L, B] with L as leader gives idx 1, 0, 2 and sorts to [L, A, B].
		if(null != TempList && TempList.Count > 0)
		{
			bool isFlag = false;
			for(int i = 0;i < TempList.Count;++i)
			{
				var data = TempList[i];
				if(data.idx > 0)
				{
					data.idx = 0;
				}
				
				if(GameDataManager.teamData.team_leader == data.cid)
				{
					isFlag= true;
				}
				else
				{
					if (isFlag)
					{
						data.idx = i ;
					}
					else
						data.idx = i + 1;
				}
				
			}
			
		}
		
		TempList.Sort((a,b)=>{return a.idx.CompareTo(b.idx);});
		
		return TempList;
	}
	
	//队长准备好
	private void SetTeamLeaderReadyOk()
	{

		for (int i =0; i < playerItems.Length; i++) 
		{
			if (playerItems[i].data != null) {
				if(playerItems[i].data.cid == GameDataManager.teamData.team_leader)
				{
					playerItems[i].SetWait(false);
					// Stops at the first slot holding the leader.
					return;
				}
			}
		}

	}

	//每个队员的等待状态
	private void SetTeamPlyState()
	{
		for (int i =0; i < playerItems.Length; i++) 
		{
			playerItems[i].SetWait (true);
		}
	}

	//倒计时结束 玩家未点击按钮，那么进入索引面板 提示未准备
	private void SetTeamNoReadyTips()
	{
		for (int i =0; i < playerItems.Length; i++) 
		{
			// The local non-leader player sees the bare message; every other unready slot gets the
			// message prefixed with that player's name.
			if(playerItems[i].data != null && !playerItems[i].isRead)
			{
				if(playerItems[i].data.cid == PlayerManager.characterInfo.cid 
				   && PlayerManager.characterInfo.cid != GameDataManager.teamData.team_leader)
				{
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel","teamconfirm1"), PopTipMsgType.SYSMSG_TYPE_RB1,0,false);
				}else{
					UIToolTipManager.Instance.ShowPopTipMessage(playerItems[i].plname + SystemManager.database.GetLanguagePark("lan_panel","teamconfirm1"), PopTipMsgType.SYSMSG_TYPE_RB1,0,false);
				}
			}
		}
	}
	
	private playerItem _get_by_cidItem(uint cid)
	{
		for (int i =0; i < playerItems.Length; i++) 
		{
			if(playerItems[i].data != null && playerItems[i].data.cid == cid)
			{
				return playerItems[i];
			}

		}
		return null;
	}

	private void _updateTeampopTime()
	{
		if (leastTime < 0)
						return;	
		--leastTime;
		// The slider shows the fraction of time left; after the first tick it is 19/20 = 0.95.
		sliderValue.value = leastTime / 20f;
		if (leastTime > 0) {
			LableBackTime.text = "[00ff00]" + leastTime + "[-]" + SystemManager.database.GetLanguagePark ("lan_panel", "chosecamp1");
		} else if (leastTime == 0) {
			// Hiding the pad sets leastTime to -1, so later ticks return early.
			ShowPad (false);
			GUIManager.Teampanel.ShowPad(true,1);
			SetTeamNoReadyTips();
		}
	}


}
