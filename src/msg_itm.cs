/// <summary>
/// 物品
/// </summary>


public class msg_itm
{
    // 道具id
    public uint id;
    // 数量
    public uint cnt;
    // 是否绑定
    public int bnd = -9999999;
}
