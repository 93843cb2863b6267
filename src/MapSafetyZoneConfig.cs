/*
 * Holds one safety-zone node row, a map id, node number and x/y floats, and exposes them combined
 * as a Vector2 position.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class MapSafetyZoneConfig  {
	[ColumnMappingAttribute("mapID")]
	public int mapid;
	[ColumnMappingAttribute("序号")]
	public int nodeid;
	[ColumnMappingAttribute("x坐标")]
	public float pos_x;
	[ColumnMappingAttribute("y坐标")]
	public float pos_y;

	public Vector2 pos {
		get {
			return new Vector2(pos_x, pos_y);
		}
	}
}
