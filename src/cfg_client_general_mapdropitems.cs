/*
 * Has the same shape as the other map holders, a tp and a map list. It also declares map_item, the
 * tpid and rank pair nested inside each map entry.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_mapdropitems {
	public int tp;
	public List< cfg_client_general_map > map;
	public cfg_client_general_mapdropitems() {
		map = new List< cfg_client_general_map >();
	}
}
[System.Serializable]
public class cfg_client_general_map_item {
	public int tpid;
	public int rank;
	public cfg_client_general_map_item() {
	}
}
