[System.Serializable]
public partial class cfg_general_clan_tech_lvl_dict : SerializableDictionary<int, cfg_general_clan_tech_lvl>
{
}

[System.Serializable]
public partial class cfg_general_clan_tech_lvl {
	public int costper;
	public int affper;
	/// <summary>
	/// Stored inside the row as well as being a dictionary key; nothing here keeps the two equal.
	/// </summary>
	public int lvl;
	public int clanlvl;
}
