///<summary>
/// 合成成功返回的物品
/// </summary>
public class msg_eqp_forge_batch : msg_eqp_forge_succ
{
    // 需要消耗的物品和金钱
    public msg_eqp_forge_cost cost;
}
