namespace NetSocket.Request
{
	/// <summary>
	/// The super forge screen's name for the kinds of c2s_eqp_modify (eqp_modify_type): 1 raises
	/// the equipment a level.
	/// </summary>
	public enum Army_Eqp_Modify
	{
		ARMY_EQ_UPDATE = eqp_modify_type.eqp_mod_levup
	}
}
