using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_pet_breeder values; it declares no members of
/// its own.
/// </summary>
[Serializable]
public class cfg_general_pet_breeder_dict : SerializableDictionary<int,cfg_general_pet_breeder>
{
}
