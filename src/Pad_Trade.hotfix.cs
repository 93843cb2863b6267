/*
 * Runs a trade panel with three views: a list of incoming trade requests, the two-sided trade
 * window, and a small action tip for another player. Player actions such as adding bag items or
 * gold, locking and confirming are only sent as requests through GameDataManager.tradeData. The
 * slots and lock state change when server messages come back through addSelfTrade, rmvMyItem,
 * addOppTradeBag, rmvOppoItem, refreshSelfLock and refreshTradeMask. The slot arrays are bound by
 * initObj to children of bagObj, bottemRight and topRight, so those children must exist before
 * ShowPanel opens the trade view. idList records own offered item ids so that bag icons stay gray
 * when the bag is redrawn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
/// <summary>
/// Marks the class for XLua hotfix injection, so its methods can be replaced from Lua at runtime.
/// </summary>
[Hotfix]
public class Pad_Trade : PadBase
{
    /// <summary>
    /// Cid of the player that the SeeTip actions act on: trade request, info lookup, friend, team,
    /// and the GetOppName lookup.
    /// </summary>
    public uint TradePid;

    public uint currentChoseGUID;
    /// <summary>
    /// Player name passed to AddPrivateChat when a private chat is opened from the tip.
    /// </summary>
    public string Name;

	public GameObject trade;
	public GameObject tradeApply;
    public GameObject seeTip;

    public UILabel seeName;
    public UILabel[] seeTipInfo;
    public UILabel[] bagInfo;
    public UILabel[] leftLab;
    public UILabel[] itemCancelLabel;
    public UILabel[] tardeApplyInfo;
    public UILabel[] moneyName;

    public UIGrid applyGrid;
    public GameObject applyTemple;
	/// <summary>
	/// One request row per requester cid; addTradeApply ignores a second request from the same cid.
	/// </summary>
	Dictionary<uint, GameObject> applyDict;

    public GuiBagItem  gbisBagItem;

    /// <summary>
    /// The two lock flags are set only by server callbacks; both must be true to enable the trade
    /// button and to send trade_done.
    /// </summary>
    bool isMyLock = false;
    bool isOpppLock = false;
    /// <summary>
    /// True until the trade view has opened once; initTradeState skips the filter-toggle reset on
    /// that first open.
    /// </summary>
    bool isFirstOpen = false;

    public GameObject numberChangeTip;
	public GameObject bagObj;
    /// <summary>
    /// 100 bag cells bound by initObj to the first 100 children of bagObj. creatBag builds 200 (5
    /// columns × 40 rows), so only the first half is used.
    /// </summary>
    GuiBagItem[] bagItems = new GuiBagItem[100];
    /// <summary>
    /// Object name of the selected filter toggle; an empty string shows every item type.
    /// </summary>
    string currentType;
    /// <summary>
    /// Ids of own items currently offered, used to re-gray their icons after the bag is refilled.
    /// </summary>
    public List<uint> idList = new List<uint>();

    public UILabel capLabel;
    public UILabel myGoldLabel;

    public UIToggle toggleAll;
    public UIToggle toggleEquip;
    public UIToggle toggleMater;
    public UIToggle toggleUse;

    public GameObject topRight;
    /// <summary>
    /// The opponent's offered items, ten slots filled in arrival order.
    /// </summary>
    GuiBagItem[] topRightItems = new GuiBagItem[10];
    public GameObject lockMask;
    public UILabel oppName;
    public UILabel lockState;
    public UILabel goldNum;
    /// <summary>
    /// Running total of gold the opponent has offered, accumulated from each add message.
    /// </summary>
    public uint oppoGoldUint;

    public GameObject bottemRight;
    /// <summary>
    /// Own offered items, ten slots; clicking one requests its removal.
    /// </summary>
    GuiBagItem[] preTradeItems = new GuiBagItem[10];
    public UILabel myName;
    public UIInput myGoldPut;
    public GameObject lockBtn;
    public GameObject cancelLockBtn;

    public UIButton tradeBtnButton;
    /// <summary>
    /// Running total of own offered gold, accumulated in addSelfTrade.
    /// </summary>
    public uint goldUint;

	public UIInput playerGoldInput;
	public GameObject goldInputPanel;

	public GameObject splitObj;
	public GuiBagItem splitItem;
    public UIInput splitNumInput;
    public UILabel itemName;
    /// <summary>
    /// Amount chosen in the split dialog, kept between 1 and the stack count and reset to 1 by
    /// CloseSplitObj.
    /// </summary>
    uint currentSplitNum = 1;

    /// <summary>
    /// Cid of the selected request row; 0 means no row was ever selected, and agree or refuse then
    /// do nothing.
    /// </summary>
    uint currentApplyId;

    /// <summary>
    /// Last value in playerGoldInput that passed JudgeGoldIsValid; it is restored when a later
    /// value fails.
    /// </summary>
    uint lastPlayerInputGold;
    public Pad_Trade()
        : base()
    {
        // Marks the panel as not yet opened and creates the request dictionary before any message
        // can arrive.
        isFirstOpen = true;
		applyDict = new Dictionary<uint, GameObject>();
    }
	/// <summary>
	/// Fills the fixed label texts from the language database once, when the component starts.
	/// </summary>
	void Start ()
    {
        InittardeApplyInfo();
        InitbagInfo();
        InitseeTipInfo();
        InititemCancelLabel();
	}

	/// <summary>
	/// Editor context-menu command that deletes the existing cells and rebuilds the bag grid.
	/// </summary>
	[ContextMenu("creatBag")]
	public void creatBag()
	{
		NGUITools.DestroyChildren(bagObj.transform);
        CreateGuiBagItems(bagObj.transform, 5, 75, 40, 75);
	}
    /// <summary>
    /// Lays out row × column clones of gbisBagItem under tf at x = width·j and y = −height·i, so
    /// rows grow downward. For example, j = 2 and i = 3 with 75 spacing gives (150, −225).
    /// </summary>
    public void CreateGuiBagItems(Transform tf, int column, float width, int row, float height)
    {
        Vector3 tprItemLocalPos = Vector3.zero;
        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < column; ++j)
            {
                // The template is cloned and then activated, so the template object itself can
                // stay inactive in the scene.
                GameObject newCtr = GameObject.Instantiate(gbisBagItem.gameObject);
                newCtr.SetActive(true);
                newCtr.transform.parent = tf;
                tprItemLocalPos.x = width * j;
                tprItemLocalPos.y = -height * i;
                newCtr.transform.localPosition = tprItemLocalPos;
                newCtr.transform.localScale = Vector3.one;
                newCtr.transform
                    .GetComponent<GuiBagItem>()
                    .Maincreat();
                newCtr.transform
                    .GetComponent<GuiBagItem>()
                    .SetIcon(string.Empty);
            }
        }
    }

    /// <summary>
    /// Binds the slot arrays by child index order. GetChild throws if bagObj has fewer than 100
    /// children or either side has fewer than 10.
    /// </summary>
    void initObj()
    {
        
        for (int i = 0; i < 100; i++)
        {
            bagItems[i] = bagObj.transform.GetChild(i).GetComponent<GuiBagItem>();
        }
        for (int i = 0; i < 10; i++)
        {
            preTradeItems[i] = bottemRight.transform.GetChild(i).GetComponent<GuiBagItem>();
            topRightItems[i] = topRight.transform.GetChild(i).GetComponent<GuiBagItem>();
        }
    }
    /// <summary>
    /// Resets the window to an empty, unlocked state each time the trade view opens. initObj must
    /// run first, because ClearAllItems works through the bound arrays.
    /// </summary>
    void initTradeState()
    {
        initObj();
        ClearAllItems();
        lockBtn.SetActive(true);
        cancelLockBtn.SetActive(false);
        lockMask.SetActive(false);
        isMyLock = false;
        isOpppLock = false;
        refreshTradeBtnState();
        goldUint = 0;
        oppoGoldUint = 0;
        goldNum.text = "0";
        myGoldPut.value = "0";
        myGoldLabel.text = PlayerManager.characterInfo.gold.ToString();
        idList.Clear();
        currentType = string.Empty;
        lockState.text = SystemManager.database.GetLanguagePark("lan_panel", "trade1");
        // On later opens the filter returns to "all". If it is already on, the bag is cleared and
        // refilled here with currentType empty; otherwise the toggle is switched on.
        if (!isFirstOpen)
        {
            if (toggleAll.value)
            {
                ClearBagItems();
                SelectedItem();
            }
            else
            {
                toggleAll.value = true;
            }
            toggleEquip.value = false;
            toggleMater.value = false;
            toggleUse.value = false;
        }
    }
    /// <summary>
    /// Redraws the bag with the current filter, keeping the gray state from idList.
    /// </summary>
    public void RfreshToggleAndBag()
    {
        ClearBagItems();
        SelectedItem();
    }
	/// <summary>
	/// Adds one row per requester, ignoring repeats. Head, level, camp and relation come from the
	/// remote player list when the cid is found there; the name always comes from the message.
	/// </summary>
	public void addTradeApply(NetSocket.Request.s2c_trade_req msg)
	{
		if (applyDict.ContainsKey (msg.cid))
		{
			return;
		}
		GameObject tempGameObj = NGUITools.AddChild(applyGrid.gameObject, applyTemple);

        moneyName[0].text = SystemManager.database.GetLanguagePark("newpanel", "inputGold");
        moneyName[1].text = SystemManager.database.GetLanguagePark("UIMBCheck", "ok");
        foreach (KeyValuePair<uint, RemotePlayerInfo> kp in RemotePlayerManager.Instance.RemotePlayerInfos)
        {
            if (kp.Value.cid == msg.cid)
            {
                var sex = kp.Value.sex;
                var carr = kp.Value.carr;
                // Builds the head sprite name from sex and career; for example, sex 1 and carr 2
                // give "head_1_2".
                var spriteName = "head_" + sex + "_" + carr;
                tempGameObj.transform.FindChild("headSprite").GetComponent<UISprite>().spriteName = spriteName;
                tempGameObj.transform.FindChild("lvl").GetComponent<UILabel>().text = "Lv" + kp.Value.level.ToString();
                // Camp 1 loads one texture; every other camp value loads the other.
                tempGameObj.transform.FindChild("camp").GetComponent<TextureManager>().LoadTextureNow(kp.Value.camp == 1 ? "zheng1" : "xie1");
                tempGameObj.transform.FindChild("relation").GetComponent<UILabel>().text = JudgeIsFriend(msg.cid) ? SystemManager.database.GetLanguagePark("lan_panel", "trade2") : SystemManager.database.GetLanguagePark("lan_panel", "trade3");
                break;
            }
        }

        tempGameObj.transform.FindChild("name").GetComponent<UILabel>().text = msg.name;

        // The row is named after the cid so that OnClickChoose can parse the cid back from the
        // clicked object.
        tempGameObj.name = msg.cid.ToString();
		tempGameObj.SetActive (true);
		UIEventListener.Get(tempGameObj).onClick = OnClickChoose;
		applyDict.Add(msg.cid, tempGameObj);
		applyGrid.repositionNow = true;
		// A count of 1 right after the add means this is the only row, so it becomes the
		// selection.
		if(applyDict.Count == 1)
		{
            currentApplyId = msg.cid;
			tempGameObj.transform.FindChild ("select").gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Linear scan of buddy list 1 for a matching fcid; a null list counts as not a friend.
	/// </summary>
	bool JudgeIsFriend(uint cid)
	{
		if (GameDataManager.buddyData.getBuddyList (1) == null)
		{
			return false;
		}
		foreach (var item in GameDataManager.buddyData.getBuddyList(1))
		{
			if (item.fcid == cid)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Shows the marker on the clicked row, reads its cid from the object name, then hides the
	/// marker on every other row.
	/// </summary>
	void OnClickChoose(GameObject go)
	{
        go.transform.FindChild("select").gameObject.SetActive(true);
        currentApplyId = uint.Parse(go.name);
        makeSelectShow(currentApplyId);
	}
	void makeSelectShow(uint cid)
	{
		foreach (var item in applyDict)
		{

			if (item.Key != cid)
			{
                item.Value.transform.FindChild("select").gameObject.SetActive(false);
			}
		}
	}

    /// <summary>
    /// Sends acceptance for the selected requester and removes its row. currentApplyId still holds
    /// the removed cid afterwards.
    /// </summary>
    public void agreeApply()//同意
    {

        if (currentApplyId == 0)
        {
            return;
        }

        GameDataManager.tradeData.trade_req_confirm(currentApplyId, true);
        clearApplyChild();
        playClickMuscic();
    }

    /// <summary>
    /// Removes the selected row if it is still in the dictionary; otherwise nothing happens.
    /// </summary>
    public void clearApplyChild()
    {
        GameObject childObj;
        if (applyDict.TryGetValue(currentApplyId, out childObj))
        {
            Destroy(childObj);
            applyDict.Remove(currentApplyId);
            applyGrid.repositionNow = true;
        }   
    }

    /// <summary>
    /// Sends refusal and removes the row. The loop then turns on every remaining marker and leaves
    /// currentApplyId at the last key enumerated, and makeSelectShow hides all markers but that
    /// one. With no rows left, the refused cid stays selected.
    /// </summary>
    public void refuseApply()//拒绝
    {
        if (currentApplyId == 0)
        {
            return;
        }
        GameDataManager.tradeData.trade_req_confirm(currentApplyId, false);
        clearApplyChild();
        foreach (var item in applyDict)
        {
            currentApplyId = item.Key;
            item.Value.transform.FindChild("select").gameObject.SetActive(true);
        }
        makeSelectShow(currentApplyId);
        playClickMuscic();
    }
   
    /// <summary>
    /// Destroys every request row from a copied list and empties the dictionary; currentApplyId is
    /// left unchanged.
    /// </summary>
    public void clearAllApply()//清除所有
    {
        List<GameObject> tempList = new List<GameObject>(applyDict.Values);
        for (int i = 0; i < tempList.Count; i++)
        {
            Destroy(tempList[i]);
        }
        applyDict.Clear();
        playClickMuscic();
    }
	#region Trade
    /// <summary>
    /// Click handler for bag cells. An item already offered is refused with a tip. A stack larger
    /// than one opens the split dialog instead, and a single item is sent only when a slot is free.
    /// The slot fills later, in addSelfTrade.
    /// </summary>
    public void addItemToTrade(GuiBagItem gi)
    {
        if (judgeHasPut(gi))
        {
            return;
        }
		if(gi.bagItem.info.cnt > 1)
		{
			splitObj.SetActive(true);
			splitItem.SetValue(gi.bagItem);
            // The quality color prefix and the closing "[-]" color tag wrap the localized item
            // name.
            itemName.text = UIUtility.GetItemColorbyQual((int)gi.bagItem.info.qual) + SystemManager.database.GetLanguagePark("itemname", gi.bagItem.info.tpid.ToString()) + "[-]";
            return;
		}
		
        // hasGrid stays true only when all ten own slots hold an item, which means there is no
        // room.
        bool hasGrid = true;
		int i;
        for (i = 0; i < 10; i++)
        {
            if (preTradeItems[i].bagItem == null)
            {
                hasGrid = false;
                break;
            }
        }
        if (hasGrid)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        List<uint> tempInt = new List<uint>();
        tempInt.Add(gi.bagItem.info.id);
        // Sends a one-item id list; nothing on screen changes until the server echoes it back.
        GameDataManager.tradeData.trade_add_itm(0, 0, tempInt);
    }
	/// <summary>
	/// Same free-slot check as addItemToTrade, but it sends the given id without the duplicate or
	/// stack-size checks; sendSplitAllItem uses it for a whole stack.
	/// </summary>
	public void sendSplitItemToTrade(uint id)
	{

		bool hasGrid = true;
		int i;
		for (i = 0; i < 10; i++)
		{
			if (preTradeItems[i].bagItem == null)
			{
				hasGrid = false;
				break;
			}
		}
		if (hasGrid)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade4"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			return;
		}
		List<uint> tempInt = new List<uint>();
		tempInt.Add(id);
		GameDataManager.tradeData.trade_add_itm(0, 0, tempInt);
	}
    /// <summary>
    /// Compares by item id against own occupied slots, shows a tip and returns true on the first
    /// match.
    /// </summary>
    public bool judgeHasPut(GuiBagItem gi)
    {

        for (int i = 0; i < preTradeItems.Length; i++)
        {
            if (preTradeItems[i].bagItem != null)
            {
                if (preTradeItems[i].bagItem.info.id == gi.bagItem.info.id)
                {
                    UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade5"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
                    return true;
                }
            }
          
        }
        return false;

    }
	/// <summary>
	/// Keeps idList in step (added on yes without duplicates, removed on no), then sets the gray
	/// state of every bag cell holding that id.
	/// </summary>
	public void makeSpriteGray(uint id, bool yes)
    {
        if (!idList.Contains(id))
        {
            if (yes)
            {
                idList.Add(id);
            }
        }
        if (idList.Contains(id) && yes == false)
        {
            idList.Remove(id);
        }
        for (int i = 0; i < bagItems.Length; i++)
        {
            if (bagItems[i].bagItem != null)
            {
                if (bagItems[i].bagItem.info.id == id)
                {
                    bagItems[i].SetIconSpriteGray(yes);

                }
            }
        }
    }
	/// <summary>
	/// Reacts only to a toggle in group 221 being switched on, so the off event of the previously
	/// active toggle is ignored. It stores the toggle's object name as the filter, empties all 100
	/// cells, locks those at or after bagOpenCount and refills.
	/// </summary>
	public void SwitchToggle()
    {
        if (UIToggle.current.value && UIToggle.current.group == 221)
        {
            currentType = UIToggle.current.name;
            for (int i = 0; i < bagItems.Length; ++i)
            {
                bagItems[i].SetValue(null);
                // For example, with bagOpenCount 60, cells 60 to 99 are shown locked.
                if (i >= PlayerManager.bagPacks.bagOpenCount)
                {
                    bagItems[i].SetLock(true, false);
                }
            }
            SelectedItem();
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false,true);
        }
    }
    /// <summary>
    /// Places each bag item that passes the filter. The label shows placed items over open cells,
    /// for example "12/60". The enumerator is disposed once the loop ends.
    /// </summary>
    void SelectedItem()
    {
        var itr = PlayerManager.bagPacks.BagItemPackIndexs.GetEnumerator();
        int itemCount = 0;
        while (itr.MoveNext())
        {
            GuiBagItem item = PutItemInCurrentPackage(itr.Current.Value);
            if (item != null)
            {
                itemCount++;
            }
        }
        capLabel.text = itemCount + "/" + PlayerManager.bagPacks.bagOpenCount;
        itr.Dispose();
    }

    /// <summary>
    /// Filters by currentType: equipment only; material, soul stone or CopySaodang; or generic and
    /// diamond. Any other name, including empty, lets every type through. Bound items and items
    /// with a non-zero expire are never listed.
    /// </summary>
    public GuiBagItem PutItemInCurrentPackage(BagItem bi)
    {
        if (currentType == "BtnEquipment")
        {
            if (bi.GetBaseItemTempValueInt("type") != (int)BagItemType.Equement)
            {
                return null;
            }
        }
        else if (currentType == "BtnMaterial")
        {
            if ((bi.GetBaseItemTempValueInt("type") != (int)BagItemType.Material &&
                bi.GetBaseItemTempValueInt("type") != (int)BagItemType.SoulStone &&
                bi.GetBaseItemTempValueInt("type") != (int)BagItemType.CopySaodang))
            {
                return null;
            }
        }
        else if (currentType == "BtnGoods")
        {
            if (bi.GetBaseItemTempValueInt("type") != (int)BagItemType.Generic &&
                     bi.GetBaseItemTempValueInt("type") != (int)BagItemType.Diamond)
            {
                return null;
            }
        }
        if(bi.info.bnd||bi.info.expire!=0)
        {
            return null;
        }
        if (bagItems != null)
        {
            for (int i = 0; i < bagItems.Length; ++i)
            {
                // Each passing item takes the first empty cell, gets addItemToTrade as its click
                // action and is grayed again if already offered. It returns null when no cell is
                // empty.
                if (bagItems[i].bagItem == null)
                {
                    bagItems[i].SetValue(bi);
                    if (idList.Contains(bi.info.id))
                    {
                        bagItems[i].SetIconSpriteGray(true);
                    }
                    bagItems[i].ActionOnClick = addItemToTrade;
                    return bagItems[i];
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Click handler on own offered slots; it only requests removal, and rmvMyItem clears the slot
    /// when the server answers.
    /// </summary>
    public void removeFromPrepare(GuiBagItem bi)
    {
        if (bi.bagItem != null)
        {
            List<uint> Ids = new List<uint>();
            Ids.Add(bi.bagItem.info.id);
            GameDataManager.tradeData.trade_rmv_itm(Ids);
        }
    }
    /// <summary>
    /// Server echo of own additions. Gold is added to the running total, not replacing it: 300 and
    /// then 200 shows 500. The gold input panel is also closed.
    /// </summary>
    public void addSelfTrade(NetSocket.Request.s2c_trade_add_itm msg)
    {
		if (msg.gold > 0)
        {
            goldUint += msg.gold;
            myGoldPut.value = goldUint.ToString();
			CloseInputGoldPanel();
        }
        for (int i = 0; i < msg.add.Count; i++)
        {
            var cfg = CfgDatabase.svrItemConfig.get_item_conf(msg.add[i].tpid);
            BagItem item;
            // Config type 3 builds an equipment item; every other type builds a generic one.
            if (cfg.GetInt("tp") == 3)
            {
                item = BagItem.Create(BagItemType.Equement);
            }
            else
            {
                item = BagItem.Create(BagItemType.Generic);
            }
            item.Init(msg.add[i]);
            // The item goes into the first empty own slot. If all ten are full it is not shown,
            // but the call below still grays it in the bag.
            for (int j = 0; j < 10; j++)
            {
                if (preTradeItems[j].bagItem == null)
                {
                    preTradeItems[j].SetValue(item);
                    preTradeItems[j].ActionOnClick = removeFromPrepare;
                    break;
                }
            }
            makeSpriteGray(item.info.id, true);
        }
    }
    /// <summary>
    /// Uses only the first entry of msg.rmv: it frees the matching own slot and un-grays that
    /// item's bag icon.
    /// </summary>
    public void rmvMyItem(NetSocket.Request.s2c_trade_rmv_itm msg)
    {
        for (int i = 0; i < preTradeItems.Length; i++)
        {
            if (preTradeItems[i].bagItem == null)
            {
                continue;
            }
            if (msg.rmv[0].id == preTradeItems[i].bagItem.info.id)
            {
                makeSpriteGray(msg.rmv[0].id, false);
                preTradeItems[i].SetValue(null);
                break;
            }
        }
    }


    /// <summary>
    /// Below level 51 a tip is shown and nothing is sent; otherwise a trade request goes to
    /// TradePid and the panel closes.
    /// </summary>
    public void SendTrad()
    {
		if(PlayerManager.characterInfo.level < 51)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade8"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            return;
        }
        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade9"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        GameDataManager.tradeData.trade_req(TradePid);
        GUIManager.TradPanel.ShowPad(false);
    }

    public void SearchInof()
    {
		// Requests TradePid's info, with RoleInfoPanel.setVlaue as the callback that receives it.
		RemotePlayerManager.Instance.GetPlayerInfoByCid(TradePid, GUIManager.RoleInfoPanel.setVlaue, 1);
		playClickMuscic();
    }
    /// <summary>
    /// Closes this panel and opens chat on channel 5 with a private chat to Name.
    /// </summary>
    public void privateChat()
    {
        GUIManager.TradPanel.ShowPad(false);
        GUIManager.chattingroomPanel.ShowPad(true, 5);
		GUIManager.chattingroomPanel.setClickRadio (5);
        GUIManager.chattingroomPanel.AddPrivateChat(Name);
		playClickMuscic();
    }
    public void addfiend()
    {
        GUIManager.FriendPanel.changeFriendType(3, 1, TradePid);
        GUIManager.TradPanel.ShowPad(false);
		playClickMuscic();
    }

	/// <summary>
	/// Inside a team, TradePid is invited; otherwise create_teamToCid is called with the player's
	/// own cid. The panel closes in both cases.
	/// </summary>
	public void addTeam()
	{
		
		if(GameDataManager.teamData.selfHasTeam == true)
		{
            GameDataManager.teamData.invite_join_team(TradePid, string.Empty, -9999999, -9999999);
		}
		else
		{
            GameDataManager.teamData.create_teamToCid((int)PlayerManager.characterInfo.cid);
		}
		GUIManager.TradPanel.ShowPad(false);
		playClickMuscic();
	}
    public void ClanInvite()
    {
    }

    /// <summary>
    /// Only sends the lock request; the buttons change when refreshSelfLock is called.
    /// </summary>
    public void OnClickLock()
    {
        GameDataManager.tradeData.trade_lock();
    }
    /// <summary>
    /// Stores own lock state, hides the lock button while locked and re-evaluates the trade button.
    /// </summary>
    public void refreshSelfLock(bool isLock)
    {
        isMyLock = isLock;
        lockBtn.SetActive(!isMyLock);
        refreshTradeBtnState();
    }
    
	/// <summary>
	/// Asks for confirmation. Both lock flags are checked again when the player confirms, because
	/// either lock can change while the dialog is open.
	/// </summary>
	public void OnClickTradeDone()
	{
		UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("lan_panel", "trade10"), ()=>{
            if (isMyLock && isOpppLock)
                GameDataManager.tradeData.trade_done();
        });
	}

    /// <summary>
    /// The button is enabled and drawn normal only when both sides are locked; it is called after
    /// every change to either flag.
    /// </summary>
    public void refreshTradeBtnState()
    {
        if (isMyLock && isOpppLock)
        {
            tradeBtnButton.enabled = true;
            tradeBtnButton.state = UIButtonColor.State.Normal;
        }
        else
        {
            tradeBtnButton.enabled = false;
            tradeBtnButton.state = UIButtonColor.State.Disabled;
        }
    }
    /// <summary>
    /// Uses the given name when cid is the player's own; otherwise it looks the name up in the
    /// remote list and leaves the label unchanged if the cid is absent.
    /// </summary>
    public void setOppoName(uint cid, string name)
    {
        if (PlayerManager.characterInfo.cid == cid)
        {
            oppName.text = name;
        }
        else
        {
            foreach (KeyValuePair<uint, RemotePlayerInfo> kp in RemotePlayerManager.Instance.RemotePlayerInfos)
            {
                if (kp.Value.cid == cid)
                {
                    oppName.text = kp.Value.name;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Mirror of addSelfTrade for the opponent: gold accumulates into oppoGoldUint, and items fill
    /// topRight slots with no click action and no graying. bagLeftJudge then checks room.
    /// </summary>
    public void addOppTradeBag(NetSocket.Request.s2c_trade_add_itm msg)
    {
        if (msg.gold >0)
        {
            oppoGoldUint += msg.gold;
            goldNum.text = oppoGoldUint.ToString();
        }
        for (int i = 0; i < msg.add.Count; i++)
        {
            var cfg = CfgDatabase.svrItemConfig.get_item_conf(msg.add[i].tpid);
            BagItem item;
            if (cfg.GetInt("tp") == 3)
            {
                item = BagItem.Create(BagItemType.Equement);
            }
            else
            {
                item = BagItem.Create(BagItemType.Generic);
            }
            item.Init(msg.add[i]);
            for (int j = 0; j < 10; j++)
            {
                if (topRightItems[j].bagItem == null)
                {
                    topRightItems[j].SetValue(item);
                    break;
                }
            }
        }
        bagLeftJudge();
    }
    /// <summary>
    /// Free space is open cells minus occupied pack indexes. For example, 60 open and 57 used leave
    /// 3, so 4 incoming items trigger the no-space tip. The returned canDo is true on every path.
    /// </summary>
    public bool bagLeftJudge()
    {
        bool canDo = true;
        int aimNum = 0;
        foreach (var item in topRightItems)
        {
            if (item.bagItem != null)
            {
                aimNum++;
            }
        }
        long bagLeft = PlayerManager.bagPacks.bagOpenCount - PlayerManager.bagPacks.BagItemPackIndexs.Count;
        if (aimNum > bagLeft)
        {
            UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetSystemErrorMsg((int)SCAddItemErrorcode.NotFreeSpace), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
        }
        return canDo;
    }
    /// <summary>
    /// Uses only the first entry of msg.rmv and clears the matching opponent slot; bag icons are
    /// untouched.
    /// </summary>
    public void rmvOppoItem(NetSocket.Request.s2c_trade_rmv_itm msg)
    {
        for (int i = 0; i < topRightItems.Length; i++)
        {
            if (topRightItems[i].bagItem == null)
            {
                continue;
            }
            if (msg.rmv[0].id == topRightItems[i].bagItem.info.id)
            {
                topRightItems[i].SetValue(null);
                break;
            }
        }
    }
    /// <summary>
    /// Name of TradePid from the remote player list, or an empty string when that player is not
    /// listed.
    /// </summary>
    public string GetOppName()
    {
        foreach (KeyValuePair<uint, RemotePlayerInfo> kp in RemotePlayerManager.Instance.RemotePlayerInfos)
        {
            if (kp.Value.cid == TradePid)
            {
                return kp.Value.name;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// Stores the opponent's lock, switches the status text, shows the mask while locked and
    /// re-evaluates the trade button.
    /// </summary>
    public void refreshTradeMask(bool isLock)
    {
        isOpppLock = isLock;
        lockState.text = isOpppLock ? SystemManager.database.GetLanguagePark("lan_panel", "trade11") : SystemManager.database.GetLanguagePark("lan_panel", "trade1");
        lockMask.SetActive(isOpppLock);
        refreshTradeBtnState();
    }
    public void refreshTrade()
    {
    }
    
    /// <summary>
    /// Empties all 100 bag cells; idList is kept.
    /// </summary>
    void ClearBagItems()
    {
        for (int i = 0; i < 100; i++)
        {
        bagItems[i].SetValue(null);
        }
    }
   /// <summary>
   /// Empties the bag cells and both sets of ten offer slots.
   /// </summary>
   void ClearAllItems()
    {
        ClearBagItems();
        for (int i = 0; i < 10; i++)
        {
        topRightItems[i].SetValue(null);
        preTradeItems[i].SetValue(null);
        }
    }
    /// <summary>
    /// Cancels the trade with the server, then drops gray tracking and slot contents before hiding.
    /// </summary>
    public void OnCloseTrade()
    {
        GameDataManager.tradeData.cancel_trade();
        idList.Clear();
        ClearAllItems();
        ShowPad(false);
    }

    /// <summary>
    /// Hides the panel and keeps all trade state.
    /// </summary>
    public void OnCloseTradeForTip()
    {
        ShowPad(false);
    }
    /// <summary>
    /// Clears local trade state and hides the panel without sending a cancel.
    /// </summary>
    public void OnCloseTradePanel()
    {
        idList.Clear();
        ClearAllItems();
        ShowPad(false);
    }
	#endregion

	/// <summary>
	/// Shows or hides the pad; when showing, it closes the split dialog and activates exactly one
	/// of the three views. In the Trade case initTradeState runs before isFirstOpen is cleared, so
	/// the first open skips the toggle reset.
	/// </summary>
	public void ShowPanel(bool show, trade_panel_type type = trade_panel_type.Trade)
    {
        ShowPad(show);
        if (show)
        {
            splitObj.SetActive(false);
            switch (type)
            {
				case trade_panel_type.Apply:
					{
						seeTip.SetActive (false);
						tradeApply.SetActive (true);
						trade.SetActive (false);
					}
					break;
				case trade_panel_type.Trade:
					{
                        seeTip.SetActive(false);
                        tradeApply.SetActive(false);
                        trade.SetActive(true);
                        initTradeState();
                        isFirstOpen = false;
                    }
                    break;
                case trade_panel_type.SeeTip:
                    {
                        seeName.text = GetOppName();
                        seeTip.SetActive(true);
                        tradeApply.SetActive(false);
                        trade.SetActive(false);
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Index-based label texts; seeTipInfo needs at least five entries.
    /// </summary>
    void InitseeTipInfo()
    {
        seeTipInfo[0].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab93");
        seeTipInfo[1].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab94");
        seeTipInfo[2].text = SystemManager.database.GetLanguagePark("buddy", "funcNameTradeRequest");
        seeTipInfo[3].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab87");
        seeTipInfo[4].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab90");
    }
    void InitbagInfo()
    {
        // bagInfo and leftLab entries 0 to 3 share the keys "bagpanellab0" to "bagpanellab3";
        // bagInfo needs nine entries.
        for (int i = 0; i < 4; i++)
        {
            bagInfo[i].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab" + i);
            leftLab[i].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab" + i);
        }
        bagInfo[4].text = SystemManager.database.GetLanguagePark("buddy", "funcNameTradeRequest");
        bagInfo[5].text = SystemManager.database.GetLanguagePark("chat", "text_me");
        bagInfo[6].text = SystemManager.database.GetLanguagePark("newpanel", "lock");
        bagInfo[7].text = SystemManager.database.GetLanguagePark("buddy", "funcNameTradeRequest");
        bagInfo[8].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab8");
    }
    void InititemCancelLabel()
    {
        itemCancelLabel[0].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab39");
        itemCancelLabel[1].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab21");
    }
    void InittardeApplyInfo()
    {
        tardeApplyInfo[0].text = SystemManager.database.GetLanguagePark("bagpanel", "bagpanellab40");
        tardeApplyInfo[1].text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_team_14");
        tardeApplyInfo[2].text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab78");
        tardeApplyInfo[3].text = SystemManager.database.GetLanguagePark("lan_panel", "npc2");
    }


	#region splitItem
	/// <summary>
	/// Asks the item system to split splitNum off the stack with that id.
	/// </summary>
	public void sendSplitItem(uint id, uint splitNum)
	{
        GameDataManager.itemData.split_item(id, splitNum);
	}
    /// <summary>
    /// Choosing the whole stack skips splitting and offers the stack itself; otherwise a split
    /// request is sent and the dialog stays open. With cnt 5, choosing 5 offers all five, while
    /// choosing 2 requests a split.
    /// </summary>
    public void split()
    {
        if (currentSplitNum == splitItem.bagItem.info.cnt)
        {
            sendSplitAllItem();
        }
        else
        {
            sendSplitItem(splitItem.bagItem.info.id, currentSplitNum);
        }
    }
    /// <summary>
    /// Counts up, capped at the stack size; the field and the sound update only when the value
    /// changes.
    /// </summary>
    public void addSplitNum()
    {
        if (currentSplitNum < splitItem.bagItem.info.cnt)
        {
            currentSplitNum++;
            splitNumInput.value = currentSplitNum.ToString();
            playClickMuscic();
        }

    }
    /// <summary>
    /// Counts down, never below 1.
    /// </summary>
    public void decSplitNum()
    {
        if (currentSplitNum > 1)
        {
            currentSplitNum--;
            splitNumInput.value = currentSplitNum.ToString();
            playClickMuscic();
        }
    }
    /// <summary>
    /// Resets the amount to 1 so the next split starts there, then hides the dialog.
    /// </summary>
    public void CloseSplitObj()
    {
        currentSplitNum = 1;
        splitNumInput.value = "1";
        splitObj.SetActive(false);
        playClickMuscic();
    }
    /// <summary>
    /// Closes the dialog first; splitItem still holds the item, so its id can then be offered.
    /// </summary>
    public void sendSplitAllItem()
    {
        CloseSplitObj();
        sendSplitItemToTrade(splitItem.bagItem.info.id);
        
    }

	void playClickMuscic()
	{
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1",false,true);
	}
	#endregion

    #region inputMoney

	/// <summary>
	/// Opens the gold entry panel and refreshes its two label texts.
	/// </summary>
	public void oppenInputGold()
	{

		goldInputPanel.SetActive(true);
        moneyName[0].text = SystemManager.database.GetLanguagePark("newpanel", "inputGold");
        moneyName[1].text = SystemManager.database.GetLanguagePark("UIMBCheck", "ok");
		playClickMuscic();
	}
	/// <summary>
	/// Clears the entry back to "0" and hides the panel; addSelfTrade also calls this when gold is
	/// confirmed.
	/// </summary>
	public void CloseInputGoldPanel()
	{
		playerGoldInput.value = "0";
		goldInputPanel.SetActive(false);
		playClickMuscic();
	}

	/// <summary>
	/// Sends only the newly entered amount; addSelfTrade adds it to goldUint when the server echoes
	/// it.
	/// </summary>
	public void OnClickSureGold()
	{
		if (!judge(playerGoldInput.value))
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade6"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			playerGoldInput.value = "0";
			return;
		}

		// judge guarantees digits only; a string too large for uint fails to parse and is
		// refused.
		uint tempGold;
		bool parsed = uint.TryParse(playerGoldInput.value, out tempGold);
		// This checks the new amount plus the gold already offered against current gold, e.g. 300
		// offered plus 800 typed exceeds 1000. Amounts whose unsigned sum would wrap are refused.
		if (!parsed || tempGold > uint.MaxValue - goldUint || tempGold + goldUint > PlayerManager.characterInfo.gold)
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade7"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			playerGoldInput.value = "0";
			return;
		}
        
        GameDataManager.tradeData.trade_add_itm(tempGold);
		playClickMuscic();

	}

	/// <summary>
	/// Non-digit text only shows a tip. A value above current gold, or one too large to parse, is
	/// replaced by the last valid value: with 1000 gold and 250 last accepted, typing 1200 shows
	/// 250.
	/// </summary>
	public void JudgeGoldIsValid()
	{
		if (!judge(playerGoldInput.value))
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade6"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			return;
		}

		uint inputGold;
		if (!uint.TryParse(playerGoldInput.value, out inputGold) || inputGold > PlayerManager.characterInfo.gold)
		{
			playerGoldInput.value = lastPlayerInputGold.ToString();
			return;
		}
		lastPlayerInputGold = inputGold;
	}
	/// <summary>
	/// Sends the amount in myGoldPut once it passes the digits-only and uint parse checks; failing
	/// either resets the field to 0.
	/// </summary>
	public void inputTradeGold()
	{
		uint tempGold;
		if (!judge(myGoldPut.value ) || !uint.TryParse(myGoldPut.value, out tempGold))
		{
			UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("lan_panel", "trade6"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			myGoldPut.value = "0";
			return;
		}
        GameDataManager.tradeData.trade_add_itm(tempGold);

	}
	/// <summary>
	/// True only for a non-empty string made entirely of ASCII digits: "007" passes, while "-1" and
	/// "1.5" fail.
	/// </summary>
	bool judge(string str)
	{
		if (str == string.Empty)
		{
			return false;
		}
		for (int i = 0; i < str.Length; ++i)
		{
			char c = str[i];
			if (c < '0' || c > '9')
			{
				return false;
			}
		}
		return true;
	}
	#endregion
}
