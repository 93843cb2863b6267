/*
 * Serializable lottery configuration: the root has a tp value, a list of ltr groups and a list of
 * showTip pairs of id and tpid. Each ltr group holds a list of items with tpid, rank and broadcast
 * ints. All lists start empty, so nested loops over a new object run zero times.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_lottery {
	public int tp;
	public List< cfg_client_general_ltr > ltr;
	public List< cfg_client_general_showTip > showTip;
	public cfg_client_general_lottery() {
		ltr = new List< cfg_client_general_ltr >();
		showTip = new List< cfg_client_general_showTip >();
	}
}
[System.Serializable]
public class cfg_client_general_ltr {
	public List< cfg_client_general_ltr_item > item;
	public cfg_client_general_ltr() {
		item = new List< cfg_client_general_ltr_item >();
	}
}
[System.Serializable]
public class cfg_client_general_ltr_item {
	public int tpid;
	public int rank;
	public int broadcast;
	public cfg_client_general_ltr_item() {
	}
}
[System.Serializable]
public class cfg_client_general_showTip {
	public int id;
	public int tpid;
	public cfg_client_general_showTip() {
	}
}
