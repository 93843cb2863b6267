/*
 * Builds the shop's item lists from market config and server data. initHome and initBndSell read
 * config rows as Cross.Variant and pass them through the same filters in order: attribute checks
 * against the character (getCarrItem), time windows (_check_tm) and a config list of hidden ids.
 * The bound list also gets reset-level filtering. Each surviving row becomes a ShopItmsInfo.
 * set_dbmkt_items takes the server list, sets the discount, filters it by attributes, sale window
 * and two config id lists, then sorts it by price. The filters return new collections rather than
 * changing their input, except filterRetlvl, which returns its input when no rule applies.
 */
using System.Collections.Generic;
using UnityEngine;

public class pad_shop
{
	private List<ShopItmsInfo> _sell_bdyb;

	private List<ShopItmsInfo> _hot_sell;

	private List<ShopItmsInfo> _dbmktItems;

	/// <summary>
	/// Discount factor, 1 when the server sends none; see set_dbmkt_items for how it is derived.
	/// </summary>
	private int _discnt;

	private int _ybNum;

	private int _bndybNum;

	private int _curRightPage;

	private int _maxRightPage;

	private int _rightPageCount;

	/// <summary>
	/// The server market list after every filter and the price sort; rebuilt on each
	/// set_dbmkt_items call.
	/// </summary>
	private List<ShopItmsInfo> _curShowDbmktItems;

	public pad_shop()
	{
		_sell_bdyb = new List<ShopItmsInfo>();
		_hot_sell = new List<ShopItmsInfo>();
		_dbmktItems = new List<ShopItmsInfo>();
		_discnt = 1;
		_curRightPage = 1;
		_rightPageCount = 3;
		_curShowDbmktItems = new List<ShopItmsInfo>();
	}

