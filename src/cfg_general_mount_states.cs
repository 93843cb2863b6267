[System.Serializable]
public partial class cfg_general_mount_states_dict : SerializableDictionary<int, cfg_general_mount_states>
{
}

[System.Serializable]
public partial class cfg_general_mount_states {
	/// <summary>
	/// Has the same fields, in the same order, as cfg_general_state, yet is a separate type, so
	/// values do not convert between the two implicitly.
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
