/*
 * An award dictionary plus rank ints and getawd_chk rows, stored per int key; nothing checks that
 * rnk_begin is at most rnk_end.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_finawds_dict : SerializableDictionary<int, cfg_general_finawds>
{
}

[System.Serializable]
public partial class cfg_general_finawds {
	public cfg_general_awd_dict awd = new cfg_general_awd_dict();
	public int bcast;
	public int rnk_begin;
	public int rnk_end;
	public int rnk;
	public List<cfg_general_getawd_chk> getawd_chk = new List<cfg_general_getawd_chk>();
}
