/*
 * Serializable record whose att is a single cfg_general_att instance rather than a list, plus the
 * ints id and tp and a cfg_general_eqpchk list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_ware_eqp_act
{
	public cfg_general_att att = new cfg_general_att();
	public int id;
	public int tp;
	public List<cfg_general_eqpchk> eqpchk = new List<cfg_general_eqpchk>();
}
