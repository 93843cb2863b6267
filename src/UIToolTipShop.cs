/*
 * Drives a purchase tooltip: Show(temp, true) runs SetPanel, which stores the TempShop, looks up
 * the item's config, then calls setBuyItemFixInfo to work out the unit price, purchase cap and
 * display name for the buyType before filling the labels. The quantity in count is then changed by
 * the add, minus, max and input handlers, and each of them refreshes the total through SetPrice.
 * OnClickBuy hands off to buyItems, which sends a request chosen by buyType. Only the "shop" type
 * checks the balance first, through checkYbEnough, which can raise needRecharge for the follow-up
 * dialog. Fields persist between opens, and Show(temp, false) resets only count.
 */
using UnityEngine;
using System;
using Cross;
using XLua;

public class UIToolTipShop : MonoBehaviour
{	
	public UILabel ItemName;
	public UILabel itemdesc;
	public UILabel Price;
	public UIInput num;
	public UILabel moneytypetxt;
	public UISprite moneytype;
    public GuiBagItem item;
    public UILabel BtnDesc;
	
	[Header("读表")]
	public UILabel uilab1;
	public UILabel uilab2;
	public UILabel uilab3;
	public UILabel titleLab;
	public UIScrollView itemscrollview;

	/// <summary>
	/// Quantity currently chosen; SetPrice shows it multiplied by _buyitemPrice, and buyItems sends
	/// it with the request.
	/// </summary>
	uint count = 1u;
	int percost = 0;

	protected bool _isFirstOpenBuyitem = true;
	/// <summary>
	/// Derived quantity; in the pShopSpace branch it becomes the starting count.
	/// </summary>
	protected uint _buyitemNum = 1 ;
	/// <summary>
	/// Upper bound for count used by OnClickAdd, OnClickAddMax and OnInputChange; setBuyItemFixInfo
	/// overwrites it in most branches but leaves it untouched in some.
	/// </summary>
	protected uint _buyitemMax = 99;
	public TempShop _buyitemData = new TempShop();
	protected string _buyitemName;
	protected uint _buyitemPrice;
	protected string _buyItemType;
	/// <summary>
	/// Multiplier applied only to "shop" purchases: count 3 with coefficient 10 sends 30 to
	/// BuyItemNormal.
	/// </summary>
	private uint CntCoefficient = 1;

	/// <summary>
	/// Config for _buyitemData.tpid, looked up in SetPanel; it can be null, so every read below
	/// checks it, except the default case in getMoneyNum.
	/// </summary>
	private cfg_var_base itemConf = null;
	

	void Start()
	{
		
	}

	void Awake()
	{
		// Static captions are filled once when the component wakes, so repeated Show calls do not
		// reload them.
		uilab1.text = SystemManager.database.GetLanguagePark("tipshop","tipshoplab0");
		uilab2.text = SystemManager.database.GetLanguagePark("tipshop","tipshoplab1");
		uilab3.text = SystemManager.database.GetLanguagePark("tipshop","tipshoplab3");
		this.titleLab.text = SystemManager.database.GetLanguagePark("marketbuy","marketbuylab0");
	}

	public void Show(TempShop temp,bool isShow)
	{
		// Hiding goes through Clear, so the next open starts with count 1 unless temp.cnt says
		// otherwise.
		if(isShow)
			SetPanel(temp);
		else
		{
			Clear();
			this.gameObject.SetActive(false);
		}
	}

