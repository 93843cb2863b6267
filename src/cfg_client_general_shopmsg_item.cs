/*
 * One entry with an int min and max and an int val list that starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_shopmsg_item
{
    public int min;
    public int max;
    public List<int> val;
    public cfg_client_general_shopmsg_item()
    {
        val = new List<int>();
    }
}
