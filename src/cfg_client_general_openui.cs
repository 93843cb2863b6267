/*
 * Pairs an int lvl with a name string that starts empty.
 */
using System;


[Serializable]
public class cfg_client_general_openui
{
    public int lvl;
    public string name;
    public cfg_client_general_openui()
    {
        name = string.Empty;
    }
}
