/*
 * Serializable record of the ints exp and id and a cfg_general_itm list that starts empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_office
{
	public int exp;
	public int id;
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
}
