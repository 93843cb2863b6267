/*
 * Holds a list of cfg_client_general_mis entries, starting empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_DayMis
{
    public List<cfg_client_general_mis> mis;
    public cfg_client_general_DayMis()
    {
        mis = new List<cfg_client_general_mis>();
    }
}
