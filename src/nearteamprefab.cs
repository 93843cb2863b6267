/*
 * Shows a nearby team's leader name, leader level and member count. joinTeam asks to join that
 * team using the team id, target id and diff stored by SetData, then plays a sound.
 */
using UnityEngine;

public class nearteamprefab : MonoBehaviour 
{
	public UILabel teamName;
	
	public UILabel teamCaplevel;
	
	public UILabel teamNumber;
	
	private uint Tid = 0;

	private uint ltpid = 0;

	private uint diff = 0;

	public void SetData(team_info data)
	{
		this.Tid = data.tid;
		this.ltpid = data.ltpid;
		this.diff = data.ldiff;
		this._setteamName(data.lname);
		this._setteamCaplevel(data.llevel);
		this._setteamNumber(data.curcnt);
	}
	
	private void _setteamName(string  txt)
	{
		if(this.teamName != null)
		{
			this.teamName.text = txt;
		}
	}
	
	private void _setteamCaplevel(uint lvl)
	{
		if(this.teamCaplevel != null)
		{
			this.teamCaplevel.text = lvl.ToString();
		}
	}
	
	private void _setteamNumber(uint text)
	{
		if(this.teamNumber != null)
		{
			string color = string.Empty;
			// Counts below 5 are wrapped in an NGUI color tag that "[-]" closes. For example, 3
			// gives "[f90808]3[-]/5" and 5 gives "5[-]/5".
			if (text < 5)
				color = "[f90808]";

			this.teamNumber.text = color+text.ToString()+"[-]"+"/5";
		}
	}
	
	public void joinTeam()
	{
		// The third argument is always 0.
		GameDataManager.teamData.join_team_req(this.Tid,this.ltpid,0,this.diff);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}
}
