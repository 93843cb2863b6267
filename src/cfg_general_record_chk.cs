[System.Serializable]
public partial class cfg_general_record_chk {
	/// <summary>
	/// A single int row, shaped like cfg_general_getawd_chk but a separate type.
	/// </summary>
	public int rnkv;
}