	public void initHome()
	{
		Cross.Variant hotItems = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_hot_items());
		Cross.Variant hotItem = new Cross.Variant();
		hotItems = getCarrItem(hotItems);
		hotItems = _check_tm(hotItems);
		hotItems = checkNotShowInShopItem(hotItems);
		for (int i = 0; i < hotItems.Count; i++)
		{
			hotItem = hotItems[i];
			// Rows with showPage 1 are listed as they stand. Any other row needs both an item
			// config and a market sell entry for its item_id, and the sell entry is what gets
			// listed.
			if (hotItem != null && hotItem.ContainsKey("showPage") && hotItem["showPage"]._int == 1)
			{
				hot_sell_add(hotItem);
				continue;
			}
			cfg_var_base itemConf = is_conf_ok(hotItem);
			cfg_market_sell marketSell = CfgDatabase.svrMarketConfig.get_market_sellitem_by_tpid(hotItem["item_id"]._int);
			if (itemConf != null && marketSell != null)
			{
				hot_sell_add(cfg_root_base.ObjToVariant(marketSell));
			}
		}
	}

	private void hot_sell_add(Cross.Variant bndObj)
	{
		ShopItmsInfo shopItmsInfo = new ShopItmsInfo();
		if (bndObj.ContainsKey("tpid"))
		{
			shopItmsInfo.tpid = bndObj["tpid"]._uint;
		}
		if (bndObj.ContainsKey("cntleft"))
		{
			shopItmsInfo.tpid = bndObj["cntleft"]._uint;
		}
		if (bndObj.ContainsKey("stm"))
		{
			shopItmsInfo.tpid = bndObj["stm"]._uint;
		}
		if (bndObj.ContainsKey("estm"))
		{
			shopItmsInfo.tpid = bndObj["estm"]._uint;
		}
		if (bndObj.ContainsKey("dstm"))
		{
			shopItmsInfo.tpid = bndObj["dstm"]._uint;
		}
		if (bndObj.ContainsKey("destm"))
		{
			shopItmsInfo.tpid = bndObj["destm"]._uint;
		}
		if (bndObj.ContainsKey("sl_stm"))
		{
			shopItmsInfo.tpid = bndObj["sl_stm"]._uint;
		}
		if (bndObj.ContainsKey("yb"))
		{
			shopItmsInfo.tpid = bndObj["yb"]._uint;
		}
		if (bndObj.ContainsKey("pcnt"))
		{
			shopItmsInfo.tpid = bndObj["pcnt"]._uint;
		}
		if (bndObj.ContainsKey("item_id"))
		{
			shopItmsInfo.tpid = bndObj["item_id"]._uint;
		}
		_hot_sell.Add(shopItmsInfo);
	}

	private void initBndSell()
	{
		Cross.Variant bndsellItems = cfg_root_base.ObjToVariant(CfgDatabase.svrMarketConfig.get_bndsell_items());
		// Adds the reset-level filter between the attribute and time filters, and skips the whole
		// list when the config gives null.
		if (bndsellItems != null)
		{
			Cross.Variant bndsellItem = new Cross.Variant();
			bndsellItems = getCarrItem(bndsellItems);
			bndsellItems = filterRetlvl(bndsellItems);
			bndsellItems = _check_tm(bndsellItems);
			bndsellItems = checkNotShowInShopItem(bndsellItems);
			for (int i = 0; i < bndsellItems.Count; i++)
			{
				bndsellItem = bndsellItems[i];
				if (bndsellItem != null)
				{
					sell_bdyb_add(bndsellItem);
				}
			}
		}
	}

	private void sell_bdyb_add(Cross.Variant bndObj)
	{
		ShopItmsInfo shopItmsInfo = new ShopItmsInfo();
		if (bndObj.ContainsKey("tpid"))
		{
			shopItmsInfo.tpid = bndObj["tpid"]._uint;
		}
		if (bndObj.ContainsKey("cntleft"))
		{
			shopItmsInfo.tpid = bndObj["cntleft"]._uint;
		}
		if (bndObj.ContainsKey("stm"))
		{
			shopItmsInfo.tpid = bndObj["stm"]._uint;
		}
		if (bndObj.ContainsKey("estm"))
		{
			shopItmsInfo.tpid = bndObj["estm"]._uint;
		}
		if (bndObj.ContainsKey("dstm"))
		{
			shopItmsInfo.tpid = bndObj["dstm"]._uint;
		}
		if (bndObj.ContainsKey("destm"))
		{
			shopItmsInfo.tpid = bndObj["destm"]._uint;
		}
		if (bndObj.ContainsKey("sl_stm"))
		{
			shopItmsInfo.tpid = bndObj["sl_stm"]._uint;
		}
		if (bndObj.ContainsKey("yb"))
		{
			shopItmsInfo.tpid = bndObj["yb"]._uint;
		}
		if (bndObj.ContainsKey("pcnt"))
		{
			shopItmsInfo.tpid = bndObj["pcnt"]._uint;
		}
		if (bndObj.ContainsKey("item_id"))
		{
			shopItmsInfo.tpid = bndObj["item_id"]._uint;
		}
		_sell_bdyb.Add(shopItmsInfo);
	}

	private Cross.Variant filterRetlvl(Cross.Variant arr)
	{
		int resetlvl = (int)PlayerManager.characterInfo.resetlvl;
		List<cfg_client_general_shopFilter> itemsByResetlvl = CfgDatabase.clientGeneralConfig.GetItemsByResetlvl(resetlvl);
		Cross.Variant result = new Cross.Variant();
		// With no rule for this reset level, the input is returned as is. Otherwise a row is
		// dropped when its id (tpid first, else item_id, else 0) appears in any rule's items.
		// Example: rules [101,102] and [205] drop ids 102 and 205 and keep 300.
		if (itemsByResetlvl.Count > 0)
		{
			for (int i = 0; i < arr.Count; i++)
			{
				Cross.Variant good = arr[i];
				int itemId = 0;
				if (good.ContainsKey("tpid"))
				{
					itemId = good["tpid"]._int;
				}
				else if (good.ContainsKey("item_id"))
				{
					itemId = good["item_id"]._int;
				}
				bool listed = false;
				for (int j = 0; j < itemsByResetlvl.Count; j++)
				{
					List<int> items = itemsByResetlvl[j].items;
					listed = items.Contains(itemId);
					if (listed)
					{
						break;
					}
				}
				if (!listed)
				{
					result.pushBack(good);
				}
			}
		}
		else
		{
			result = arr;
		}
		return result;
	}

	private cfg_var_base is_conf_ok(Cross.Variant sellobj)
	{
		if (sellobj == null)
		{
			return null;
		}
		// Reads item_id without a key check. A row is rejected when it has no item config or sets
		// show to 0.
		int tpid = sellobj["item_id"]._int;
		cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf((uint)tpid);
		if (itemConf == null || sellobj.ContainsKey("show") && sellobj["show"]._int == 0)
		{
			return null;
		}
		return itemConf;
	}

	private Cross.Variant getCarrItem(Cross.Variant items)
	{
		Cross.Variant result = new Cross.Variant();
		// Dictionary-shaped input is walked through its int-keyed values and array input by index;
		// any other shape yields an empty result.
		if (items.isDct)
		{
			using (List<Cross.Variant>.Enumerator enumerator = items._intDct.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Cross.Variant current = enumerator.Current;
					bool attOk = true;
					uint id = 0u;
					if (current.ContainsKey("tpid"))
					{
						id = current["tpid"]._uint;
					}
					else if (current.ContainsKey("item_id"))
					{
						id = current["item_id"]._uint;
					}
					cfg_var_base cfg = CfgDatabase.svrItemConfig.get_item_conf(id);
					if (cfg != null)
					{
						cfg_var_base itm = cfg;
						List<Cross.Variant> list = null;
						// A per-row attchk overrides the item config's attchk, and with neither
						// the row passes. Rows whose id has no item config are dropped.
						if (current.ContainsKey("attchk") && current["attchk"] != null)
						{
							list = current["attchk"]._arr;
						}
						if (list == null && itm.ContainsKey("attchk"))
						{
							list = cfg_root_base.ObjToVariant(itm.GetObj("attchk"))._arr;
						}
						if (list != null && !CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, list))
						{
							attOk = false;
						}
						if (attOk)
						{
							result.pushBack(current);
						}
					}
				}
				return result;
			}
		}
		if (items.isArr)
		{
			for (int i = 0; i < items.Count; i++)
			{
				bool attOk = true;
				uint id = 0u;
				if (items[i].ContainsKey("tpid"))
				{
					id = items[i]["tpid"]._uint;
				}
				else if (items[i].ContainsKey("item_id"))
				{
					id = items[i]["item_id"]._uint;
				}
				cfg_var_base cfg = CfgDatabase.svrItemConfig.get_item_conf(id);
				if (cfg == null)
				{
					continue;
				}
				cfg_var_base itm = cfg;
				List<Cross.Variant> list = null;
				if (items[i].ContainsKey("attchk") && items[i]["attchk"] != null)
				{
					list = items[i]["attchk"]._arr;
				}
				if (list == null && itm.ContainsKey("attchk"))
				{
					list = cfg_root_base.ObjToVariant(itm.GetObj("attchk"))._arr;
				}
				if (list != null && !CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, list))
				{
					attOk = false;
				}
				if (attOk)
				{
					result.pushBack(items[i]);
				}
			}
		}
		return result;
	}

	private Cross.Variant _check_tm(Cross.Variant arr)
	{
		Cross.Variant result = new Cross.Variant();
		long cur_server_tm = NetSocket.Connection.cur_server_tm;
		long firstracttmt = GameDataManager.activityData.firstracttmt;
		long combracttm = GameDataManager.activityData.combracttm;
		for (int i = 0; i < arr.Count; i++)
		{
			Cross.Variant good = arr[i];
			// Rows with a tmchk value are kept only if the converted check passes at the current
			// server time, and rows without the key are kept. A row whose tmchk key is present but
			// null matches neither branch and is dropped.
			if (good["tmchk"] != null)
			{
				Cross.Variant tmchks = APP.Instance.TransTmchks(good["tmchk"]);
				if (ConfigUtility.check_tm(cur_server_tm, tmchks, firstracttmt, combracttm))
				{
					result.pushBack(good);
				}
			}
			else if (!good.ContainsKey("tmchk"))
			{
				result.pushBack(good);
			}
		}
		return result;
	}

	private Cross.Variant checkNotShowInShopItem(Cross.Variant items)
	{
		Cross.Variant result = new Cross.Variant();
		List<int> hiddenIds = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("not_show_in_shop");
		for (int i = 0; i < items.Count; i++)
		{
			bool show = true;
			uint id = 0u;
			if (items[i].ContainsKey("tpid"))
			{
				id = items[i]["tpid"]._uint;
			}
			else if (items[i].ContainsKey("item_id"))
			{
				id = items[i]["item_id"]._uint;
			}
			for (int j = 0; j < hiddenIds.Count; j++)
			{
				// The uint id and the int list entry are both widened to long for the compare, so
				// a hidden id of 500 removes rows whose tpid or item_id is 500.
				if (id == hiddenIds[j])
				{
					show = false;
					break;
				}
			}
			if (show)
			{
				result.pushBack(items[i]);
			}
		}
		return result;
	}

	public void set_dbmkt_items(NetSocket.Request.s2c_get_dbmkt_itm_res data)
	{
		_dbmktItems = data.itms;
		// Reset to 1 first, so a reply without ybmkt never keeps an older discount. A server
		// discnt is multiplied by 0.01 and truncated: 0 gives 1, 250 gives 2 and 50 gives 0.
		set_discnt(1);
		if (data.ybmkt != null)
		{
			uint discnt = data.ybmkt.discnt;
			set_discnt((discnt <= 0) ? 1 : (int)(discnt * 0.01));
		}
		// Order of steps: attribute filter, sale-window split, the two id-list removals, then the
		// price sort, which sets the final order.
		_curShowDbmktItems = getCarrItem(_dbmktItems);
		_curShowDbmktItems = _get_show_arr(_curShowDbmktItems);
		_curShowDbmktItems = _checkHfRmItms(_curShowDbmktItems);
		_curShowDbmktItems = _checkBfRmItms(_curShowDbmktItems);
		_curShowDbmktItems.Sort(sortsellByPrice);
		onChangeRightPage(_curRightPage);
		_refreshAllDbmktItems();
	}

	private void onChangeRightPage(int page)
	{
	}

	private void _refreshAllDbmktItems()
	{
	}

	/// <summary>
	/// Items with no yb sort after priced items; priced items are ordered by yb, highest first.
	/// </summary>
	private int sortsellByPrice(ShopItmsInfo obj1, ShopItmsInfo obj2)
	{
		uint yb1 = 0u;
		uint yb2 = 0u;
		if (obj1.yb <= 0 && obj2.yb <= 0)
		{
			return 0;
		}
		if (obj1.yb <= 0)
		{
			return 1;
		}
		if (obj2.yb <= 0)
		{
			return -1;
		}
		yb1 = obj1.yb;
		yb2 = obj2.yb;
		if (yb1 < yb2)
		{
			return 1;
		}
		if (yb1 == yb2)
		{
			return 0;
		}
		return -1;
	}

	/// <summary>
	/// With isHF false, items whose id is in the hfdbmktbuy list are removed; with isHF true, only
	/// those are kept. Items without an item config are dropped either way. Example: with list [7]
	/// and ids 7 and 8, false keeps 8 and true keeps 7.
	/// </summary>
	protected List<ShopItmsInfo> _checkHfRmItms(List<ShopItmsInfo> items, bool isHF = false)
	{
		List<ShopItmsInfo> list = new List<ShopItmsInfo>();
		for (int i = 0; i < items.Count; i++)
		{
			uint id = 0u;
			// tpid is used when nonzero, otherwise item_id; with both zero the id is 0.
			if (items[i].tpid > 0)
			{
				id = items[i].tpid;
			}
			else if (items[i].item_id > 0)
			{
				id = items[i].item_id;
			}
			cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf(id);
			if (itemConf == null)
			{
				continue;
			}
			List<int> hfIds = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("hfdbmktbuy");
			if (isHF)
			{
				for (int j = 0; j < hfIds.Count; j++)
				{
					if (id == hfIds[j])
					{
						list.Add(items[i]);
						break;
					}
				}
				continue;
			}
			bool listed = false;
			for (int k = 0; k < hfIds.Count; k++)
			{
				if (id == hfIds[k])
				{
					listed = true;
					break;
				}
			}
			if (!listed)
			{
				list.Add(items[i]);
			}
		}
		return list;
	}

	/// <summary>
	/// Same rule as _checkHfRmItms, using the bfdbmktbuy list and isBF.
	/// </summary>
	protected List<ShopItmsInfo> _checkBfRmItms(List<ShopItmsInfo> items, bool isBF = false)
	{
		List<ShopItmsInfo> list = new List<ShopItmsInfo>();
		for (int i = 0; i < items.Count; i++)
		{
			uint id = 0u;
			if (items[i].tpid > 0)
			{
				id = items[i].tpid;
			}
			else if (items[i].item_id > 0)
			{
				id = items[i].item_id;
			}
			cfg_var_base itemConf = CfgDatabase.svrItemConfig.get_item_conf(id);
			if (itemConf == null)
			{
				continue;
			}
			List<int> bfIds = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("bfdbmktbuy");
			if (isBF)
			{
				for (int j = 0; j < bfIds.Count; j++)
				{
					if (id == bfIds[j])
					{
						list.Add(items[i]);
						break;
					}
				}
				continue;
			}
			bool listed = false;
			for (int k = 0; k < bfIds.Count; k++)
			{
				if (id == bfIds[k])
				{
					listed = true;
					break;
				}
			}
			if (!listed)
			{
				list.Add(items[i]);
			}
		}
		return list;
	}

	private List<ShopItmsInfo> _get_show_arr(List<ShopItmsInfo> hotarr)
	{
		List<ShopItmsInfo> shown = new List<ShopItmsInfo>();
		List<ShopItmsInfo> untimed = new List<ShopItmsInfo>();
		for (int i = 0; i < hotarr.Count; i++)
		{
			ShopItmsInfo shopItmsInfo = hotarr[i];
			if (shopItmsInfo.sl_stm > 0)
			{
				// Server time is divided by 1000 to compare with sl_stm. A timed item shows only
				// strictly inside its window: with sl_stm 1000 and sl_estm 600 it shows at 1200,
				// but not at 1000 or 1600. Items outside the window are dropped.
				long nowSec = NetSocket.Connection.cur_server_tm / 1000;
				if (shopItmsInfo.sl_stm < nowSec && shopItmsInfo.sl_stm + shopItmsInfo.sl_estm > nowSec)
				{
					shown.Add(shopItmsInfo);
				}
			}
			else
			{
				untimed.Add(shopItmsInfo);
			}
		}
		// Timed items come first, ordered by start time, followed by untimed items in input order.
		_sort_arr(shown);
		for (int j = 0; j < untimed.Count; j++)
		{
			shown.Add(untimed[j]);
		}
		return shown;
	}

	private void _sort_arr(List<ShopItmsInfo> arr)
	{
		if (arr.Count != 0)
		{
			// Sorts in place, ascending by sl_stm, comparing every pair.
			for (int i = 0; i < arr.Count - 1; i++)
			{
				for (int j = i + 1; j < arr.Count; j++)
				{
					var val = new ShopItmsInfo();
					if (arr[i].sl_stm > arr[j].sl_stm)
					{
						val = arr[i];
						arr[i] = arr[j];
						arr[j] = val;
					}
				}
			}
		}
	}

	private void set_discnt(int val)
	{
		_discnt = val;
	}

	public int GetDiscnt()
	{
		return _discnt;
	}

	public void setCurYb(int value)
	{
		_ybNum = value;
	}

	public void setCurBndyb(int value)
	{
		_bndybNum = value;
	}

	/// <summary>
	/// Unlike the Variant overload, only the item config's attchk is consulted, since these items
	/// carry no per-row override. Items whose id has no item config are dropped.
	/// </summary>
	private List<ShopItmsInfo> getCarrItem(List<ShopItmsInfo> items)
	{
		List<ShopItmsInfo> result = new List<ShopItmsInfo>();
		for (int i = 0; i < items.Count; i++)
		{
			bool attOk = true;
			uint id = 0u;
			if (items[i].tpid > 0)
			{
				id = items[i].tpid;
			}
			else if (items[i].item_id > 0)
			{
				id = items[i].item_id;
			}
			cfg_var_base cfg = CfgDatabase.svrItemConfig.get_item_conf(id);
			if (cfg != null)
			{
				List<Cross.Variant> arr = cfg_root_base.ObjToVariant(cfg.GetObj("attchk"))._arr;
				if (arr != null && !CfgDatabase.svrItemConfig.CheckItmAttNew(PlayerManager.characterInfo, arr))
				{
					attOk = false;
				}
				if (attOk)
				{
					result.Add(items[i]);
				}
			}
		}
		return result;
	}
}
