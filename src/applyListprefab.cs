/*
 * Shows one pending join request as a row. Setdata fills the name, level and career labels and
 * picks either the active or the grey buttons. The approve and reject handlers answer the request
 * for the stored cid and drop it from the local request list.
 */
using UnityEngine;
using System;

public class applyListprefab : MonoBehaviour {

    public UILabel name;
    public UILabel level;
    public UILabel job;
    public GameObject agree;
    public GameObject disagree;
    public GameObject greyagree;
    public GameObject greydisagree;

    //以下UILabel显示默认默认

    public UILabel uilab1;
    public UILabel uilab2;
    public UILabel uilab3;
    public UILabel uilab4;

    /// <summary>
    /// Character id of the shown request, kept for the button handlers. It stays 0 if Setdata only
    /// ever got null.
    /// </summary>
    private UInt32 cid;


    public void Setdata(clan_reqsC data, bool show)
    {

        //以下UILabel显示默认默认

        uilab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab77");
        uilab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab78");
        uilab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab77");
        uilab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab78");

        if (data != null)
        {
            cid = data.cid;
            _setname(data.name);
            _setlevel(data.lvl);
            UInt32 camp = GameDataManager.clanData.clanCamp();

            // The career key joins the viewer's clan camp with the request's career and career
            // level. For example, camp 1, carr 2 and carrlvl 3 give "carr_1_2_3".
            string str = SystemManager.database.GetLanguagePark("carr", "carr_" + camp + "_" + data.carr + "_" + data.carrlvl);
            _setcarrStr(str);
        }
        // Runs even when data is null, so the buttons always follow show.
        _setFunbtn(show);

    }

    void _setname(string txt)
    {
        if (name != null)
        {
            name.text = txt;
        }
    }
    void _setlevel(UInt32 txt)
    {
        if (level != null)
        {
            level.text = txt.ToString();
        }
    }
    void _setcarrStr(string txt)
    {
        if (job != null)
        {
            job.text = txt;
        }
    }


    void _setFunbtn(bool show)
    {
        // When show is true, the working pair is enabled and the grey pair hidden; when false, the
        // reverse.
        agree.SetActive(show);
        disagree.SetActive(show);
        greyagree.SetActive(!show);
        greydisagree.SetActive(!show);

    }

    public void applybtn()
    {
        GameDataManager.clanData.aprov_join_clan(cid, true);
        GameDataManager.clanData.remove_clan_req(cid);
    }

    public void delete()
    {
        GameDataManager.clanData.aprov_join_clan(cid, false);
        GameDataManager.clanData.remove_clan_req(cid);


    }

    public uint getCid()
    {
        return cid;
    }

    public void _Destoryself()
    {
        GameObject.Destroy(this.gameObject);
    }
}