    /// <summary>
    /// Reset at the start of buyItems and set only by checkYbEnough when the yb balance is short;
    /// buyItems reads it afterwards to pick the recharge dialog.
    /// </summary>
    private bool needRecharge;
	void SetPanel(TempShop temp)
	{
		if(temp == null) return;

		// A cnt of 0 is written back to the TempShop as 1, so the data kept in _buyitemData never
		// carries a zero quantity.
		if(temp.cnt == 0)
		{
			count = 1;
			temp.cnt = 1;
		}else
		{
			count = temp.cnt;
		}
		CntCoefficient = temp.CntCoefficient;

		_buyitemData = temp;

        if (!string.IsNullOrEmpty(temp.btnDesc))
        {
            BtnDesc.text = temp.btnDesc;
        }
        else
        {
            BtnDesc.text = SystemManager.database.GetLanguagePark("tipshop", "tipshoplab2");
        }
			
		// Resolved before setBuyItemFixInfo because getItemPrice and the "mul" caps read itemConf.
		itemConf = CfgDatabase.svrItemConfig.get_item_conf(_buyitemData.tpid);

		// Must run before SetCount and SetPrice: it sets _buyitemPrice and, for pShopSpace,
		// replaces count.
		setBuyItemFixInfo();
		item.SetValue((int)_buyitemData.tpid, BagItemType.Generic,null, _buyitemData.closeCallback);
		
		SetName();
		SetDesc();
		SetCount();
		SetPrice();
		this.gameObject.SetActive(true);

		// Refits the description collider after SetDesc has changed the text and the panel is
		// active.
		itemdesc.ResizeCollider();

		if(this.itemscrollview != null)
		{
			// Scrolls the description back to its start, because the same panel is reused between
			// items.
			itemscrollview.SetDragAmount(0, 0, false);
		}
	}

