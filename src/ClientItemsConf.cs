/// <summary>
/// The client's items table, StreamingAssets/DataBase/items.xml, as the tree that DataConfigBase reads.
/// </summary>
public class ClientItemsConf : DataConfigBase
{
}
