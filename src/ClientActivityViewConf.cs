/// <summary>
/// The client's activityview table, StreamingAssets/DataBase/activityview.xml, as the tree that DataConfigBase reads.
/// </summary>
public class ClientActivityViewConf : DataConfigBase
{
}
