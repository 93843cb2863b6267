/*
 * Serializable record of four ints and a cfg_general_exp_tp_dict created at construction.
 */
using System;

[Serializable]
public class cfg_general_get_undo_exp
{
	public int free_per;
	public int yb_per;
	public int max_day;
	public cfg_general_exp_tp_dict exp_tp = new cfg_general_exp_tp_dict();
	public int start_day;
}
