/// <summary>
/// A record of id, tm and an awd flag, with no constructor logic.
/// </summary>
public class msg_ach
{
	public uint id;
	public uint tm;
	public bool awd;
}
