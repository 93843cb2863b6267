/// <summary>
/// Holds a bag item together with its auction request entry.
/// </summary>
public class ShopBagItem
{
    public BagItem bi;
    public NetSocket.Request.auc_itm acuItm;
}
