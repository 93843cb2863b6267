/// <summary>
/// One atlas that PreLoadUIManager loads ahead: its name (lowercased once the load finishes) and
/// the atlas, null until then or when the load failed.
/// </summary>
public class PreDownloadAtlas
{
	public string Name;

	public UIAtlas atlas;
}
