[System.Serializable]
public partial class cfg_general_up {
	public int gld;
	public int yb;
	/// <summary>
	/// A plain int with no range check, like gld and yb.
	/// </summary>
	public int techproc;
}
