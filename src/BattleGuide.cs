/*
 * Drives the battle guide panel: it slides a left container in and out, counts down to the level
 * end and to the current timed trigger, and steps through a list of timed triggers that set the
 * stage text, top tips and PK state. _setModeB turns the panel on, builds bag item slots filled
 * with drop items, sends a tp 28 / subtp 3 request and schedules the slide through OnPlayerIn.
 * OnAddTrigger stores the trigger list and resets _num, and nextTmtrig then walks through it.
 * Every frame, Update moves the container while leftState is set and calls _processForModeB, which
 * moves to the next trigger once server time passes its tm.
 */
using UnityEngine;
using Cross;

public class BattleGuide : MonoBehaviour 
{
    public UILabel stuas;
    public UILabel timeLabel;
    public UILabel currentTimeLabel;
    public UILabel des;
    public UILabel personNum;
    public Transform ItemParent;
    GuiBagItem[] bagitems;

    protected bool _isRegProcessModeB = false;
    protected bool _isEntryClose = false;
    Variant _tmtrigArr;
    /// <summary>
    /// Index of the next trigger in _triggerArr; nextTmtrig reads it and then increments it.
    /// </summary>
    public int _num;
    public System.Collections.Generic.List<tmtrigs> _triggerArr = null;

    /// <summary>
    /// Holds showid and tm of the trigger on display; null once the list is exhausted or absent,
    /// which stops the trigger countdown.
    /// </summary>
    public Variant _current_tmtrig;

    public bool isBattle = false;

    public GameObject LeftContainer1;
    /// <summary>
    /// 0 means idle, 1 means moving right toward x 24, 2 means moving left toward x -339; click
    /// handlers set it and Update clears it at the target.
    /// </summary>
    int leftState;
    public UISprite btn_arrow;
	
	/// <summary>
	/// Last resting side: 1 means resting at x 24, 2 means resting at -339; it starts at 2, so the
	/// first OnClickLeftFade moves the container right.
	/// </summary>
	int before = 2;

    //顶部显示领域
    public GameObject topTip1;
    public GameObject topTip2;
    public GameObject topTip3;

    float time = 0;

    public UILabel[] alllabs;

    protected Variant _delayShowIds;

