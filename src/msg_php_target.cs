/*
 * Holds tid and maxply with attchk and awd lists, both null until assigned.
 */
using System.Collections.Generic;


public class msg_php_target
{
	public uint tid;
	public uint maxply;
	public List<msg_php_attchk> attchk;
	public List<msg_php_awdact_awd> awd;
}
