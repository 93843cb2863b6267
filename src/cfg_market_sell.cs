/*
 * A config row of seven int fields and a cfg_tmchk list; the constructor runs an optional static
 * hook, then resets every int field to -22222.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class cfg_market_sell
{
	public int page;
	public int idx;
	public int item_id;
	public int showeff;
	public int vip;
	public List<cfg_tmchk> tmchk;
	public int broadcast;
	public int shoppingact;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_sell()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		page=-22222;
		idx=-22222;
		item_id=-22222;
		showeff=-22222;
		vip=-22222;
		// Starts as an empty list rather than null.
		tmchk = new List<cfg_tmchk>();
		broadcast=-22222;
		shoppingact=-22222;
	}
}
