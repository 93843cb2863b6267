using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_ofl_exp values; it declares no members of its
/// own.
/// </summary>
[Serializable]
public class cfg_general_ofl_exp_dict : SerializableDictionary<int,cfg_general_ofl_exp>
{
}
