[System.Serializable]
public partial class cfg_general_att_atkrate {
	public string name = string.Empty;
	/// <summary>
	/// A float, unlike the int val in the def, castspd and misrate records.
	/// </summary>
	public float val;
}
