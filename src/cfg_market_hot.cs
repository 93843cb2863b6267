/*
 * A one-field config row whose constructor runs an optional static hook, then sets item_id to
 * -22222.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_market_hot
{
	public int item_id;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_hot()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		item_id=-22222;
	}
}
