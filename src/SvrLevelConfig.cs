/// <summary>
/// The server's "level" config table (do.php get_conf&amp;name=level), read into _svrConfig.
/// </summary>
public class SvrLevelConfig : SvrConfigBase
{
	public void LoadLevelConfig(byte[] data)
	{
		LoadTree(data);
	}
}
