/*
 * Serializable pair of integers, rang and speed, nested as jump in each cfg_skill_lv.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_lv_jump
{
	public cfg_skill_lv_jump()
	{
	}

	public int rang;

	public int speed;
}
