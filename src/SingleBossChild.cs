/*
 * Drives one entry in the single-boss list. InitBossChild reads a Variant message for the icon,
 * name and the level and carrlvl requirements. When either requirement is unmet it shows the lock
 * background and a requirement text. Clicking an unlocked entry in toggle group 48 pushes its data
 * into the treasure panel through RefreshData. curMaxDiff starts at 0, so unless RefreshDiffData
 * has set it to 1 or more, RefreshData passes true to LockSingleBoss.
 */
using UnityEngine;
using System;
using Cross;

public class SingleBossChild : MonoBehaviour
{
    public UISprite HeadIcon;

	public GameObject LockBg;
	
	public UILabel BossName;
	
	public UILabel CarrlvlLimit;

    private bool isSelected = false;

    private int CurrentIndex;

	private Variant _CurrentMsg;
	
	/// <summary>
	/// Both requirements start at 999 and are replaced from the message's level and carrlvl in
	/// InitBossChild.
	/// </summary>
	private int _openLvl = 999;
	
	private int _openCarrLvl = 999;
	
	private bool isOpenLvl;
	
	private bool isOpenCarrlvl;
	
	private uint _ltpid;
	
	private int _BossIndex;
	
	private int _curMaxDiff;

    private string bossName;

	public int openLvl
	{
		get
		{
			return _openLvl;
		}
	}
	
	public int openCarrLvl
	{
		get
		{
			return _openCarrLvl;
		}
	}
	
	public int BossIndex
	{
		get
		{
			return _BossIndex;
		}
	}
	
	public int curMaxDiff
	{
		get
		{
			return _curMaxDiff;
		}
	}
	
	public uint ltpid
	{
		get
		{
            return _ltpid;
		}
	}
	
	public Variant CurrentMsg()
	{
		return _CurrentMsg;
	}
	
    /// <summary>
    /// Makes ClickMessage ignore its first call; the flag is cleared after that call whatever the
    /// toggle state.
    /// </summary>
    private bool isFirst = true;

	void Update()
    {

	}
	
	public void InitBossChild(Variant Msg, int index)
	{
        gameObject.SetActive(true);
		_CurrentMsg = Msg;
		CurrentIndex = index;
		long curServerTickCount = NetSocket.Connection.cur_server_tm / 1000;
		
		_ltpid = (uint)Msg["ltpid"]; 
		
		_BossIndex = Msg["mid"]._int;

        // Message name plus localized level text. The BossName label receives attemptTimes instead
        // of this string; this value only reaches the panel through UpdateMonData in RefreshData.
        bossName = Msg["name"]._str + "  " + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { Msg["lvl"]._str });
		
		string status = "[d61414]";
		
		_openLvl = Msg["level"]._int;
		
		_openCarrLvl = Msg["carrlvl"]._int;
		
        isOpenLvl = PlayerManager.characterInfo.level_ >= openLvl;
		
        isOpenCarrlvl = PlayerManager.characterInfo.carrlvl >= openCarrLvl;
		
        // Locked when either requirement is unmet. For example, a player at level 50 and carrlvl 1
        // facing a message that needs level 60 and carrlvl 0 gets the lock.
        LockBg.SetActive(!isOpenLvl || !isOpenCarrlvl);

        if (PlayerManager.characterInfo.level_ >= Msg["level"]._int)
        {
            status = "[2a8c0c]";
        }

        string lvlCondition = string.Empty;

        // The level shortfall takes precedence: when both requirements are unmet, only the level
        // text is shown.
        if (!isOpenLvl)
        {
            lvlCondition = openLvl + SystemManager.database.GetLanguagePark("treasurepanel", "bosslvl_0");
        }

        else if (!isOpenCarrlvl)
        {
            lvlCondition = SystemManager.database.GetLanguagePark("transfer", "transfar_" + openCarrLvl) + SystemManager.database.GetLanguagePark("treasurepanel", "bosslvl_1");
        }

        string attemptTimes = string.Empty;
        // Locked entries show no extra text; unlocked ones show the localized open text in the
        // name label.
        if (LockBg.activeInHierarchy)
            attemptTimes = string.Empty;
        else
            attemptTimes = SystemManager.database.GetLanguagePark("selfboss","open");
        InitBossChild(Msg["img"]._str, attemptTimes, lvlCondition);
	}
	
	public void InitBossChild(string IconName, string bossName, string limit)
	{
		HeadIcon.spriteName = IconName;
		
		BossName.text = bossName;
		
		CarrlvlLimit.text = limit;

        // The limit label is visible only while the entry is locked, using the same condition as
        // LockBg.
        CarrlvlLimit.gameObject.SetActive(!isOpenLvl || !isOpenCarrlvl);
	}

    public void RefreshData()
    {

        // The toggle's highlight sprite follows the lock state.
        gameObject.GetComponent<UIToggle>().activeSprite.enabled = !LockBg.activeSelf;

        GUIManager.GetTreasure.InitWorldBoss(CurrentIndex, _CurrentMsg);

        GUIManager.GetTreasure.UpdateMonData(bossName, string.Empty, string.Empty);

        GUIManager.GetTreasure.SetNowBossItem(this);

        GUIManager.GetTreasure.OpenType = 2;

        GUIManager.GetTreasure.SmallType = 0;

        GUIManager.GetTreasure.singleType = GUIManager.GetTreasure.SingleBossChilds.IndexOf(this);

        // A curMaxDiff below 1 locks the single boss in the panel.
        GUIManager.GetTreasure.LockSingleBoss(curMaxDiff < 1);

        GUIManager.GetTreasure.ResetSingelDiffTog();

        GUIManager.GetTreasure.RefreshStarData();

        // The second difficulty toggle sets the argument: on gives false, off gives true.
        if (GUIManager.GetTreasure.diffTog[1].value)
            GUIManager.GetTreasure.RefreshShown(false);
        else
            GUIManager.GetTreasure.RefreshShown(true);
    }

    public void ClickMessage()
    {
        // Only acts when the firing toggle is now on, belongs to group 48, and this is not the
        // first call.
        if (UIToggle.current.value && UIToggle.current.group == 48 && !isFirst)
        {
            // A locked entry shows a tip and removes the toggle highlight instead of refreshing
            // the panel.
            if (LockBg.activeSelf)
            {
                gameObject.GetComponent<UIToggle>().activeSprite.enabled = false;

                UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("selfboss", "lv_notEnough"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);

                return;
            }


            RefreshData();

            gameObject.GetComponent<UIToggle>().activeSprite.enabled = true;

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        }

        isFirst = false;

    }

    public void OnClickAtten()
    {

        // Stores the respawn time under a key built from the character id and the boss mid.
        // WorldBossChild reads and deletes keys of the same form.
        PlayerPrefs.SetInt("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + _BossIndex, _CurrentMsg["respawntm"]._int);

        long curServerTickCount = NetSocket.Connection.cur_server_tm / 1000;

        // Seconds until respawn, worked as respawntm minus server time in seconds (cur_server_tm
        // divided by 1000). For example, respawntm 1000 at cur_server_tm 940000 gives 60.
        int lastTime = (int)(_CurrentMsg["respawntm"]._int - curServerTickCount);

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);

        if (BossPushMesMgr.Instance != null)
        {
            BossPushMesMgr.Instance.InsertBossRelivePushMsgInfo(_CurrentMsg["name"]._str, _CurrentMsg["map"]._str, lastTime);
        }

    }

    /// <summary>
    /// Sets the value that RefreshData compares with 1 to decide the LockSingleBoss argument.
    /// </summary>
    public void RefreshDiffData(int diff)
    {
        _curMaxDiff = diff;
    }


}
