/// <summary>
/// Cooldown entry pairing an id with its cd value.
/// </summary>
public class misskil_cds
{
	public uint id;
	public uint cd;
}
