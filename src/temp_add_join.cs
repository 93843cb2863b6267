/*
 * Shows one team join request: SetData stores the request and fills in the name, level and head
 * sprite, and OnClickSelect passes the stored request to the team tooltip. setVlaue writes combat
 * power into the same value label and removes the player id from RemotePlayerManager's
 * backActlist.
 */
using UnityEngine;

public class temp_add_join : MonoBehaviour {
    [SerializeField]
    public UILabel PlayerName;
    [SerializeField]
    public UISprite HeadSp;
    [SerializeField]
    public UILabel PowerValue;

    public UILabel lvlab;
    public GameObject baffle;
    team_join_reqs _tmpData;

    public void SetData(team_join_reqs reqsData) {
        _tmpData = reqsData;
        _setName(reqsData.name);
        // The level goes into the PowerValue label, while lvlab gets a localized caption.
        _setlevel(reqsData.level.ToString());
        _setheadSpName((int)_tmpData.sex, _tmpData.camp, (int)_tmpData.carr);
        lvlab.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_team_2");
    }
    void _setName(string txt) {
        // An empty or null name leaves the label's previous text.
        if (!string.IsNullOrEmpty(txt)) {
            PlayerName.text = txt;
        }
    }
    void _setlevel(string txt) {
        if (!string.IsNullOrEmpty(txt)) {
            PowerValue.text = txt;
        }
    }

    void setVlaue(uint cid, NetSocket.Request.s2c_query_ply_info_res data) {
        _setheadSpName((int)data.sex, data.camp, (int)data.carr);
        _setPowerVlue((int)(data.combpt));
        if (RemotePlayerManager.Instance.backActlist.ContainsKey(cid)) {
            RemotePlayerManager.Instance.backActlist.Remove(cid);
        }
    }
    void _setheadSpName(int sex, uint camp, int carr = 0) {
        if (HeadSp != null) {
            // Builds the sprite name from sex and carr only; for example, sex 1 and carr 2 give
            // "head_1_2", and camp does not affect it.
            HeadSp.spriteName = "head_" + sex + "_" + carr;
        }
    }

    void _setPowerVlue(int value) {
        PowerValue.text = value.ToString();
    }

    public void OnClickSelect() {
        // Passes the request stored by SetData, so SetData must run before this.
        UIToolTipManager.Instance.ToolTeamTip.SelectTeamTip(_tmpData);
    }
}
