/*
 * Plain serializable data record of integer and name settings plus a list of cfg_general_att
 * entries, with no behaviour of its own.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_aff {
	public int conqcon;
	public int gld;
	public string name = string.Empty;
	public int yb;
	public int fetchtm;
	public int add_per;
	public int cnt;
	public int clanmon;
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public int plyact;
	public int act_clang;
	public int stattm;
	public int per;
}
