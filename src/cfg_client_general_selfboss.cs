/*
 * Serializable list of boss entries, each with int ids, level, mapid and image, a boss_img string,
 * and a list of cfg_attchk_base checks. The constructor starts boss_img and the check list empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_selfboss {
	public List< cfg_client_general_selfboss_boss > boss;
	public cfg_client_general_selfboss() {
		boss = new List< cfg_client_general_selfboss_boss >();
	}
}
[System.Serializable]
public class cfg_client_general_selfboss_boss {
	public int ltpid;
	public int bossid;
	public int bossid2;
	public int level;
	public int mapid;
	public int image;
	public string boss_img;
	public List< cfg_attchk_base > attchk;
	public cfg_client_general_selfboss_boss() {
		boss_img = string.Empty;
		attchk = new List< cfg_attchk_base >();
	}
}
