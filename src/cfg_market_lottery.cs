/*
 * A config row with six int fields, all set to -22222 by the constructor after its optional static
 * hook has run.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_market_lottery
{
	public int lotexpt;
	public int idx;
	public int item_id;
	public int sex;
	public int carr;
	public int camp;

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_market_lottery()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
		lotexpt=-22222;
		idx=-22222;
		item_id=-22222;
		sex=-22222;
		carr=-22222;
		camp=-22222;
	}
}
