/*
 * Holds a two-level lookup of cfg_carrlvl_carr entries (exp, exp1, rang, atktp), keyed by one int
 * and then another. The root object's DeserializeAll finishes the nested dictionaries after
 * loading.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;


[System.Serializable]
public class cfg_carrlvl_carr
{
    public long exp;

    public long exp1;

    public uint rang;

    public uint atktp;

}

[System.Serializable]
public class cfg_carrlvl_carr_dict : SerializableDictionary<int, cfg_carrlvl_carr>
{
}

[System.Serializable]
public class cfg_carrlvl_carrlvl_dict : SerializableDictionary<int, cfg_carrlvl_carr_dict>
{
}




[System.Serializable]
public class cfg_carrlvl_root : cfg_root_base
{
    public cfg_carrlvl_carrlvl_dict carrlvl;

    public cfg_carrlvl_root()
    {
        carrlvl = new cfg_carrlvl_carrlvl_dict();
    }

    public void DeserializeAll()
    {
        DeserializeAllDict();
        DeserializeAllPublic();
    }

    public void DeserializeAllDict()
    {
        {
            // Each inner dictionary gets OnAfterDeserialize before the outer carrlvl dictionary
            // does, so the finishing runs from the leaves up.
            foreach (var val in carrlvl.ValueList) { val.OnAfterDeserialize(); }
            carrlvl.OnAfterDeserialize();
        }
    }

    public void DeserializeAllPublic()
    {
    }
}
