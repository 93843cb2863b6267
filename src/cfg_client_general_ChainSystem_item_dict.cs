/*
 * Int-keyed SerializableDictionary of ChainSystem items that adds no members of its own.
 */
using System;

 
[Serializable]
public class cfg_client_general_ChainSystem_item_dict : SerializableDictionary<int, cfg_client_general_ChainSystem_item>
{

}
