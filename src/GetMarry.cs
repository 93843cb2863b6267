/*
 * Drives the marriage-proposal page: choosing a friend from a drop-down list, showing ring
 * options, sending a proposal and posting a public marriage message. Enabling the object requests
 * the buddy list, and reflushFriendComBox fills the list rows from a friend list and allows the
 * drop-down to open. Picking a row goes through SetSelectionFriend, which closes the list again.
 * Two cooldowns are kept in PlayerPrefs under keys built from the character's cid, each stored as
 * an end time in server seconds. Each cooldown drives a countdown label through TimerHeap, with a
 * flag that stops a second timer from starting.
 */
using UnityEngine;
using System.Collections.Generic;
using Mogo.Util;

public class GetMarry : MonoBehaviour
{

    public GameObject PopPage;  //弹出框
    public Transform popupList; //好友列表
    public MarryRingitem[] Rings;

    public GameObject temp_friend_info;
    public UISprite SELHeadIcon;      //好友头像
    public UILabel SELName;           //好友名称
    public GameObject hiedselect;     //没有选择的时候

    public UILabel BottomDesc;
    public UILabel freeProposal;
    public UIButton getMarryBtn;

    public UITexture bg;
    /// <summary>
    /// Pop-up background heights in pixels for one friend (minHeight) and for five or more
    /// (maxHeight); reflushFriendComBox steps between them.
    /// </summary>
    int maxHeight = 159;
    int minHeight = 42;
    public UISprite PopBg;
    /// <summary>
    /// True only after a non-empty friend list has been filled in; showPopup will not open the list
    /// while it is false.
    /// </summary>
    bool canOpen = false;

    public GameObject eff;

    List<msg_buddy> firendarr;
    msg_buddy selectedFirend;   //选择的朋友

    [Header("读表")]
    [SerializeField]
    public UILabel[] attrlabel;

    public UILabel btnname0;
    public UILabel btnname1;
    public UILabel btnname2;
    public UILabel btnname3;

    public UILabel TimerLabel;
    public UILabel TimerLabe2;
    /// <summary>
    /// Timer handles and guards for the proposal cooldown (timeindexl, isdoing) and the chat
    /// cooldown (timeindex2, isdoing2); a guard is false while its countdown runs and is set back
    /// to true when it ends.
    /// </summary>
    uint timeindexl = 0;
    bool isdoing = true;
    bool isdoing2 = true;
    uint timeindex2 = 0;

    void Awake()
    {
        InitLab();
    }

