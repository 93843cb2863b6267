/*
 * Int-keyed SerializableDictionary of cfg_general_auc_add_price_value values; it declares no
 * members of its own.
 */
using System;

[Serializable]
public class cfg_general_auc_add_price_value_dict : SerializableDictionary<int,cfg_general_auc_add_price_value>
{
}
