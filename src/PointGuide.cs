/*
 * Drives the side panel shown during a point-style level. Each frame it refreshes the
 * remaining-time label from server time, rebuilds the boss name and health text, and slides a left
 * container between x=-339 and x=24. _setModeD is the entry point: it resets the experience
 * counter, creates the reward slots before filling them with drops, and schedules the left
 * container to show and then hide on its own. Network and level events come in through
 * flushBossSpawn and _onAddMon, which refresh the boss text only for the tracked boss, and through
 * _updateGetEXP and SetKillCnt.
 */
using UnityEngine;
using System.Collections.Generic;

public class PointGuide : MonoBehaviour {

	public Transform ItemParent;
	private GuiBagItem[] bagitems;
	public UILabel BossName;
	public UILabel BossBlood;

	public UILabel num;
	public UILabel timeText;
	//Left
	int leftState = 0;
	public GameObject LeftContainer1;
	public UISprite btn_arrow;
	bool isPoint;
	public UILabel ExpLabel;

	public UILabel expuilable;
	/// <summary>
	/// Records which end the container last reached: 1 after arriving at x=24, 2 after arriving at
	/// x=-339. It starts at 2, so the first OnClickLeftFade slides right.
	/// </summary>
	private int before = 2;
	public UILabel TitleLabel;

	public void OnClickLeftFadeOut() {
		// Starts only when the container sits exactly at -339, so a click during a slide or at the
		// other end does nothing.
		if (LeftContainer1.transform.localPosition.x == -339f) {
			leftState = 1;
		}
	}

	public void OnClickLeftFadeIn() {
		if (LeftContainer1.transform.localPosition.x ==24f) {
			leftState = 2;
		}
	}

	public void OnClickLeftFade() {

		if (before == 1) {
			OnClickLeftFadeIn();
		} else {
			OnClickLeftFadeOut();		
		}
	}
	public void OnPlayerIn(){

		// Schedules a toggle at 4000 and a slide back at 8000 on the app timer. With before at 2,
		// the panel first slides out to x=24 and later returns to -339.
		APP.Instance.timer.doOnce(4000,OnClickLeftFade);
		APP.Instance.timer.doOnce(8000,OnClickLeftFadeIn);
		
	}
	public double _startTm = 0;
	private float gap = 0f;

	// Update is called once per frame
	void Update () {
		if(gameObject.activeInHierarchy){
			onPointProcess();			
			_setBossState();
			if(Time.realtimeSinceStartup - gap > 2.0f){
				gap = Time.realtimeSinceStartup;
			}
		}
		if(leftState == 1){
			// Moves 40 units per frame. From -339 the tenth step reaches 61, which is past 24, and
			// the position is snapped to exactly 24 so the equality checks in the click handlers
			// match again.
			LeftContainer1.transform.localPosition += new Vector3(40f,0f,0f);
			Vector3 p = LeftContainer1.transform.localPosition;
			if(p.x >= 24f){
				leftState = 0;
				before = 1;
				btn_arrow.spriteName = "隐藏";
				LeftContainer1.transform.localPosition = new Vector3(24f,0f,0f);
			}
		}
		else if(leftState == 2){
			LeftContainer1.transform.localPosition += new Vector3(-40f,0f,0f);
			// The same ten-frame slide in reverse, snapped to exactly -339 at the end.
			if(LeftContainer1.transform.localPosition.x <= -339f){
				leftState = 0;before = 2;
				btn_arrow.spriteName = "消息";
				LeftContainer1.transform.localPosition = new Vector3(-339f,0f,0f);
			}
		}
	}
	private int _expF = 0;
	public void onPointProcess(){

		// Server time is divided by 1000 before it is compared with the panel's _endTm. The label
		// changes only while the end time lies ahead, so once it passes, the last text stays.
		long nowTime = NetSocket.Connection.cur_server_tm / 1000;
		
		if(GUIManager.CopyGuidePanel._endTm > nowTime)
			
		{           
			
			string _nowTimeText = UIUtility.get_time((uint)GUIManager.CopyGuidePanel._endTm - (uint)nowTime,true,true);	
			
			timeText.text = _nowTimeText;
		}
	}

	public void SetKillCnt(string txt){
		
		if(num!=null){
			
			num.text = txt;
		}
	}
	public void _updateGetEXP(int exp)
	{
		// Non-positive amounts are ignored, but the label is still refreshed. _setModeD resets the
		// total to 0.
		if(exp > 0)
		{
			_expF+=exp;
		}
		ExpLabel.text = _expF.ToString();
	}

