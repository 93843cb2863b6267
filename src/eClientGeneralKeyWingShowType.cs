/// <summary>
/// Where the wing reminder (the client table's notifyWing openid) sends the player to regain the
/// wings: the first charge, the copies, or the shop. The numbers are a guess in the order named.
/// </summary>
public enum eClientGeneralKeyWingShowType
{
	EWST_Shop_First = 1,
	EWST_Map_Copy = 2,
	EWST_Shop = 3
}