    public void reflushFriendComBox(List<msg_buddy> arr)
    {
        // Resets the current selection first, but only when the page is active.
        OpenMarryPage();
        List<msg_buddy> sortList = new List<msg_buddy>();
        firendarr = arr;
        if (firendarr == null)
            return;
        if (arr.Count <= 0)
        {
            canOpen = false;
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry", "freeProposalmessage"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        _reflushFriends(arr.Count);
        // Height grows in equal steps: (159 - 42) / 4 is 29 in integer division, so 3 friends give
        // 42 + 2 * 29 = 100, and 5 or more use 159.
        if (arr.Count < 5 && arr.Count > 0)
        {
            PopBg.height = minHeight + (arr.Count - 1) * ((maxHeight - minHeight) / 4);
        }
        else
            PopBg.height = maxHeight;

        // At most 30 rows are filled, and popupList must hold at least as many children as the
        // rows filled.
        for (int i = 0; i < arr.Count && i < 30; ++i)
        {
            msg_buddy friend = arr[i];
            popupList.GetChild(i).GetComponent<temp_friend_info>().SetData(friend);
        }
        canOpen = true;

    }

    public void OpenMarryPage()
    {
        if (this.gameObject.activeInHierarchy)
        {
            init();
        }
    }

    void init()
    {
        hiedselect.SetActive(true);
        SELName.gameObject.SetActive(false);
        PopPage.SetActive(false);
        selectedFirend = null;
        TimerLabe2.gameObject.SetActive(false);

    }

    void InitLab()
    {
        BottomDesc.text = SystemManager.database.GetLanguagePark("marry", "mdlg_prounderhelp");
        freeProposal.text = SystemManager.database.GetLanguagePark("marry", "freeProposal");
        btnname0.text = SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy");
        btnname1.text = SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy");
        btnname2.text = SystemManager.database.GetLanguagePark("ui_text", "pcharge_buy");
        btnname3.text = SystemManager.database.GetLanguagePark("marry", "getmarry");

        attrlabel[0].text = SystemManager.database.GetLanguagePark("marry", "choose2");//结婚材料
        attrlabel[1].text = SystemManager.database.GetLanguagePark("marry", "choose1");//婚戒
        attrlabel[2].text = SystemManager.database.GetLanguagePark("marry", "selectfriend");
        attrlabel[3].text = SystemManager.database.GetLanguagePark("marry", "choose3");//提供者
        TimerLabel.text = string.Empty;
        TimerLabe2.text = string.Empty;
    }

    public void showPopup()
    {
        // Acts as a toggle: closing clears the highlight on every row and asks the server for the
        // buddy list again.
        if (PopPage.activeInHierarchy)
        {
            PopPage.SetActive(false);
            for (int i = 0; i < popupList.childCount; i++)
            {
                popupList.GetChild(i).GetComponent<temp_friend_info>().closeSelection();
            }
            GameDataManager.buddyData.c2sGetBuddy(1);  //关闭弹窗时，重新获取一下数据
        }
        else
        {
            GUIManager.MarryPanel.setFriendComBoxInfo(false);
            if (canOpen)
            {
                PopPage.SetActive(true);
            }
        }
    }


    public void _reflushFriends(int count)
    {
        for (int i = 0; i < popupList.childCount; i++)
        {
            // Rows at index count and above are hidden, so only the first count rows show.
            popupList.GetChild(i).gameObject.SetActive(i < count);
        }
        popupList.GetComponent<UIGrid>().enabled = true;
    }



    public void SetSelectionFriend(msg_buddy info)
    {
        // Stores the choice for OnClickMarry, and the head sprite name is built as
        // head_{sex}_{carr`}; the showPopup call at the end then shuts the open list.
        selectedFirend = info;
        SELHeadIcon.spriteName = "head_" + info.sex + "_" + info.carr;
        SELName.gameObject.SetActive(true);
        hiedselect.SetActive(false);
        SELName.text = info.name;
        //调整朋友列表
        showPopup();
    }

    public void showRingTile(List<cfg_general_needitm> ringdata)
    {
        // Rings must have at least as many entries as ringdata.
        for (int i = 0; i < ringdata.Count; i++)
        {
            Rings[i].SetRing(ringdata[i]);
        }
    }

    void _setPrefab()
    {
        GameObject obj = GameObject.Instantiate(temp_friend_info);
        obj.transform.parent = popupList;
        obj.transform.localScale = Vector3.one;
        obj.SetActive(true);
    }


    public void OnClickMarry()
    {
        // Below level 54 this only shows a tip and returns, so no proposal is sent.
        if (PlayerManager.characterInfo.level < 54)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry", "levelneed"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        if (selectedFirend != null)
        {
            GUIManager.MarryPanel._onEvtBack("proposal", selectedFirend);
        }
        else
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("marry", "propose"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    public void SetMarryBtn(bool flag)
    {
        if (flag)
        {
            TimerLabel.gameObject.SetActive(false);
            getMarryBtn.GetComponent<UISprite>().SetGray(false);
            getMarryBtn.isEnabled = true;
            // Replacing the onClick list instead of adding to it keeps a single handler, however
            // often the button is enabled.
            getMarryBtn.onClick = new List<EventDelegate>();
            getMarryBtn.onClick.Add(new EventDelegate(()=>{ OnClickMarry(); }));
        }
        else
        {
            TimerLabel.gameObject.SetActive(true);
            getMarryBtn.GetComponent<UISprite>().SetGray(true);
            getMarryBtn.isEnabled = false;
            // SetTimer starts the countdown that calls SetMarryBtn(true) once it runs out.
            SetTimer();
        }
    }

    public void SetTimer()
    {
        // The stored value is an end time in whole server seconds; GetInt returns 0 when the key
        // is absent, which leaves no positive remainder and starts no timer.
        int endtime = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "sendMarryTm");
        int curtime = (int)(NetSocket.Connection.cur_server_tm / 1000);
        int nexttime = endtime - curtime;
        if (nexttime > 0 && isdoing == true)
        {
            isdoing = false;
            // nexttime is captured by the lambda, so each run shows the current value and then
            // lowers it by one; with 3 seconds left the label reads 3, 2, 1, 0, and the next run,
            // seeing -1, ends the countdown.
            timeindexl = TimerHeap.AddTimer(0, 1000,()=>{ DoTimer(nexttime); nexttime--; });
        }
    }


    public void SetTimer2()
    {
        int endtime = PlayerPrefs.GetInt(PlayerManager.characterInfo.cid + "_maySend");
        int curtime = (int)(NetSocket.Connection.cur_server_tm / 1000);
        int nexttime = endtime - curtime;
        if (nexttime > 0 && isdoing2 == true)
        {
            isdoing2 = false;
            TimerLabe2.gameObject.SetActive(true);
            timeindex2 = TimerHeap.AddTimer(0, 1000, () => { DoTimer2(nexttime); nexttime--; });
        }
    }


    void DoTimer(int time)
    {
        if (time >= 0)
        {
            TimerLabel.text = UIUtility.get_time((uint)time);
        }
        else
        {
            // Removing the timer and resetting isdoing lets a later SetTimer call start a fresh
            // countdown.
            TimerHeap.DelTimer(timeindexl);
            isdoing = true;
            SetMarryBtn(true);
        }
    }
    void DoTimer2(int time)
    {
        if (time >= 0)
        {
            if (!TimerLabe2.gameObject.activeInHierarchy)
                TimerLabe2.gameObject.SetActive(true);
            TimerLabe2.text = UIUtility.get_time((uint)time);
        }
        else
        {
            TimerHeap.DelTimer(timeindex2);
            isdoing2 = true;
            TimerLabe2.gameObject.SetActive(false);
        }
    }

    protected string _sendMsg = string.Empty;
    private bool _maySend = true;
    public void OnClickSendMsg()
    {
        // The chat text is built once from the player's class name and combat points and reused on
        // later clicks; sex 1 picks the contentTxtGirl text, and any other value picks
        // contentTxtboy.
        if (string.IsNullOrEmpty(_sendMsg))
        {
            RoleInfo currInfo = PlayerManager.characterInfo;
            string carr_detail = SystemManager.database.GetLanguagePark("viewPlayerInfo", "carr");
            carr_detail = DebugTrace.Printf(carr_detail, SystemManager.database.GetLanguagePark("carr", "carr_" + currInfo.camp + "_" + currInfo.carr + "_" + currInfo.carrlvl));
            if (currInfo.sex == 1)
            {
                _sendMsg = SystemManager.database.GetLanguagePark("marry", "contentTxtGirl");
                _sendMsg = DebugTrace.Printf(_sendMsg, carr_detail, currInfo.combpt.ToString());
            }
            else
            {
                _sendMsg = SystemManager.database.GetLanguagePark("marry", "contentTxtboy");
                _sendMsg = DebugTrace.Printf(_sendMsg, carr_detail, currInfo.combpt.ToString());
            }
        }


        // Sending is allowed when the stored end time is absent or has passed.
        if (GetPlayerPrefab(PlayerManager.characterInfo.cid + "_maySend"))
        {
            _maySend = true;
        }
        else
        {
            _maySend = false;
        }
        if (_maySend)
        {
            GameDataManager.chatData.chat_msg(10, _sendMsg, 0);
            // Starts a 60-second cooldown: at a server time of 1,700,000 ms the stored end time is
            // 1700 + 60 = 1760, and SetTimer2 shows it counting down.
            int time = (int)(NetSocket.Connection.cur_server_tm / 1000) + 60;

            PlayerPrefs.SetInt(PlayerManager.characterInfo.cid + "_maySend", time);
            SetTimer2();
            _maySend = false;
        }
        else
        {
            string str = SystemManager.database.GetLanguagePark("marry", "toquick");
            UIToolTipManager.Instance.ShowPopTipMessage(str, PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
    }

    bool GetPlayerPrefab(string str)
    {
        bool _falg = false;
        // GetInt returns 0 for a missing key, so a player who has never sent counts as free;
        // otherwise a stored 1760 passes once server time reaches 1,760,000 ms.
        if (PlayerPrefs.GetInt(str) == 0)
        {
            _falg = true;
        }
        else
        {
            int _time = PlayerPrefs.GetInt(str);
            if (_time <= NetSocket.Connection.cur_server_tm / 1000)
            {
                _falg = true;
            }
        }
        return _falg;
    }

    private void disableOnclick()
    {
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("newpanel", "GetMarryCD"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
    }

    public bool isOpen()
    {
        return this.gameObject.activeInHierarchy;
    }

    public void CloseGetMarry()
    {
        this.gameObject.SetActive(false);
        // Stops the proposal countdown and resets its guard so that reopening can start a new one;
        // the chat countdown is left running.
        TimerHeap.DelTimer(timeindexl);
        isdoing = true;
        GUIManager.MarryPanel.ShowPad(false);
    }

    public void OnEnable()
    {
        // Asks for the buddy list each time the page is shown, in addition to the request made
        // when the pop-up closes.
        GameDataManager.buddyData.c2sGetBuddy(1);
        LuaHelper.LoadTexture("qhdb", _setTexture);
    }
    public void OnDisable()
    {
        LuaHelper.UnloadObject("qhdb");
    }

    private void _setTexture(Texture2D texture)
    {
        if (texture != null)
        {
            bg.mainTexture = texture;
        }
    }

}
