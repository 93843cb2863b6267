/*
 * Serializable pairing of a mapid with a list of the shared map entry type, which starts empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_levelMapMid {
	public int mapid;
	public List< cfg_client_general_map > map;
	public cfg_client_general_levelMapMid() {
		map = new List< cfg_client_general_map >();
	}
}
