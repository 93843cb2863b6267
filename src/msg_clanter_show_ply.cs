/// <summary>
/// Adds a clan id and a name to the inherited cid, state and clanc.
/// </summary>
public class msg_clanter_show_ply : msg_clanter_office_awd
{
    public uint clanid;
    public string name;
}
