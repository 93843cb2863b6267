/*
 * Serializable record of three ints, a color string that starts as String.Empty, and the lists
 * att, itm and attchk, each starting empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_pet_breeder
{
	public List<cfg_general_att> att = new List<cfg_general_att>();
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
	public int lvl;
	public int pet_breeder_pt;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int bcast;
	public String color = String.Empty;
}
