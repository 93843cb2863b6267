[System.Serializable]
public partial class cfg_general_getawd_chk {
	/// <summary>
	/// A single int, which is the only field of this check record.
	/// </summary>
	public int rnkv;
}
