/*
 * Shows one clan in the joinable clan list. SetClanList fills the camp sprites, name, level and
 * leader, plus a member count coloured against the member cap for the clan's level. It also stores
 * the id and level for later use. Clicking the row asks clanData to join the stored clan.
 */
using UnityEngine;
using System;

public class clanlist : MonoBehaviour {

    public UISprite Campsprite;
    public UISprite Campname;
    public UILabel Clanname;
    public UILabel ClanLVL;
    public UILabel ClanLeader;
    public UILabel memberNumber;

    public UInt32 lvl;
    public UInt32 clanid;

    public UISprite BG;
    public UISprite BGLine;

    public UILabel btnName;

    public void SetClanList(clan_listC data)
    {
        btnName.text = SystemManager.database.GetLanguagePark("clanpanel","clanpanellab9");
        string campnumber;
        // Camp 1 gets one sprite name and any other camp gets the other. The same string names the
        // camp icon and the camp label sprite, and drives the background choice.
        if (data.camp == 1)
        {
            campnumber = "正";
        }
        else
        {
            campnumber = "邪";
        }

        SetCampsprite(campnumber);
        SetCampname(campnumber);
        SetBG(campnumber);

        SetClanname(data.clname);
        SetClanLVL(data.lvl.ToString());
        SetClanLeader(data.name);
        clanid = data.id;
        // lvl must be stored before SetmemberNumber, which looks up the member cap for that level.
        lvl = data.lvl;
        SetmemberNumber(data.plycnt);

        
    }

    void SetCampsprite(string str)
    {
        if (Campsprite != null)
        {
            Campsprite.spriteName = str;
        }
    }
    void SetCampname(string str)
    {
        if (Campname != null)
        {
            Campname.spriteName = str;
        }
    }
    void SetClanname(string str)
    {
        if (Clanname != null)
        {
            Clanname.text = str;
        }
    }
    void SetClanLVL(string str)
    {
        if (ClanLVL != null)
        {
            ClanLVL.text = str;
        }
    }
    void SetClanLeader(string str)
    {
        if (ClanLeader != null)
        {
            ClanLeader.text = str;
        }
    }

    void SetmemberNumber(UInt32 str)
    {
        if (memberNumber != null)
        {
            string color = "[ffffff]";
            // Below the "maxply" cap of the stored level gets "[00ff00]", and at or over it gets
            // "[ff0000]". For example, 12 members with a cap of 20 show "[00ff00]12/20".
            if (str < CfgDatabase.svrGeneralConfig.get_clan_general_data(lvl, "maxply"))
            {
                color = "[00ff00]";
            }
            else
            {
                color = "[ff0000]";
            }
            memberNumber.text = color + str + "/" + CfgDatabase.svrGeneralConfig.get_clan_general_data(lvl, "maxply");
        }
    }

    void SetBG(string str)
    {
        if (str == "正")
        {
            BG.spriteName = "信息条";
            BGLine.spriteName = "信息条";
        }
        else
        {
            BG.spriteName = "信息条";
            BGLine.spriteName = "信息条";
        }

    }

    public  void Onclick()
    {
        // Sends a join request for the clan id saved by SetClanList. The id is 0 if SetClanList
        // never ran.
        GameDataManager.clanData.JoinClan(clanid);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

    }
    public void _Destoryself()
    {
        GameObject.Destroy(this.gameObject);
    }
}
