/*
 * Int-keyed SerializableDictionary of cfg_general_edu_line values; it declares no members of its
 * own.
 */
using System;

[Serializable]
public class cfg_general_edu_line_dict : SerializableDictionary<int,cfg_general_edu_line>
{
}
