/*
 * Shows one nearby player as a list row with an invite button. SetData stores the player's id,
 * career and sex, and fills in the name, career, level and head sprite. It uses the sameteam flag
 * to show either the active invite button or a grey one. Start binds only the active button to
 * inviteJoinTeam. For a nonzero id, inviteJoinTeam shows a tip, sends an invite tied to the
 * player's own team target and plays a click sound.
 */
using UnityEngine;

public class inviteItem : MonoBehaviour{

	public UILabel lableCarr;

	public UISprite headIcon;

	public UILabel teamName;

	public UILabel teamNum;

	public UILabel teamMuBiao;

	public UILabel lableLevel;

	public GameObject addBtn;

	public GameObject GreyBtn;

	private team_join_reqs _data = null;

	private uint cid = 0;

	private uint ltpid = 0;

	private uint carr = 0;

	private uint sex = 0;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(addBtn.gameObject).onClick = this.inviteJoinTeam;
		// Both buttons use the same caption key, so the grey button reads the same as the active
		// one.
		this.GreyBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab2"); 
		this.addBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab2"); 
	}
	
	public void SetData(team_join_reqs data)
	{
		if (null == data)
			return;
		this._data = data;
		this.cid = data.cid;
		this.carr = data.carr;
		this.sex = data.sex;
		this._setplayerName(data.name);
		this._setplayerCarr(data.carr);
		this._setplayerlevel(data.level);
		this._setBtn(data.sameteam);
		this._sethead();
	}
	
	void _sethead()
	{
		if(this.teamName != null)
		{
			// For example, sex 2 and career 1 give "head_2_1".
			this.headIcon.spriteName = "head_"+this.sex+"_"+this.carr;
		}
	}
	
	void _setplayerName(string  txt)
	{
		if(this.teamName != null)
		{
			this.teamName.text = txt;
		}
	}
	
	void _setplayerCarr(uint carr)
	{
		if(this.lableCarr != null)
		{
			string	carrText = string.Empty;
			// Career names come from the language table. Codes outside 1 to 4 leave the label text
			// unchanged.
			switch(carr)
			{
			case 1:
				carrText  = SystemManager.database.GetLanguagePark("lan_panel","cutscene_job1");
				break;
			case 2:
				carrText  = SystemManager.database.GetLanguagePark("lan_panel","cutscene_job2");
				break;
			case 3:
				carrText  = SystemManager.database.GetLanguagePark("lan_panel","cutscene_job3");
				break;
			case 4:
				carrText  = SystemManager.database.GetLanguagePark("lan_panel","cutscene_job4");
				break;
			}
			if(!string.IsNullOrEmpty(carrText))
			{
				this.lableCarr.text = carrText;
			}
		}
	}
	
	void _setplayerlevel(uint lvl)
	{
		if(this.lableLevel != null)
		{
			this.lableLevel.text = lvl + SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab1");  
		}
	}
	
	void _setBtn(uint same)
	{
		if(GreyBtn != null && addBtn != null)
		{
			// A sameteam value of 1 shows only the grey button and 2 shows only the active one.
			// Any other value leaves both buttons as they were.
			if (same == 1)
			{
				this.addBtn.SetActive(false);
				this.GreyBtn.SetActive(true);
			}
			else if(same == 2)
			{
				this.addBtn.SetActive(true);
				this.GreyBtn.SetActive(false);
			}
		}
	}

	public void inviteJoinTeam(GameObject go)
	{
		// While cid is 0, no invite is sent.
		if(this.cid > 0)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab8"),PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			// Sends the invite with an empty string, the current team_ltpid and -9999999 as the
			// last argument.
			GameDataManager.teamData.invite_join_team(this.cid,string.Empty,GameDataManager.teamData.team_ltpid,-9999999);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		}
	}
}