	/// <summary>
	/// Chooses the unit price, the cap and the name by buyType string; an unknown buyType changes
	/// none of them and keeps the previous values.
	/// </summary>
	protected void setBuyItemFixInfo()
	{
		uint tempMax = 0;
		string tempBtn = string.Empty;
		if(_buyitemData.buyType == "packageSpace")
		{
			// Price per bag slot comes from general config; the cap is the remaining slots, so a
			// limit of 100 with 60 opened allows 40.
			_buyitemPrice = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("pkg_space_yb");

            tempMax = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("max_pkg_space"); ;

            if (tempMax > PlayerManager.bagPacks.bagOpenCount)
			{
				_buyitemMax = tempMax - PlayerManager.bagPacks.bagOpenCount;
			}


			// 购买1格
			_buyitemName = SystemManager.database.GetLanguagePark("LGUIItemImpl", "getGrid");
		}else if(_buyitemData.buyType == "warehouseSpace")
		{
			_buyitemPrice = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("repo_space_yb");

            tempMax = CfgDatabase.svrGeneralConfig.get_game_general_data_uint("max_repo_space"); 
            
            // As with the other space types, _buyitemMax keeps its earlier value when slots are
            // already at or above the cap.
            if (tempMax > GameDataManager.itemData._repo_maxi)
            {
                _buyitemMax = tempMax - GameDataManager.itemData._repo_maxi;
            }
			_buyitemName = SystemManager.database.GetLanguagePark("LGUIItemImpl", "getGrid");
		}else if(_buyitemData.buyType == "pShopSpace")
		{
            // The private-shop slot price and the slot limit come from auction entry 0.
            cfg_general_auc tempPShopInfo = CfgDatabase.svrGeneralConfig.GetAucInfo(0);

            _buyitemPrice = (uint)tempPShopInfo.buy_space_yb;
            tempMax = (uint)tempPShopInfo.max_space;

            uint pshopCnt = GameDataManager.itemData.pshop_get_grid();

            if (tempMax > pshopCnt)
			{
                _buyitemMax = tempMax - pshopCnt;
			}
            // Starts the quantity so that buying fills up to the clicked slot: limit 20, 12 owned
            // and index 14 give a cap of 8 and a count of 15 - 12 = 3.
            _buyitemNum = (uint)(_buyitemData.index + 1) - pshopCnt;

            if (_buyitemNum > _buyitemMax)
            {
                _buyitemNum = _buyitemMax;
            }
            count = _buyitemNum;
			_buyitemName = SystemManager.database.GetLanguagePark("LGUIItemImpl", "getPShopGrid");
		}else if (_buyitemData.buyType == "items")
		{
			// A preset quantity is kept, and a missing one counts as 1.
			if(_buyitemData.cnt > 0)
			{
				_buyitemNum = _buyitemData.cnt;
			}else
			{
				_buyitemNum = 1;
			}

			_buyitemName = SystemManager.database.GetLanguagePark("itemname", _buyitemData.tpid.ToString());
			_buyitemPrice = getItemPrice();

			if(_buyitemData.mktp > 0)
			{
				if(_buyitemData.mktp == 3)
				{
					// For mktp 3 the cap is the server-sent "remaincnt" rather than a value
					// derived from the balance.
					_buyitemMax = (uint)_buyitemData.buydata["remaincnt"];
				}else if(itemConf != null && itemConf.ContainsKey("mul"))
				{
						// 根据当前携带货币更新数量
						if(_buyitemData.mktp == 1)
						{
							// Integer division gives how many units the balance affords: 250 yb at
							// price 60 allows 4.
							_buyitemMax = PlayerManager.characterInfo.yb / _buyitemPrice;
						}else if (_buyitemData.mktp == 7)
						{
							_buyitemMax = PlayerManager.characterInfo.bndyb / _buyitemPrice;
						}
						// The config "mul" value is a hard per-purchase ceiling above the
						// affordable amount.
						if(_buyitemMax  > itemConf.GetInt("mul"))
						{
							_buyitemMax = (uint)itemConf.GetInt("mul");
						}

						// uint.MaxValue is treated as "no remaining limit"; any other value caps
						// the amount when it is at or below the current cap.
						uint leftCanBuy = (uint)GameDataManager.playerFunData.GetItemLeftCanBuyCnt(_buyitemData, (int)_buyitemData.mktp);
						if( leftCanBuy != uint.MaxValue && _buyitemMax >= leftCanBuy)
						{
							_buyitemMax = leftCanBuy;
						}

						// The cap is unsigned, so this only catches 0, and it keeps at least one
						// unit selectable.
						if(_buyitemMax <= 0) _buyitemMax = 1;
				}
            }
            else if (_buyitemData.usegold)
            {
                // Gold purchases cap by the gold balance, with the same "mul" ceiling and floor of
                // 1.
                _buyitemMax = PlayerManager.characterInfo.gold / _buyitemPrice;
                if (itemConf != null && _buyitemMax > itemConf.GetInt("mul"))
                {
                    _buyitemMax = (uint)itemConf.GetInt("mul");
                }

                if (_buyitemMax <= 0) _buyitemMax = 1;
            }
			else
			{
				_buyitemMax = 1;
			}
		}else if(_buyitemData.buyType == "shop")
		{
			_buyitemName = SystemManager.database.GetLanguagePark("itemname", _buyitemData.tpid.ToString());
			// A positive realPrice from the caller overrides the price looked up from config or
			// buydata.
			_buyitemPrice = _buyitemData.realPrice > 0?_buyitemData.realPrice : getItemPrice();
			
			// 根据当前携带货币更新数量
			if(_buyitemPrice == 0)
			{
				_buyitemMax = 1u;
			}else if(_buyitemData.mktp == 1)
			{
				_buyitemMax = PlayerManager.characterInfo.yb / _buyitemPrice;
			}else if (_buyitemData.mktp == 7)
			{
				_buyitemMax = PlayerManager.characterInfo.bndyb / _buyitemPrice;
			}else if (_buyitemData.mktp == 3)
			{
				_buyitemMax = (uint)(PlayerManager.characterInfo.hexp / _buyitemPrice);
			}else if (_buyitemData.mktp == 8)
			{
				_buyitemMax = (uint)(PlayerManager.characterInfo.shoppt / _buyitemPrice);
			}else if (_buyitemData.mktp == 9)
			{
				_buyitemMax = (uint)(PlayerManager.characterInfo.lotexpt / _buyitemPrice);
			}

			uint leftCanBuy = (uint)GameDataManager.playerFunData.GetItemLeftCanBuyCnt(_buyitemData, (int)_buyitemData.mktp);
			if(leftCanBuy != uint.MaxValue && _buyitemMax >= leftCanBuy)
			{
				_buyitemMax = leftCanBuy;
			}

			if(_buyitemMax <= 0) _buyitemMax = 1u;

		}
	}

