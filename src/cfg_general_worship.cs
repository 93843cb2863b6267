[System.Serializable]
public partial class cfg_general_worship {
	public int logcnt;
	public int godachive;
	/// <summary>
	/// Int-keyed ws rows, each of which carries a list of level rows.
	/// </summary>
	public cfg_general_ws_dict ws = new cfg_general_ws_dict();
}
