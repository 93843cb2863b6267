[System.Serializable]
public partial class cfg_general_att_matk {
	/// <summary>
	/// Has the same name-plus-min/max shape as cfg_general_att_atk, but is kept as its own type.
	/// </summary>
	public string name = string.Empty;
	public int max;
	public int min;
}
