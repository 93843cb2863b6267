/*
 * Holds cid, level, carr, sex and three level fields; name starts empty, while the eqp list stays
 * null until assigned.
 */
using System.Collections.Generic;

public class msg_arena_showinfos
{
    public uint cid;
    public uint level;
    public uint carr;
    public uint sex;
    public uint wpnflvl;
    public uint eqpflvl;
    public uint stnlvl;
    public string name = string.Empty;
    public List<msg_eqp> eqp;
}
