// 物品使用


public class itmsC
{
    /// <summary>
    /// tp separates usage types for the same template.
    /// </summary>
    public uint tpid;   //模板ID
    public uint cnt;    //数量
    public uint tp;     // 类型
}
