/*
 * Serializable world-map configuration holding a tp value plus a list of wm entries, each with an
 * img string and many int fields. Only img is set in the wm constructor, to string.Empty; all the
 * ints start at 0.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_worldmap {
	public int tp;
	public List< cfg_client_general_wm > wm;
	public cfg_client_general_worldmap() {
		wm = new List< cfg_client_general_wm >();
	}
}
[System.Serializable]
public class cfg_client_general_wm {
	public int mapid;
	public string img;
	public int x;
	public int y;
	public int tx;
	public int ty;
	public int lvl;
	public int group;
	public int showInMap;
	public int carrlvl;
	public int tx2;
	public int ty2;
	public int minlvl;
	public int maxlvl;
	public int mincarrlvl;
	public int maxcarrlvl;
	public cfg_client_general_wm() {
		img = string.Empty;
	}
}
