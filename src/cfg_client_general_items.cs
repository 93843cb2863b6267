/*
 * Named entry with an int id and a list of items_info rows. The name and list start empty. Both
 * itm_compose and market use this type.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_items
{
    public string name;
    public int id;
    public List<cfg_client_general_items_info> info;
    public cfg_client_general_items()
    {
        name = string.Empty;
        info = new List<cfg_client_general_items_info>();
    }
}
