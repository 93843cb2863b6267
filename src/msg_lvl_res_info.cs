/// <summary>
/// 详情信息
/// </summary>
public class msg_lvl_res_info
{
    /// <summary>
    /// msg_lvl_res_bfin inherits all of these fields and adds level and equipment details.
    /// </summary>
    public uint ltpid;
   
    public uint tm;
   
    public uint cid;
   
    // 性别
    public uint sex;
   
    public uint carr;
   
    public string name;
}
