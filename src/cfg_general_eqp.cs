[System.Serializable]
public partial class cfg_general_eqp {
	public int id;
	/// <summary>
	/// Plain int fields only; nothing here bounds cnt or flvl.
	/// </summary>
	public int flvl;
	public int cnt;
	public int bnd;
}
