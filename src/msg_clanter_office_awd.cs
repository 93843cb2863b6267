/// <summary>
/// Base record of cid, state and clanc, extended by msg_clanter_show_ply and then
/// msg_clanter_showinfo.
/// </summary>
public class msg_clanter_office_awd
{
    public uint cid;
    public uint state;
    public uint clanc;
}
