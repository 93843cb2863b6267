/*
 * Serializable map configuration: the root holds a tp value and a list of map entries. Each map
 * entry carries positions, display strings and nested mon and map_item lists, and each mon holds
 * its own coordinates, an eff string and an int list mid.
 */
using System;
using System.Collections.Generic;
using XLua;

[System.Serializable]
public class cfg_client_general_buildIndex {
	public int tp;
	public List< cfg_client_general_map > map;
	public cfg_client_general_buildIndex() {
		map = new List< cfg_client_general_map >();
	}
}
[System.Serializable]
public class cfg_client_general_map {
	public int mapid;
	public List< cfg_client_general_mon > mon;
	public int mid;
	public int x;
	public int y;
	public string img;
	public int id;
	public List< cfg_client_general_map_item > item;
	public int randpos;
	public int goto_;
	public string color;
	public int size;
	public int changeX;
	public int changeY;
	/// <summary>
	/// Strings start as string.Empty and lists start empty, leaving every int field at 0.
	/// </summary>
	public cfg_client_general_map() {
		mon = new List< cfg_client_general_mon >();
		img = string.Empty;
		item = new List< cfg_client_general_map_item >();
		color = string.Empty;
	}
}
[System.Serializable]
public class cfg_client_general_mon {
	public int idx;
	public int x;
	public int y;
	public int id;
	public int achiveid;
	public int octOri;
	public string eff;
	public List< int > mid;
	public cfg_client_general_mon() {
		eff = string.Empty;
		mid = new List< int >();
	}
}