	/// <summary>
	/// Returns the unit price from the first matching source, in this order: buydata yb while
	/// cntleft &gt; 0, a discounted config yb, the currency-specific price for mktp 8, 7, 9 or 3,
	/// then config yb, then config gold; if none applies the price is 0.
	/// </summary>
	protected uint getItemPrice()
	{
		uint price = 0;
		if(_buyitemData.buydata != null && _buyitemData.buydata["cntleft"]._uint > 0)
		{
			price = (uint)_buyitemData.buydata["yb"];
		}else if(_buyitemData.buydata != null && _buyitemData.buydata.ContainsKey("discnt") && _buyitemData.mktp != 7 && _buyitemData.mktp != 8 && _buyitemData.mktp != 9)
		{
			if(itemConf != null )
			{
				// Config yb multiplied by the integer discnt factor: 50 yb with discnt 2 gives
				// 100.
				price = (uint)itemConf.GetInt("yb") * _buyitemData.buydata["discnt"]._uint;
				if(price > 0 && price < 1) price = 1;
			}
            // Stamps the item id into buydata alongside the discounted price.
            if (_buyitemData.buydata)
            {
                _buyitemData.buydata["tpid"] = _buyitemData.tpid;
            }
		}else if (_buyitemData.mktp == 8)
		{
			price = (uint)_buyitemData.buydata["shoppt"];
		}else if (_buyitemData.mktp == 7)
		{
			if(_buyitemData.buydata == null)
			{
                // For mktp 7 and 3 without buydata, the price falls back to the market config
                // entry for the item; if there is none, the price stays 0.
                cfg_market_bndsell bndSell = CfgDatabase.svrMarketConfig.get_market_bnd_by_tpid((int)_buyitemData.tpid);
                if (bndSell != null)
                {
                    price = (uint)bndSell.bndyb;
                }
			}else
			{
				price = (uint)_buyitemData.buydata["bndyb"];
			}
			
		}else if(_buyitemData.mktp == 9)
		{
			price = (uint)_buyitemData.buydata["lotexpt"];
		}else if(_buyitemData.mktp == 3)
		{
			if(_buyitemData.buydata == null)
			{
                cfg_market_hsell hSell = CfgDatabase.svrMarketConfig.get_market_hexp_by_tpid((int)_buyitemData.tpid);
                if (hSell != null)
                {
                    price = (uint)hSell.honer;
                }
			}else
			{
				price = (uint)_buyitemData.buydata["honer"];
			}
		}
		else if(itemConf != null && itemConf.ContainsKey("yb") && itemConf.GetInt("yb") > 0)
		{
			price = (uint)(itemConf.GetInt("yb"));
		}
		else if(itemConf != null && itemConf.ContainsKey("gold") && itemConf.GetInt("gold") > 0)
		{
		    price = (uint)(itemConf.GetInt("gold"));
		}
		return price;
	}

	public void OnInputChange()
	{
		// Clamps the typed quantity into 1.._buyitemMax and writes the clamped text back: with a
		// cap of 8, typing 20 shows 8 and typing 0 shows 1.
		if(UIInput.current.value.ToInt() <= 0)
		{
			UIInput.current.value = "1";
		}

		if(UIInput.current.value.ToInt() > _buyitemMax)
		{
			UIInput.current.value = _buyitemMax.ToString();
		}

		count = UIInput.current.value.ToUint();
		SetPrice();
	}


	void SetName()
	{
		ItemName.text = SystemManager.database.GetLanguagePark("itemname", _buyitemData.tpid.ToString());
	}

	void SetDesc()
	{
        if (itemConf != null)
        {
            // Literal backslash-n sequences in the generated description become real line breaks.
            itemdesc.text = UIUtility.createItemDescData(itemConf, null).Replace("\\n", Environment.NewLine);
        }

	}



	/// <summary>
	/// Currency icon and caption follow mktp 7, 1 and 3; every other mktp, including 8 and 9, shows
	/// the copper icon. The total is unit price times count, so 60 × 3 shows 180.
	/// </summary>
	void SetPrice()
	{
		if(this._buyitemData.mktp == 7)
		{
			this.moneytype.spriteName = "绑元";
			this.moneytypetxt.text = SystemManager.database.GetLanguagePark("itemname", "desc_1610");
		}else if (this._buyitemData.mktp == 1)
		{
			this.moneytype.spriteName = "元宝";
			this.moneytypetxt.text = SystemManager.database.GetLanguagePark("itemname", "desc_1611");
		}else if (this._buyitemData.mktp == 3)
		{
			this.moneytype.spriteName = "荣誉";
			this.moneytypetxt.text = SystemManager.database.GetLanguagePark("newpanel", "tool44");
		}
		else
		{
			this.moneytype.spriteName = "铜钱";
			this.moneytypetxt.text = SystemManager.database.GetLanguagePark("itemname", "453");
		}


		Price.text = (_buyitemPrice * count).ToString();
	}

