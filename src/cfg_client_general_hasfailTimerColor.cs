/*
 * Wraps one string val, which starts empty. ColorSet holds it as hasfailTimerColor.
 */
using System;


[Serializable]
public class cfg_client_general_hasfailTimerColor
{
    public string val;
    public cfg_client_general_hasfailTimerColor()
    {
        val = string.Empty;
    }
}
