/*
 * Fills a row for a nearby player with name, career and level, and chooses which of two buttons is
 * visible from the sameteam flag. inviteJoinTeam takes no arguments and is not bound in this
 * class. It sends an invite for the stored id and plays a sound.
 */
using UnityEngine;

public class nearplayerrefab : MonoBehaviour {

	public UILabel playerName;

	public UILabel playerCarr;

	public UILabel playerLevel;
	
	public GameObject GreyBtn;
	
	public GameObject Btn;

	private uint cid = 0;


	public void SetData(team_join_reqs data)
	{
		// There is no null check here, unlike the other rows, so data must be non-null.
		this.cid = data.cid;
		this._setplayerName(data.name);
		this._setplayerCarr(data.carr);
		this._setplayerlevel(data.level);
		this._setBtn(data.sameteam);
	}
	
	void _setplayerName(string  txt)
	{
		if(this.playerName != null)
		{
			this.playerName.text = txt;
		}
	}
	
	void _setplayerCarr(uint carr)
	{
		if(this.playerCarr != null)
		{
			string	carrText = string.Empty;
			// Each code is tested separately. Codes outside 1 to 4 leave carrText empty and the
			// old label text stays.
			if(carr == 1)
			{
				carrText  = SystemManager.database.GetLanguagePark("carr","carr_1");
			}
			if(carr == 2)
			{
				carrText  = SystemManager.database.GetLanguagePark("carr","carr_2");
			}
			if(carr == 3)
			{
				carrText  = SystemManager.database.GetLanguagePark("carr","carr_3");
			}
			if(carr == 4)
			{
				carrText  = SystemManager.database.GetLanguagePark("carr","carr_4");
			}
			if(!string.IsNullOrEmpty(carrText))
			{
				this.playerCarr.text = carrText;
			}
		}
	}
	
	void _setplayerlevel(uint lvl)
	{
		if(this.playerLevel != null)
		{
			// Shows the plain number with no localized suffix.
			this.playerLevel.text = lvl.ToString();
		}
	}
	
	void _setBtn(uint same)
	{
		if(GreyBtn != null && Btn != null)
		{
			// 1 shows the grey button and 2 the active one. Any other value changes nothing.
			if (same == 1)
			{
				this.Btn.SetActive(false);
				this.GreyBtn.SetActive(true);
			}
			else if(same == 2)
			{
				this.Btn.SetActive(true);
				this.GreyBtn.SetActive(false);
			}
		}
	}

	public void inviteJoinTeam()
	{
		if(this.cid > 0)
		{
			// Both numeric arguments after the empty string are -9999999.
			GameDataManager.teamData.invite_join_team(this.cid,string.Empty,-9999999,-9999999);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		}
	}
}
