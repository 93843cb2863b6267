/*
 * Same shape as cfg_general_recvawd: rnkbegin, rnkend and a cfg_general_itm list that starts
 * empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_sendawd
{
	public int rnkend;
	public int rnkbegin;
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
}
