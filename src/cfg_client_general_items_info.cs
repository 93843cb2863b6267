/*
 * One row with int itemid, recipe and type fields, plus name and desc strings that start empty.
 */
using System;


[Serializable]
public class cfg_client_general_items_info
{
    public int itemid;
    public string name;
    public int recipe;
    public int type;
    public string desc;
    public cfg_client_general_items_info()
    {
        name = string.Empty;
        desc = string.Empty;
    }
}
