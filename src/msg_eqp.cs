/// <summary>
/// 装备信息
/// </summary>
public class msg_eqp {
    // 装备唯一id 
    public uint id;
    // 装备模板id
    public uint tpid;
    // 装备强化等级
    public uint flvl;
    // 强化进度值 可以不发送
    public int flvl_exp = -9999999;
    // 装备的绑定
    public int bnd = -9999999;
    // 装备的所属帮会id
    public int gpid = -9999999;
    // 是否洗练过
    public bool exatt;
}
