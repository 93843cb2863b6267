namespace NetSocket.Request
{
	/// <summary>
	/// The kinds (tp) of c2s_eqp_modify: 1 raises the equipment a level.
	/// </summary>
	public enum eqp_modify_type
	{
		eqp_mod_levup = 1
	}
}
