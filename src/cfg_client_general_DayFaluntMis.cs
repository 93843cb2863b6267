/*
 * Holds a list of cfg_client_general_mis entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_DayFaluntMis
{
    public List<cfg_client_general_mis> mis;
    public cfg_client_general_DayFaluntMis()
    {
        mis = new List<cfg_client_general_mis>();
    }
}
