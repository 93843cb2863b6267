/*
 * Serializable record with no fields, kept as entries in the s_states list of cfg_skill_state.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_s_states
{
	public cfg_skill_s_states()
	{
	}
}
