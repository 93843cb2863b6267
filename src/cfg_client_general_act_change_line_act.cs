/*
 * Pairs a string id, which starts empty, with an int line.
 */
using System;


[Serializable]
public class cfg_client_general_act_change_line_act
{
    public string id;
    public int line;
    public cfg_client_general_act_change_line_act()
    {
        id = string.Empty;
    }
}
