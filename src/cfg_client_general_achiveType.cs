/*
 * Plain serializable data holders for a camp-grouped achievement configuration. The root type
 * holds a list of camp entries. Each camp entry holds several child lists plus integer fields, and
 * an achive entry holds integer ids with npc and mon lists. Every constructor fills its list and
 * string fields with empty instances, so a freshly built object can be iterated without null
 * checks.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_achiveType {
	public List< cfg_client_general_camp > camp;
	public cfg_client_general_achiveType() {
		camp = new List< cfg_client_general_camp >();
	}
}
[System.Serializable]
public class cfg_client_general_camp {
	public int id;
	public List< cfg_client_general_achive > achive;
	public List< cfg_client_general_diff > diff;
	public int camp_id;
	public List< cfg_client_general_camp_carr > carr;
	public List< cfg_client_general_camp_item > item;
	public List< cfg_client_general_lvl > lvl;
	public int id1;
	public int id2;
	public List< cfg_client_general_sex > sex;
	/// <summary>
	/// Six child lists are created here, while the int fields stay at 0 until assigned.
	/// </summary>
	public cfg_client_general_camp() {
		achive = new List< cfg_client_general_achive >();
		diff = new List< cfg_client_general_diff >();
		carr = new List< cfg_client_general_camp_carr >();
		item = new List< cfg_client_general_camp_item >();
		lvl = new List< cfg_client_general_lvl >();
		sex = new List< cfg_client_general_sex >();
	}
}
[System.Serializable]
public class cfg_client_general_achive {
	public int tp;
	public List< int > id;
	public List< cfg_client_general_npc > npc;
	public List< cfg_client_general_mon > mon;
	public cfg_client_general_achive() {
		id = new List< int >();
		npc = new List< cfg_client_general_npc >();
		mon = new List< cfg_client_general_mon >();
	}
}
[System.Serializable]
public class cfg_client_general_achiveInfo {
	public int id;
	public string name;
	public string picname;
	public int x;
	public int y;
	public cfg_client_general_achiveInfo() {
		name = string.Empty;
		picname = string.Empty;
	}
}
