/*
 * Defines a config row of six int fields and a cfg_tmchk list, plus an int-keyed
 * SerializableDictionary of such rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class cfg_market_bndsell_dict : SerializableDictionary<int, cfg_market_bndsell>
{

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_bndsell_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}

[Serializable]
public class cfg_market_bndsell
{
	public int bndyb;
	public int page;
	public int idx;
	public int item_id;
	public int daycanbuy;
	public int showeff;
	public List<cfg_tmchk> tmchk;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_bndsell()
	{
		// The static hook, when set, sees the new row before the defaults below, so any int field
		// it sets is then overwritten with -22222.
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		bndyb=-22222;
		page=-22222;
		idx=-22222;
		item_id=-22222;
		daycanbuy=-22222;
		showeff=-22222;
		// tmchk starts as an empty list, not null.
		tmchk = new List<cfg_tmchk>();
	}
}
