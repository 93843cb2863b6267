/*
 * Shows one joinable team as a row in a list and sends a join request when its add button is
 * clicked. SetData copies a team_info into private fields and fills the labels: name, member count
 * out of five, target, career, leader level and head sprite. Start wires the button to joinTeam,
 * which runs only for a positive Tid. SvrLevelDataCondition then checks the player's level against
 * the target level's config. A request goes out either directly or from the confirm dialog through
 * _yesGo, and both paths send the same stored Tid and diff.
 */
using UnityEngine;
using System.Collections.Generic;
public class teamTeamItem : MonoBehaviour {
    public UILabel lableCarr;
    public UISprite headIcon;
    public UILabel teamName;
    public UILabel teamMuBiao;
    public UILabel lableLevel;
    public GameObject addBtn;
    //队伍人数,显示为进度条加数字
    public UISlider numProgress;
    public UILabel numLabel;

    /// <summary>
    /// Keeps the last non-null team_info. The copies below feed the join request, so a null SetData
    /// leaves the previous team's values in place.
    /// </summary>
    private team_info _data;
    /// <summary>
    /// Zero means no team has been set yet, and joinTeam ignores clicks until SetData supplies a
    /// positive tid.
    /// </summary>
    private uint Tid = 0;
    private uint ltpid = 0;
    private uint carr = 0;
    private uint sex = 0;
    private uint diff = 0;

    void Start()
    {
        UIEventListener.Get(addBtn.gameObject).onClick = joinTeam;
        addBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","btnlab3");
    }

    /// <summary>
    /// ltpid must be stored before _setteamMuBiao runs, because that method tests the field rather
    /// than its argument.
    /// </summary>
    public void SetData(team_info data)
    {
        if (data == null)
            return;
        _data = data;
        Tid = data.tid;
        ltpid = data.ltpid;
        diff = data.ldiff;
        this.carr = data.lcarr;
        this.sex = data.lsex;
        _setteamName(data.lname);
        _setteamNumber(data.curcnt);
        _setteamMuBiao((int)ltpid);
        _setCarr(carr);
        _setLevel(data.llevel);
        _sethead();
    }

    void _sethead()
    {
        if(teamName != null)
        {
            // The sprite name is built from sex and career; for example, sex 1 and carr 3 give
            // "head_1_3".
            headIcon.spriteName = "head_" + sex +"_"+ carr;
        }
    }

    void _setteamName(string txt)
    {
        if (teamName != null)
        {
            teamName.text = txt + SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab0");
        }
    }

    void _setLevel(uint level)
    {
        if(lableLevel!=null)
        {
            lableLevel.text = level+SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab1");
        }
    }
    void _setCarr(uint _carr)
    {
        if(lableCarr!=null)
        {
            string carrtemp =string.Empty;
            // Career values other than 1–4 leave the label empty.
            switch(_carr)
            {
                case 1:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job1");
                    break;
                case 2:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job2");
                    break;
                case 3:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job3");
                    break;
                case 4:
                    carrtemp = SystemManager.database.GetLanguagePark("lan_panel", "cutscene_job4");
                    break;
            }
            lableCarr.text = carrtemp;
        }
    }

    void _setteamMuBiao(int txt)
    {
        if (teamMuBiao != null)
        {
            // A target id of 0 shows a single fixed text. Any other id adds a per-level name
            // looked up by key; for example, id 105 reads "zuduifuben_105".
            if (ltpid == 0)
            {
                teamMuBiao.text = SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab2");
            }
            else
            {
                teamMuBiao.text = SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab3") + SystemManager.database.GetLanguagePark("zuduifuben", "zuduifuben_" + txt);
            }
        }
    }

    void _setteamNumber(uint text)
    {
        // The team size is fixed at five, so curcnt 3 gives a slider value of 0.6 and the text
        // "3/5".
        numProgress.value =(float)text/5;
        numLabel.text = text+"/5";
    }

    /// <summary>
    /// Returns true at once for tpid 0. Otherwise the level must appear in the client config group
    /// 1 lists, and the player must fall within its level range; every rejection shows a message or
    /// dialog except the not-listed case.
    /// </summary>
    bool SvrLevelDataCondition(uint tpid)
    {
        if (tpid == 0)
        {
            return true;
        }
        List<cfg_client_general_lvl> cglc = CfgDatabase.clientGeneralConfig.GetSinglelvlInfos(1);
        List<int> list = null;
        // When several config entries contain tpid, the last one found is kept.
        foreach (cfg_client_general_lvl s in cglc)
        {
            if (s.ltpid.Contains((int)tpid))
            {
                list = s.ltpid;

            }
        }
        if (list != null && list.Count > 0 && list.Contains((int)tpid))
        {
            cfg_level_lvl cfgLevel = CfgDatabase.svrLevelConfig.get_level_data(tpid);
            // Only the first difficulty entry and its first attribute check decide the minimum
            // level.
            cfg_level_diff_lvl cfgLvlDif = cfgLevel.diff_lvl.ValueList[0];
            int minlvl = cfgLvlDif.attchk[0].min;
            cfg_client_general_level autotolvl = CfgDatabase.clientGeneralConfig.GetAutoToLevel(tpid);
            uint diff = (uint)cfgLvlDif.lv;
            Cross.Variant var = GameDataManager.playerEnterData.GetLevelCntInfo(tpid, (int)diff);
            int free_cnt = var["free_cnt"]._int;

            // Compares the character level unless the check carries a "carrlvl" key, in which case
            // the career level is used instead.
            uint checklvl = PlayerManager.characterInfo.level;
            
            Cross.Variant checkLvl = checks.ChkToObj(cfgLvlDif.attchk[0]);
            if (checkLvl.ContainsKey("carrlvl"))
            {
                checklvl = (uint)PlayerManager.characterInfo.carrlvl;
            }
            
            if (checklvl < minlvl)
            {
                string platentminlvl = minlvl.ToString();
                // Minimums below 20 are shown by a transfer-name text instead of the number; for
                // example, 3 looks up "transfar_3".
                if (minlvl < 20)
                {
                    string translvl = "transfar_" + minlvl;
                    platentminlvl = SystemManager.database.GetLanguagePark("transfer", translvl);
                }
  
                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("teamPanelInfo","teamteamlab5") + platentminlvl, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                return false;

            }
            
            // Too high a level opens a confirm dialog whose yes callback sends the request.
            // Returning false stops joinTeam from sending a second one.
            if (checklvl > autotolvl.maxlvl)
            {
                UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("teamPanelInfo", "teamteamlab7"), _yesGo, null, true, string.Empty, string.Empty);
                return false;
            }
            return true;
        }
        // A tpid missing from every config list fails silently.
        return false;
    }

    void _yesGo()
    {
        GameDataManager.teamData.join_team_req(this.Tid, 0, 0, this.diff);
    }

    public void joinTeam(GameObject go)
    {
        if(Tid > 0)
        {
            if(SvrLevelDataCondition(ltpid))
            {
                GameDataManager.teamData.join_team_req(this.Tid, 0, 0, this.diff);
            }
            
            // The click sound plays whether or not the level check passed.
            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }
    }
}
