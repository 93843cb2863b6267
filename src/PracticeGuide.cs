/*
 * Drives the side panel of a practice level. Each frame it updates the remaining time, maps the
 * battle guide's current time trigger to a round number for the progress label, and moves to the
 * next trigger once its time has passed. _setModeF sets up the labels, kill count, round text and
 * experience-item slot, then schedules the left container to show and hide on its own; Update
 * animates the slide only while the object is active. Kill and experience events arrive through
 * levelKill and _updateGetEXP, and BuyItem and OnClickExit open the shop and exit dialogs.
 */
using UnityEngine;

public class PracticeGuide :  MonoBehaviour {
	public UILabel monsterNumLabel;
	public UILabel expLabel;
	public UILabel targetLabel;
	public UILabel processLabel;
	public UILabel timeLabel;

	//Left
	int leftState = 0;
	/// <summary>
	/// 1 after the container reaches x=24 and 2 after it reaches -339. OnClickLeftFade uses this
	/// value to choose the slide direction, and the starting value of 2 makes the first toggle
	/// slide right.
	/// </summary>
	int before = 2;
	public GameObject LeftContainer1;
	public UISprite btn_arrow;
	public GuiBagItem guibagitem;
	public UILabel[] alllabs;
	
	void Awake(){
		// Label i gets the text for key practicelabs followed by i, so the array order must match
		// the key numbering.
		for(int i =0; i< alllabs.Length;++i)
		{
			alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel","practicelabs"+i);
		}
	}
	public void OnClickLeftFadeOut() {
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
	
		// With before at 2, the 4000 call slides the container out to x=24 and the 8000 call
		// slides it back to -339.
		APP.Instance.timer.doOnce(4000,OnClickLeftFade);
		APP.Instance.timer.doOnce(8000,OnClickLeftFadeIn);
		
	}

	// Update is called once per frame
	void Update () {
		if(gameObject.activeInHierarchy){
			_processForModeF();	
		
			if(leftState == 1){
				// Moves 40 units per frame. From -339 the tenth step reaches 61, and the position
				// is snapped back to 24 so the exact-position checks in the click handlers pass
				// again.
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
				if(LeftContainer1.transform.localPosition.x <= -339f){
					leftState = 0;before = 2;
					btn_arrow.spriteName = "消息";
					LeftContainer1.transform.localPosition = new Vector3(-339f,0f,0f);
				}
			}
		}
	}
	public void _processForModeF(){
		
		long nowTime = NetSocket.Connection.cur_server_tm / 1000;
	
		
		if(GUIManager.CopyGuidePanel._endTm > nowTime)
			
		{           
			
			string _nowTimeText = UIUtility.get_time((uint)(GUIManager.CopyGuidePanel._endTm - nowTime),true,true);	
			
			timeLabel.text = _nowTimeText;
		}
		
		// Show ids 100, 39, 40 and 41 map to rounds 1 to 4. Any other id keeps the previous round.
		if(GUIManager.CopyGuidePanel._battleGuide._current_tmtrig !=null){
			
		if(GUIManager.CopyGuidePanel._battleGuide._current_tmtrig["showid"]._int == 100){
				
				_curModeFRound1 =1;
				
			}
			if(GUIManager.CopyGuidePanel._battleGuide._current_tmtrig["showid"]._int == 39){
				
				_curModeFRound1 =2;
				
			}
			if(GUIManager.CopyGuidePanel._battleGuide._current_tmtrig["showid"]._int == 40){
				
				_curModeFRound1 =3;
				
			}
			if(GUIManager.CopyGuidePanel._battleGuide._current_tmtrig["showid"]._int == 41){
				
				_curModeFRound1 =4;
				
			}
			setModeFCurPro();
			// Once server time passes the trigger's tm value, the guide moves to the next trigger.
			// The progress label is refreshed every frame regardless.
			if(nowTime >  GUIManager.CopyGuidePanel._battleGuide._current_tmtrig["tm"]._int) {
				
				GUIManager.CopyGuidePanel._battleGuide.nextTmtrig();
			}
		}
		else 
		{
			// With no current trigger, _num is set to 0 and nextTmtrig is called, and this repeats
			// every frame until a trigger is present.
			GUIManager.CopyGuidePanel._battleGuide._num = 0;
			GUIManager.CopyGuidePanel._battleGuide.nextTmtrig();
		}
	}
	public void _setModeF()
	{
		expLabel.text = "0";
		
		GUIManager.CopyGuidePanel.Practice.SetActive(true);
		
		_expF = 0;
		
		string str= SystemManager.database.GetLanguagePark("scriptenter","lvl_goal_xiulian");
		targetLabel.text = str;
		
		refreModeFCurKillMonNum();
		setModeFCurPro();
		guibagitem.SetActive(true);
		// The slot shows the item whose id comes from the exp_item common config. BuyItem uses the
		// same id.
		uint itmpid =(uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("exp_item");
		guibagitem.SetValue((int)itmpid);
		OnPlayerIn();
	}
	protected int _expF = 0;
	public void _updateGetEXP(int exp)
	{
		if(exp > 0)
		{
			_expF+=exp;
		}
		expLabel.text = _expF.ToString();
	}
	int _curModeFRound1 = 0;
	
	protected void refreModeFCurKillMonNum(){
		NetSocket.Request.s2c_enter_lvl_res _curpak = GameDataManager.levelData.get_curr_lvl_info();
		
		// The kill count is looked up by the current level's ltpid.
		int _curkillmoncount = GameDataManager.levelData.get_level_kilmon_count(_curpak.ltpid);
		
		monsterNumLabel.text = _curkillmoncount.ToString();
	}
	
	public void levelKill(){
		refreModeFCurKillMonNum();
	}
	
	public void setModeFCurPro(){
		processLabel.text = _curModeFRound1.ToString() + SystemManager.database.GetLanguagePark("newpanel","Montimes");
	}
	
	public void AutoGame(){
		
		GUIManager.MainGUIPanel.OnClickAutoGame();
	}
	public void BuyItem(){
		uint itemtpid =(uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("exp_item");
		cfg_var_base itm = CfgDatabase.svrItemConfig.get_item_conf(itemtpid);
		// If the item has no config entry, nothing opens.
		if(itm == null)
			return;
		
		// Requests one unit through the shop confirmation pad. The other fields are fixed values
		// passed through unchanged.
		TempShop shop = new TempShop();
		shop.buyType = "shop";
		shop.tpid =itemtpid;
		shop.mktp = 1;
		shop.npcid =0;
		shop.gift_cid = -1;
		shop.cnt = 1;
		shop.buydata =null;
		UIToolTipManager.Instance.ShowShopSecondPad(true,shop);
	}
	
	public void OnClickExit(){
		
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1","jm_ty_1",false,true);
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel","quitPra"),()=>{GameDataManager.levelData.OutLevel();},null,true);
		
	}

}
