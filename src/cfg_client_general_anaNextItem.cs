/*
 * Holds a list of cfg_client_general_tp entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_anaNextItem
{
    public List<cfg_client_general_tp> tp;
    public cfg_client_general_anaNextItem()
    {
        tp = new List<cfg_client_general_tp>();
    }
}
