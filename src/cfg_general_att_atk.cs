[System.Serializable]
public partial class cfg_general_att_atk {
	/// <summary>
	/// Holds a named min and max integer pair; nothing here enforces that min is at most max.
	/// </summary>
	public string name = string.Empty;
	public int max;
	public int min;
}
