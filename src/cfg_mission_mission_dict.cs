/*
 * An int-keyed SerializableDictionary of cfg_mission_mission rows whose constructor only calls an
 * optional static hook.
 */
using System;
using UnityEngine;

[Serializable]
public class cfg_mission_mission_dict : SerializableDictionary<int, cfg_mission_mission>
{

	private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

	public cfg_mission_mission_dict()
	{
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor(this);
		}
	}
}
