namespace NetSocket.Request
{
	/// <summary>
	/// The forge panel's names for the kinds (tp) of c2s_eqp_forge it sends (Army_ForgeType's):
	/// open a stone slot, recover the attached soul, and 29, strengthen a worn position (it
	/// carries pos and costtp).
	/// </summary>
	public enum EqpForgeSubTp
	{
		OPEN = Army_ForgeType.OPEN_SLOT,
		RECOVER = Army_ForgeType.ARMY_FORGE_FUHUN_RECOVER,
		STRENGTHEN = 29
	}
}
