/// <summary>
/// mon and d give the calendar day of this record.
/// </summary>
public class day_recordC {
    public uint mon; //月
    public uint d; //天数
    public uint yb; //元宝贡献
    public uint gold; //金币贡献
    public uint yb_mis; //上缴的元宝任务量
    public uint gold_mis; //上缴的金币任务量
}
