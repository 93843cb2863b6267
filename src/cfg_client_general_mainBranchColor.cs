/*
 * Wraps one string val, which starts empty. ColorSet holds it as mainBranchColor.
 */
using System;


[Serializable]
public class cfg_client_general_mainBranchColor
{
    public string val;
    public cfg_client_general_mainBranchColor()
    {
        val = string.Empty;
    }
}
