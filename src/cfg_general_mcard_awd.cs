/*
 * Serializable record of the int scnt and a cfg_general_itm list that starts empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_mcard_awd
{
	public int scnt;
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
}
