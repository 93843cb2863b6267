/*
 * Serializable record of five int fields: exp_mul, tp, pt_tpid, pt_cnt and vip.
 */
using System;

[Serializable]
public class cfg_general_ofl_exp
{
	public int exp_mul;
	public int tp;
	public int pt_tpid;
	public int pt_cnt;
	public int vip;
}
