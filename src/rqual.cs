/// <summary>
/// Tracks the qual of an id together with its failcnt and freecnt counters.
/// </summary>
public class rqual
{
	public uint id;
	public uint qual;
	public uint failcnt;
	public uint freecnt;
}
