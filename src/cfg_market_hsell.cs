/*
 * Declares a config row of five int fields and an int-keyed SerializableDictionary of those rows.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_market_hsell_dict : SerializableDictionary<int, cfg_market_hsell>
{

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_hsell_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}

[Serializable]
public class cfg_market_hsell
{
	public int honer;
	public int idx;
	public int bnd;
	public int daycanbuy;
	public int item_id;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_hsell()
	{
		if (_c__Hotfix0_ctor != null)
		{
			// Runs before the defaults, so values the hook writes to these five fields are
			// overwritten with -22222.
			_c__Hotfix0_ctor(this);
		}
		honer=-22222;
		idx=-22222;
		bnd=-22222;
		daycanbuy=-22222;
		item_id=-22222;
	}
}
