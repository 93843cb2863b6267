/*
 * Wraps a plain List as a keyless collection: GetKeys returns null, so cfg_root_base.ObjToVariant
 * exports its contents as an ordered array.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class CfgList<T>:ICollectionSerializationBase
{
    public List<T> data = new List<T>();

    public void Add(T v)
    {
        data.Add(v);
    }

    public IList GetKeys()
    {
        return null;
    }

    public IList GetValues()
    {
        return data;
    }

    public void OnAfterDeserialize()
    {
    }
}
