/*
 * Serializable skill book record holding integer settings, an icon string set to empty, and a
 * bk_lvl dictionary from int keys to cfg_skill_bk_lvl records that the constructor creates empty.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
public class cfg_skill_skill_book
{
	public cfg_skill_skill_book()
	{
		this.icon = string.Empty;
		this.bk_lvl = new cfg_skill_bk_lvl_dict();
	}

	public int bk_type;

	public string icon;

	public int carr_lvl;

	public int bkid;

	public int learn_bk_lvl;

	public cfg_skill_bk_lvl_dict bk_lvl;

	public int skill_carr_lvl;

	public int camp_id;

	public int learn_level;

	public int skill_carr_type;

	public int carr_id;

	public int amp_id;
}
