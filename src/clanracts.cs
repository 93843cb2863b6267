using System.Collections.Generic;

/// <summary>
/// A clan activity (s2c_get_ract_res): whether it is over, the clans ranked, and the awards taken.
/// </summary>
public struct clanracts
{
	public uint id;
	public bool over;
	public List<ranks> ranks;
	public List<uint> gotawd;
}
