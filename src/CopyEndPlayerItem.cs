/*
 * Shows one teammate row on the copy end panel: head sprite, name, level and combat, with a leader
 * marker and buttons for a friend add and a clan invite. SetPlayerData stores the teammate and
 * fills the fields, or hides ShowMsg when given null. Button states are refreshed separately by
 * SetButtonFriend and SetButtonMenPai; the latter queries the remote player's info, and
 * onGetPlyModeChallengeInfoRes picks the clan button, greyed or active, and its label. Awake wires
 * both button clicks and localises alllabs.
 */
using UnityEngine;
using NetSocket.Request;

public class CopyEndPlayerItem : MonoBehaviour
{
    public GameObject ShowMsg;
    public UILabel PlayerName;
    public UILabel PlayerLv;
    public UILabel PlayerCombpt;
    public UISprite headSpriteName;
    public GameObject Leader;
    public GameObject btnFriendGrey;
    public GameObject btnMenPaiGrey;
    public GameObject btnFriend;
    public GameObject btnMenPai;
    public UILabel menPaiLable;

    /// <summary>
    /// Null means an empty row; cid and plName keep values from the last non-null data.
    /// </summary>
    private team_teammate _data;
    private uint cid;
    private string plName;

	void Awake ()
    {
        UIEventListener.Get(btnFriend).onClick = _addFrd;
        UIEventListener.Get(btnMenPai).onClick = _addMenpai;
        // Labels are filled by index with keys playerItem0, playerItem1 and so on.
        for(int i=0;i<alllabs.Length;i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyendpanel", "playerItem" + i);
        }
	}
    public void SetPlayerData(team_teammate data)
    {
        this._data = data;
        if(data == null)
        {
            this.ShowMsg.SetActive(false);
            return;
        }
        this.cid = data.cid;
        // The leader marker is reset on every fill; SetTeamLeader sets it afterwards.
        Leader.SetActive(false);
        _setheadSpriteName((int)data.sex, data.camp, (int)data.carr);
		_setPlayerName(data.name);
		_setLv((int)data.level);
        _setPlayerCombpt(data.combat);
        this.ShowMsg.SetActive(true);
    }

    public team_teammate data {
        get {
            return this._data;
        }
    }

    public void SetTeamLeader(bool b)
    {
        Leader.SetActive(b);
    }

    public string plname {
        get {
            return this.plName;
        }
    }

    void _setLv(int lv)
    {
        if (PlayerLv != null)
        {
            PlayerLv.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), lv.ToString());
        }
    }

    void _setPlayerCombpt(uint pt)
    {
        this.PlayerCombpt.text = string.Empty + pt;
    }

    void _setPlayerName(string txt)
    {
        if (PlayerName != null)
        {
            // Reads data.name, which works because SetPlayerData stores _data before calling here.
            this.plName = data.name;
            if (PlayerManager.characterInfo.cid == this.cid)
            {
                // The local player's own row is wrapped in an NGUI colour tag to show it in green.
                this.PlayerName.text = "[00ff00]" + txt + "[-]";
            }
            else this.PlayerName.text = txt;
        }
        
    }

    void _setheadSpriteName(int sex, uint camp, int carr = 0)
    {
        if (headSpriteName != null)
        {
            // For example, sex 1 and carr 2 give "head_1_2"; camp is not used.
            headSpriteName.spriteName = "head_"+sex+"_"+carr;
        }
    }

    public void SetButtonFriend()
    {
        // The friend button is greyed when this cid is already in the friend list.
        if (GameDataManager.buddyData.isBuddyInList(socialType.FRIEND, cid))
	        {
	            btnFriend.SetActive(false);
	            btnFriendGrey.SetActive(true);
	        }
	        else
	        {
	            btnFriend.SetActive(true);
	            btnFriendGrey.SetActive(false);
	        }
    }

    public void SetButtonMenPai()
    {
        if (_data == null) return;
        // The reply arrives asynchronously in onGetPlyModeChallengeInfoRes.
        RemotePlayerManager.Instance.GetPlayerInfoByCid(_data.cid,onGetPlyModeChallengeInfoRes, 1, false, true);
    }

    void onGetPlyModeChallengeInfoRes(uint cid, s2c_query_ply_info_res data)
    {
        // If the target has a clan, the button is greyed and the label tells a shared clan from
        // another one; if not, the button is greyed when the local player has no clan either,
        // otherwise it is active.
        if (data.clanid > 0)
        {
             if (PlayerManager.characterInfo.clanid > 0 && PlayerManager.characterInfo.clanid == data.clanid)
            {
                menPaiLable.text = SystemManager.database.GetLanguagePark("newpanel", "sameClan");
            }
            else menPaiLable.text = SystemManager.database.GetLanguagePark("newpanel", "hasClan");

	        btnMenPai.SetActive(false);
            btnMenPaiGrey.SetActive(true);
        }
        else
        {
            if (PlayerManager.characterInfo.clanid <= 0)
            {
                btnMenPai.SetActive(false);
	            btnMenPaiGrey.SetActive(true);
                menPaiLable.text = SystemManager.database.GetLanguagePark("newpanel", "InvitToClan");
            }
            else {
                btnMenPai.SetActive(true);
                btnMenPaiGrey.SetActive(false);
            }
        }
    }

    void _addFrd(GameObject go)
    {
        GUIManager.FriendPanel.changeFriendType((uint)btype.add, (uint)FriendType.Friend, this.cid);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }
    void _addMenpai(GameObject go)
    {
		// Invites only when camps match, otherwise shows an error pop-up; the click sound plays in
		// both cases.
		if(PlayerManager.characterInfo.camp == this.data.camp)
		{
			GameDataManager.clanData.invite_add_clan(this.cid);
		}
		else
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode","-1451"), PopTipMsgType.SYSMSG_TYPE_RB1, 0, false);
		}
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public UILabel[] alllabs;
}
