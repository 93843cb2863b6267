/*
 * Serializable record of two strings and three integers; the constructor sets both strings to
 * empty rather than null, and cfg_skill_skill keeps a list of these.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_jump
{
	public cfg_skill_jump()
	{
		this.endaction = string.Empty;
		this.jumping = string.Empty;
	}

	public string endaction;

	public int up;

	public int seff;

	public string jumping;

	public int end_eff;
}