	/// <summary>
	/// Boss id cached by _setBossState so that _onAddMon can match entering monsters against it.
	/// </summary>
	uint bossid = 0;
	/// <summary>
	/// Runs every frame from Update as well as on spawn and monster events. The boss is the first
	/// entry of the level's boss list, or id 0 if the list is null or empty. Without a spawn record
	/// the text keeps the default max-health wording. With a record, a respawn time still ahead
	/// shows the dead wording, and a passed respawn time looks the boss up among the monster
	/// controllers.
	/// </summary>
	void _setBossState()
	{
		expuilable.text = SystemManager.database.GetLanguagePark("copyguidepanel","pointguidelabs0");

		List<int> bosslist =GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
		uint id = 0;
		if(bosslist !=null && bosslist.Count > 0)
		{
			id = (uint)bosslist[0];}
		 bossid = id;
		BossName.text = SystemManager.database.GetLanguagePark("monName",bossid.ToString());

		BossBlood.text = BossName.text + "  " + SystemManager.database.GetLanguagePark("newpanel","maxHealth");
		
		boss_spawn spawn = GameDataManager.worldboss.GetCurMapBoss(bossid);
		long nrowTime = NetSocket.Connection.cur_server_tm / 1000;
		if(spawn != null)
		{
		if(spawn.respawntm< nrowTime){
			BossBlood.text = BossName.text + "  " + SystemManager.database.GetLanguagePark("newpanel","maxHealth");
			foreach(KeyValuePair<uint,MonsterController> mc in MonsterManager.Instance.MonsterControllers)
			{
				if(mc.Value.mid==bossid)
				{
					if(mc.Value.isDead())
					{
						BossBlood.text = BossName.text + "  [f90808]" + SystemManager.database.GetLanguagePark("multiLvlInfo","bossdie");
					}else
					{
						float pro = 0f; 
						// maxHp is cast to float so the division is not integer division. For
						// example, 750 of 1000 hp gives 75, which is truncated to int for the
						// label.
						pro = (mc.Value.components.health.currenthp / (float)mc.Value.components.health.maxHp) * 100;
						
						BossBlood.text = BossName.text + DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel","curHealth"),((int)pro).ToString());
					}
				}
			}
		}
		else
		{
			BossBlood.text = BossName.text + "  [f90808]" + SystemManager.database.GetLanguagePark("multiLvlInfo","bossdie");}
		}
	}
	void _setBossDrop()
	{
		// Relies on bagitems having been created by SetAward first, which _setModeD ensures. A
		// null or empty drop list leaves the slots as they were.
		List<cfg_client_general_drop_itm> drops = GUIManager.CopyGuidePanel._getDropItem();
		if(drops !=null && drops.Count > 0)
			
		{	GuiBagItemTools.SetBagItem(bagitems,drops);}
	}
	void SetAward()
	{
		
		// Creates the four reward slots under ItemParent only once and reuses them on later calls.
		if(bagitems==null)
		{
			bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform,4, 76);
		}
	}
	public void flushBossSpawn(uint data)
	{
		if(gameObject.activeInHierarchy)
		{
			List<int> bosslist =GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
			uint id = 0;
			if(bosslist !=null && bosslist.Count > 0)
			{id = (uint)bosslist[0];}
			// Refreshes only when the notified id matches the first boss of the current
			// configuration.
			if(data == id)
			{
				_setBossState();
			}
		}
	}
	public void _setModeD()
	{
		ExpLabel.text = "0";

		GUIManager.CopyGuidePanel.Point.SetActive(true);
		
		_expF = 0;
		
		SetAward();
		
		_setBossState();
		
		_setBossDrop();
		
		OnPlayerIn();

		TitleLabel.text = SystemManager.database.GetLanguagePark("copyguidepanel","pointguidelabs1");

	}
	public void GotoKill()
	{
		uint curMap  = GUIManager.CopyGuidePanel._getCurMap();
		uint curX = (uint)GUIManager.CopyGuidePanel._curClientConf.x;
		uint curY = (uint)GUIManager.CopyGuidePanel._curClientConf.y;
		// Auto-kill starts at the current map and at the x, y coordinates from the current client
		// configuration.
		GUIManager.CopyGuidePanel.autokillmon(curMap,curX,curY);
	}
	public void _onAddMon(NetSocket.Request.s2c_monster_enter_zone data)
	{
		if(gameObject.activeInHierarchy)
		{
			// Each entering monster whose mid equals the cached bossid triggers a refresh, so a
			// batch with several matches refreshes several times.
			for(int i =0; i< data.monsters.Count; ++i)
			{
				if(data.monsters[i].mid == bossid)
				{
					_setBossState();
				}
			}
		}
	}

	public void OnClickExit(){
		
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
		// The level is left only inside the first callback, after the player accepts the
		// confirmation dialog.
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel","quitPiontLvL"),()=>	{GameDataManager.levelData.OutLevel();},null,true);
		
	}
}
