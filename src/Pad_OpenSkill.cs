/*
 * Shows the skills granted by the player's next career tier and runs a 15-second countdown that,
 * when it expires, opens the skill panel as if the button had been pressed. ShowPad starts the
 * countdown and calls _reflushData, which finds the next tier from the career level and fills the
 * skill slots from the transfer config. Update counts down every frame but redraws the label and
 * checks for expiry only on every fifth frame.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;

[Hotfix]
public class Pad_OpenSkill : PadBase
{
    public GuiBagItem[] skillItems;
    public UILabel carrname;
    public UILabel lab0;
    public UILabel btnLab;
    public UILabel timelab;

    /// <summary>
    /// Seconds left on the countdown: set to 15 on show, zeroed on disable, and held at 0 by Update
    /// after it fires.
    /// </summary>
    private float endtime;

    protected override void Awake()
    {
        base.Awake();

        lab0.text = SystemManager.database.GetLanguagePark("openskill", "openskilllab0");
        btnLab.text = SystemManager.database.GetLanguagePark("openskill", "openskilllab1");
    }

    protected override void OnDisable()
    {
        endtime = 0;
        base.OnDisable();
    }
    public override void ShowPad(bool isShow)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            endtime = 15;
            _reflushData();
        } 
    }

    void Update()
    {
        if (endtime > 0)
        {
            endtime -= Time.deltaTime;
        }
        if (Time.frameCount % 5 == 0)
        {
            // The countdown is checked only on every fifth frame, but once it passes zero the
            // decrement above stops, so it stays negative until this check. Resetting to 0 here
            // makes OnClickBtn fire once per show.
            if (endtime < 0)
            {
                endtime = 0;
                OnClickBtn();
            }
            timelab.text = ((int)endtime).ToString()+"s";
        }
    }

    public void _reflushData()
    {
        // On an inactive object this returns before touching any slot, so earlier values stay
        // visible.
        if (!gameObject.activeSelf )
        {
            return;
        }
        string name = string.Empty;
        if (PlayerManager.characterInfo.carrlvl > 0)
        {
            name = "(" + SystemManager.database.GetLanguagePark("transfer", "transfar_" + PlayerManager.characterInfo.carrlvl) + ")";
        }
        carrname.text = name + UIUtility.DecodeCarrNew(APP.createGroup("carr", PlayerManager.characterInfo.carr, "camp", PlayerManager.characterInfo.camp, "carrlvl", PlayerManager.characterInfo.carrlvl));

        List<int> reincarnation = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("Reincarnation");

        // Career levels listed in the "Reincarnation" config are skipped, except the list's last
        // entry. Example: carrlvl 2 and list [3, 6] give nexttag 3, which matches entry 0 and
        // becomes 4; 4 does not match 6, so tier 4 is used. The list is scanned once in order, so
        // [3, 4] carries 3 to 4 to 5.
        int nexttag = self.carrlvl + 1;

        for (int m = 0; m < reincarnation.Count; m++)
        {
            if (nexttag == reincarnation[m] && (m != (reincarnation.Count -1)))
            {
                nexttag++;
            }
        }

        uint qcarr = (uint)self.carr;
        uint qcamp = self.camp;

        cfg_client_general_camp cfg = CfgDatabase.clientGeneralConfig.GetTransferItem(qcarr, qcamp);

        // A missing config, an out-of-range tier or an empty entry leaves the slots as they were.
        if (cfg == null || nexttag >= cfg.item.Count || cfg.item[nexttag] == null)
        {
            return;
        }

        cfg_client_general_camp_item item = cfg.item[nexttag];

        // Slot 0 takes only the first bkids entry, and slots 1 to 3 take skillid.
        if (item.bkids.Count > 0)
        {
            SetUpSkill(item.bkids[0]);
        }

        if (item.skillid.Count > 0)
        {
            SetSkill(item.skillid);
        }

    }

    public RoleInfo self { get { return PlayerManager.characterInfo; } }

    /// <summary>
    /// Splits with the string's split extension and keeps only the non-empty pieces, so separators
    /// that are doubled or at either end add no empty entries.
    /// </summary>
    protected string[] splitWithoutNull(string sou, string s)
    {
        string[] strArray = sou.split(s);

        List<string> sb = new List<string>();

        for (int i = 0; i < strArray.Length; i++)
        {
            if (strArray[i] != string.Empty)
            {
                sb.Add(strArray[i]);
            }
        }

        return sb.ToArray();
    }

    public void SetUpSkill(int skill)
    {
        skillItems[0].SetValue(skill);
    }

    public void SetSkill(List<int> skills)
    {
        // skillItems needs at least four entries. Skills past the third are ignored, and slots
        // with no skill are hidden.
        for (int i = 0; i < 3; i++)
        {
            if (i < skills.Count)
            {
                skillItems[i+1].SetActive(true);
                skillItems[i+1].SetValue(skills[i]);
            }
            else
            {
                skillItems[i+1].SetActive(false);
            }
        }
    }

    public void ClosePanle()
    {
        ShowPad(false);
    }

    public void OnClickBtn()
    {
        GUIManager.SkillPanel.OpenShowPad(true,2);

        // Career levels above 5 open bar 1 of the skill panel, and all others open bar 0.
        if (PlayerManager.characterInfo.carrlvl > 5)
        {
            GUIManager.SkillPanel.setBar(1);
        }
        else
        {
            GUIManager.SkillPanel.setBar(0);
        }
    }
}