	void SetCount()
	{
		num.value = count.ToString();
	}

	public void OnClickAdd()
	{
		// Stops at the cap; the click sound still plays when nothing changes.
		if(count < _buyitemMax)
        {
			count++;
			SetCount();
			SetPrice();
		}

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}

	public void OnClickAddMax()
	{
		count = _buyitemMax;
		SetCount();
		SetPrice();

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}

	public void OnClickMinus()
	{
		// Never goes below 1, and the sound plays only when the value actually drops.
		if(count > 1)
		{
			count--;
			SetCount();
			SetPrice();

            GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		}
	}

	public void OnClickBuy()
	{
		// On this map, buying is refused: the tooltip closes and a notice is shown instead of
		// sending any request.
		if(MapManager.Instance.currentId == 820) {
			closeBuyitem();
			var noBuyItem = SystemManager.database.GetLanguagePark("crosswar", "no_buyitem");
			UIToolTipManager.Instance.ShowDialogTip(noBuyItem, null, null, false);
			return;
		}

        buyItems();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
		// Hides the secondary shop pad after buyItems has finished.
		UIToolTipManager.Instance.ShowShopSecondPad(false, null);
	}

	public void Submit()
	{

		// If num.value does not parse as a uint, the method returns early, leaving the previous
		// count and labels as they were.
		try 
		{
			count = Convert.ToUInt32(num.value);
		}
		catch(Exception e)
		{
			return;
		}
		SetCount();
		SetPrice();
	}


	public void closeBuyitem()
	{
        // Hiding tooltips also re-shows the death tip when its bolDeal flag is set.
        UIToolTipManager.Instance.SetToolTipsHide();
	    if (true == UIToolTipManager.Instance.ToolDeathTip.bolDeal)
	    {
	        UIToolTipManager.Instance.ToolDeathTip.Show(true);
	    }
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1");
	}

	void Clear()
	{
		count = 1u;
	}

