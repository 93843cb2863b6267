/// <summary>
/// The server's "carr_lvl" config table (do.php get_conf&amp;name=carr_lvl), read into _svrConfig.
/// </summary>
public class SvrCarrLvlConfig : SvrConfigBase
{
	public void LoadCarrLvlConfig(byte[] data)
	{
		LoadTree(data);
	}
}
