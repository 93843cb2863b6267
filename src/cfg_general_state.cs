[System.Serializable]
public partial class cfg_general_state {
	/// <summary>
	/// Plain int fields only; cfg_general_mount_states repeats this layout as its own type.
	/// </summary>
	public int state_par;
	public int def;
	public int rate;
	public int state_tm;
	public int tar_state;
	public int cd;
	public int atk;
	public int exclusion_tp;
	public int add_trigger;
}
