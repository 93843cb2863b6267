/// <summary>
/// The server's "mis" config table (do.php get_conf&amp;name=mis), read into _svrConfig.
/// </summary>
public class SvrMissionConfig : SvrConfigBase
{
	public void LoadMissionConfig(byte[] data)
	{
		LoadTree(data);
	}
}
