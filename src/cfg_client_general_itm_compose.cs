/*
 * Pairs an int tp with a list of items entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_itm_compose
{
    public int tp;
    public List<cfg_client_general_items> items;
    public cfg_client_general_itm_compose()
    {
        items = new List<cfg_client_general_items>();
    }
}
