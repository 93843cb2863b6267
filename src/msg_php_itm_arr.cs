/*
 * Holds aid, idx and an arr list of msg_php_itm, null until assigned.
 */
using System.Collections.Generic;


public class msg_php_itm_arr
{
	public uint aid;
	public uint idx;
	public List<msg_php_itm> arr;
}
