// 银两货币使用数量统计

public class gld {
    // 银两使用数量
    public uint gold;
}
