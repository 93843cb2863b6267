/*
 * Serializable record holding int resetlvl and an int-keyed cfg_general_zoom_dict created at
 * construction.
 */
using System;

[Serializable]
public class cfg_general_attpt_roll
{
	public int resetlvl;
	public cfg_general_zoom_dict zoom = new cfg_general_zoom_dict();
}
