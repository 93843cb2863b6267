using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_ware_eqp_act values; it declares no members of
/// its own.
/// </summary>
[Serializable]
public class cfg_general_ware_eqp_act_dict : SerializableDictionary<int,cfg_general_ware_eqp_act>
{
}
