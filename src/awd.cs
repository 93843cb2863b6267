/// <summary>
/// Pairs an id with a quality value, used as the award part of mis_append.
/// </summary>
public class awd
{
	public uint id;
	public uint qual;
}
