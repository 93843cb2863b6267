/*
 * Runs a pad of expiry prompts for time-limited ride, wing, pet and guard items, and timed trial
 * pages for a ride, a cloak and a panda model. Expiry notices come in through notifytimeReminder
 * or notifyCloaktimeReminder. Either path reaches ShowReminder, which stores the prompt in _wing
 * or _pet and shows a bottom tip at most once per server calendar day, tracked in PlayerPrefs
 * under "DateTime". The timeout callbacks later read those stored prompts to open buy, shop or
 * recharge pads. ShowExGuideData opens the trial pages, and each page is activated from its
 * model's load callback. Purchases go through TempShop requests, whose success callbacks delete
 * expired trial items from the bag and close the pages.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

/// <summary>
/// Marked for XLua hotfix injection, so its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix]
public class UIExperienceTip : PadBase
{
	#region 必达通知
	/// <summary>
	/// The string values are lookup keys. The time-reminder keys are passed to _getItemPath to
	/// fetch a notification image path from client config.
	/// </summary>
	public const string strNotifyTypeFriendRequest = "friend";			// 好友申请
	public const string strNotifyTypeTradeRequest = "trade";			// 交易申请
	public const string strNotifyTypeNewMail = "mail";					// 新邮件通知
	public const string strNotifyTypeMarketSell = "market";				// 市场寄售
	public const string strNotifyTypeMarketoverdue = "marketoverdue";	// 打折卡过期
	public const string strNotifyTypeInviteAddTeam = "team";			// 邀请加入队伍
	public const string strNotifyTypeBACKGIFT = "backgift";				//回归礼包
	public const string strNotifyTypeUplvlGift = "uplvlgift";			// 升级礼包
	public const string strNotifyTypeActivity = "activity";				// 活动
	public const string strNotifyTypeFlash = "flash";					// 闪光
	public const string strNotifyTypeApplicationAddTeam = "Reqteam";	// 申请求组队
	public const string strNotifyTypePrivateMsg = "privatemsg";			// 私聊
	public const string strNotifyTypeClanChat = "clanchat";				// 帮会聊天
	public const string strNotifyTypeRecomFriend = "recommendfriend";	// 推荐好友
	public const string strNotifyTypeTimeReminderWing = "timeReminderWing";	// 翅膀临期提醒
	public const string strNotifyTypeTimeReminderGuard = "timeReminderGuard";	// 守护临期提醒
	public const string strNotifyTypeAccountSafe = "accountSafe";		// 账号安全
	public const string strNotifyTypeTimeReminderPet = "timeReminderPet";	// 宠物临期提醒
	public const string strNotifyTypeTimeReminderRide = "timeReminderRide";	// 坐骑临期提醒
	public const string strNotifyTypeVipOverdue = "vipoverdue";                 //VIP即将过期提醒
	#endregion
	/// <summary>
	/// The pages are switched on and off directly. BuffOverPage and BuyTigerPage hold the expiry
	/// and two-slot buy views, and the Experience*Page objects hold the trial views.
	/// </summary>
	public GameObject ExperiencetigerPage;
	public GameObject BuffOverPage;
	public GameObject BuyTigerPage;
	public GameObject ExperienceCloakPage;
	public GameObject ExperiencePandaPage;
	public GuiModelBag xiongmaoModel;
	public UILabel 		 RidePrice1;
	public UILabel 		 RidePrice2;
	/// <summary>
	/// These button names hold the tpid to buy. buyitem reads them back with Convert.ToUInt32, so
	/// the name must be numeric before a click.
	/// </summary>
	public GameObject 	Buybtn1;
	public GameObject 	Buybtn2;
	public GuiModelBag 	RideModel;
	public GameObject 	BtnEXperience;
	public GameObject 	BtnBuy;
	public GameObject 	BtnGetGrey;
	public GameObject	BtnBuyInEX;
	public GuiModelBag 	BuyRideModel;
	public GuiModelBag 	BuyRideMode2;
	public UILabel 		Ride1score;
	public UILabel 		Ride2score;
	public GuiModelBag 	CloakModel;
	public TextureManager	  			CloakSprite;
	public UILabel 						CloakDesc;
	public GuiBagItem	 				_guiBagItem;
	public GuiModelBag 					PandaModel;
 	/// <summary>
 	/// Awake fills uilables by index. uilables2 is filled only when it has exactly three entries.
 	/// </summary>
 	public UILabel[] uilables;
	public UILabel[] uilables2;
	/// <summary>
	/// Stays true until the first guard reminder of this instance. After that, a guard tip appears
	/// only while characterInfo.GetShowPand is set.
	/// </summary>
	private bool pandaCanShow = true;
	private string datetime;
	/// <summary>
	/// The last prompt received per kind. The timeout callbacks and the ride layout read these
	/// rather than taking parameters.
	/// </summary>
	private TmPrompt 		  _pet = new TmPrompt();
	private TmPrompt		  _wing = new TmPrompt();
	private TmPrompt 		  _ride = new TmPrompt();
	public  SisterNoticeItemData _ridedata = new SisterNoticeItemData();
	/// <summary>
	/// Run by OnClickSure when the cloak page closes. It keeps its previous value when
	/// OpenCloakExplence gets a null act.
	/// </summary>
	private System.Action _act;
	TmPrompt temp = new TmPrompt();
	bool firsttimer =true;
	protected override void Awake()
	{
		int i = 0;
		// The language keys are "experiencetiplab" plus the index, so label 0 uses
		// "experiencetiplab0", label 1 uses "experiencetiplab1", and so on.
		for (i = 0; i < uilables.Length; i++) {
			uilables[i].text = SystemManager.database.GetLanguagePark("experiencetip","experiencetiplab" + i );
		}
		if (uilables2.Length == 3) {
			uilables2[0].text = SystemManager.database.GetLanguagePark("experiencetip","experiencetiplab19" );
			uilables2[1].text = SystemManager.database.GetLanguagePark("experiencetip","experiencetiplab20" );
			uilables2[2].text = SystemManager.database.GetLanguagePark("monName","44501");
		}
	}
	
	#region 限时道具临期
	/// <summary>
	/// Maps the item's tpid to a type string and loads that type's permanent-item config. The first
	/// config entry whose camp and career fit the player and whose tpid list is non-empty supplies
	/// objData.buyitem. If no entry qualifies, nothing is shown. Example: for camp 2 and career 1,
	/// an entry {camp 1} is skipped, and a later entry {camp 0, carr 1, tpid [a, b]} sets buyitem
	/// to [a, b].
	/// </summary>
	public  void notifytimeReminder(TmPrompt objData)
	{
		if (objData == null)
			return;
		
		string strType = UIUtility.get_type_by_tpid(objData.item.tpid);
		cfg_client_general_tp timertype = CfgDatabase.clientGeneralConfig.get_permanentItems_by_type(strType);
		
		if (timertype == null)
			return;
		
		string notifyType = string.Empty;
		
		bool tmpBuyTpid = false;
		RoleInfo role = PlayerManager.characterInfo;
		for (int i = 0; i < timertype.itm.Count; i++) {
			cfg_client_general_tp_itm it = timertype.itm [i];
			
			//检查阵营
			if (it.camp > 0 && it.camp != role.camp) {
				continue;
			}
			
			//检查职业
			if (it.carr != role.carr) {
				continue;
			}
			
			// 是否开启购买
			if (it.tpid.Count <= 0) {
				continue;
			} else {
				tmpBuyTpid = true;
				objData.buyitem = it.tpid.ToArray ();
				break;
			}
		}
		
		// Types other than the four listed leave notifyType empty. objData.type is overwritten
		// with strType, because ShowReminder switches on it.
		if (tmpBuyTpid) {
			if (strType == "wing")
				notifyType = strNotifyTypeTimeReminderWing;
			else if (strType == "ride")
				notifyType = strNotifyTypeTimeReminderRide;
			else if (strType == "guard")
				notifyType = strNotifyTypeTimeReminderPet;
			else if (strType == "pet")
				notifyType = strNotifyTypeTimeReminderPet;
				
			objData.type = strType;
				
			ShowReminder (_getItemPath(notifyType), objData);
		}
	}
	
	public void notifyVipReminder(){
		GUIManager.MainGUIPanel.ShowBottomTip(7);
	}
	
	private void ShowReminder(string spritename, TmPrompt objData)
	{
		// The stored date string is compared with today's server date in yyyy/MM/dd form. A tip
		// shows only when they differ, and today's date is then saved. cur_server_tm is divided by
		// 1000 here, the same scaling _selectDeleteItem uses before comparing with item expire.
		datetime = PlayerPrefs.GetString("DateTime", "DefaultValue");
		long cur_tm = NetSocket.Connection.cur_server_tm;
		long curyear = cur_tm/1000;
		string curdatetime;
		System.DateTime datetimer = APP.Instance.timer.ConvertIntDateTime(curyear);
		curdatetime = datetimer.ToString("yyyy/MM/dd") ;

		// "wing" only stores the prompt and shows no tip. "ride" stores nothing, since _ride is
		// set by setRideData. "guard" and "pet" store the prompt in _pet and apply the daily tip
		// check; "pet" also unequips the item first.
		switch (objData.type) {
		case "wing":
			_wing = objData;
		break;
		case "ride":
			break;
		case "guard":
			_pet = objData;
			// The first guard reminder of this instance always runs the date check. Later ones
			// need GetShowPand, which is cleared after use so the check runs once per flag set.
			if(pandaCanShow)
			{
				pandaCanShow = false;
				if (!datetime.Equals(curdatetime)) {
					GUIManager.MainGUIPanel.ShowBottomTip(2);
					PlayerPrefs.SetString("DateTime", curdatetime);
				}
			}
			else if(PlayerManager.characterInfo.GetShowPand)
			{
				if (!datetime.Equals(curdatetime)) {
					GUIManager.MainGUIPanel.ShowBottomTip(2);
					PlayerPrefs.SetString("DateTime", curdatetime);
				}
				PlayerManager.characterInfo.GetShowPand = false;
			}
		break;
		case "pet":
			_pet = objData;
			//摘掉宠物
			UIUtility.TakeOffEqup (_pet.item.id, false);
			if (!datetime.Equals (curdatetime)) {
				GUIManager.MainGUIPanel.ShowBottomTip (2);
				PlayerPrefs.SetString ("DateTime", curdatetime);
			}
		break;
		default:
			break;
		}
	}

	/// <summary>
	/// Shows the pad and spawns model 44653. BuffOverPage is activated only from the spawn
	/// callback, so it appears after the model has loaded. BuyTigerPage is hidden so the two views
	/// don't overlap.
	/// </summary>
	public void notifyPetTimeOutCallback()
	{
		if (_pet != null) {
			ShowPad (true);
			xiongmaoModel.SpawnNuiModel(xiongmaoModel.transform, 
			                           44653,
			                           0,
			                           0,
			                           delegate{BuffOverPage.SetActive(true);});
			xiongmaoModel.transform.localRotation = Quaternion.Euler(0,-30,0);
			xiongmaoModel.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			BuyTigerPage.SetActive (false);
		}
	}
	#endregion
	
	#region 购买选项
	/// <summary>
	/// Builds a one-unit shop request for tpid 44652. On success, DeleteItem(44652) takes its purge
	/// branch and removes expired items listed under "delete_experiencebabyID", then OnClickSure
	/// closes the trial pages.
	/// </summary>
	public void BuyPnadaItem()
	{
		GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_11");
		TempShop temp = new TempShop ();
		temp.buyType = "shop";
		temp.tpid = 44652;
		temp.npcid = 0;
		temp.usegold = false;
		temp.gift_cid = -1;
		temp.cnt = 1;
		temp.mktp = 1;
		temp.buydata = null;
		temp.buyCallback = delegate {
			DeleteItem (temp.tpid);
			OnClickSure ();
		};
		UIToolTipManager.Instance.ShowShopSecondPad(true, temp);
	}
	
	public void ClosePet()
	{
		BuffOverPage .SetActive(false);
		ShowPad(false);
	}
	#endregion
	
	
	#region 翅膀临期
	/// <summary>
	/// Only wings listed in the notifyWing config get a prompt. It is built with type "wing", so
	/// ShowReminder just stores it in _wing for notifyCloakTimeOutCallback to read.
	/// </summary>
	public void notifyCloaktimeReminder(del_education data)
	{
		cfg_client_general_notifyWing_itm clothInfo = CfgDatabase.clientGeneralConfig.GetNotifyWingInfoByTpid((int)data.id);

		if (clothInfo != null)
		{

			TmPrompt wingData = new TmPrompt();
			wingData.type = "wing";
			wingData.item = new BaseItemInfo();
			wingData.item.expire = data.expire;
			wingData.item.id = data.id;
			ShowReminder(_getItemPath(strNotifyTypeTimeReminderWing), wingData);
		}
	}

	/// <summary>
	/// Acts only after a wing prompt with a positive item id was stored. The wing's openid chooses
	/// the pad to open. The first-recharge pad opens only while that reward is unclaimed, and other
	/// openid values do nothing.
	/// </summary>
	public void notifyCloakTimeOutCallback()
	{
		if(_wing.item.id > 0)
		{
			cfg_client_general_notifyWing_itm wingData = CfgDatabase.clientGeneralConfig.GetNotifyWingInfoByTpid ((int)_wing.item .id);
			if(wingData == null)
				return;
			
			switch (wingData.openid) {
			case (int)eClientGeneralKeyWingShowType.EWST_Shop_First:
				if (!GameDataManager.cardData.IsFirstChargeGet ()) {
					GUIManager.FirstRechargePanel.ShowPad(true);
				} 
				break;
			case (int)eClientGeneralKeyWingShowType.EWST_Map_Copy:
				GUIManager.pad_CopyMap.ShowPad(true);
				break;
			case (int)eClientGeneralKeyWingShowType.EWST_Shop:
				GUIManager.PadShop.ShowPad(true,2);
				break;
			}
		}
	}
	#endregion
	
	#region 坐骑临期
	/// <summary>
	/// Does nothing unless isShowtime is true; setRideData is the caller that passes true.
	/// </summary>
	public void notifyRideTimeOutCallback(bool isShowtime=false)
	{
		List<int> tpids = GetShowRideId ();
		if (isShowtime) {
			if (_ride != null) {
				BtnEXperience.SetActive (true);
				BuyTigerPage.SetActive (false);
				BtnBuy.SetActive (false);
				// The two-slot layout needs exactly two buy tpids. tpids from showRideID gives the
				// two models; a slot without its entry (an empty list when unset) shows none.
				if (_ride != null && _ride.buyitem != null && _ride.buyitem.Length == 2) {
					
					cfg_var_base sc =  CfgDatabase.svrItemConfig.get_item_conf((uint)_ride.buyitem[0]);
					Buybtn1.name = _ride.buyitem[0].ToString();
					int m = tpids.Count > 0 ? CfgDatabase.clientGeneralConfig.GetRideObj(tpids[0]) : 0;
					// GetRideObj returning 0 means there is no model, so that slot is left empty.
					if (m != 0) {
						BuyRideModel.SpawnNuiModel(BuyRideModel.transform, 
						                           m,
						                           0,
						                           0);
						BuyRideModel.transform.localRotation = Quaternion.Euler(0,-54.6f,0);
						BuyRideModel.transform.localPosition = new Vector3(-65,-30,-301);
						BuyRideModel.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
					}
					sc =  CfgDatabase.svrItemConfig.get_item_conf(System.Convert.ToUInt32(_ride.buyitem[1]));
					setPrice2(sc.GetInt("yb"));
					Buybtn2.name = _ride.buyitem[1].ToString();
					int m2 = tpids.Count > 1 ? CfgDatabase.clientGeneralConfig.GetRideObj(tpids[1]) : 0;
					// BuyTigerPage was hidden above and is re-shown only from this model's load
					// callback. Without a second model, the buy page stays hidden.
					if (m2 != 0) {
						BuyRideMode2.SpawnNuiModel(BuyRideMode2.transform,
						                           m2,
						                           0,
						                           0,
						                           delegate{BuyTigerPage.SetActive(true);});
						BuyRideMode2.transform.localRotation = Quaternion.Euler(0,-56.7f,0);
						BuyRideMode2.transform.localPosition = new Vector3(15,-94,-338);
						BuyRideMode2.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
					}
				}
			}
		}
	}

	/// <summary>
	/// Uses the same camp and career matching as notifytimeReminder, with the type fixed to "ride".
	/// _ride is replaced even when no entry matches, in which case buyitem keeps whatever the
	/// prompt already held. The two-slot layout is then rebuilt.
	/// </summary>
	private void setRideData(TmPrompt objData)
	{
		cfg_client_general_tp timertype = CfgDatabase.clientGeneralConfig.get_permanentItems_by_type("ride");
		if (timertype == null)
			return;
		bool tmpBuyTpid = false;
		RoleInfo role = PlayerManager.characterInfo;
		for (int i = 0; i < timertype.itm.Count; i++) {
			cfg_client_general_tp_itm it = timertype.itm [i];
			if (it.camp > 0 && it.camp != role.camp) {
				continue;
			}
			
			//检查职业
			if (it.carr != role.carr) {
				continue;
			}
			if (it.tpid.Count <= 0) {
				continue;
			} else {
				tmpBuyTpid = true;
				objData.buyitem = it.tpid.ToArray ();
				break;
			}
		}
		_ride = objData;
		notifyRideTimeOutCallback (true);
	}
	
	/// <summary>
	/// Equips the bag item whose tpid comes from the "experience_end_ride" config, if the player
	/// owns one. The ride page closes either way.
	/// </summary>
	public void OnClickGet()
	{
		BagItem tempitem = PlayerManager.bagPacks.GetItemDataBytpid ((uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("experience_end_ride"));
		if (tempitem != null) {
			NetSocket.Request.c2s_change_eqp req = new NetSocket.Request.c2s_change_eqp ();
			req.id = tempitem.info.id;
			req.add = true;
			NetworkManager.ClientHandle.Send (req);
		}
		CloseRidePage();
	}
	
	public void CloseRidePage()
	{
		BuyTigerPage.SetActive(false);
		ShowPad(false);
	}
	
	private void setPrice1(int yb)
	{
		RidePrice1.text = yb.ToString();
	}
	
	private void setPrice2(int yb)
	{
		RidePrice2.text = yb.ToString();
	}
	
	/// <summary>
	/// The tpid comes from the clicked button's name, which ShowEXperienceRide or
	/// notifyRideTimeOutCallback set. On success, the cid+"_320" key that ShowExGuideData wrote is
	/// deleted and the rider timer refreshed, ending the trial ride countdown.
	/// </summary>
	public void buyitem(GameObject go)
	{
		TempShop temp = new TempShop ();
		temp.buyType = "shop";
		temp.tpid = System.Convert.ToUInt32(go.name);
		temp.npcid = 0;
		temp.mktp = 1;
		temp.gift_cid = -1;
		temp.cnt = 1;
		temp.buydata = null;
		temp.buyCallback = delegate {
			DeleteItem (temp.tpid);
			PlayerPrefs.DeleteKey(PlayerManager.characterInfo.cid+"_320");
			GUIManager.MainGUIPanel.setRidertimer();
			CloseRidePage ();
		};
		UIToolTipManager.Instance.ShowShopSecondPad(true, temp);
	}
	/// <summary>
	/// Only tpid 44652 triggers the purge of the "delete_experiencebabyID" list. Every call then
	/// hides the ride and pet pages through CloseRide.
	/// </summary>
	private void DeleteItem(uint typeid)
	{

		if (typeid == 44652) {
			List<int> tpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList ("delete_experiencebabyID");
			for(int i =0;i<tpids.Count;i++)
			{
				_selectDeleteItem((uint)tpids[i]);
			}
		} 
		CloseRide();
	}
    /// <summary>
    /// Walks the bag index and deletes each item with the given tpid whose expire is at or before
    /// the current server time in seconds. Example: expire 1000 at time 1000 is deleted, and at
    /// time 999 it is kept. The enumerator is disposed explicitly after the loop.
    /// </summary>
    public void _selectDeleteItem(uint tpid)
    {
        var e = PlayerManager.bagPacks.BagItemPackIndexs.GetEnumerator();
        while (e.MoveNext())
        {
            uint info_id = e.Current.Key;
            BagItem info = e.Current.Value;
            long timer = NetSocket.Connection.cur_server_tm / 1000;
            if (info.info.tpid == tpid && timer >= info.info.expire)
            {
                PlayerManager.bagPacks.DeleteTypeExprieItems(info.info.id);
            }
        }
        e.Dispose();
    }

	
	public void CloseRide()
	{
		ExperiencetigerPage .SetActive(false);
		BuffOverPage.SetActive(false);
	}
	/// <summary>
	/// The ride model is spawned only when none is attached yet, so reopening reuses it. The page
	/// closes itself 15 seconds later through Invoke, which looks up OnClickSure by name, so
	/// renaming that method breaks the auto-close.
	/// </summary>
	public void OpenExplence()
	{
		if (RideModel.transform.childCount <= 0)
		{
			int modelid = CfgDatabase.clientGeneralConfig.GetRideObj(44522);
			if (modelid != 0)
			{
				RideModel.SpawnNuiModel(RideModel.transform, 
				                        modelid,
				                        0,
				                        0,
				                        delegate{ExperiencetigerPage.SetActive(true);});
				RideModel.transform.localRotation = Quaternion.Euler(0,35,0);
			}
		}
		Invoke("OnClickSure",15);
	}
	
	/// <summary>
	/// Hides the ride page first. The cloak view is built only when no cloak model is attached and
	/// ClothID is positive. The sex flag picks the texture, and the model is built from the
	/// player's camp, sex and ClothID. The 15-second auto-close is scheduled even when nothing was
	/// built.
	/// </summary>
	public void OpenCloakExplence(uint ClothID,bool sex,System.Action act=null)
	{
		ExperiencetigerPage .SetActive(false);
		if (CloakModel.transform.childCount <= 0&& ClothID>0)
		{
			ExperienceCloakPage.SetActive(true);
			GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_6");
			if (sex)
			{
				CloakSprite.LoadTextureNow("fengtiandiewuqun");
				CloakDesc.text =  SystemManager.database.GetLanguagePark("pifeng","1");
			}
			else
			{
				CloakSprite.LoadTextureNow("jiutianweizunzhanpao");
				CloakDesc.text =  SystemManager.database.GetLanguagePark("pifeng","1");
			}
			CloakModel.SpawnGuiCharModel(CloakModel.transform,(int)PlayerManager.characterInfo.camp, (int)PlayerManager.characterInfo.sex, (int)ClothID, 0);
			CloakModel.transform.localRotation = Quaternion.Euler(0,0,0);
		}
		if(act!=null)
			_act=act;
		Invoke("OnClickSure",15);
	}
	
	override protected void OnDisable()
	{
		base.OnDisable();
	}
	/// <summary>
	/// Hides the cloak page and respawns the panda model on every call, with no attached-model
	/// check. The page appears from the load callback and auto-closes after 15 seconds.
	/// </summary>
	public void OpenPandaExplence()
	{
	
		GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_7");
		ExperienceCloakPage.SetActive(false);
		PandaModel.SpawnNuiModel(PandaModel.transform, 
		                         44652,
		                         250,
		                         0,
		                         delegate{ExperiencePandaPage.SetActive(true);});
		PandaModel.transform.localRotation = Quaternion.Euler(0,0,0);
		Invoke("OnClickSure",15);
	}

	
	/// <summary>
	/// Closes whichever trial pages are active. Closing the cloak page also runs _act and starts
	/// tutorial guide 8. The closing calls at the end always run. When both a click and the
	/// scheduled Invoke fire, the later call finds the pages inactive and only repeats those
	/// closing calls.
	/// </summary>
	public void OnClickSure()
	{
		if (ExperiencetigerPage.activeInHierarchy)
		{
			CloseRide();
		}
		
		if (ExperienceCloakPage.activeInHierarchy)
		{
			if (_act!=null)
				_act();
			ExperienceCloakPage.SetActive(false);
			
			GUIManager.TutorialPad.DoGuildById(8);
		}
		
		if (ExperiencePandaPage.activeInHierarchy)
		{
			ExperiencePandaPage.SetActive(false);
		}
		GUIManager.MainGUIPanel.CheckLevelOrMission();
		
		GUIManager.BagPanel.SetTransShow();
		GUIManager.MainGUIPanel.ShowArrow(true);
		GUIManager.ExperiencePanel.ShowPad(false);
	}
	
	/// <summary>
	/// Looks up guide data by player level and mission id. MissionType 1 opens the ride trial and 2
	/// opens the panda trial. MissionType 3 opens the cloak with cloth 8201 for sex 0 and 8351
	/// otherwise, passing sex==1 as the flag. With any data found, AI movement stops 0.2 seconds
	/// later through StopMove.
	/// </summary>
	public void CheckEXGuildDataByID(int missionID)
	{
		int i = (int)PlayerManager.characterInfo.level;
		GuildData data = SystemManager.database.GetEXGuildDataByID(i,missionID);
		if(data != null)
		{
			{
				if(data.MissionType == 1)
				{
					ShowExGuideData(1);
				}
				else if(data.MissionType ==2)
				{
					ShowExGuideData(2);
				}
				else if(data.MissionType ==3)
				{
					uint tempclothid = 0;
					if(PlayerManager.characterInfo.sex == 0)
						tempclothid = 8201;
					else
						tempclothid = 8351;
					ShowExGuideData(4,tempclothid,PlayerManager.characterInfo.sex==1);
				}
			}
			Invoke("StopMove",0.2f);
		}
	}
	void StopMove()
	{
		PlayController.Instance.components.aiMgr.stop();
	}
	/// <summary>
	/// Index 1 unequips horse-slot gear, then registers an equip-change callback that purges
	/// "deleteRideID" items. It shows the trial ride layout and writes 3000 under cid+"_320" before
	/// refreshing the rider timer. Index 4 opens the cloak and index 2 the panda; other indexes do
	/// nothing.
	/// </summary>
	public void ShowExGuideData(int index,uint clothID = 0,bool sex = true, System.Action act = null)
	{
		if (index == 1) 
		{
			_PutoffRide();
			
			PlayerManager.bagPacks.SetEqpChangeBack(delegate(){_DelNeedRide();});

			ShowPad (true);
			
			ShowEXperienceRide ();

			PlayerPrefs.SetInt(PlayerManager.characterInfo.cid+"_320",3000);
			GUIManager.MainGUIPanel.setRidertimer();
		} 
		
		else if (index == 4)
		{
			GUIManager.ExperiencePanel.ShowPad (true);
			OpenCloakExplence (clothID,sex,act);
		}
		else if (index == 2)
		{
			GUIManager.ExperiencePanel.ShowPad (true);
			OpenPandaExplence ();
		}
	}
	
	//脱掉骑乘
	private void _PutoffRide()
	{
		// Sends one unequip request (add=false) for each equipped item whose "pos" template value
		// is the horse position.
		var e = PlayerManager.bagPacks.EquipmentPackIndexs.GetEnumerator();
        while (e.MoveNext())
        {
            uint info_id = e.Current.Key;
            EquipmentItem item = e.Current.Value;
			if (item.GetBaseItemTempValueInt("pos") == (int)eEquipPosition.EP_Hores)
			{
				
				NetSocket.Request.c2s_change_eqp req = new NetSocket.Request.c2s_change_eqp ();
				req.id = item.info.id;
				req.add = false;
				NetworkManager.ClientHandle.Send (req);
			}
        }
        e.Dispose();
	}
	
	/// <summary>
	/// Runs from the equip-change callback registered by ShowExGuideData, deleting only expired
	/// items for each tpid under "deleteRideID".
	/// </summary>
	private void _DelNeedRide()
	{
		
		List<int> tpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList ("deleteRideID");
		for(int i =0;i<tpids.Count;i++)
		{
			_selectDeleteItem(System.Convert.ToUInt32(tpids[i]));
		}
	}
	
	/// <summary>
	/// Returns an empty list rather than null, so callers can check Count before indexing.
	/// </summary>
	private List<int> GetShowRideId()
	{
		List<int> tpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList ("showRideID");
		if (tpids == null)
			return new List<int>();
		return tpids;
	}
	
	/// <summary>
	/// Returns an empty string when the client config database is unavailable.
	/// </summary>
	protected string _getItemPath(string strType)
	{
		DatabaseClientGeneral pDatabaseClientGeneral = CfgDatabase.clientGeneralConfig;
		if (pDatabaseClientGeneral == null) 
			return string.Empty;
		return pDatabaseClientGeneral.getNotificationImgPath (strType);
	}

    /// <summary>
    /// Reuses the trial ride layout with the grey get button shown and the in-trial buy button
    /// hidden.
    /// </summary>
    public void OpenRidePanel()
    {
        BuffOverPage.SetActive(false);
        ShowEXperienceRide();
        BtnGetGrey.SetActive(true);
        BtnBuyInEX.SetActive(false);
        GUIManager.MainGUIPanel.setRidertimer();
        GameManager.audioManager.PlayAndCacheSoundWithName("new_xy_10");
    }

    /// <summary>
    /// Uses the first two "experience_ride" tpids. Each button is named with its tpid, and each
    /// model id is read from the item config field "zqmodelid", where a value of 0 or less skips
    /// that slot. The second slot's price comes from "yb", and both score labels show fixed numbers
    /// inside markup tags.
    /// </summary>
    private void ShowEXperienceRide()
    {
        ExperienceCloakPage.SetActive(false);
        List<int> tpids = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("experience_ride");

        // With fewer than two entries it logs and returns before ShowPad, so nothing appears.
        if (tpids == null || tpids.Count < 2)
        {
            Debug.LogError("ShowEXperienceRide experience_ride null or < 2");
            return;
        }

        if (_ride != null)
        {
            ShowPad(true);
            BtnEXperience.SetActive(true);
            BtnBuy.SetActive(false);

            cfg_var_base sc = CfgDatabase.svrItemConfig.get_item_conf((uint)tpids[0]);
            Buybtn1.name = tpids[0].ToString();
            int m = sc.GetInt("zqmodelid");
            if (m > 0)
            {
                BuyRideModel.SpawnNuiModel(BuyRideModel.transform,
                                           m,
                                           0,
                                           0);
                BuyRideModel.transform.localRotation = Quaternion.Euler(0, -54.6f, 0);
                BuyRideModel.transform.localPosition = new Vector3(-65, -30, -301);
                BuyRideModel.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                Ride1score.text = SystemManager.database.GetLanguagePark("lan_panel", "exptip1") + ": [5bff2f]" + 50 + "[-]";
            }
            sc = CfgDatabase.svrItemConfig.get_item_conf((uint)tpids[1]);
            setPrice2(sc.GetInt("yb"));
            Buybtn2.name = tpids[1].ToString();
            int m2 = sc.GetInt("zqmodelid");
            if (m2 > 0)
            {
                BuyRideMode2.SpawnNuiModel(BuyRideMode2.transform,
                                           m2,
                                           0,
                                           0,
                                           delegate
                                           {
                                               BuyTigerPage.SetActive(true);
                                               BuffOverPage.SetActive(false);
                                               BuyRideMode2.SetUpRenderQueue();
                                           });
                BuyRideMode2.transform.localRotation = Quaternion.Euler(0, 56.7f, 0);
                BuyRideMode2.transform.localPosition = new Vector3(15, -94, -338);
                BuyRideMode2.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                Ride2score.text = SystemManager.database.GetLanguagePark("lan_panel", "exptip1") + ": [5bff2f]" + 996 + "[-]";
            }
        }
    }
	#endregion
}
