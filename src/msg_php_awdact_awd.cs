/*
 * Holds awdid with attchk and itm lists, both null until assigned.
 */
using System.Collections.Generic;


public class msg_php_awdact_awd
{
	public uint awdid;
	public List<msg_php_attchk> attchk;
	public List<msg_php_itm> itm;
}
