/*
 * Shows one team in a team list: leader head, career, level, team name, member count and target
 * dungeon, with a join button. SetData stores the team id, target id, diff and the leader's career
 * and sex, then fills each widget. Start binds the button to joinTeam. For a nonzero team id,
 * joinTeam runs SvrLevelDataCondition on the target and sends a join request only when it returns
 * true. That check compares the player's level against config tables. On failure it shows either a
 * tip or a confirm dialog, and the dialog's accept path sends the join request from _yesGo.
 */
using System.Collections.Generic;
using UnityEngine;

public class teamItem : MonoBehaviour{

	public UILabel lableCarr;

	public UISprite headIcon;

	public UILabel teamName;

	public UILabel teamNum;

	public UILabel teamMuBiao;

	public UILabel lableLevel;

	public GameObject addBtn;

	public UISprite camp;

	private team_info _data = null;
	private uint Tid = 0;
	private uint ltpid = 0;
	private uint carr = 0;
	private uint sex = 0;
	private uint diff = 0;

	// Use this for initialization
	void Start () {
		UIEventListener.Get(addBtn.gameObject).onClick = this.joinTeam;
		this.addBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab3"); 
	}
	
	public void SetData(team_info data)
	{
		if (null == data)
			return;
		this._data = data;
		this.Tid = data.tid;
		this.ltpid = data.ltpid;
		this.diff = data.ldiff;

		this.carr = data.lcarr;

		this.sex = data.lsex;
		// Camp 1 uses one fixed sprite name and every other value uses the other.
		this.camp.spriteName = data.camp == 1?"正":"邪";
		this._setteamName(data.lname);
		this._setteamNumber(data.curcnt);
		this._setteamMuBiao((int)ltpid);
		this._setCarr(this.carr);
		this._setLevel(data.llevel);
		this._sethead();
	}
	
	void _sethead()
	{
		if(this.teamName != null)
		{
			// Camp 0 picks a head by sex alone, e.g. "head_2". Otherwise career, sex and camp are
			// joined, e.g. career 3, sex 1 and camp 2 give "head_3_1_2".
			if(_data.camp == 0)
			{
				this.headIcon.spriteName = "head_"+this.sex;
			}
			else
			{
				string s = this.carr.ToString();
				this.headIcon.spriteName = "head_"+s+"_"+this.sex+"_"+this._data.camp.ToString();
			}
		}
	}
	
	private void _setteamName(string  txt)
	{
		if(this.teamName != null)
		{
			// The leader name is followed by a localized tag in color markup.
			this.teamName.text = txt + " [5bff2f]"+SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab0")+ "[-]"; 
		}
	}
	
	private void _setLevel(uint level)
	{
		if(this.lableLevel != null)
		{
			this.lableLevel.text = level + SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab1");  
		}
	}
	
	private void _setCarr(uint _carr)
	{
		if(this.lableCarr != null)
		{
			string	carrText = string.Empty;
			switch(_carr)
			{
            case 1:
                carrText = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job1");
                break;
            case 2:
                carrText = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job2");
                break;
            case 3:
                carrText = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job3");
                break;
            case 4:
                carrText = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job4");
                break;
			}

				// The text is written even when empty, so an unknown career code clears the label.
				this.lableCarr.text = carrText;
			
		}
	}
	
	private void _setteamMuBiao(int txt)
	{
		if(this.teamMuBiao != null)
		{
			// Target 0 shows fixed text. Any other target shows a prefix plus the name keyed by
			// its id, e.g. target 7 looks up "zuduifuben_7".
			if(txt==0)
			{
				this.teamMuBiao.text = SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab2"); 
			}
			else
			{
				this.teamMuBiao.text = SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab3") + "[e9c793]"+SystemManager.database.GetLanguagePark("zuduifuben","zuduifuben_" + txt)+"[-]";
			}
		}
	}
	
	private void _setteamNumber(uint text)
	{
		if(this.teamNum != null)
		{
			string color = string.Empty;
			if (text < 5)
				color = "[f90808]";
			
			// A localized prefix comes first, then the count, colored when below 5, out of 5.
			this.teamNum.text = SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab4")+color+text.ToString()+"[-]"+"/5";
		}
	}

    private bool SvrLevelDataCondition(uint tpid)
    {
        // A team with no target passes without any config lookup.
        if (tpid == 0)
        {
            return true;
        }

        // Reads target id lists from the first entry of general level group 1 and the second entry
        // of group 2. Group 1 is checked first.
        List<cfg_client_general_lvl> outInfos1 = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);
		List<int> temp1 = outInfos1[0].ltpid;
        List<cfg_client_general_lvl> outInfos2 = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(2);
		List<int> temp2 = outInfos2[1].ltpid;

        List<cfg_client_general_lvl> outInfos = null;
        List<int> ltpids = null;
        if (temp1.Contains((int)tpid))
        {
			outInfos = outInfos1;
			ltpids = temp1;
        }
        else if (temp2.Contains((int)tpid))
        {
            outInfos = outInfos2;
			ltpids = temp2;
        }

            // A target found in neither list returns false without showing any tip.
            if (null != ltpids && ltpids.Count > 0)
            {
                if (ltpids.Contains((int)tpid))
                {
                    cfg_level_lvl ll = CfgDatabase.svrLevelConfig.get_level_data(tpid);
                    // The minimum level comes from the first attribute check of the first
                    // difficulty entry.
                    int minlv = ll.diff_lvl.ValueList[0].attchk[0].min;
                    cfg_client_general_level glua = CfgDatabase.clientGeneralConfig.GetAutoToLevel(tpid);
                    uint level = (uint)ll.diff_lvl.ValueList[0].lv;
                    Cross.Variant cntInfo = GameDataManager.playerEnterData.GetLevelCntInfo(tpid, (int)level);
                    int leftCnt = cntInfo["free_cnt"]._int;
                    uint playerlevel = PlayerManager.characterInfo.level;

                    Cross.Variant chkInfo = checks.ChkToObj(ll.diff_lvl.ValueList[0].attchk[0]);
                    // If that check names carrlvl, the career level is compared instead of the
                    // character level.
                    if (chkInfo.ContainsKey("carrlvl"))
                    {
                        playerlevel = (uint)PlayerManager.characterInfo.carrlvl;
                    }


                    if (playerlevel < minlv)
                    {
                        string lvcontent = minlv.ToString();
                        // Minimums below 20 are shown through a transfer language entry, e.g. 3
                        // looks up "transfar_3". Larger minimums are shown as the number.
                        if (minlv < 20)
                        {
                            lvcontent = SystemManager.database.GetLanguagePark("transfer", "transfar_" + minlv);
                        }
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab5")+lvcontent, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                        return false;
                    } 
                    else if (playerlevel > glua.maxlvl)
                    {
                        // Above the maximum level, a confirm dialog appears and the method returns
                        // false. Only the dialog's accept callback then sends a join request.
                        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab7"),_yesGo);
                        return false;
                    }
                    return true;
                }
            }

        return false;
    }
    private void _yesGo()
    {
        // Sends the same request that joinTeam sends when the check passes.
        GameDataManager.teamData.join_team_req(this.Tid, 0, 0, this.diff);
    }

	public void joinTeam(GameObject go)
	{
		if(this.Tid > 0)
		{
            if (this.SvrLevelDataCondition(this.ltpid))
            {
				GameDataManager.teamData.join_team_req(this.Tid,0,0,this.diff);
			}
			// The sound plays whether or not the check passed.
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		}
	}
}
