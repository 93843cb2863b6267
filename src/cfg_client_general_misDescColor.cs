/*
 * Wraps one string val, which starts empty. ColorSet holds it as misDescColor.
 */
using System;


[Serializable]
public class cfg_client_general_misDescColor
{
    public string val;
    public cfg_client_general_misDescColor()
    {
        val = string.Empty;
    }
}
