/// <summary>
/// The server's "npcs" config table (do.php get_conf&amp;name=npcs), read into _svrConfig.
/// </summary>
public class SvrNpcConfig : SvrConfigBase
{
	public void LoadNPCConfig(byte[] data)
	{
		LoadTree(data);
	}
}
