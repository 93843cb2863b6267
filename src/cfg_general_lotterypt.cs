/*
 * An int-keyed dictionary of rows, each with a level, fetch_pt, a name and an item list.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_lotterypt_dict : SerializableDictionary<int, cfg_general_lotterypt>
{
}

[System.Serializable]
public partial class cfg_general_lotterypt {
	public int lvl;
	public int fetch_pt;
	public string name = string.Empty;
	public List<cfg_general_itm> itm = new List<cfg_general_itm>();
}
