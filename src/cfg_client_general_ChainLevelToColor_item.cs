/*
 * One table row with an id, a name, an int min and max, and a path. Both strings start empty
 * rather than null.
 */
using System;


[Serializable]
public class cfg_client_general_ChainLevelToColor_item
{
    public int id;
    public string name;
    public int min;
    public int max;
    public string path;
    public cfg_client_general_ChainLevelToColor_item()
    {
        name = string.Empty;
        path = string.Empty;
    }
}
