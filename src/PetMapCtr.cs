/*
 * Sets up one zone entry button. SetData looks up the zone's first-level config and checks its
 * first entry. If the player's carrlvl is below that entry's min, it shows a red requirement text
 * and disables the button and collider; otherwise it shows the zone name and enables them. A click
 * forwards the stored index to the treasure panel.
 */
using UnityEngine;

public class PetMapCtr : MonoBehaviour {

	public UISprite bg;

	public UILabel lab;

	public int tpid;

	private int index = 0;

	private string LastCount;

	private BoxCollider CurrentBox;

	private UIButton CurrentBtn;


	public void OnClick()
    {
		GUIManager.GetTreasure.SetSinisterZone(index);
	}

	public void SetData(int index,int tpid)
    {
		CurrentBox = this.GetComponent<BoxCollider> ();
		CurrentBtn = this.GetComponent<UIButton> ();
		this.index = index;
		this.tpid = tpid;
		cfg_client_general_multi_level_lvl levellvl = CfgDatabase.clientGeneralConfig.GetSinisterZoneInfo (tpid,1);
		// With no checks in the config, the label text and the button and collider states are left
		// as they were.
		if (levellvl.attchk.Count > 0)
		{
			cfg_client_general_attchk msg = levellvl.attchk[0];
			if (PlayerManager.characterInfo.carrlvl < msg.min) 
			{
				string carstr = SystemManager.database.GetLanguagePark ("transfer", "transfar_" + msg.min);
				lab.text = "[ff0000]" + carstr+SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab7");
				CurrentBtn.isEnabled =false;
				CurrentBox.enabled = false;
			}
			else
			{
				lab.text = SystemManager.database.GetLanguagePark("sinister",index+string.Empty);
				CurrentBtn.isEnabled =true;
				CurrentBox.enabled = true;
			}
		}
	}
}
