/*
 * Declares a config row of seven int fields and an int-keyed SerializableDictionary that holds
 * such rows.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_market_clan_dict : SerializableDictionary<int, cfg_market_clan>
{

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_clan_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}

[Serializable]
public class cfg_market_clan
{
	public int daycanbuy;
	public int idx;
	public int bnd;
	public int clang;
	public int clanlvl;
	public int item_id;
	public int tpid;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_clan()
	{
		if (_c__Hotfix0_ctor != null)
		{
			// The optional static hook runs first; the assignments after it reset all seven fields
			// to -22222 whatever it wrote.
			_c__Hotfix0_ctor(this);
		}
		daycanbuy=-22222;
		idx=-22222;
		bnd=-22222;
		clang=-22222;
		clanlvl=-22222;
		item_id=-22222;
		tpid=-22222;
	}
}
