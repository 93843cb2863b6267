/// <summary>
/// The server's "items" config table (do.php get_conf&amp;name=items), read into _svrConfig.
/// </summary>
public class SvrItemsConfig : SvrConfigBase
{
	public void LoadItemConfig(byte[] data)
	{
		LoadTree(data);
	}
}