	/// <summary>
	/// Sends the purchase for the current buyType with count. The space types reuse mod_pkg_spc
	/// with 0 for bag, 1 for warehouse and 2 for private shop. Only "shop" re-reads the price and
	/// checks funds before sending.
	/// </summary>
	protected void buyItems()
	{
        bool showChagelq = false;
		needRecharge = false;
		if(_buyitemData.buyType == "items")
		{
			PlayerManager.bagPacks.inBusinessBuyitem(_buyitemData.tpid, count);
        }else if(_buyitemData.buyType == "packageSpace")
		{
			PlayerManager.bagPacks.mod_pkg_spc(count, 0);
        }else if(_buyitemData.buyType == "warehouseSpace")
		{
			PlayerManager.bagPacks.mod_pkg_spc(count, 1);
		}else if(_buyitemData.buyType == "pShopSpace")
		{
			PlayerManager.bagPacks.mod_pkg_spc(count, 2);
        }else if(_buyitemData.buyType == "shop")
		{
			_buyitemName = SystemManager.database.GetLanguagePark("itemname", _buyitemData.tpid.ToString());
			_buyitemPrice = _buyitemData.realPrice > 0?_buyitemData.realPrice : getItemPrice();

			// The total is computed as unsigned and then cast to int so that it can be compared
			// with the int balances in checkYbEnough.
			int totalPrice = (int)(_buyitemPrice * count);
			if(checkYbEnough(totalPrice, (int)_buyitemData.mktp))
			{
				PlayerManager.bagPacks.BuyItemNormal(0, _buyitemData.tpid, count * CntCoefficient, _buyitemData.mktp, _buyitemData.gift_cid);
			}

            // These shortage messages run whether or not the purchase was sent, and each one
            // applies only to its own mktp.
            if(PlayerManager.characterInfo.bndyb < totalPrice && _buyitemData.mktp == 7)
            {
                showChagelq = true;
				
				var noEnough = SystemManager.database.GetLanguagePark("firstcharge", "notenoughlq");
				UIToolTipManager.Instance.ShowPopTipMessage(noEnough,PopTipMsgType.SYSMSG_TYPE_MIDMSG);
            }

			if(PlayerManager.characterInfo.lotexpt < totalPrice && _buyitemData.mktp == 9)
			{
				var noEnough = SystemManager.database.GetLanguagePark("lottery", "noenough_score");
				UIToolTipManager.Instance.ShowPopTipMessage(noEnough,PopTipMsgType.SYSMSG_TYPE_MIDMSG);

			}

			if(PlayerManager.characterInfo.hexp < totalPrice && _buyitemData.mktp == 3)
			{
				var noEnough = SystemManager.database.GetLanguagePark("crosswar", "noenough_hexp");
				UIToolTipManager.Instance.ShowPopTipMessage(noEnough,PopTipMsgType.SYSMSG_TYPE_MIDMSG);
			}

		}
		// The bound-currency shortfall takes priority: it closes the tooltip and offers to reopen
		// this panel as a "shop" purchase of item 151 with mktp 1, and skips the recharge dialog.
		if(showChagelq)
        {
            closeBuyitem();

            UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "tool45"), () =>
            {
                TempShop shop = new TempShop();
                shop.buyType = "shop";
                shop.npcid = 0;
                shop.usegold = false;
                shop.gift_cid = -1;
                shop.cnt = 1;
                shop.buydata = null;
                shop.tpid = 151;
                shop.mktp = 1;
                UIToolTipManager.Instance.ShowShopSecondPad(true, shop);
            });
            return;
        }
		// Set by checkYbEnough during this call; this path opens the shop pad on toggle 2.
		if(needRecharge)
		{
			closeBuyitem();
			var noEnough = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");

			UIToolTipManager.Instance.ShowDialogTip(noEnough, () =>
			{
				GUIManager.PadShop.SetCurrentToggle(2);
				GUIManager.PadShop.ShowPad(true);
			});
			return;
		}

		closeBuyitem();
	}



	/// <summary>
	/// mktp 7, 8, 9 and 3 compare their own balance with no side effects. Any other mktp compares
	/// yb and, on a shortfall, sets needRecharge and shows the recharge dialog, so 100 yb against a
	/// cost of 180 returns false.
	/// </summary>
	public bool checkYbEnough(int yb, int mktp = 0)
	{
		if(mktp == 7)
		{
			int bndyb = (int)PlayerManager.characterInfo.bndyb;
			return bndyb >= yb;
		}else if(mktp == 8)
		{
			int pt = PlayerManager.characterInfo.shoppt;
			return pt >= yb;
		}else if(mktp == 9)
		{
			int lotexpt = PlayerManager.characterInfo.lotexpt;
			return lotexpt >= yb;
		}else if(mktp == 3)
		{
			int hexp = PlayerManager.characterInfo.hexp;
			return hexp >= yb;
		}

		if(PlayerManager.characterInfo.yb < yb)
		{
			needRecharge = true;
			var noEnough = SystemManager.database.GetLanguagePark("firstcharge", "notenoughmoney");
			UIToolTipManager.Instance.ShowDialogTip(noEnough, () =>
			{
				GUIManager.PadShop.SetCurrentToggle(2);
				GUIManager.PadShop.ShowPad(true);
			});
			return false;
		}
		return true;
	}

	/// <summary>
	/// mktp 7 returns the bound-currency market price for the item (0 if it has none); every other
	/// mktp returns config yb.
	/// </summary>
	public int getMoneyNum(int mktp)
	{
		int money_num = 0;
		cfg_market_bndsell_dict bndsell_items = CfgDatabase.svrMarketConfig.get_bndsell_items();
	    cfg_market_bndsell bnd;
	    bndsell_items.TryGetValue((int)_buyitemData.tpid, out bnd);
		switch(mktp)
		{
		case 7:
		        if (bnd != null)
                    money_num = bnd.bndyb;
				break;
		default:
				money_num = itemConf.GetInt("yb");
				break;
		}	
		return money_num;
	}
}
