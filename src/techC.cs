/// <summary>
/// Clan technology id and its level.
/// </summary>
public class techC {
	public uint id;	//技能id
	public uint lvl;	//技能等级
}
