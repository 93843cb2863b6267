using System;

/// <summary>
/// Int-keyed SerializableDictionary of cfg_general_vip_fb_awd values; it declares no members of its
/// own.
/// </summary>
[Serializable]
public class cfg_general_vip_fb_awd_dict : SerializableDictionary<int,cfg_general_vip_fb_awd>
{
}
