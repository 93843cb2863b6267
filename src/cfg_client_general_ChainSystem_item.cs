/*
 * One ChainSystem row of int fields plus name and icon strings, both starting empty rather than
 * null.
 */
using System;


[Serializable]
public class cfg_client_general_ChainSystem_item
{
    public int id;
    public string name;
    public int needlvl;
    public int needcarrlvl;
    public int tipswidth;
    public string icon;
    public cfg_client_general_ChainSystem_item()
    {
        name = string.Empty;
        icon = string.Empty;
    }
}
