/*
 * Declares a config row of five int fields and an int-keyed SerializableDictionary of such rows;
 * both constructors call an optional static hook.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_market_tmgx_sell_dict : SerializableDictionary<int, cfg_market_tmgx_sell>
{

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_tmgx_sell_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}

[Serializable]
public class cfg_market_tmgx_sell
{
	public int tmgx_pt;
	public int idx;
	public int bnd;
	public int broadcast;
	public int item_id;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_tmgx_sell()
	{
		if (_c__Hotfix0_ctor != null)
		{
			// The hook sees the row before its defaults; the five assignments below then overwrite
			// whatever it set.
			_c__Hotfix0_ctor(this);
		}
		tmgx_pt=-22222;
		idx=-22222;
		bnd=-22222;
		broadcast=-22222;
		item_id=-22222;
	}
}
