/*
 * Holds an item list with a ccnt int, stored per int key in a dictionary.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_clogawd_dict : SerializableDictionary<int, cfg_general_clogawd>
{
}

[System.Serializable]
public partial class cfg_general_clogawd {
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
	public int ccnt;
}
