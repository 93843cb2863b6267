using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The server's market table (market): the shop's goods by kind.
/// </summary>
[Serializable]
public class DatabaseMarket : MonoBehaviour
{
	public cfg_market_root data;
	public DatabaseMarket()
	{
		data = new cfg_market_root();
	}

	public cfg_market_sell_dict get_sell_items()
	{
		return data.sell;
	}

	public List<cfg_market_hot> get_hot_items()
	{
		return data.hot;
	}

	public List<cfg_market_lottery> get_lottery_items()
	{
		return data.lottery;
	}

	public cfg_market_clan_dict get_clan_items()
	{
		return data.clan;
	}

	public cfg_market_bndsell_dict get_bndsell_items()
	{
		return data.bndsell;
	}

	public cfg_market_tmgx_sell_dict get_tmgx_sell_items()
	{
		return data.tmgx_sell;
	}

	public cfg_market_hsell_dict get_hexpShop_items()
	{
		return data.hsell;
	}

	public cfg_market_sell get_market_sellitem_by_tpid(int tpid)
	{
		return data.sell.ValueList.Find(s => s.item_id == tpid);
	}

	public cfg_market_bndsell get_market_bnd_by_tpid(int tpid)
	{
		return data.bndsell.ValueList.Find(s => s.item_id == tpid);
	}

	public cfg_market_hsell get_market_hexp_by_tpid(int tpid)
	{
		return data.hsell.ValueList.Find(s => s.item_id == tpid);
	}

	/// <summary>
	/// The markets that sell the item, one bit each: 1 the ingot shop (sell), 8 the honour shop
	/// (hsell), 16 the bound-ingot shop (bndsell); 16 alone means it is bought with bound ingots only.
	/// </summary>
	public int IsMultiType(int tpid)
	{
		int tp = 0;
		if (get_market_sellitem_by_tpid(tpid) != null)
			tp |= 1;
		if (get_market_hexp_by_tpid(tpid) != null)
			tp |= 8;
		if (get_market_bnd_by_tpid(tpid) != null)
			tp |= 16;
		return tp;
	}
}
