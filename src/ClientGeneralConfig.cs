/// <summary>
/// The client's general table, StreamingAssets/DataBase/general.xml, as the tree that DataConfigBase reads.
/// </summary>
public class ClientGeneralConfig : DataConfigBase
{
}
