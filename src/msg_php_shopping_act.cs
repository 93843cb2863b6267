/*
 * Holds an id, a tmchk reference and an itm list of msg_php_itm_arr.
 */
using System.Collections.Generic;


public class msg_php_shopping_act
{
	public uint id;
	public List<msg_php_itm_arr> itm;
	public msg_php_tmchk tmchk;
}
