/// <summary>
/// 拍卖行广播
/// </summary>

public class auc_broadC
{
    // 拍卖物品或装备的唯一id
    public uint itm_id;
   
    // 拍卖物品或装备的模板id
    public uint itm_tpid;
   
    // 拍卖物品或装备的绑定
    public bool itm_bnd;
   
    // 拍卖物品或装备的数量
    public uint itm_cnt;
   
    // 预期价格
    public uint itm_price;
   
    // 强化等级
    public uint flvl;
   
    // 玩家cid
    public uint cid;
}
