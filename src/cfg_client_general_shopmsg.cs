/*
 * Holds a list of shopmsg_item entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_shopmsg
{
    public List<cfg_client_general_shopmsg_item> item;
    public cfg_client_general_shopmsg()
    {
        item = new List<cfg_client_general_shopmsg_item>();
    }
}
