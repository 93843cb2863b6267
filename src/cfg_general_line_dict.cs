using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_line values; it declares no members of its own.
/// </summary>
[Serializable]
public class cfg_general_line_dict : SerializableDictionary<int,cfg_general_line>
{
}
