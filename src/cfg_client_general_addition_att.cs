/*
 * Pairs an int att_id with an int att_lvl. Both default to 0.
 */
using System;


[Serializable]
public class cfg_client_general_addition_att
{
    public int att_id;
    public int att_lvl;
}
