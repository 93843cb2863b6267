/*
 * Drives a lottery panel with three draw tiers, an exchange page and scrolling draw logs. Awake
 * and OnEnable prepare reward slots, textures and localized labels; ShowPad and the group-56
 * toggle handler pick a page, and _setLolvlBack turns that page index into the 1-based tier
 * _curLolvl used for costs, icons and requests. Draw buttons check the draw item, yb and free
 * warehouse grids, send the lottery request and play a 2.5-second model effect that ends by
 * filling the reward tip from the list SetTipData last stored. Server logs arrive through
 * refreshLog and are kept in six capped per-tier lists that ShowAllLog and ShowMyLog render for
 * the current _pageIdx. The exchange page builds its entries once from market config filtered by
 * the player's sex, carr and camp.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Cross;


public class LotteryPanel : PadBase
{
	//摇奖机
	private int _pageIdx = -1;
	/// <summary>
	/// Cleared on the first ShowPad(true), so openLottery and the two temp_get_items calls around
	/// it run only on the first show.
	/// </summary>
	bool firstopen = true;

	[Header("读表")]
	public UILabel titleLabel;
	[Header("X适配")]
	public UIAnchor anchorFix;

	/// <summary>
	/// Read only by ShowPad: a value above 1 switches from LowerTog to HeigherTog on every show;
	/// the default 1 leaves both toggles as they are.
	/// </summary>
	public int index = 1;

	// Use this for initialization
	protected override void Awake()
	{
		base.Awake();
		tipItems = new List<GuiBagItem>();
		// The reward slots are collected in hierarchy order, and RefreshGetItems fills them by
		// index; they wake hidden with the tip.
		tipItems.AddRange(tipItemsParent.GetComponentsInChildren<GuiBagItem>(true));
		// Spawns the model that ShowOpenEffect shows during the draw effect; OnDragObject later
		// rotates the first child of modelParent.
		modelParent.SpawnNuiModel (modelParent.transform, 90009);

		// initCons reads itemlist's children in order after LuckyItem, so these slots must exist
		// before the first page switch calls _setLolvlBack.
		GuiBagItemTools.instance.CreateGuiBagItems (itemlist, 14);
		AdjustForIpx (anchorFix);
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// Textures are loaded by name on each enable, and OnDisable unloads the same three names;
		// each callback assigns its texture only when it is non-null.
		LuaHelper.LoadTexture ("bg1", loadObjBack);
		LuaHelper.LoadTexture ("lottery_bg", loadBackGroundBack);
		LuaHelper.LoadTexture ("lottery_box", loadbackBoxBack);

		// alllabs[i] reads key lotterypanellab + i, e.g. alllabs[2] reads lotterypanellab2, so the
		// array order must match the key numbers.
		for(int i = 0; i < alllabs.Length; i++)
			alllabs[i].text = SystemManager.database.GetLanguagePark("lotterypanel","lotterypanellab" + i);
		// These labels are filled by position only when exactly five are assigned; any other
		// length leaves them untouched.
		if (lab_labels.Length == 5)
		{
			lab_labels[0].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_lottery_17");
			lab_labels[1].text = SystemManager.database.GetLanguagePark("lottery", "text1");
			lab_labels[2].text = SystemManager.database.GetLanguagePark("lottery", "text2");
			lab_labels[3].text = SystemManager.database.GetLanguagePark("lottery", "text3");
			lab_labels[4].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_chainfo_151");
		}
		// Each of the four toggles gets the same text on two labels, the first child of its child
		// 0 and its child 1; this runs only when exactly four toggles are assigned.
		if (TogglesObj.Length == 4)
		{
			TogglesObj[0].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_lottery_17");
			TogglesObj[0].transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_lottery_17");
			TogglesObj[1].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_lottery_18");
			TogglesObj[1].transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_lottery_18");
			TogglesObj[2].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lottery", "text4");
			TogglesObj[2].transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("lottery", "text4");
			TogglesObj[3].transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "clanshop_tile_0");
			TogglesObj[3].transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("ui_text", "clanshop_tile_0");
		}
		titleLabel.text = SystemManager.database.GetLanguagePark ("lottery", "text1");
	}

	/// <summary>
	/// Unchecks every toggle, so no page is selected while the panel is disabled; the next
	/// ShowPad(true) checks firsttog again.
	/// </summary>
	protected override void OnDisable() {
		base.OnDisable ();
		LuaHelper.UnloadObject ("bg1", false);
		LuaHelper.UnloadObject ("lottery_bg", false);
		LuaHelper.UnloadObject ("lottery_box", false);
		foreach (GameObject go in TogglesObj) {
			go.GetComponent<UIToggle> ().Set (false);
		}
	}

	/// <summary>
	/// Builds items with LuckyItem at index 0, followed by itemlist's children in hierarchy order;
	/// showIcons fills the slots by this index.
	/// </summary>
	private void initCons() {
		items = new List<GuiBagItem> ();
		items.Add(LuckyItem);
		for (int i = 0; i < itemlist.childCount; i++) {
			items.Add(itemlist.GetChild (i).GetComponent<GuiBagItem> ()) ;
		}
	}

	/// <summary>
	/// On show, toggle visibility is refreshed before firsttog is checked. Only the first show runs
	/// openLottery between the two temp_get_items calls; later shows just check firsttog again.
	/// Hiding calls only the base.
	/// </summary>
	public override void ShowPad(bool isShow)
	{
		base.ShowPad (isShow);
		if(isShow)
		{  
			CheckToggleShow();
			if (firstopen) {
				GameDataManager.itemData.temp_get_items ();
				firsttog.value = true;
				firstopen = false;
				this.openLottery ();
				GameDataManager.itemData.temp_get_items ();
			} else {
				firsttog.value = true;
			}
			// Runs after firsttog is set, so with index above 1 the higher toggle ends up checked
			// on every show.
			if (index > 1)
			{
				LowerTog.Set (false);
				HeigherTog.Set (true);
			}
		}
	}

	/// <summary>
	/// HandleEff is scheduled by name through MonoBehaviour.Invoke, so renaming that method breaks
	/// the delayed call.
	/// </summary>
	private void ShowOpenEffect()
	{
		modelParent.gameObject.SetActive (true);
		this.Invoke ("HandleEff", 2.5f);
	}

	/// <summary>
	/// Ends the effect and opens the reward tip with whatever list SetTipData last stored.
	/// </summary>
	public void HandleEff()
	{
		modelParent.gameObject.SetActive (false);
		ShowTipPanel ();
	}
		
	/// <summary>
	/// The rotation component is added to the model's first child on the first drag and reused
	/// afterwards; each drag delta is passed to it.
	/// </summary>
	void OnDragObject(GameObject go, Vector2 deltaPos)
	{
		if(_dragRotate == null)
		{
			_dragRotate = modelParent.transform.GetChild (0).gameObject.AddComponent<UIDragRotation>();
		}
		
		if(_dragRotate != null)
		{
			_dragRotate.OnDragObject(deltaPos);
		}
	}

	void CheckToggleShow()
	{
		OpenSystemPageData ospd = SystemManager.database.getOpenSystemPageDataById(4, 1);

		for (int i = 0; i < TogglesObj.Length; i++)
		{
			// Toggle i uses open-page entry (4, i+1) and is active only when
			// LevelAndCarrlvlEnough2 accepts the player's level and carrlvl against that entry's
			// OpenLevel and OpenCarrlvl.
			ospd = SystemManager.database.getOpenSystemPageDataById(4, i + 1);
			if (!UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, ospd.OpenLevel, PlayerManager.characterInfo.carrlvl, ospd.OpenCarrlvl))
				TogglesObj[i].SetActive(false);
			else
				TogglesObj[i].SetActive(true);
				
		}
		ToggleGrid.enabled = true;
		// Event names are built from the GameObject name, e.g. Click_LotteryPanel_CheckToggleShow
		// for an object named LotteryPanel.
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_CheckToggleShow");
	}

	public void ClosePanel()
	{
		ShowPad(false);
	}

	public void LeftOptionValueChanged()
	{
		// Acts only on the toggle that became checked, so the change event of the toggle being
		// unchecked is ignored.
		if (UIToggle.current.value)
		{
			if (UIToggle.current.group == 56) 
			{
				if (UIToggle.current.name == "lotty") {
					LottyPage.SetActive (true);
					LottyExchangePage.SetActive (false);
					// _pageIdx must be set before ShowAllLog and ShowMyLog, which pick their list
					// by it; _setLolvlBack receives it as the 0-based page index.
					_pageIdx = 0;
					_setLolvlBack (_pageIdx);
                    lottyEXPinFindPanel.text = PlayerManager.characterInfo.lotexpt.ToString();
					ShowAllLog (_curLogoArr,_curLogoArr2,_curLogoArr3);
					ShowMyLog (_curMyLogoArr,_curMyLogoArr2,_curMyLogoArr3);
					this.MyTogView.SetDragAmount (0, 0, false);
					this.AllTogView.SetDragAmount (0, 0, false);
					// The three draw pages differ only in _pageIdx and this wheel tint: white
					// here, red for the senior page and almost black for the ultimate page.
					this.roundEff.color = new Color32 (255, 255, 255, 255);
				} else if (UIToggle.current.name == "seniorlotty") {
					LottyPage.SetActive (true);
					LottyExchangePage.SetActive (false);
					_pageIdx = 1;
					_setLolvlBack (_pageIdx);
                    lottyEXPinFindPanel.text = PlayerManager.characterInfo.lotexpt.ToString();
					ShowAllLog (_curLogoArr,_curLogoArr2,_curLogoArr3);
					ShowMyLog (_curMyLogoArr,_curMyLogoArr2,_curMyLogoArr3);
					this.MyTogView.SetDragAmount (0, 0, false);
					this.AllTogView.SetDragAmount (0, 0, false);
					this.roundEff.color = new Color32 (255, 0, 0, 255);
				} else if (UIToggle.current.name == "ultimate") {
					LottyPage.SetActive (true);
					LottyExchangePage.SetActive (false);
					_pageIdx = 2;
					_setLolvlBack (_pageIdx);
                    lottyEXPinFindPanel.text = PlayerManager.characterInfo.lotexpt.ToString();
					ShowAllLog (_curLogoArr,_curLogoArr2,_curLogoArr3);
					ShowMyLog (_curMyLogoArr,_curMyLogoArr2,_curMyLogoArr3);
					this.MyTogView.SetDragAmount (0, 0, false);
					this.AllTogView.SetDragAmount (0, 0, false);
					this.roundEff.color = new Color32 (1, 1, 1, 255);
				} else if (UIToggle.current.name == "exchange") {
					LottyPage.SetActive (false);
					LottyExchangePage.SetActive (true);
					// The exchange page builds its entries on the first open and only rebinds them
					// after that.
					this.OpenLotty ();
				}
				PlatformSdkManager.Instance.SDKEventPoint ("Click_" + name + "_LeftOptionValueChanged");
			}
		}
	}

	/// <summary>
	/// 存入将要显示处理的数据
	/// <param name="items"></param>
	/// </summary>
	public void SetTipData(List<EquipInfo> items)
	{
		// Only the list reference is stored; ShowTipPanel reads it when the open effect ends.
		_tmpItems = items;
	}

	/// <summary>
	/// 刷新获得的数据，并显示
	/// </summary>
	public void ShowTipPanel()
	{
		RefreshGetItems (_tmpItems);
		tipPanel.SetActive (true);
	}

	/// <summary>
	/// Slot i shows result i by template id, with its count as the special text, e.g. cnt 5 shows
	/// "5". Slots past the result count keep their old content; getOneBack and getTenBack set which
	/// slots are visible.
	/// </summary>
	private void RefreshGetItems(List<EquipInfo> items)
	{
		for(int i=0; i<items.Count; i++)
		{
			tipItems[i].SetValue((int)items[i].tpid, BagItemType.Generic);
			tipItems[i].ShowSpecialNum(string.Empty + items[i].cnt);
		}
	}

	/// <summary>
	/// Counts timeToClose down by one per call while it is above 1. Starting from 3, the third call
	/// finds 1, resets the counter to 3 and closes the tip. The label always gets the same fixed
	/// text, not the count.
	/// </summary>
	void leftTime()
	{
		if(timeToClose > 1)
		{
			timeToClose-- ;
			closeTimeLabel.text = SystemManager.database.GetLanguagePark("ui_text","mdlg_chainfo_151");
		}		
		else
		{
			timeToClose = 3;
			OnCloseGetTip();
		}
	}
		
	public void refreshLog(uint curid, List<msg_lotterylogs> logs){
		// A curid of 0 keeps the previous _curid, which _logProcess sends with the next log
		// request.
		if (curid > 0)
		{
			_curid = curid;
		}
		showLogos(logs);
	}
		
	/// <summary>
	/// Turns server log entries into display lines in the per-tier lists; each entry is added cnt
	/// times, e.g. cnt 3 adds three identical lines. Each list holds at most 20 lines, and the
	/// oldest line is dropped first.
	/// </summary>
	protected void showLogos(List<msg_lotterylogs> logs){
		int i = 0;
		int j = 0;
		for(i = 0; i < logs.Count; i++){
			msg_lotterylogs curlog = logs[i];
            bool isSelf = false;
            bool isLotteryGet = true;
            if (curlog == null)
                continue;
            string rewardStr = SystemManager.database.GetLanguagePark("lottery","gaming_items_show");
            string role_name = curlog.name;
			int cnt = (int)curlog.cnt;
			uint tpid = curlog.tpid;
			// An empty name marks the player's own entry: the line uses the player's name and the
			// entry also goes to the "my" lists.
			if(role_name.IsNullOrEmpty()){
				role_name = PlayerManager.characterInfo.name;
                isSelf = true;
			}

            cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf (tpid);
			if (itemConf == null)
				continue;
			
			int itemQual = CfgDatabase.clientGeneralConfig.GetCommonConfInt("qullit");
			string itemName = SystemManager.database.GetLanguagePark("itemname",itemConf.GetInt("id").ToString());
			int curItemQual = itemConf.GetInt ("qual");
            // Items below the configured quality are left out of the logs. The hide list can then
            // hide an item by template id, and the show list, checked last, can force it back, so
            // an id found in both lists is shown.
            if (curItemQual < itemQual)
                isLotteryGet = false;
            List<int> need_hide_list = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("lottery_need_hide");
            for (int hide_index = 0; hide_index < need_hide_list.Count; hide_index++)
            {
                if (need_hide_list[hide_index] == tpid)
                {
                    isLotteryGet = false;
                    break;
                }
            }

            List<int> need_show_list = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("lottery_need_show_item");
            for (int show_index = 0; show_index < need_show_list.Count; show_index++)
            {
                if (need_show_list[show_index] == tpid)
                {
                    isLotteryGet = true;
                    break;
                }
            }

            string itemColor = "ffffff"; //默认白色

            itemColor = UIUtility.GetItemColorbyQual(curItemQual, false);

            string roleNameInfo = role_name;
            string itemColorAndName = itemColor + itemName;
            rewardStr = "[e5d273]" + rewardStr;
            // The all-players line is the role name, the reward phrase in NGUI color markup, a
            // line break, then the item name prefixed with its quality color.
            string fullStr = roleNameInfo+rewardStr + '\n' + itemColorAndName;
			if(isLotteryGet){
				for(j = 0; j < cnt; j++)
				{
					// Entries whose lolvl is not 1, 2 or 3 are dropped.
					if(curlog.lolvl == 1)
					{
						if(_curLogoArr.Count >= 20)
						{
							_curLogoArr.RemoveAt(0);
						}
						_curLogoArr.Add(fullStr);
					}else if(curlog.lolvl == 2)
					{
						if(_curLogoArr2.Count >= 20)
						{
							_curLogoArr2.RemoveAt(0);
						}
						_curLogoArr2.Add(fullStr);
					}else if(curlog.lolvl == 3)
					{
						if(_curLogoArr3.Count >= 20)
						{
							_curLogoArr3.RemoveAt(0);
						}
						_curLogoArr3.Add(fullStr);
					}
				}
			}
            string myfullStr;
            // The "my" lists keep only the colored item name and use the same filter, so an own
            // item that the filter rejects appears in neither log.
            if (isSelf)
            {
                if (isLotteryGet)
                {
                    myfullStr = itemColorAndName;
                    for (j = 0; j < cnt; j++)
                    {
                        if (curlog.lolvl == 1)
                        {
                            if (_curMyLogoArr.Count >= 20)
                            {
                                _curMyLogoArr.RemoveAt(0);
                            }
                            _curMyLogoArr.Add(myfullStr);
                        }
                        else if (curlog.lolvl == 2)
                        {
                            if (_curMyLogoArr2.Count >= 20)
                            {
                                _curMyLogoArr2.RemoveAt(0);
                            }
                            _curMyLogoArr2.Add(myfullStr);
                        }
                        else if (curlog.lolvl == 3)
                        {
                            if (_curMyLogoArr3.Count >= 20)
                            {
                                _curMyLogoArr3.RemoveAt(0);
                            }
                            _curMyLogoArr3.Add(myfullStr);
                        }
                    }
                }
            }
        }
		// Redraws only while the panel is shown; otherwise the lists wait for the next page switch
		// or openLottery.
		if(this.IsShow())
		{
			ShowAllLog(_curLogoArr,_curLogoArr2,_curLogoArr3);
			ShowMyLog(_curMyLogoArr,_curMyLogoArr2,_curMyLogoArr3);
		}
	}

	/// <summary>
	/// Writes the list for the current _pageIdx into AllTog's children by index and hides the
	/// remaining children, so AllTog needs at least 20 label children. With all three lists empty
	/// it returns early and leaves the earlier labels. While _pageIdx is -1 no branch runs.
	/// </summary>
	private void ShowAllLog(List<string> low, List<string> higher, List<string> ultimate)
	{
		if(this.AllTog == null || (low == null || low.Count == 0) && (higher == null || higher.Count == 0) && (ultimate == null || ultimate.Count == 0))
		{
			return;
		}
		if(_pageIdx == 0)
		{
		for(int i = 0 ; i < low.Count; i++)
		{
			this.AllTog.GetChild(i).GetComponent<UILabel>().text = low[i];
			this.AllTog.GetChild(i).gameObject.SetActive(true);
		}
		for(int i = low.Count ; i < this.AllTog.childCount; i++)
		{
			this.AllTog.GetChild(i).gameObject.SetActive(false);
		}
		}else if(_pageIdx == 1)
		{
			for(int i = 0 ; i < higher.Count; i++)
			{
				this.AllTog.GetChild(i).GetComponent<UILabel>().text = higher[i];
				this.AllTog.GetChild(i).gameObject.SetActive(true);
			}
			for(int i = higher.Count ; i < this.AllTog.childCount; i++)
			{
				this.AllTog.GetChild(i).gameObject.SetActive(false);
			}
		}else if(_pageIdx == 2)
		{
			for(int i = 0 ; i < ultimate.Count; i++)
			{
				this.AllTog.GetChild(i).GetComponent<UILabel>().text = ultimate[i];
				this.AllTog.GetChild(i).gameObject.SetActive(true);
			}
			for(int i = ultimate.Count ; i < this.AllTog.childCount; i++)
			{
				this.AllTog.GetChild(i).gameObject.SetActive(false);
			}
		}
		// SetDragAmount(1, 1) moves the view to its far end, where the newest lines are, because
		// they are appended last.
		if(low.Count > 5 || higher.Count > 5)
		{
			AllTogView.SetDragAmount (1, 1, false);
		}
	}

	/// <summary>
	/// Same as ShowAllLog but shifted by one, because MyTog's child 0 is the "me" label: entry i
	/// goes to child i+1 and hiding starts at count+1, e.g. 3 entries fill children 1–3 and hide
	/// child 4 onward.
	/// </summary>
	private void ShowMyLog(List<string> low, List<string> higher, List<string> ultimate)
	{
		if(this.MyTog == null || (low == null || low.Count == 0) && (higher == null || higher.Count == 0) && (ultimate == null || ultimate.Count == 0))
		{
			return;
		}
		if(_pageIdx == 0)
		{
		for(int i = 0 ; i < low.Count; i++)
		{
			this.MyTog.GetChild(i+1).GetComponent<UILabel>().text = low[i];
			this.MyTog.GetChild(i+1).gameObject.SetActive(true);
		}
		for(int i = low.Count+1 ; i < this.MyTog.childCount; i++)
		{
			this.MyTog.GetChild(i).gameObject.SetActive(false);
		}
		}else if(_pageIdx == 1)
		{
			for(int i = 0 ; i < higher.Count; i++)
			{
				this.MyTog.GetChild(i+1).GetComponent<UILabel>().text = higher[i];
				this.MyTog.GetChild(i+1).gameObject.SetActive(true);
			}
			for(int i = higher.Count+1 ; i < this.MyTog.childCount; i++)
			{
				this.MyTog.GetChild(i).gameObject.SetActive(false);
			}
		}else if(_pageIdx == 2)
		{
			for(int i = 0 ; i < ultimate.Count; i++)
			{
				this.MyTog.GetChild(i+1).GetComponent<UILabel>().text = ultimate[i];
				this.MyTog.GetChild(i+1).gameObject.SetActive(true);
			}
			for(int i = ultimate.Count+1 ; i < this.MyTog.childCount; i++)
			{
				this.MyTog.GetChild(i).gameObject.SetActive(false);
			}
		}

		if(low.Count > 5 || higher.Count > 5)
		{
			MyTogView.SetDragAmount (1, 1, false);
		}
		//作为显示‘我’的label无论如何都要置为true
		this.MyTog.GetChild(0).gameObject.SetActive (true);
	}

	/// <summary>
	/// Requests logs only while shown, passing the last stored log id and the current 1-based tier.
	/// </summary>
	private void _logProcess(){
		if(this.IsShow())
		{
			GameDataManager.lotteryData.get_lottery_log(2u, (int)_curid, (uint)_curLolvl);
		}
	}

	/// <summary>
	/// True when the player's level is at least highlottery_minlvl, e.g. level 50 against a limit
	/// of 50 passes.
	/// </summary>
	private bool isReach(){
		uint curLevel = PlayerManager.characterInfo.level;
		uint levelLimit = (uint)CfgDatabase.clientGeneralConfig.GetCommonConfInt("highlottery_minlvl");
		return (curLevel >= levelLimit);

	}

	public void changeLotterySwitchStatus(int index = 0){
        if (index == 1)
        {
            if (!(this.isReach()))
            {
                return;
            }
        }
	}


	//摇奖机================================================
	private bool _isFirstOpenLottery = true;
	/// <summary>
	/// The first call only records the start time on the app timer; later calls refresh the points
	/// label and redraw both logs scrolled back to the top.
	/// </summary>
	public void openLottery(){
		if(this._isFirstOpenLottery)
		{
			_start_log_tm = APP.Instance.timer.getTimer();
			_isFirstOpenLottery = false;
		}else{
			lottyEXPinFindPanel.text = PlayerManager.characterInfo.lotexpt.ToString();
			ShowAllLog (_curLogoArr,_curLogoArr2,_curLogoArr3);
			ShowMyLog (_curMyLogoArr,_curMyLogoArr2,_curMyLogoArr3);
			this.MyTogView.SetDragAmount (0, 0, false);
			this.AllTogView.SetDragAmount (0, 0, false);
		}
	}

	/// <summary>
	/// The 1-based tier (1–3), always _pageIdx + 1 once a page is chosen. It keys the lottery
	/// config and the lottery requests, and checkUseItem reads the use-items config at _curLolvl -
	/// 1.
	/// </summary>
	protected int _curLolvl = 1;
	int _start_log_tm = 0;
	int _update_sp_tm = 30000;
	private object _timeHandle;
	private List<EquipInfo> _tmpItems;
	private int _curClkRadioIndex;
	/// <summary>
	/// lvl is the 0-based page index. It selects the 1-based lottery config for the cost labels and
	/// the 0-based client icon config, e.g. page 1 reads get_lottery(2) and GetlotterysByIdx(1).
	/// The icons are filtered by the player's attributes before they are shown.
	/// </summary>
	protected void _setLolvlBack(int lvl){
		// items is built here on first use, so the first page switch has slots to fill.
		if(items == null) { initCons();}
        
		this._curLolvl = lvl + 1;
		//client2_general.bin以级别为key，
		cfg_general_lottery conf = CfgDatabase.svrGeneralConfig.get_lottery(this._curLolvl);
		if( conf != null){
			setCurLolvl(conf.lot_cnt);
		}
		cfg_client_general_ltr icons = CfgDatabase.clientGeneralConfig.GetlotterysByIdx(lvl);
		if (icons == null)
        {
            return;
        }
		Cross.Variant tmpv = cfg_root_base.ObjToVariant(icons, String.Empty);
		tmpv = this.checkSelfCarrItem(tmpv);

		showIcons(tmpv);
	}

	/// <summary>
	/// Per-tier logs for lolvl 1, 2 and 3, filled only by showLogos, oldest line first and at most
	/// 20 lines each; the _curMyLogoArr lists hold the player's own lines.
	/// </summary>
	protected List<string> _curLogoArr = new List<string>();
	protected List<string> _curLogoArr2 = new List<string>();
	protected List<string> _curLogoArr3 = new List<string>();
	protected List<string> _curMyLogoArr = new List<string>();
	protected List<string> _curMyLogoArr2 = new List<string>();
	protected List<string> _curMyLogoArr3 = new List<string>();
	private uint _curid;

	/// <summary>
	/// Shows the yb price of up to three draw options in cost1–cost3; with fewer options, the
	/// remaining labels keep their previous text.
	/// </summary>
	public void setCurLolvl(List<cfg_general_lot_cnt> lot_cnt){
		string CBT = SystemManager.database.GetLanguagePark("lottery","CBT");

		if (lot_cnt.Count > 0)
			this.cost1.text =  lot_cnt[0].ybcost.ToString();
		if (lot_cnt.Count > 1)
			this.cost2.text  = lot_cnt[1].ybcost.ToString();
		if (lot_cnt.Count > 2)
			this.cost3.text  = lot_cnt[2].ybcost.ToString();
	}

	//加入职业过滤
	private Variant checkSelfCarrItem(Variant icons){
		// With no item list this returns null; otherwise it returns a new Variant whose item list
		// holds only the entries that pass.
		if(icons == null || !icons.ContainsKey("item")){
			return null;
		}
		Variant its = icons["item"];
		Variant filter_itm = new Variant();
		Variant new_icons = new Variant();
		

		for(int i = 0; i < its.Count; i++){
			bool is_filter = true;

			uint tpid = its[i]["tpid"];
			cfg_var_base cItemConf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
			
			if (cItemConf != null)
            {

                cfg_var_base itmConf = cItemConf;


                // An attchk on the icon entry takes precedence over the one in the item config; an
                // entry is kept when its item config is missing, when neither attchk exists, or
                // when CheckItmAttNew accepts the player.
                Variant attchk = its[i]["attchk"];

                if (attchk == null)
                {
                    attchk = cfg_root_base.ObjToVariant(itmConf.GetObj("attchk"));
                }

                if (attchk != null)
                {
                    if (!this.CheckItmAttNew(PlayerManager.characterInfo, attchk))
                    {
                        is_filter = false; //不通过
                    }
                }
            }

            if (is_filter)
                filter_itm.pushBack(its[i]);
		}
		
		new_icons["item"] = filter_itm;
		return new_icons;
	}

	/// <summary>
	/// Icon i goes to slot i, so LuckyItem at index 0 shows the first icon left after filtering.
	/// </summary>
	private void showIcons(Variant icons){
		Variant its = icons["item"];
		for(int i = 0; i < its.Count; i++){
			if(items == null || items.Count > its.Count || i > items.Count - 1){continue;}
            this.ShowAwdInfo(its[i], i, false);
        }
	}


	public void ShowAwdInfo(Variant awd, int index, bool attchk=false){
		Variant extAttrs = new Variant();
		
		if(awd != null && awd.ContainsKey("tpid")){
			cfg_var_base cItemConf = CfgDatabase.svrItemConfig.get_item_conf(awd["tpid"]);
			if (cItemConf == null)
            {
                return;

            }
			// Item type 3 is shown as equipment and types 1, 2 and 4 as generic items; other types
			// and unknown tpids leave the slot unchanged.
			switch(cItemConf.GetInt("tp"))
            {
                case 1:
                    items[index].SetValue(awd["tpid"]._int, BagItemType.Generic);
                    break;

                case 2:
                case 4:
                    items[index].SetValue(awd["tpid"]._int, BagItemType.Generic);
                    break;

                case 3:
                    items[index].SetValue(awd["tpid"]._int, BagItemType.Equement);
                    break;
            }
		}
	}

	/// <summary>
	/// Returns true only when every check entry passes. Each entry names a role attribute and may
	/// carry min (value must be at least min), max (value must be below max) and equal; e.g. {name:
	/// carr, equal: 2} fails for carr 1. Checking stops at the first failure.
	/// </summary>
	bool CheckItmAttNew(RoleInfo item, Variant chk_confs)
	{
		if(chk_confs == null || chk_confs._arr.Count == 0)
		{
			return true;
		}
		
		bool chk = true;
		
		foreach (Variant v in chk_confs._arr)
		{
			uint rolec = 0;
			
			// Attributes the role does not have are skipped as well, so those checks also pass.
			if(!item.hasOwnProperty(v["name"]._str)
			   || v["name"]._str == "carrlvl" || v["name"]._str == "level" || v["name"]._str == "noblv")
			{
				//当属性是这几种的时候，这些属性在摇奖永远是符合的，所以不进行检查
			}else{
				if(v["name"]._str == "level"){
					rolec = item.level;
				}else if(v["name"]._str == "resetlvl"){
					rolec = item.resetlvl;
				}else if(v["name"]._str == "carr"){
					rolec = (uint)item.carr;
				}else if(v["name"]._str == "str"){
					rolec = (uint)item.str;
				}else if(v["name"]._str == "camp"){
					rolec = item.camp;
				}else if(v["name"]._str == "carrlvl"){
					rolec = (uint)item.carrlvl;
				}else if(v["name"]._str == "sex"){
					rolec = item.sex;
				}else if(v["name"]._str == "noblv"){
					rolec = item.noblv;
				}
				
				if(v.ContainsKey("min") && rolec < v["min"])
				{
					chk = false;
					break;
				}
				// max is exclusive: with max 10, a value of 10 fails.
				if(v.ContainsKey("max") && rolec >= v["max"])
				{
					chk = false;
					break;
				}
				if(v.ContainsKey("equal") && rolec != v["equal"])
				{
					chk = false;
					break;
				}
			}
		}
		
		return chk;
	}



	//摇奖机摇奖内容
	private void showTip(){

        // Confirming the dialog opens the shop pad on tab 2.
        string strContent = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
        UIToolTipManager.Instance.ShowDialogTip(strContent, () =>
        {
          GUIManager.PadShop.SetCurrentToggle(2);
          GUIManager.PadShop.ShowPad(true);
        }, null, true);
    }

	/// <summary>
	/// Prefers the draw item: if the bag holds at least one of this tier's item, the request uses
	/// lotid 1 with is_useItem 1. Otherwise option 0's cnt from _isNeedYb becomes the lotid. It
	/// needs one free warehouse grid, then shows only the first tip slot and starts the effect.
	/// </summary>
	public void getOneBack(){
		int is_useItem = checkUseItem(1);
		int lotid = -1;
		if(is_useItem > 0){
			lotid = 1;
		}else{
			lotid = _isNeedYb(_curLolvl, 0);
		}

		// Neither the draw item nor enough yb for option 0.
		if(is_useItem == 0 && lotid < 0){
			showTip();
			return;
		}
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		// Without a free grid, a tip is shown and no request, event point or effect follows.
		if(ToolWareHouse.GetEmptyGrid() >= 1)
		{
			GameDataManager.lotteryData.lottery((uint)this._curLolvl,lotid,is_useItem);
		}else{
			UIToolTipManager.Instance.ShowPopTipMessage (SystemManager.database.GetLanguagePark("lotterypanel","tips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			return;
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_getOneBack");
		tipItems[0].SetActive(true);
		for(int i = 1; i < tipItems.Count ; i++)
		{
			tipItems[i].SetActive(false);
		}
		closeTimeLabel.text = SystemManager.database.GetLanguagePark("ui_text","mdlg_chainfo_151");
		ShowOpenEffect();

	}

	/// <summary>
	/// Uses yb option 1 only, with no item path. It needs 10 free grids and makes every tip slot
	/// visible before starting the effect.
	/// </summary>
	public void getTenBack(){
		int lotid = _isNeedYb(_curLolvl, 1);
		if(lotid < 0){
			showTip();
			return;
		}
		
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1", "jm_ty_1");
		if (ToolWareHouse.GetEmptyGrid () >= 10) {
			GameDataManager.lotteryData.lottery ((uint)this._curLolvl, lotid, 0);
		} else {
			UIToolTipManager.Instance.ShowPopTipMessage (SystemManager.database.GetLanguagePark("lotterypanel","tips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			return;
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_getTenBack");
		foreach(GuiBagItem item in tipItems)
		{
			item.SetActive(true);
		}
		closeTimeLabel.text = SystemManager.database.GetLanguagePark("ui_text","mdlg_chainfo_151");
		ShowOpenEffect();
	}
	/// <summary>
	/// Uses yb option 2 and needs 50 free grids. It shows neither the tip slots nor the effect, and
	/// it records the event point whether or not the grid check passed.
	/// </summary>
	public void getTwentyBack(){
		int lotid = _isNeedYb(_curLolvl, 2);
		if(lotid < 0){
			showTip();
			return;
		}
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1", "jm_ty_1");
		if (ToolWareHouse.GetEmptyGrid () >= 50) {
			GameDataManager.lotteryData.lottery ((uint)this._curLolvl, lotid, 0);
		} else {
			UIToolTipManager.Instance.ShowPopTipMessage (SystemManager.database.GetLanguagePark("lotterypanel","tips"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
		}
		PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_getTwentyBack");
	}

	//检查使用物品 0-no 1-yes
	protected int checkUseItem(int needCnt){
		uint itemid;
		Variant config = CfgDatabase.clientGeneralConfig.getLotteryUseItems();
		itemid = config[this._curLolvl-1];
		int itemCnt = PlayerManager.bagPacks.GetItemCount((int)itemid);
		if(itemCnt >= needCnt)
			return 1;
		return 0;
	}

	//return -1 or lottery_id
	protected int _isNeedYb(int tp, int lotid){
		cfg_general_lottery conf = CfgDatabase.svrGeneralConfig.get_lottery (tp);
		if (conf == null) {
			return -1;
		}

		List<cfg_general_lot_cnt> lot_cnt_list = conf.lot_cnt;
		// An option index outside lot_cnt counts as a missing option.
		cfg_general_lot_cnt lot_cnt = lotid < lot_cnt_list.Count ? lot_cnt_list [lotid] : null;

		if (lot_cnt == null) {
			return -1;
		}

		//依client2_general.bin字段cnt
		if(lot_cnt.ybcost > PlayerManager.characterInfo.yb){
			notEnoughYb();
			return -1;
		}

		return lot_cnt.cnt;
	}
	 
	//金币不足
	private void notEnoughYb(){
	}
	
	public void setCurYb(uint value){
		if(MyYb != null){
			MyYb.text = value.ToString();
		}
	}

	/// <summary>
	/// Refreshes the yb label from the player data, opens the temp warehouse, plays the sound and
	/// passes the current lotexpt to SetPoint.
	/// </summary>
	public void onOpenLotteryBack(){
		uint myYb = PlayerManager.characterInfo.yb;
		this.setCurYb(myYb);
		if(_curLogoArr != null)
		{
		}
		if(_curMyLogoArr != null)
		{
		}
		this.ToolWareHouse.Open (true);
		GameManager.audioManager.PlayPeristSoundWithName ("jm_ty_1", "jm_ty_1");
		this.SetPoint (PlayerManager.characterInfo.lotexpt);
	}

	public void PtChange(int v)
	{
		this.SetPoint (v);
	}

	public void SetPoint(int v)
	{
    }

    public void ShowTempWare(bool IsShow)
    {
        ToolWareHouse.Open(IsShow);
    }
    #region 摇奖机,鉴定大师数据处理
    /// <summary>
    /// /抽奖对象Item、鉴定大师对象Item
    /// </summary>
    private List<CloakChildShop> Lotty;
    /// <summary>
    /// 预设体
    /// </summary>
    public GameObject ChildPrefab;
    /// <summary>
    /// 战绩显示
    /// </summary>
    public UILabel Lottyexpt;
    /// <summary>
    /// 鉴定大师ScrollView
    /// </summary>
    public UIScrollView LottyView;
    /// <summary>
    /// 鉴定大师Lable及战绩Lable
    /// </summary>
    public UILabel lottyEXPinFindPanel;
    private bool _firstOpenLotty = true;
    /// <summary>
    /// 鉴定大师商店数据
    /// </summary>
    private Dictionary<uint, List<Variant>> _LottyShopData = new Dictionary<uint, List<Variant>>();
    /// <summary>
    /// 当前鉴定高级价格的Index
    /// </summary>
    private int _curLottyIndex = 0;
    /// <summary>
    /// Builds the exchange list from market lottery config. Entries are dropped when their sex,
    /// carr or camp field differs from the player's, or when they have no lotexpt; the rest are
    /// flagged isLotexptConvert and stored under key 0. Key 1 is created but stays empty.
    /// </summary>
    private void initLottyData()
    {
        Dictionary<uint, List<Variant>> Vdatas = new Dictionary<uint, List<Variant>>();
        Vdatas.Add(0, new List<Variant>());
        Vdatas.Add(1, new List<Variant>());

        //取出玩家自己的性别职业信息
        RoleInfo info = PlayerManager.characterInfo;
        int mysex = (int)info.sex;
        int mycarr = info.carr;
        int mycamp = (int)info.camp;

        List<cfg_market_lottery> datas = CfgDatabase.svrMarketConfig.get_lottery_items();
        foreach (cfg_market_lottery data in datas)
        {
            Variant vdata = cfg_root_base.ObjToVariant(data);
            uint tpid = 0;
            if (vdata.ContainsKey("tpid"))
            {
                tpid = vdata["tpid"];
            }
            else if (vdata.ContainsKey("item_id"))
            {
                tpid = vdata["item_id"];
            }
            if(vdata.ContainsKey("sex") && mysex != (int)vdata["sex"])
            {
               continue;
            }
            if (vdata.ContainsKey("carr") && mycarr != (int)vdata["carr"])
            {
                continue;
            }
            if (vdata.ContainsKey("camp") && mycamp != (int)vdata["camp"])
            {
                continue;
            }
            // An entry without lotexpt is skipped.
            if (!vdata.ContainsKey("lotexpt"))
            {
                continue;
            }
            vdata["isLotexptConvert"] = new Variant();
            vdata["isLotexptConvert"] = true;
            Vdatas[0].Add(vdata);
        }

        _LottyShopData.Clear();
        // The dictionary is replaced as a whole, so setLottyPage always reads the list built most
        // recently.
        _LottyShopData = Vdatas;
    }
    /// <summary>
    /// 打开鉴定大师
    /// </summary>
    private void OpenLotty()
    {
        if (_firstOpenLotty)
        {
            Lotty = new List<CloakChildShop>();

            initLottyData();
            CreatLottyPrefab(_LottyShopData);
            _firstOpenLotty = false;
        }
        setLottyPage(_curLottyIndex);
    }
    /// <summary>
    /// 创建预设体
    /// </summary>
    /// <param name="data"></param>
    private void CreatLottyPrefab(Dictionary<uint, List<Variant>> data)
    {
        foreach (KeyValuePair<uint, List<Variant>> item in data)
        {
            uint _curKey = item.Key;
            List<Variant> _curDatas = item.Value;
            if (_curDatas != null)
            {
                for (int i = 0; i < _curDatas.Count; i++)
                {
                    GameObject obj = GameObject.Instantiate(ChildPrefab);
                    // Each instance is parented under the scroll view with zero local position and
                    // unit scale.
                    obj.transform.parent = LottyView.transform;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localScale = Vector3.one;

                    CloakChildShop temp = obj.transform.GetComponent<CloakChildShop>();
                    Lotty.Add(temp);
                }
            }
        }
    }
    /// <summary>
    /// 设置页面
    /// </summary>
    /// <param name="index"></param>
    private void setLottyPage(int index)
    {
        Lottyexpt.text = PlayerManager.characterInfo.lotexpt.ToString();
        if (index == 0)
        {
            for (int i = 0; i < _LottyShopData[(uint)index].Count; i++)
            {
                Lotty[i].SetData(_LottyShopData[(uint)index][i], true);
            }
        }
    }
    /// <summary>
    /// 未参予鉴定大师的玩家请求成功后，自动刷新战绩
    /// </summary>
    public void UpdataLotexpt()
    {
        // Skips the label while the panel is hidden; setLottyPage sets it again when the page
        // opens.
        if (IsShow())
        {
            Lottyexpt.text = PlayerManager.characterInfo.lotexpt.ToString();
        }
    }
    /// <summary>
    /// 前往鉴定大师
    /// </summary>
    public void GotoLotty()
    {
        // Opens the panel through the GUIManager instance, not necessarily this one.
        GUIManager.LotteryPanel.ShowPad(true);
    }
    /// <summary>
    /// 战绩规则说明
    /// </summary>
    public void OnClickScoreHelp()
    {
        UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("lotterytips", "tips"));
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + name + "_OnClickScoreHelp");
    }

    #endregion
    #region 鉴定大师传奇公告和物品预览Panel
    /// <summary>
    /// 鉴定大师传奇公告和物品预览Panel
    /// </summary>
    public GameObject previewPanel;
    /// <summary>
    /// 打开按钮
    /// </summary>
    public void OnOpenPreview()
    {
        previewPanel.SetActive(true);
    }
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnClosePreview()
    {
        previewPanel.SetActive(false);
    }
    #endregion
    #region 鉴定大师获取奖励Panel和视频Panel
    /// <summary>
    /// 鉴定大师获取奖励Panel和视频Panel
    /// </summary>
    public GameObject tipPanel;
    /// <summary>
    /// 鉴定大师获取物品的显示
    /// </summary>
    public Transform tipItemsParent;
    /// <summary>
    /// 关闭自动
    /// </summary>
    public UILabel closeTimeLabel;
    /// <summary>
    /// Filled by position in OnEnable, and only when exactly five are assigned.
    /// </summary>
    public UILabel[] lab_labels;
    /// <summary>
    /// 鉴定大师获取物品品质框的显示
    /// </summary>
    private List<GuiBagItem> tipItems;

    /// <summary>
    /// 倒数缓动剩余时间
    /// </summary>
    int timeToClose = 3;

    /// <summary>
    /// 关闭获取物品Tip界面
    /// </summary>
    public void OnCloseGetTip()
    {
        tipPanel.SetActive(false);
    }
    #endregion
    #region 摇奖机和鉴定大师的转盘
    /// <summary>
    /// 高级鉴定标签背景
    /// </summary>
    public UILabel[] alllabs;
    /// <summary>
    /// 转盘的背景
    /// </summary>
    public UISprite roundEff;

    /// <summary>
    /// The three texture callbacks keep the previous texture when loading returns null.
    /// </summary>
    void loadObjBack(Texture2D tex)
    {
        if (tex != null)
        {
            Bg.mainTexture = tex;
        }
    }
    void loadBackGroundBack(Texture2D tex)
    {
        if (tex != null)
        {
            mainBg.mainTexture = tex;
        }
    }

    void loadbackBoxBack(Texture2D tex)
    {
        if (tex != null)
        {
            boxTex.mainTexture = tex;
        }
    }

    public UITexture mainBg;
    public UITexture boxTex;

    public GameObject[] TogglesObj;
    public UIGrid ToggleGrid;
    #endregion

    #region 摇奖机Toggle等初始化
    /// <summary>
    /// 摇奖机ToggleScene
    /// </summary>
    public UIToggle firsttog;
    public Transform itemlist;
    public GameObject lowerPage;
    public UILabel cost1;
    public UILabel cost2;
    public UILabel cost3;
    public UILabel MyYb;
    /// <summary>
    /// Always slot 0 of items, ahead of the itemlist children.
    /// </summary>
    public GuiBagItem LuckyItem;
    private List<GuiBagItem> items;
    private List<GuiBagItem> Higheritems;
	/// <summary>
	/// One label child per all-players log line, filled by index.
	/// </summary>
	public Transform AllTog;
	/// <summary>
	/// Child 0 is the "me" label; the player's log lines start at child 1.
	/// </summary>
	public Transform MyTog;
	public UIScrollView AllTogView;
	public UIScrollView MyTogView;
    /// <summary>父结点——人物对象</summary>
    public GuiModelBag modelParent;
    /// <summary>
    /// Created on the first drag and reused for later drags.
    /// </summary>
    private UIDragRotation _dragRotate = null;
    public UITexture Bg;
    public UIToolWareHouse ToolWareHouse;
    public UIToggle LowerTog;
    public UIToggle HeigherTog;

    public GameObject LottyExchangePage;
    public GameObject LottyPage;

    public Cloakexchange exchangePanel;
    #endregion
}
