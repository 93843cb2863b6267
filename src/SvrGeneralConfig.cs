/// <summary>
/// The server's "general" config table (do.php get_conf&amp;name=general), read into _svrConfig.
/// </summary>
public class SvrGeneralConfig : SvrConfigBase
{
	public void LoadGeneralConfig(byte[] data)
	{
		LoadTree(data);
	}
}
