/*
 * Holds two goal messages, per-key day target data, and an untyped info object.
 */
using System.Collections.Generic;

public class SevenActAllData  
{
    public msg_ugoal Ugoal;
    public msg_ugoal Goal;
    public Dictionary<uint, SevenTargetData> AllDayData;
    public object MyInfo;
}
