/// <summary>
/// Id-and-quality pair used as the goal part of mis_append.
/// </summary>
public class goal
{
	public uint id;
	public uint qual;
}
