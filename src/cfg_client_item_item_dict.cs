/*
 * Closes the generic dictionary over int keys and item records; the int keys make ObjToVariant
 * build an int-keyed Variant.
 */
using UnityEngine;
using System;


[Serializable]
public class cfg_client_item_item_dict : SerializableDictionary<int,cfg_client_item_item>
{
}
