/*
 * Drives one boss tab: shows its icon and name and locks the tab until the player reaches the
 * boss's open level and carrlvl. It also tracks the respawn time and lets the player follow a boss
 * that is waiting to respawn. InitBossChild(Variant, int) must run first, because Update,
 * RefreshData and the click handlers all read CurrentMsg. A follow is stored in PlayerPrefs under
 * "attentionBoss_<cid>_<mid>" with the respawntm it was set for, so it lasts across sessions and
 * per character. Clicking an unlocked tab pushes its data into GUIManager.GetTreasure.
 */
using UnityEngine;
using Cross;
using System;


[Serializable]
public class NewSingleChild : MonoBehaviour 
{
	public UISprite HeadIcon;
	public GameObject LockBg;
	public UILabel CarrlvlLimit;
	public UILabel BossName;
	public GameObject AttenBtn;
	public GameObject HasAtten;

	private int CurrentIndex;

	private Variant CurrentMsg;
	private bool isBossDead = false;
	private int BossIndex;

	private bool isOpenLvl = false;
	private bool isOpenCarrlvl = false;
	/// <summary>
	/// Both open values start at 999 and hold that until InitBossChild reads the message.
	/// </summary>
	private int _openLvl = 999;
	private int _openCarrLvl = 999;
	public bool isDead{get{return isBossDead;}}

	public int openLevel{get{return openLvl;}}
	public int openLvl{get{return _openLvl;}}
	public int openCarrLvl{get{return _openCarrLvl;}}

	private string BossStatus;
	private string bossName;
	private bool isFirst = true;

	void Update()
	{
		// Runs every frame, so the status text and follow buttons switch as soon as the respawn
		// time passes.
		RefreshBossStatus();
	}

	public void RefreshBossStatus()
	{
		// The server time is divided by 1000 so it can be compared with respawntm. A negative
		// difference means the respawn time has passed, so the boss is shown as up and both follow
		// controls are hidden.
		long current = NetSocket.Connection.cur_server_tm/1000;
		int tempTime = (int)(CurrentMsg["respawntm"]._int - current);
		if(tempTime < 0)
		{
			BossStatus = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab19") +
				"[-][2a8c0c]"+SystemManager.database.GetLanguagePark("gettreasurepanel", "gettreasurelab20");
			isBossDead = false;
			HasAtten.SetActive(false);
			AttenBtn.SetActive(false);
		}
		else
		{
			BossStatus = "[75400d]" + SystemManager.database.GetLanguagePark("gettreasurepanel","gettreasurelab19") + 
				"[-][d61414]"+SystemManager.database.GetLanguagePark("multiLvlInfo", "die");
		}
	}//boss刷新状态


	public void InitBossChild(Variant Msg, int index)
	{
		AttenBtn.transform.GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activitypanel","activitypanellab21");
		HasAtten.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("activitypanel","activitypanellab22");
		this.gameObject.SetActive(true);
		CurrentMsg = Msg;
		CurrentIndex = index;

		long current = NetSocket.Connection.cur_server_tm/1000;
		int tempTime = Msg["respawntm"]._int - Convert.ToInt32(current);
		// isBossDead is true only while respawntm still lies ahead of the server time.
		isBossDead = tempTime>0?true:false;
		string Status = isBossDead==false?"[2a8c0c]":"[d61414]";

		bossName = Msg["name"]._str + "  " + DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl"),new string[]{Msg["lvl"]._str});
		_openLvl = Msg["level"]._int;
		_openCarrLvl = Msg["carrlvl"]._int;

		isOpenLvl = PlayerManager.characterInfo.level_ >= openLvl;
		isOpenCarrlvl = PlayerManager.characterInfo.carrlvl >= openCarrLvl;

		// The lock overlay shows unless both the level and the carrlvl requirement are met. The
		// limit text names the level first when both fail.
		LockBg.SetActive(isOpenLvl && isOpenCarrlvl?false:true);
		string LimitLevel = string.Empty;
		if(isOpenLvl == false)
		{
			LimitLevel = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text","fatallvl"),new string[]{openLvl.ToString()}) + SystemManager.database.GetLanguagePark("giftqd","lvlopen");
		}
		else if(isOpenCarrlvl == false)
		{
			LimitLevel = SystemManager.database.GetLanguagePark("transfer","transfar_"+openCarrLvl) + SystemManager.database.GetLanguagePark("giftqd","lvlopen");
		}

		string status = string.Empty;
		// activeInHierarchy reflects the overlay just set, because this object was activated
		// above. The open text is shown only for unlocked tabs.
		if(LockBg.activeInHierarchy)
		{
			status = string.Empty;
		}
		else
		{
			status = SystemManager.database.GetLanguagePark("selfboss","open");
		}

		BossIndex = Msg["mid"]._int;
		// The status text, not the boss name, is passed on and ends up in BossName.
		InitBossChild(Msg["img"]._str,
		              status, LimitLevel);
	}

