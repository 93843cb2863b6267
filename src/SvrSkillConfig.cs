/// <summary>
/// The server's "skils" config table (do.php get_conf&amp;name=skils), read into _svrConfig.
/// </summary>
public class SvrSkillConfig : SvrConfigBase
{
	public void LoadSkillConfig(byte[] data)
	{
		LoadTree(data);
	}
}
