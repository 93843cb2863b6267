/*
 * Most derived clanter record; adds level, carr, sex, carrlvl and a msg_eqp list.
 */
using System.Collections.Generic;

public class msg_clanter_showinfo : msg_clanter_show_ply
{
    public uint level;

    public uint carr;

    public uint sex;

    public uint carrlvl;

    public List<msg_eqp> eqp;
}
