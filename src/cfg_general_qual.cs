[System.Serializable]
public partial class cfg_general_qual_dict : SerializableDictionary<int, cfg_general_qual>
{
}

[System.Serializable]
public partial class cfg_general_qual {
	/// <summary>
	/// Each quality row carries its own level dictionary, separate from the mount's lvl dictionary.
	/// </summary>
	public cfg_general_lvl_dict lvl = new cfg_general_lvl_dict();
	public int mid;
	public int val;
}
