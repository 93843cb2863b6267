/*
 * Serializable record of four ints and an int-keyed cfg_general_group_dict created at
 * construction.
 */
using System;

[Serializable]
public class cfg_general_ol_award
{
	public int aid;
	public cfg_general_group_dict group = new cfg_general_group_dict();
	public int dalyreset;
	public int lvl_min;
	public int lvl_max;
}
