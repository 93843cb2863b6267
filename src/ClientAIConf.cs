/// <summary>
/// The client's ai table, StreamingAssets/DataBase/ai.xml, as the tree that DataConfigBase reads.
/// </summary>
public class ClientAIConf : DataConfigBase
{
}
