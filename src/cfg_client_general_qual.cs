/*
 * Fourteen int fields for one qual entry. Each cfg_client_general_a holds a list of these entries.
 */
using System;


[Serializable]
public class cfg_client_general_qual
{
    public int id;
    public int badtpid;
    public int besttpid;
    public int funtpid;
    public int showtpid;
    public int needtpid;
    public int badmonCarrlvl;
    public int funcarr;
    public int bestmonCarrlvl;
    public int badClass;
    public int bestClass;
    public int funclass;
    public int minNum;
    public int maxNum;
    /// <summary>
    /// Sets every field to -22222 instead of 0. A value still equal to -22222 then tells a field
    /// left unassigned apart from one set to 0, so 0 stays usable as real data.
    /// </summary>
    public cfg_client_general_qual()
    {
        id = -22222;
        badtpid = -22222;
        besttpid = -22222;
        funtpid = -22222;
        showtpid = -22222;
        needtpid = -22222;
        badmonCarrlvl = -22222;
        funcarr = -22222;
        bestmonCarrlvl = -22222;
        badClass = -22222;
        bestClass = -22222;
        funclass = -22222;
        minNum = -22222;
        maxNum = -22222;
    }
}
