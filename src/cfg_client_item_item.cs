/*
 * Plain serializable data record; cfg_root_base's reflection walkers descend into its two lists,
 * and ObjToVariant exports them element by element.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_client_item_item
{
	public int tpid;
	public bool canSearch;
	public int star360;
	public List<cfg_client_item_show3D> show3D = new List<cfg_client_item_show3D>();
	public int fhtag;
	public int star;
	public int flvlemt;
	public int addition;
	public bool showTips;
	public int grade;
	public List<cfg_client_item_show_stn> show_stn = new List<cfg_client_item_show_stn>();
	public int flvlmat;
	public int eff;
}
