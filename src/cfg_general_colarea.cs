[System.Serializable]
public partial class cfg_general_colarea_dict : SerializableDictionary<int, cfg_general_colarea>
{
}

[System.Serializable]
public partial class cfg_general_colarea {
	public int y;
	public int x;
	public int collect_tar;
	/// <summary>
	/// An item reference held as an int; the record does not resolve it to an item object.
	/// </summary>
	public int itmid;
	public int id;
	public int width;
	public int height;
	public int mid;
}
