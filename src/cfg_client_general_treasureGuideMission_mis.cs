/*
 * Pairs an int ltpid with a list of int misid values, which starts empty.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_treasureGuideMission_mis
{
    public int ltpid;
    public List<int> misid;
    public cfg_client_general_treasureGuideMission_mis()
    {
        misid = new List<int>();
    }
}
