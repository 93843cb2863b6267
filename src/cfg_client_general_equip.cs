/*
 * One entry with int tpid and flvl fields, plus a list of addition_att id and level pairs that
 * starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_equip
{
    public int tpid;
    public int flvl;
    public List<cfg_client_general_addition_att> addition_att;
    public cfg_client_general_equip()
    {
        addition_att = new List<cfg_client_general_addition_att>();
    }
}
