/*
 * Serializable holder of a tp value and a list of the shared map entry type, which starts empty.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_mapautogame {
	public int tp;
	public List< cfg_client_general_map > map;
	public cfg_client_general_mapautogame() {
		map = new List< cfg_client_general_map >();
	}
}
