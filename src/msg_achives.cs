/// <summary>
/// Pairs id with tm; there is no constructor, so both default to 0.
/// </summary>
public class msg_achives
{
	public uint id;
	public uint tm;
}
