/*
 * Serializable record that mixes int fields with an int-keyed cfg_general_edu_line_dict and with
 * cfg_attchk_base and cfg_general_slot lists, all created empty at construction.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_education
{
	public int bcast;
	public cfg_general_edu_line_dict edu_line = new cfg_general_edu_line_dict();
	public int id;
	public int edu_tp;
	public int edu_sub_tp;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public int skid;
	public List<cfg_general_slot> slot = new List<cfg_general_slot>();
}
