using UnityEngine;
using System;

//str hash
[Serializable]
public class cfg_string_hash_sh_dict	: SerializableDictionary<string, int>
{
}
