/*
 * Wraps a list of int values, named id, that starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_lvlbuff_lvl
{
    public List<int> id;
    public cfg_client_general_lvlbuff_lvl()
    {
        id = new List<int>();
    }
}
