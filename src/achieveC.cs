/*
 * Holds two lists that start empty, so callers can add entries at once.
 */
using System.Collections.Generic;
public class achieveC
{
    public List<msg_ach> ach;
    public List<msg_curr> curr;
    public achieveC()
    {
        ach = new List<msg_ach>();
        curr = new List<msg_curr>();
    }
}
