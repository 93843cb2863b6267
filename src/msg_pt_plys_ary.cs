/*
 * Player entry with cid, pt, camp, nm, idx and a Variant conf; sideid starts at -9999999.
 */
using Cross;

public class msg_pt_plys_ary
{
    public uint cid;
    public uint pt;
    public uint camp;
    public string nm;
    public int idx;
    public Variant conf;
    public int sideid = -9999999;
}
