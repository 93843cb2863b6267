/// <summary>
/// The server's "market" config table (do.php get_conf&amp;name=market), read into _svrConfig.
/// </summary>
public class SvrMarketConfig : SvrConfigBase
{
	public void LoadMarketConfig(byte[] data)
	{
		LoadTree(data);
	}
}
