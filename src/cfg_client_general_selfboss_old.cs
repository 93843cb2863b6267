/*
 * Serializable list of boss entries shaped like the selfboss ones, except each boss has no
 * bossid2. Its checks also use the local cfg_client_general_attchk type instead of
 * cfg_attchk_base.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_selfboss_old {
	public List< cfg_client_general_boss > boss;
	public cfg_client_general_selfboss_old() {
		boss = new List< cfg_client_general_boss >();
	}
}
[System.Serializable]
public class cfg_client_general_boss {
	public int ltpid;
	public int bossid;
	public int level;
	public int mapid;
	public int image;
	public string boss_img;
	public List< cfg_client_general_attchk > attchk;
	public cfg_client_general_boss() {
		boss_img = string.Empty;
		attchk = new List< cfg_client_general_attchk >();
	}
}
[System.Serializable]
public class cfg_client_general_attchk {
	public string name;
	public int min;
	public int lvl;
	public int max;
	public int level;
	public int showcnt;
	public int equal;
	public int camp;
	public int itm;
	public int carrlvl;
	public int noblvl;
	public int cnt;
	public int val;
	public string fun;
	public int have;
	/// <summary>
	/// min, max and equal start at -22222 rather than 0, while the other ints start at 0 and the
	/// two strings start empty.
	/// </summary>
	public cfg_client_general_attchk() {
		name = string.Empty;
		min = -22222;
		max = -22222;
		equal = -22222;
		fun = string.Empty;
	}
}
