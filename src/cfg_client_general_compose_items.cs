/*
 * Serializable compose-item configuration. Each root entry has an id, a name and lists of info
 * entries and cfg_attchk_base checks. Each info entry has its own checks plus itemchk pairs of
 * tpid and cnt.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_compose_items {
	public int id;
	public string name;
	public List< cfg_client_general_compose_items_info > info;
	public List< cfg_attchk_base > attchk;
	public cfg_client_general_compose_items() {
		name = string.Empty;
		info = new List< cfg_client_general_compose_items_info >();
		attchk = new List< cfg_attchk_base >();
	}
}
[System.Serializable]
public class cfg_client_general_compose_items_info {
	public int itemid;
	public string name;
	public int recipe;
	public int type;
	public bool multi;
	public string desc;
	public int bestshow;
	public List< cfg_attchk_base > attchk;
	public int merge_type;
	public List< cfg_client_general_itemchk > itemchk;
	public cfg_client_general_compose_items_info() {
		name = string.Empty;
		// type starts at -22222 rather than 0, unlike the other int fields in this class.
		type = -22222;
		desc = string.Empty;
		attchk = new List< cfg_attchk_base >();
		itemchk = new List< cfg_client_general_itemchk >();
	}
}
[System.Serializable]
public class cfg_client_general_itemchk {
	public int tpid;
	public int cnt;
	public cfg_client_general_itemchk() {
	}
}
