namespace NetSocket.Request
{
	/// <summary>
	/// The kinds (tp) of c2s_eqp_forge, as its writebyte reads the fields each sends and the forge
	/// screens number them: 1 forge to a level, 2 add an extra attribute, 4 clear a remade
	/// attribute group, 5 activate the remade attributes, 6 swap in the excellent attributes,
	/// 7 flag an extra equipment (itmid), 8 shift onto another (targetid), 9 adhere, 10 remove the
	/// adhered stone, 11 open a stone slot (stn_idx), 12 transfer (cost items), 14 attach a soul,
	/// 15 recover the soul, 23 remake (double_item), 24 awaken.
	/// </summary>
	public enum Army_ForgeType
	{
		ARMY_FORGE_NORMAL = 1,
		ARMY_FORGE_EQP_ADD_ATT = 2,
		CLEAR_EQP_SUPER_FORGE_ATT = 4,
		ACTIVE_ATT380 = 5,
		VERIFY_EXATT = 6,
		ARMY_FORGE_FLAG_EXEQUIP = 7,
		ARMY_FORGE_SHIFT = 8,
		ARMY_FORGE_ADHERE = 9,
		ARMY_FORGE_ADHERE_DEL = 10,
		OPEN_SLOT = 11,
		TRANSFAR = 12,
		ARMY_FORGE_FUHUN = 14,
		ARMY_FORGE_FUHUN_RECOVER = 15,
		FORGE_EQP_SUPER_FORGE = 23,
		FORGE_EQP_AW = 24
	}
}
