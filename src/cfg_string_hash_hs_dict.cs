using UnityEngine;
using System;

//hash str
[Serializable]
public class cfg_string_hash_hs_dict	: SerializableDictionary<int, string>
{
}
