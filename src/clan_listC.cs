/// <summary>
/// 帮会列表信息
/// </summary>
public class clan_listC {
    /// <summary>
    /// direct_join 0 means approval is needed and 1 means joining is open.
    /// </summary>
    public uint id; //帮会唯一ID
    public uint lvl; //帮会等级Lv	
    public uint pcid; //帮会帮主的cid
    public uint depd;
    public uint camp; //帮会国家
    public uint plycnt; //帮会成员数量
    public uint combpt; //帮会总战力
    public string name; //帮会帮主名字
    public string clname; //帮会名字
    public string slogen; //帮会宣言
    public uint direct_join; //帮会加入方式选项，0:是需要验证、1:否不需要验证
}
