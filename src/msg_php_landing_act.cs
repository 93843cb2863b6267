/*
 * Holds id, day, awdid, can_get, a tmchk reference, and target and show_itm lists that are null
 * until assigned.
 */
using System.Collections.Generic;


public class msg_php_landing_act
{
	public uint id;
	public msg_php_tmchk tmchk;
	public List<msg_php_target> target;
	public uint day;
	public bool can_get;
	public List<msg_php_itm> show_itm;
	public uint awdid;
}
