/// <summary>
/// A world boss and when it comes back (respawntm, server seconds); idx orders the list shown.
/// </summary>
public class boss_spawn
{
	public uint mid;
	public uint respawntm;
	public uint idx;
}
