/*
 * Root holder for an int-keyed table of ChainLevelToColor items, which starts empty when
 * constructed.
 */
using System;


[Serializable]
public class cfg_client_general_ChainLevelToColor
{
    public cfg_client_general_ChainLevelToColor_item_dict item;
    public cfg_client_general_ChainLevelToColor()
    {
        item = new cfg_client_general_ChainLevelToColor_item_dict();
    }
}
