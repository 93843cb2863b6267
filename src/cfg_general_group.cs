/*
 * Serializable record of the ints oltm and gid and a cfg_general_itm list that starts empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_group
{
	public int oltm;
	public int gid;
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
}
