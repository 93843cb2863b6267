/// <summary>
/// 传送请求
///</summary>

public class msg_telep
{
	// 传送到的地图
    public uint tm;
   
    // 传送到的x坐标
    public uint to_x;
   
    // 传送到的y坐标
    public uint to_y;
   

}
