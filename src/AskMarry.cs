/*
 * Shows an incoming marriage proposal and sends the player's answer back to the marry panel. Open
 * keeps the server message, then asks for the proposer's details by cid. The callback SetAskMarry
 * fills the ring, the effect and the description text from those details. Both buttons pass the
 * kept message with "Agree" or "Refuse" and close the view. The background texture is loaded on
 * enable and released on disable.
 */
using UnityEngine;

public class AskMarry : MonoBehaviour {

    public UILabel Desc;
    public UITexture bg;
    /// <summary>
    /// Set in Open and read later by SetAskMarry and by both buttons, so Open must run before
    /// either answer is clicked.
    /// </summary>
    NetSocket.Request.s2c_marry_res info;
    public GuiBagItem RingItem;
    public GameObject eff;

    public void OnClickAgree()
    {
        GUIManager.MarryPanel._onEvtBack("Agree", info);
        CloseUI();
    }
    public void OnClickDisagree()
    {
        GUIManager.MarryPanel._onEvtBack("Refuse", info);
        CloseUI();
    }


    public void Open(NetSocket.Request.s2c_marry_res msg)
    {
        info = msg;
        RemotePlayerManager.Instance.GetPlayerInfoByCid(msg.cid, SetAskMarry);
    }

    public UILabel _Ido;
    public UILabel _reject;
    void SetAskMarry(uint cid,NetSocket.Request.s2c_query_ply_info_res data)
    {
        GUIManager.MarryPanel.ShowPad(true, 2);
        RingItem.SetValue(info.id);
        // The effect object is shown for this one ring id and hidden for every other, so it does
        // not stay on from an earlier proposal.
        if (info.id == 46003)
        {
            eff.SetActive(true);
        }
        else
        {
            eff.SetActive(false);
        }

        string name = data.name;
        int sex = (int)data.sex;
        string sexStr = SystemManager.database.GetLanguagePark("marry", "sex_" + sex);
        int level = (int)data.level;
        string carr = SystemManager.database.GetLanguagePark("viewPlayerInfo", "carr");
        carr = DebugTrace.Printf(carr, SystemManager.database.GetLanguagePark("carr", "carr_" + data.camp + "_" + data.carr + "_" + data.carrlvl));
        string sStr = SystemManager.database.GetLanguagePark("marry", "proposalInfo1");
        sStr = DebugTrace.Printf(sStr, new string[] { name, sexStr, level.ToString(), carr });
        Desc.text = sStr;

        _Ido.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab77");
        _reject.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab78");
    }

    public void CloseUI()
    {
        this.gameObject.SetActive(false);
        GUIManager.MarryPanel.ShowPad(false);
    }

    public void OnEnable()
    {
        LuaHelper.LoadTexture("axbj", _setTexture);
    }
    public void OnDisable()
    {
        LuaHelper.UnloadObject("axbj");
    }

    private void _setTexture(Texture2D texture)
    {
        if (texture != null)
        {
            bg.mainTexture = texture;
        }
    }

}
