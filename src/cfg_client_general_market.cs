/*
 * Named entry with an int tp and a list of items entries. The name and list start empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_market
{
    public string name;
    public int tp;
    public List<cfg_client_general_items> items;
    public cfg_client_general_market()
    {
        name = string.Empty;
        items = new List<cfg_client_general_items>();
    }
}
