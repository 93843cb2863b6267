/*
 * Holds a list of richman_info entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_richman
{
    public List<cfg_client_general_richman_info> info;
    public cfg_client_general_richman()
    {
        info = new List<cfg_client_general_richman_info>();
    }
}
