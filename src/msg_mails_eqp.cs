/// <summary>
/// 邮件里面的装备
/// </summary>
public class msg_mails_eqp
{
    // 装备id
    public uint id;
   
    // 强化等级
    public uint flvl;
   
    // 强化进度值 默认不发送
    public int flvl_exp = -9999999;
   
    // 绑定
    public int bnd = -9999999;
}

/// <summary>
/// 邮件里面的道具
/// </summary>
public class msg_mails_itm
{
    // id
    public uint id;
   
    // 数量
   public uint cnt;
}
