/*
 * Root holder for an int-keyed table of ChainSystem items, which starts empty when constructed.
 */
using System;


[Serializable]
public class cfg_client_general_ChainSystem
{
    public cfg_client_general_ChainSystem_item_dict item;
    public cfg_client_general_ChainSystem()
    {
        item = new cfg_client_general_ChainSystem_item_dict();
    }
}
