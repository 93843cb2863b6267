/*
 * Holds a list of mis entries, each an int ltpid with a misid int list. The list starts empty
 * rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_treasureGuideMission
{
    //寻宝引导
    public List<cfg_client_general_treasureGuideMission_mis> mis;
    public cfg_client_general_treasureGuideMission()
    {
        mis = new List<cfg_client_general_treasureGuideMission_mis>();
    }
}
