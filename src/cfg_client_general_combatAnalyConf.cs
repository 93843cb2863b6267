/*
 * One entry with int tp and fun fields and a list of a entries that starts empty. Its fun is an
 * int, unlike the string fun in each a entry.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_combatAnalyConf
{
    public int tp;
    public List<cfg_client_general_a> a;
    public int fun;
    public cfg_client_general_combatAnalyConf()
    {
        a = new List<cfg_client_general_a>();
    }
}
