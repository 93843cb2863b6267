using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_exp_tp values; it declares no members of its
/// own.
/// </summary>
[Serializable]
public class cfg_general_exp_tp_dict : SerializableDictionary<int,cfg_general_exp_tp>
{
}
