/*
 * Shows one team member inside the confirmation popup. It renders the head sprite and the name,
 * with the local player's name in green, toggles the leader badge and switches between waiting and
 * ready markers. It also exposes ready state and name for the popup's timeout tips.
 */
using UnityEngine;
using Cross;

public class playerItem : MonoBehaviour {

	public GameObject ShowMsg;
	public UILabel PlayerName;
	public UISprite headSpriteName;
	//队长
	public GameObject Leader;
	//未准备
	public GameObject wait;
	//准备
	public GameObject ready;

	private team_teammate _data;

	private uint cid;
	private bool _isReady = false;
	private string plName;

	void Start () 
	{
		wait.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamconfirm","itemlab0");
		ready.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamconfirm","itemlab1");
	}

	public playerItem ()
	{
	}

	public void SetPlayerData(team_teammate data)
	{
		_data = data;
		// A null entry hides the whole slot but leaves the previous cid and name in place.
		if (data == null) {
			ShowMsg.SetActive(false);
			return;		
		}
		cid = data.cid;

		Leader.SetActive(false);
		_setheadSpriteName((int)data.sex,data.camp,(int)data.carr);
		_setPlayerName(data.name);
		ShowMsg.SetActive (true);
	}

	public team_teammate data{
		get{ return _data;}
	}


	public void SetTeamLeader(bool b)
	{
		Leader.SetActive (b);
	}

	/// <summary>
	/// The waiting and ready markers are always shown opposite to each other, and the ready flag
	/// follows the ready marker.
	/// </summary>
	public void SetWait(bool b)
	{
		wait.SetActive (b);
		ready.SetActive (!b);
		_isReady = !b;
	}

	public bool isRead{
		get{ 
			return _isReady;	
		}
	}
	
	public string plname{
		get{
			return plName;	
		}
	}

	private void _setPlayerName(string txt)
	{
		if (PlayerName != null) {
			plName = data.name;
			if(PlayerManager.characterInfo.cid == cid)
			{
				// NGUI color tags wrap the local player's name in green.
				PlayerName.text = "[00ff00]" + txt + "[-]";
			}else{

				PlayerName.text = txt;
			}
		}
	}


	private void _setheadSpriteName(int sex, uint camp, int carr = 0)
	{
		if (headSpriteName != null) {
			// For example, sex 1 and carr 2 select the sprite "head_1_2".
			headSpriteName.spriteName = "head_"+ sex+"_" + carr;
		}
	}
}