	public void InitBossChild(string IconName,string bossName,string limit)
	{
		HeadIcon.spriteName = IconName;
		BossName.text = bossName;
		CarrlvlLimit.text = limit;
		CarrlvlLimit.gameObject.SetActive(!isOpenLvl || !isOpenCarrlvl);
		HasAtten.SetActive(false);
		AttenBtn.SetActive(false);
		if(isBossDead)
		{
			// With a stored follow, the "followed" mark shows while the stored time is still
			// ahead, and otherwise the follow button returns.
			if(PlayerPrefs.HasKey("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex))
			{
				long current = NetSocket.Connection.cur_server_tm/1000;
				int tempTime = PlayerPrefs.GetInt("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex) - Convert.ToInt32(current);
				if(tempTime > 0)
				{
					HasAtten.SetActive(true);
				}
				else
				{
					AttenBtn.SetActive(true);
				}
				//配置表中的刷新时间发生变化时 更新本地boss关注时间

				if(PlayerPrefs.GetInt("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex) != CurrentMsg["respawntm"]._int)
				{
					PlayerPrefs.DeleteKey("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex);
				}
			}
			if(!PlayerPrefs.HasKey("attentionBoss_"+PlayerManager.characterInfo.cid+"_"+BossIndex))
			{
				HasAtten.SetActive(false);
				AttenBtn.SetActive(true);
			}
		}
	}
	public void RefreshData()
	{
		// The toggle highlight is shown only for unlocked tabs.
		gameObject.GetComponent<UIToggle>().activeSprite.enabled = !LockBg.activeSelf;

		long current = NetSocket.Connection.cur_server_tm/1000;
		int tempTime = (int)(CurrentMsg["respawntm"]._int - current);
		string time = string.Empty;
		// A countdown appears only while the boss is waiting to respawn. Otherwise time stays
		// empty.
		if(tempTime > 0)
		{
			time = "[75400d]" + SystemManager.database.GetLanguagePark("selfboss", "alivetime") +  TimerManager.get_time_dhm((uint)tempTime);
		}

		RefreshBossStatus();//status

		GUIManager.GetTreasure.InitWorldBoss(CurrentIndex,CurrentMsg);
		GUIManager.GetTreasure.UpdateMonData(bossName, string.Empty, BossStatus);//data
		GUIManager.GetTreasure.UpdateNewSingleData(BossStatus, time);//time
		// Switches GetTreasure to view 7, sub-type 0, and records this child's position among its
		// NewSingleChilds.
		GUIManager.GetTreasure.OpenType = 7;
		GUIManager.GetTreasure.SmallType = 0;
		GUIManager.GetTreasure.newSingleType = GUIManager.GetTreasure.NewSingleChilds.IndexOf(this);
	}//点击boss页签的数据刷新

	public void ClickMessage()
	{
		// Reacts only when a toggle in group 49 has just been turned on. The first call only
		// clears isFirst, so the first toggle event is ignored.
		if(UIToggle.current.value == true && UIToggle.current.group == 49 && isFirst == false)
		{
			if(LockBg.activeSelf)
			{
				gameObject.GetComponent<UIToggle>().activeSprite.enabled = false;
				UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("selfboss","lv_notEnough"),PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}
			else
			{
				RefreshData();
				gameObject.GetComponent<UIToggle>().activeSprite.enabled = true;
			}

			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1");
		}
		isFirst = false;
	}

	public void OnClickAtten()
	{
		// Stores the current respawntm so that InitBossChild can later tell whether the follow is
		// still valid.
		PlayerPrefs.SetInt("attentionBoss_" + PlayerManager.characterInfo.cid + "_" + BossIndex, CurrentMsg["respawntm"]._int);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1");
		AttenBtn.SetActive(false);
		HasAtten.SetActive(true);
	}
}
