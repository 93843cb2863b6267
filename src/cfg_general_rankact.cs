/*
 * A ranking entry keyed by int that holds encourage_awd rows, a finawds dictionary, a cfg_tmchk,
 * record_chk rows and the tp and maxrec ints; it holds data only.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_rankact_dict : SerializableDictionary<int, cfg_general_rankact>
{
}

[System.Serializable]
public partial class cfg_general_rankact {
	public List<cfg_general_encourage_awd> encourage_awd = new List<cfg_general_encourage_awd>();
	public int tp;
	public cfg_general_finawds_dict finawds = new cfg_general_finawds_dict();
	public int id;
	public int maxrec;
	public cfg_tmchk tmchk = new cfg_tmchk();
	public List<cfg_general_record_chk> record_chk = new List<cfg_general_record_chk>();
}
