/*
 * Serializable record of eight int fields: id, map, tm, max_rang and the st_x, st_y, to_x, to_y
 * coordinates.
 */
using System;

[Serializable]
public class cfg_general_cross_collision
{
	public int id;
	public int to_y;
	public int to_x;
	public int st_y;
	public int max_rang;
	public int map;
	public int tm;
	public int st_x;
}
