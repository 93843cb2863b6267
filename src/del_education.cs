/// <summary>
/// An education line taken away (s2c_ply_msg): its id, line, line level and expiry time.
/// </summary>
public struct del_education
{
	public uint id;
	public uint line;
	public uint line_lvl;
	public uint expire;
}
