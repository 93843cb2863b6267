/*
 * Renders one clan member row. SetInfo turns member data into level, career, contribution, rank
 * and last-seen labels, greys the names of offline members and hides the action button on the
 * viewer's own row. The stored member is later passed to the function page when the row's button
 * is used. SetTime turns a logoff time into an elapsed-time label.
 */
using UnityEngine;
using System;

public class clanMemberinfo : MonoBehaviour {

    public UILabel clanjob;
    public UILabel level;
    public UILabel menmbername;
    public UILabel carrStr;
    public UILabel contribution;
    public UILabel ack_time;
    public UISprite bg;
    public clanmemberfun funpage;
    public GameObject FUNbtn;
    
    //以下UILabel显示默认值

    public UILabel uilab;

    /// <summary>
    /// Written only by SetInfo, and only with null.
    /// </summary>
    private clan_plysC _showData;

    /// <summary>
    /// Member shown by this row. It is set only for non-null data, so a null call keeps the
    /// previous member for OpenFnnctionBtn.
    /// </summary>
    private clan_plysC userdata;


    private void _setclanjob(string _clanjob)
    {
        if (clanjob != null)
        {
            clanjob.text = _clanjob;
        }
    }

    private void _setMenmbername(string name)
    {
        if (menmbername != null)
        {
            menmbername.text = name;
        }
    }

    private void _setlevel(UInt32 lvl)
    {

        if (level != null)
        {
            // DebugTrace.Printf fills the language template with the level as its single argument.
            level.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { lvl.ToString() });
        }
    }

    private void _setcarrStr(string _carrStr)
    {
        if (carrStr != null)
        {
            carrStr.text = _carrStr;
        }
    }

    private void _setcontribution(UInt32 value)
    {
        if (contribution != null)
        {
            contribution.text = value.ToString();
        }
    }

    private void _setAFKtime(string time)
    {
        if (ack_time != null)
        {
            ack_time.text = time;
        }
    }

    public void SetInfo(clan_plysC data)
    {
        //以下UILabel显示默认值
        uilab.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab79");

        // Null data leaves every label except the default one above as it was.
        if (data == null)
        {
            _showData = data;
            return;
        }
        userdata = data;
        UInt32 camp = GameDataManager.clanData.clanCamp();
        // A level or career of 0 leaves that label untouched, while a contribution of 0 is still
        // written as 0.
        if (data.lvl > 0)
        {
            _setlevel(data.lvl);
        }
        if (data.carr > 0)
        {
            string str = SystemManager.database.GetLanguagePark("carr", "carr_" + camp + "_" + data.carr + "_" + data.carrlvl);
            _setcarrStr(str);
        }
        if (data.clana > 0)
        {
            _setcontribution(data.clana);
        }
        else {
            _setcontribution(0);
        }
        string time = string.Empty;
        string selfst = string.Empty;
       
        // A positive logoff time means the member is offline, and the label shows the elapsed
        // time. A value of 0 shows the online text in the other colour.
        if (userdata.lastlogoff > 0)
        {
            time = SetTime(userdata.lastlogoff);
            ack_time.color = new Color(255 / 255f, 56 / 255f, 56 / 255f);
        }
        else
        {
            time = SystemManager.database.GetLanguagePark("UITileClanLog","online");
            ack_time.color = new Color(141/255f,249/255f,0/255f);
        }
        if (userdata.cid == PlayerManager.characterInfo.cid)
        {
            // Prefixes the rank text key, so the viewer's own row reads "selfstLeader" instead of
            // "Leader", for example.
            selfst = "selfst";
        }
        _setAFKtime(time);

        string job = string.Empty;
        if (userdata.clanc == ClanData.PRESBYTER)
        {

            job = UIUtility.GetHtmlText("UITileClanLog", selfst + "Presbyter");
        }

        else if (userdata.clanc == ClanData.LEADER)
        {
            job = UIUtility.GetHtmlText("UITileClanLog", selfst+"Leader");

        }
        else if (userdata.clanc == ClanData.HUFA)
        {
            job = UIUtility.GetHtmlText("UITileClanLog", selfst + "Hufa");
        }
        else if (userdata.clanc == ClanData.ZHANGLAO)
        {
            job = UIUtility.GetHtmlText("UITileClanLog", selfst + "Zhanglao");
        }
        else
        {
            // Any rank other than the four checked constants shows the "normal" text.
            job = UIUtility.GetHtmlText("UITileClanLog", selfst + "normal");
        }

        _setclanjob(job);
        _setMenmbername(data.name);
        // Prefixes the colour tag to the name just set.
        if (userdata.lastlogoff > 0)
        {
            _setGrayText();
        }

        // Your own row has no action button and no collider, so it cannot be clicked; a row that
        // the list reuses for another member (the order changes with the ranks) has them again.
        FUNbtn.SetActive(data.cid != PlayerManager.characterInfo.cid);
        GetComponent<BoxCollider>().enabled = data.cid != PlayerManager.characterInfo.cid;
    }

    void _setGrayText()
    {
        menmbername.text = string.Concat("[585858]", menmbername.text);
    }

    public void OpenFnnctionBtn()
    {
        funpage.showWindow(userdata);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void _Destoryself()
    {
        GameObject.Destroy(this.gameObject);
    }

    public string SetTime(long time)
    {
        // The server clock is divided by 1000 before the logoff time is subtracted, and every
        // larger unit is floor-divided from the minutes.
        long nowtime = NetSocket.Connection.cur_server_tm / 1000;
        int min = (int)(nowtime - time) / 60;
        int hours = min / 60;
        int days = hours / 24;
        int month = days / 30;
        int year = days / 365;
        string str = string.Empty;
        // Months count 30 days and years 365. For example, 7,200 gives min 120 and hours 2, so "2"
        // plus lab82. 40 days gives month 1, so "1" plus lab84. Under 60 shows lab80 alone.
        if (min < 1)
        {
            str = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab80");
        }
        else if (hours < 1)
        {
            str = min + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab81");
        }
        else if (hours < 24)
        {
            str = hours + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab82");
        }
        else if (month < 1)
        {
            str = days + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab83");
        }
        else if (year < 1)
        {
            str = month + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab84");
        }
        else
        {
            str = year + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab85");
        }

        return str;
    }
}
