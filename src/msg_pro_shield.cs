/// <summary>
/// Holds line, line_lvl and pt as unsigned values defaulting to 0.
/// </summary>
public class msg_pro_shield
{
	public uint line;
	public uint line_lvl;
	public uint pt;
}
