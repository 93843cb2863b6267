namespace NetSocket
{
	/// <summary>
	/// The kinds (tp) of c2s_clan_msg: 6 sends a new clan name (6 and 7 both carry a name; which
	/// one renames is a guess).
	/// </summary>
	public enum ClanOper
	{
		clan_msg_rename = 6
	}
}
