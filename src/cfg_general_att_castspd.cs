[System.Serializable]
public partial class cfg_general_att_castspd {
	/// <summary>
	/// A name paired with one integer value, with no other behaviour.
	/// </summary>
	public string name = string.Empty;
	public int val;
}
