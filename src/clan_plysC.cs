/// <summary>
/// Online state comes from comparing lastlogin with lastlogoff: online when login is later.
/// </summary>
public class clan_plysC {
    public uint cid; //帮会成员cid
    public uint clanc; //帮会职位
    public uint carr; //玩家职业
    public uint carrlvl; //玩家职业等级
    public uint lvl; //玩家等级
    public uint clana; //玩家累计帮贡
    public uint clanayb; //玩家累计元宝贡献
    public uint clanagld; //玩家累计金币贡献
    public uint lastlogoff; //玩家最后一次离线时间
    public string name; //玩家名字
    public uint lastlogin; // 玩家最后一次上线时间
    // 玩家是否在线得根据lastlogoff和lastlogin的先后来判定
}
