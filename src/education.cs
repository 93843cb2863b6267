/// <summary>
/// Carries an id with its inheritance line, line level and expiry time.
/// </summary>
public class education{
	public uint id;
	public uint line;
	public uint line_lvl;
	public uint expire;//过期时间
}
