/*
 * Holds a list of act_change_line_act entries, each pairing a string id with an int line. The list
 * starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_act_change_line
{
    public List<cfg_client_general_act_change_line_act> act;
    public cfg_client_general_act_change_line()
    {
        act = new List<cfg_client_general_act_change_line_act>();
    }
}
