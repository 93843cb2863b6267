/*
 * Runs a cross-server boss side panel. While the panel is active, Update rebuilds one clickable
 * label per boss about every five seconds of real time, each showing a respawn countdown or an
 * alive text, and refreshes the remaining instance time from server time on every frame. A left
 * container slides between x = -339 and x = 24 at 40 units per frame; leftState drives each slide
 * and before records where the last slide ended. _setModeD shows the panel, fills the reward
 * icons, draws boss states and, through SetAward, schedules the two timed slides. Extra instance
 * time is bought through a confirm dialog, or sent automatically when the auto-buy toggle is on
 * and the time left falls to 30 seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using Cross;
using XLua;
public class CrossBossGuide : MonoBehaviour
{   
    public Transform ItemParent;
	private GuiBagItem[] bagitems;
	
	private string BossName;


	public UILabel[] BossBlood;
	public UILabel num;

	public UILabel timeText;
	public UILabel timeText1;

	/// <summary>
	/// Update moves the container right while this is 1 and left while it is 2, then sets it back
	/// to 0 when the end position is reached.
	/// </summary>
	private int leftState ;//1左渐出 2左渐入 0不做操作 
	public GameObject LeftContainer1;
	public UISprite btn_arrow;

	private bool isPoint;
	/// <summary>
	/// 左渐出渐入前的状态 
	/// 1 为渐出 
	/// 2 为渐入
	/// </summary>
	private int before;

	public UILabel missDesc;

	private string misid;
	private string[] mission; //任务内容 

	public GameObject bg;
	public GameObject title;

	public UILabel needMoneyLabel;

	public UILabel labTrack;
	#region CountTime

	public double _startTm;

	/// <summary>
	/// Real-time timestamp of the last boss-state refresh. Update compares it with
	/// Time.realtimeSinceStartup to limit _setBossState to one call per five seconds.
	/// </summary>
	private float gap;

	#endregion
	/// <summary>
	/// 全服一倍经验buff
	/// </summary>
	private int _expF;
	private string bossid; //coummonid
	/// <summary>
	/// Remaining seconds seen on the previous frame. It starts at 0, so auto-buy cannot fire until
	/// some frame has seen more than 30 seconds left.
	/// </summary>
	private uint _lastLeftTm;

	#region 挂机购买
	/// <summary>
	/// Copied from the autoBuy toggle by ValueChanged and read by onPointProcess.
	/// </summary>
	private bool isAutoBuy;
	public UIToggle autoBuy;
	#endregion
	
	public CrossBossGuide()
	{
		before = 2;
	}

	void OnEnable()
	{
		// Each time the panel is shown, auto-buy is reset to off and respawn times are requested
		// again.
		autoBuy.Set(false);
		GameDataManager.worldboss.send_get_wrdboss_respawntm(true);
	}

	void Awake()
	{
		labTrack.text = SystemManager.database.GetLanguagePark ("kuafu", "zhuizong");
	}
	/// <summary>
	/// 监测是否需要显示购买时间提示
	/// </summary>
	void CheckMoneyLabel()
	{
		// Only the first add_time entry is read. With costyb 20 the label becomes "(20" followed
		// by the localized suffix and ")". With no entries the label is cleared.
		cfg_level_lvl lvlConf = CfgDatabase.svrLevelConfig.get_level_data((int)GUIManager.CopyGuidePanel._curLvlData.ltpid);
		if (lvlConf.add_time.Count == 0)
		{
			needMoneyLabel.text = string.Empty;
		}
		else
		{
			cfg_level_add_time addTimeConf = lvlConf.add_time[0];
			needMoneyLabel.text = "(" + addTimeConf.costyb + SystemManager.database.GetLanguagePark("newpanel","perYb") + ")";
		}
	}
	public void OnClickLeftFadeOut()
	{
		// This uses an exact float comparison. It holds after a finished slide because Update
		// snaps the container to exactly -339 or 24, and clicks made mid-slide are ignored.
		if (LeftContainer1.transform.localPosition.x == -339f)
		{
			leftState = 1;
		}
	}
	public void OnClickLeftFadeIn()
	{
		if(LeftContainer1.transform.localPosition.x == 24f){
			leftState = 2;
		}
	}
	public void OnClickLeftFade()
	{
		// A before value of 1 means the last slide ended at x = 24, so this toggle slides back.
		if (before == 1) {
			OnClickLeftFadeIn();
		}else{
			    OnClickLeftFadeOut();
		}
	}
	
	public void OnPlayerIn()
	{
		// The toggle runs after 4 seconds and the slide-back after 8. Starting from -339, the
		// container moves to 24 and then returns to -339.
		APP.Instance.timer.doOnce(4000, OnClickLeftFade, true);
		APP.Instance.timer.doOnce(8000, OnClickLeftFadeIn, true);
		
	}

	void Update()
	{
		if (this.gameObject.activeInHierarchy)
		{
			if (Time.realtimeSinceStartup - gap > 5)
			{
				gap = Time.realtimeSinceStartup;
				_setBossState();
			}
			onPointProcess();
		}
		if(leftState == 1)
		{
			// From -339 the position after k frames is -339 + 40k. It first reaches 24 on frame
			// 10, at 61, and is then snapped back to 24.
			LeftContainer1.transform.localPosition += new Vector3(40,0,0);
			Vector3 v =LeftContainer1.transform.localPosition;
			if(v.x >= 24f){
				leftState = 0;
				before = 1;
				btn_arrow.spriteName = "隐藏";
				LeftContainer1.transform.localPosition = new Vector3 (24, 0, 0);
			}
		}
		else if(leftState == 2){
			LeftContainer1.transform.localPosition += new Vector3(-40,0,0);
			
			// Moving back from 24 also takes 10 frames: 24 - 400 = -376, which is snapped to -339.
			if(LeftContainer1.transform.localPosition.x <= -339f){
				leftState = 0;
				before = 2;
				btn_arrow.spriteName = "消息";
				LeftContainer1.transform.localPosition = new Vector3 (-339f, 0, 0);
			}
		}
	}

	public void onPointProcess()
	{
		// Server time is in milliseconds and is divided down to seconds, the unit of _endTm. Once
		// the end time has passed, both labels keep their last text.
		long srvTm = NetSocket.Connection.cur_server_tm / 1000;
		if (GUIManager.CopyGuidePanel._endTm > srvTm)
		{
			string timeValue =UIUtility.get_time((uint)(GUIManager.CopyGuidePanel._endTm - srvTm), true, true);
			timeText.text = timeValue;
			timeText1.text =SystemManager.database.GetLanguagePark("newpanel","endTimer") + timeValue;
			// Auto-buy fires once, on the frame where the remaining time drops from above 30
			// seconds to 30 or below.
			uint leftTm = (uint)(GUIManager.CopyGuidePanel._endTm - srvTm);
			// If the previous frame saw 31 seconds and this one sees 30, crossed is true. On the
			// next frame 29 follows 30, so no second request is sent. If bought time lifts the
			// total back above 30, it can fire again later.
			bool crossed = _lastLeftTm > 30 && leftTm <= 30;
			_lastLeftTm = leftTm;
			if (isAutoBuy && crossed)
			{
				cfg_level_lvl lvlConf = CfgDatabase.svrLevelConfig.get_level_data((int)GUIManager.CopyGuidePanel._curLvlData.ltpid);
				if (lvlConf.add_time.Count == 0)
				{
					return;
				}
				cfg_level_add_time addTimeConf = lvlConf.add_time[0];
				// When the balance is below the cost, nothing is sent and no prompt is shown,
				// unlike BuyDelayTimeBtn.
				if (PlayerManager.characterInfo.yb >= addTimeConf.costyb)
				{
					NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
					req.tp = (byte)ply_msg_type.PLY_MSG_LEVELING_BUY_TIME;
					req.subtp = (uint)ply_msg_subtype.LEVELING_BUY_TIME_BEGIN;
					req.add_time_id = (uint)addTimeConf.id;
					req.buy_cnt = 1;
					NetworkManager.ClientHandle.Send(req);
				}
			}
		}
	}
	/// <summary>
	/// 更新击杀数量
	/// </summary>
	/// <param name="txt"></param>
	public void SetKillCnt(string txt)
	{
		if (num != null)
		{
			num.text = txt;
		}
	}
	/// <summary>
	/// 双倍经验
	/// </summary>
	/// <param name="exp"></param>
	public void _updateGetEXP(int exp)
	{
	}

	/// <summary>
	/// 全部boss状态
	/// </summary>
	void _setBossState()
	{
		// Label i shows entry i of the hall's boss array. Labels past the array's count have their
		// text cleared but stay active. A null entry leaves its label unchanged.
		Variant content = GUIManager.crossServiceHall._bossDataArr;
		for (int i = 0; i < BossBlood.Length; i++)
		{
			if (i >= content.Count)
			{
				BossBlood[i].text = string.Empty;
				continue;
			}

			BossBlood[i].gameObject.SetActive(true);
			Variant _y = content[i];

			if (_y == null)
			{
				continue;
			}
			uint monid = _y["mid"]._uint;
			boss_spawn spawn = GUIManager.GetTreasure.GetBossReviveTime(monid);
			string lvl = string.Empty;
			int sTime = 0;
			if (spawn != null)
			{
				uint cTime = spawn.respawntm;
				long srvTm = NetSocket.Connection.cur_server_tm / 1000;
				// The respawn time minus server seconds gives the seconds until respawn. A
				// positive result shows a countdown. Zero, a negative result or a missing spawn
				// record shows the alive text.
				sTime = (int)(cTime - srvTm);
			}
			else
			{
				sTime = 0;
			}
			if (sTime > 0)
			{
				lvl = UIUtility.get_time((uint)sTime, true, true);
			}
			else if (spawn == null || sTime <= 0)
			{
				lvl = SystemManager.database.GetLanguagePark("worldBosssLvl", "alive");
			}
			string bsname0 = string.Empty;
			string bosName = SystemManager.database.GetLanguagePark("monName", (string)_y["mid"]);
			string bosValue = lvl;
			int id1 = _y["_x"]._int;
			int id2 = _y["_y"]._int;
			// This builds a clickable link whose url is "autokillmon_" followed by the map id, x
			// and y. For example, map 5 with x 12 and y 30 gives autokillmon_5_12_30. bsname0 is
			// empty, so the first colored segment has no text.
			string txt = "  [u][url=autokillmon_" + MapManager.Instance.currentId + "_" + id1 + "_" + id2 + "][40ba3d]" + bsname0 + "[-][fcf31c]" + bosName + "[-][/url][/u]  " + bosValue;
			BossBlood[i].text = txt;
		
		}
	}

	/// <summary>
	/// boss掉落
	/// </summary>
	void _setBossDrop()
	{
		List<cfg_client_general_drop_itm> mat = GUIManager.CopyGuidePanel._getDropItem();
		if (mat != null && mat.Count > 0)
		{
			// Bag items are filled only when the drop list is non-empty. Otherwise the current
			// items are kept.
			GuiBagItemTools.SetBagItem(bagitems, mat);
		}
	}

	void SetAward()
	{
		var content = GUIManager.crossServiceHall._bossDataArr;
		if (content != null)
		{
			int _booty = content.Length;
			// Old reward icons are destroyed and _booty new slots are created 76 units apart. Each
			// slot shows the tpid of the first item in the first award group of its boss.
			NGUITools.DestroyChildren(ItemParent.transform);
			bagitems = null;
			if (bagitems == null)
				bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, _booty, 76f);
			
			for (int i = 0; i < _booty; i++)
			{
				bagitems[i].gameObject.SetActive(true);
				bagitems[i].SetValue(content._arr[i]["awds"]._arr[0]._arr[0]["tpid"]._int);
			}
		}
		// The slide timers are scheduled even when there is no boss data.
		OnPlayerIn();	
	}

	/// <summary>
	/// 响应服务器boss复活请求
	/// </summary>
	/// <param name="data"></param>
	public void flushBossSpawn(uint data)
	{
		if (this.gameObject.activeInHierarchy)
		{
			// Only the first boss id in the list is compared. With an empty list the id stays 0,
			// so only a 0 from the server triggers a refresh.
			List<int> bossids = GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
			uint bossid = 0;
			if (bossids.Count > 0)
			{
				bossid = (uint)bossids[0];
			}
			if (data == bossid)
			{
				_setBossState();
			}
		}
	}
	public void _setModeD()
	{
		this.gameObject.SetActive(true);
		missDesc.gameObject.SetActive(false);

		_expF = 0;
		// SetAward runs before _setBossState, so the reward slots and slide timers are set up
		// before the labels are filled.
		SetAward();
		_setBossState();

		title.transform.localPosition = new Vector3(-348, 129f,0);

		// The title is placed at y 129 for a mission line and at y 76 when misid is null.
		misid = null;
		if (misid != null)
		{
			mission = misid.split(",");
			_setMission(PlayerManager.Instance.mission._content);
		}
		else
		{
			title.transform.localPosition = new Vector3(-348, 76f, 0);
		}
	}

	/// <summary>
	/// 显示任务信息 
	/// </summary>
	/// <param name="content"></param>
	public void _setMission(List<Variant> content)
	{
		if (misid == null)
			return;
		// n1 counts mission and id pairs that do not match. With 3 mission entries, 2 ids and one
		// match, n1 is 5: it is neither 0 nor 6, so the description stays visible.
		int n1 = 0;

		if (!misid.IsNullOrEmpty())
		{
			for (int i = 0; i < content.Count; i++)
			{
				for (int j = 0; j < mission.Length; j++)
				{
					if (content[i]["tp"]._str == mission[j])
					{
						string desc = content[i]["str"]._str;
						string target = SystemManager.database.GetLanguagePark("treasureMission", GUIManager.CopyGuidePanel._curLvlData.ltpid + "_" + mission[j]).Replace("[/url]", string.Empty);
						string replacement = SystemManager.database.GetLanguagePark("treasureMission", GUIManager.CopyGuidePanel._curLvlData.ltpid + "_" + mission[j] + "_cur");
						// When the localized target text appears, it is replaced with its "_cur"
						// variant. Otherwise, if the talk-to-NPC title appears, everything from
						// that point on is replaced with the completion text.
						if (desc.IndexOf(target) > -1)
						{
							string newDesc = desc.Replace(target, replacement);
							missDesc.gameObject.SetActive(true);
							missDesc.text = newDesc;
							missDesc.ResizeCollider();
						}
						else if (desc.IndexOf(SystemManager.database.GetLanguagePark("mission_manager", "talk_npc_title")) > -1)
						{
							int n2 = desc.IndexOf(SystemManager.database.GetLanguagePark("mission_manager", "talk_npc_title"));
							string descAfter = desc.Substring(n2);
							string newDesc = desc.Replace(descAfter, SystemManager.database.GetLanguagePark("newpanel", "completeMis"));
							missDesc.gameObject.SetActive(true);
							missDesc.text = newDesc;
						}
					}
					else
					{
						n1++;
					}
				}
			}
		}
		if (n1 == 0 || n1 == content.Count * mission.Length)
		{
			missDesc.gameObject.SetActive(false);
			title.transform.localPosition = new Vector3(-348, 76f, 0);
		}

	}
    /// <summary>
    /// 点击boss名字打开界面
    /// </summary>
    /// <param name="btn"></param>
    public void GotoKillBoss(GameObject btn)
    {
		// Buttons named "1" to "4" map to monsterArr indexes 0 to 3, and any other name does
		// nothing. The list must hold at least as many entries as the button number.
		List<cfg_client_general_worldboss_boss> BossConfig = GUIManager.GetTreasure.monsterArr;
		if (BossConfig == null)
		{
			return;
		}
		if(btn.name == "1"){
			GotoKill((uint)BossConfig[0].x , (uint)BossConfig[0].y);
		}else if(btn.name == "2"){
			GotoKill((uint)BossConfig[1].x , (uint)BossConfig[1].y);
		}else if(btn.name == "3"){
			GotoKill((uint)BossConfig[2].x , (uint)BossConfig[2].y);
		}else if(btn.name == "4"){
			GotoKill((uint)BossConfig[3].x , (uint)BossConfig[3].y);
		}
    }
	/// <summary>
	/// 跳转boss坐标
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	public void GotoKill(uint x, uint y)
	{
		// The x and y coordinates are passed to autokillmon together with the map id from
		// CopyGuidePanel.
		uint cur_map = GUIManager.CopyGuidePanel._getCurMap();
		GUIManager.CopyGuidePanel.autokillmon(cur_map, x, y);
	}
	/// <summary>
	/// boss刷新更新称号
	/// </summary>
	/// <param name="data"></param>
	public void _onAddMon(NetSocket.Request.s2c_monster_enter_zone data)
	{
		if (this.gameObject.activeInHierarchy)
		{
			for (int i = 0; i < data.monsters.Count; i++)
			{
				// Each listed boss in the message triggers its own refresh, so one message can
				// redraw the labels several times.
				if (GUIManager.CopyGuidePanel._curClientConf.boss_int_list.Contains((int)data.monsters[i].mid))
				{
					_setBossState();
				}
			}
		}
	}
	/// <summary>
	/// 退出副本界面
	/// </summary>
	public void OnClickExit()
	{
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		// OutLevel runs only if the player confirms the dialog.
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitCurLvl"), () =>
		{
			GameDataManager.levelData.OutLevel();
		}, null, true, string.Empty, string.Empty);	
	}

	/// <summary>
	/// 购买延长副本时间
	/// </summary>
	public void BuyDelayTimeBtn()
	{
		cfg_level_lvl lvlConf = CfgDatabase.svrLevelConfig.get_level_data((int)GUIManager.CopyGuidePanel._curLvlData.ltpid);
		if (lvlConf.add_time.Count == 0)
		{
			return;
		}
		// As with auto-buy, only the first add_time entry is used, and its cost is put into the
		// dialog text.
		cfg_level_add_time _curAddConf = lvlConf.add_time[0];
		string _tmpBuyDesc = SystemManager.database.GetLanguagePark("multiLvlInfo", "buyTmDesc");
		_tmpBuyDesc = DebugTrace.Printf(_tmpBuyDesc, new string[] { _curAddConf.costyb.ToString() });
		UIToolTipManager.Instance.ShowDialogTip(_tmpBuyDesc, () => 
		{
			if (PlayerManager.characterInfo.yb < _curAddConf.costyb)
			{
				string noMoneyMsg = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
				// When the balance is short, a second dialog is shown, and confirming it opens the
				// shop on tab 2.
				UIToolTipManager.Instance.ShowDialogTip(noMoneyMsg, () =>
				{
					GUIManager.PadShop.SetCurrentToggle(2);
					GUIManager.PadShop.ShowPad(true);
				}, null, true, string.Empty, string.Empty);
			}
			else
			{
				NetSocket.Request.c2s_ply_msg req = new NetSocket.Request.c2s_ply_msg();
				req.tp = (byte)ply_msg_type.PLY_MSG_LEVELING_BUY_TIME;
				req.subtp = (uint)ply_msg_subtype.LEVELING_BUY_TIME_BEGIN;
				req.add_time_id = (uint)_curAddConf.id;
				req.buy_cnt = 1;
				// This is the same request that onPointProcess sends, buying a single time
				// extension.
				NetworkManager.ClientHandle.Send(req);
			}
		}, null, true, string.Empty, string.Empty);
	}
	/// <summary>
	/// 挂机购买开关
	/// </summary>
	public void ValueChanged()
	{
		isAutoBuy = autoBuy.value;
	}
}
