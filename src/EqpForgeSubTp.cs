namespace NetSocket.Request
{
	/// <summary>
	/// The sub-types (tp) of c2s_eqp_forge that the forge screens send: 11 opens a stone slot
	/// (it carries stn_idx), 15 recovers the attached soul (it carries nothing more) and 29
	/// strengthens a worn position (it carries pos and costtp).
	/// </summary>
	public enum EqpForgeSubTp
	{
		OPEN = 11,
		RECOVER = 15,
		STRENGTHEN = 29
	}
}
