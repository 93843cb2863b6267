/*
 * Shows one pending request to join the player's team as a list row, and lets the player accept or
 * decline it. SetData copies the request's id, career and sex into fields, then fills in the name,
 * career, level and head sprite. Start wires the two buttons to _yes and _no. Each of these sends
 * the last stored cid to the team data service, with true for accept or false for decline.
 */
using UnityEngine;

public class applyItem : MonoBehaviour{

	public UILabel lableCarr;

	public UISprite headIcon;

	public UILabel teamName;

	public UILabel teamNum;

	public UILabel teamMuBiao;

	public UILabel lableLevel;

	public GameObject noBtn;

	public GameObject yesBtn;

	private team_join_reqs _data = null;

	private uint cid = 0;

	private uint ltpid = 0;

	private uint carr = 0;

	private uint sex = 0;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(yesBtn.gameObject).onClick = this._yes;
		UIEventListener.Get(noBtn.gameObject).onClick = this._no;
		// Each button's caption lives on its first child label and is read from the language
		// table.
		this.noBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab0"); 
		this.yesBtn.transform.GetChild(0).GetComponent<UILabel>().text  = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab1");
	}
	
	public void SetData(team_join_reqs data)
	{
		// A null request leaves the row and its stored cid as they were.
		if (null == data)
			return;
		this._data = data;
		this.cid = data.cid;
		this.carr = data.carr;
		this.sex = data.sex;
		this._setplayerName(data.name);
		this._setplayerCarr(data.carr);
		this._setplayerlevel(data.level);
		this._sethead();
	}

	void _sethead()
	{
		if(this.teamName != null)
		{
			// The sprite name joins sex and career, e.g. sex 1 and career 3 give "head_1_3".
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
			// Career codes 1 to 4 map to fixed text. Any other code leaves carrText empty, so the
			// label keeps its previous text.
			switch(carr)
			{
			case 1:
				carrText  = "刀客";
				break;
			case 2:
				carrText  = "剑客";
				break;
			case 3:
				carrText  = "枪客";
				break;
			case 4:
				carrText  = "医生";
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
			// The level number comes first, then a localized suffix, e.g. level 30 gives "30"
			// followed by the text for teamteamlab1.
			this.lableLevel.text = lvl + SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab1");  
		}
	}

	public void _yes(GameObject go)
	{
		GameDataManager.teamData.cofirm_join_team_req(this.cid,true);
		// After accepting, the apply tooltip panel is asked to refresh its data.
		UIToolTipManager.Instance.ToolApplyPanelTip.SetApplyData();
	}

	public void _no(GameObject go)
	{
		GameDataManager.teamData.cofirm_join_team_req(this.cid,false);
	}

}
