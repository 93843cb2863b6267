// 元宝市场商品的折扣 
public class ybmktC {
    /// <summary>
    /// Discount applied to an ingot shop item.
    /// </summary>
    public uint discnt; //商品折扣  
}
