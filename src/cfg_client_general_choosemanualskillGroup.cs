/*
 * The root object always builds its manualskill child, whose ids list starts empty, so
 * root.manualskill.ids can be read right after construction.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_root_skill {
	public cfg_client_general_manualskill manualskill;
	public cfg_client_general_root_skill() {
		manualskill = new cfg_client_general_manualskill();
	}
}
[System.Serializable]
public class cfg_client_general_manualskill {
	public List< int > ids;
	public cfg_client_general_manualskill() {
		ids = new List< int >();
	}
}
