/*
 * Groups an award dictionary with a check list and the rnkv int.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_encourage_awd {
	public cfg_general_awd_dict awd = new cfg_general_awd_dict();
	public int rnkv;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
}
