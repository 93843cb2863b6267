/*
 * Holds itm and eqp lists of msg_php_itm, both null until assigned, in the same shape as
 * msg_php_awd.
 */
using System.Collections.Generic;


public class msg_php_boss_drop
{
	public List<msg_php_itm> itm;
	public List<msg_php_itm> eqp;
}
