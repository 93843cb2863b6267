/*
 * Serializable pair of integers, cirang and maxi, nested as trang in each cfg_skill_lv.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_trang
{
	public cfg_skill_trang()
	{
	}

	public int cirang;

	public int maxi;
}
