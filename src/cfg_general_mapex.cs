[System.Serializable]
public partial class cfg_general_mapex_dict : SerializableDictionary<int, cfg_general_mapex>
{
}

[System.Serializable]
public partial class cfg_general_mapex {
	/// <summary>
	/// Int-keyed areas for this map entry, each one a cfg_general_colarea row.
	/// </summary>
	public cfg_general_colarea_dict colarea = new cfg_general_colarea_dict();
	public int id;
}
