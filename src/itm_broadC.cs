/// <summary>
/// msg_item_broadC
/// </summary>
public class itm_broadC
{
    // 物品或装备的唯一id
    public uint itm_id;
    // 物品或装备的模板id
    public uint itm_tpid;
    // 强化等级
    public uint flvl;
    // 强化进度值
    public int flvl_exp = -9999999;
}