	void Awake ()
    {
        // Labels are filled by index with keys battleguidelabs0, battleguidelabs1 and so on.
        for(int i=0;i<alllabs.Length;i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "battleguidelabs" + i);
        }
	}

    public void OnClickLeftFadeOut()
    {
        // Starts only from the exact resting position, so clicks while the container is moving are
        // ignored.
        if (LeftContainer1.transform.localPosition.x == -339)
        {
            leftState = 1;
        }
    }

    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x == 24)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
        if (before == 1)
        {
            OnClickLeftFadeIn();
        }
        else OnClickLeftFadeOut();
    }

    public void OnPlayerIn()
    {
        // After 4000 ms the container toggles (from rest at -339 it moves right); after 8000 ms it
        // moves back left if it is resting at 24.
        APP.Instance.timer.doOnce(4000, OnClickLeftFade, true);
        APP.Instance.timer.doOnce(8000, OnClickLeftFadeIn, true);
    }


    void Update()
    {
        if (gameObject.activeInHierarchy == false)
            return;

        if (leftState == 1)
        {
            // Moves 40 units per frame: from -339 it passes 24 on the 10th frame (-339 + 400 =
            // 61), then it is snapped to exactly 24.
            LeftContainer1.transform.localPosition += new Vector3(40, 0, 0);
            Vector3 temp = LeftContainer1.transform.localPosition;
            if (temp.x >= 24)
            {
                leftState = 0;
                before = 1;
                btn_arrow.spriteName = "隐藏";
                LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);
            }
        }

        if (leftState == 2)
        {
            LeftContainer1.transform.localPosition += new Vector3(-40, 0, 0);
            // Mirror case: from 24, after 9 frames x is -336 and after 10 frames it is -376, so it
            // stops and snaps to -339.
            if (LeftContainer1.transform.localPosition.x <= -339)
            {
                leftState = 0;
                before = 2;
                btn_arrow.spriteName = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-339, 0, 0);
            }
        }

        // Countdowns refresh every active frame, including while the container is moving.
        _processForModeB();
    }

    public void _setModeB()
    {
        GUIManager.CopyGuidePanel.Battle.SetActive(true);
        bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, 2, 76);
        if (_triggerArr != null)
        {
            // If OnAddTrigger already supplied a list, the trigger at _num is shown now.
            nextTmtrig();
        }

        if (GUIManager.CopyGuidePanel._curClientConf != null)
        {
            System.Collections.Generic.List<cfg_client_general_drop_itm> ret = GUIManager.CopyGuidePanel._getDropItem();
            if (ret != null)
                GuiBagItemTools.SetBagItem(bagitems, ret);
        }

        // Same request that UpdateLvlPlyNum sends, keyed by the current level's llid.
        NetSocket.Request.c2s_ply_msg data = new NetSocket.Request.c2s_ply_msg();
        data.tp = 28;
        data.subtp = 3;
        data.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;
        NetworkManager.ClientHandle.Send(data);

        OnPlayerIn();
    }

    public void nextTmtrig()
    {
        // A null list or an index past the end clears _current_tmtrig, so _processForModeB stops
        // updating the trigger countdown.
        if (_triggerArr == null || _num >= _triggerArr.Count)
        {
            _current_tmtrig = null;
            return;
        }
        // Shows the trigger, then advances: with 3 triggers, calls show indices 0, 1 and 2, and
        // the fourth call clears.
        set_current_text(_triggerArr[_num]);
        _num++;
    }

    void set_current_text(tmtrigs tmtrig)
    {
        this._current_tmtrig = APP.createGroup("showid", tmtrig.showid, "tm", tmtrig.tm);
        string text = SystemManager.database.GetLanguagePark("kmtrig_info", "stage_" + _current_tmtrig["showid"]._uint);
        stuas.text = text;

        string desc = SystemManager.database.GetLanguagePark("kmtrig_info", "desc_" + _current_tmtrig["showid"]._uint);
        this.des.text = desc;

        // ShowId 2, 3 and 4 each show one of topTip1 to topTip3; any other id hides all three.
        topTip1.SetActive(this._current_tmtrig["showid"]._uint == 2);
        topTip2.SetActive(this._current_tmtrig["showid"]._uint == 3);
        topTip3.SetActive(this._current_tmtrig["showid"]._uint == 4);

        // ShowId 3 or 4 sets the player's PK state to 1, but only if it is not 1 already.
        if (this._current_tmtrig["showid"]._uint == 3 || this._current_tmtrig["showid"]._uint == 4)
        {
            if (PlayerManager.characterInfo.pk_state != 1)
            {
                GameDataManager.generalData.SendPKState(1, 1);
            }
        }
    }

    protected void _processForModeB()
    {
        //倒计时动画
        long serverTime = NetSocket.Connection.cur_server_tm / 1000;
        // Server time is in milliseconds and is divided down to seconds; once _endTm is reached,
        // the label keeps its last value.
        if (GUIManager.CopyGuidePanel._endTm > serverTime)
        {
            string text = UIUtility.get_time((uint)GUIManager.CopyGuidePanel._endTm - (uint)serverTime, true, true);
            timeLabel.text = text;
        }

        if (_current_tmtrig != null)
        {
            
            long tm = NetSocket.Connection.cur_server_tm / 1000;
            // Advances as soon as the server second exceeds tm: with tm 1000, second 1000 shows 0
            // remaining and second 1001 moves on; the return skips this frame's label update.
            if ((uint)tm > _current_tmtrig["tm"]._uint)
            {
                nextTmtrig();
                return;
            }
            uint remain_tm = _current_tmtrig["tm"]._uint - (uint)tm;
            string text = SystemManager.database.GetLanguagePark("", "");
            string timeString = UIUtility.get_time(remain_tm, true, true);
            // An empty formatted time is shown as "0".
            if (timeString == "") timeString = "0";
            currentTimeLabel.text = timeString;
        }
    }

    public void UpdateLvlPlyNum(uint num)
    {
        personNum.text = num.ToString();

        NetSocket.Request.c2s_ply_msg data = new NetSocket.Request.c2s_ply_msg();
        data.tp = 28;
        data.subtp = 3;
        data.self_level_iid = GUIManager.CopyGuidePanel._curLvlData.llid;
        NetworkManager.ClientHandle.Send(data);
    }

    public bool _shouldRefreshUI()
    {
        // True only when the panel is active and both the client config and the level data are
        // set.
        if (this.gameObject.activeInHierarchy == false)
            return false;
        if (GUIManager.CopyGuidePanel._curClientConf == null || GUIManager.CopyGuidePanel._curLvlData == null)
            return false;
        return true;
    }

    public void OnAddTrigger(System.Collections.Generic.List<tmtrigs> arr)
    {
        // Replaces the list and restarts from the first trigger; modes 2 and 6 show it at once,
        // mode 5 hands off to the clan war guide, and other modes only store it.
        _triggerArr = arr;
        _num = 0;
        if (GUIManager.CopyGuidePanel._curMode == 2)
        {
            nextTmtrig();
        }
        else if (GUIManager.CopyGuidePanel._curMode == 5)
        {
            GUIManager.CopyGuidePanel._clanWarGuide._setCltwarInfo();
        }
        else if (GUIManager.CopyGuidePanel._curMode == 6)
        {
            nextTmtrig();
        }
    }

    /// <summary>
    /// Same mode dispatch as OnAddTrigger, but without replacing the list or resetting _num.
    /// </summary>
    void delayAddTrigger()
    {
        if (GUIManager.CopyGuidePanel._curMode == 2)
        {
            nextTmtrig();
        }
        else if (GUIManager.CopyGuidePanel._curMode == 5)
        {
            GUIManager.CopyGuidePanel._clanWarGuide._setCltwarInfo();
        }
        else if (GUIManager.CopyGuidePanel._curMode == 6)
        {
            nextTmtrig();
        }
    }

    public void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Plays the click sound, then asks for confirmation; OutLevel runs only in the confirm
        // callback.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitWar"), delegate()
        {
            GameDataManager.levelData.OutLevel();
        }, null, true, string.Empty, string.Empty);
    }
}
