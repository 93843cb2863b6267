[System.Serializable]
public partial class cfg_general_att_pkmisrate {
	public string name = string.Empty;
	/// <summary>
	/// A float value, unlike cfg_general_att_misrate, whose val is an int.
	/// </summary>
	public float val;
}
