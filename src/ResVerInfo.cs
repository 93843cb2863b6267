/// <summary>
/// The versions of the server's resources and config tables, as s2c_ret_ver reads them. The
/// config loaders store each table's version when it has loaded.
/// </summary>
public class ResVerInfo
{
	public uint sver;
	public uint rpcver;
	public uint tilver;
	public uint mpver;
	public uint npcver;
	public uint monver;
	public uint mitmver;
	public uint sklver;
	public uint itmver;
	public uint lver;
	public uint meriver;
	public uint misver;
	public uint petver;
	public uint lvlver;
	public uint mktver;
	public uint genver;
}
