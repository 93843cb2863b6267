/*
 * A Dictionary that keeps parallel key and value lists as its serialized form and rebuilds its own
 * entries from them in OnAfterDeserialize. AddToList writes only the lists, so new pairs show up
 * as dictionary entries only after the next OnAfterDeserialize.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;

[Serializable]
public class SerializableDictionary<K, V> : Dictionary<K, V>, ICollectionSerializationBase
{
    [SerializeField]
    private List<K> _keys = new List<K>();

    [SerializeField]
    private List<V> _values = new List<V>();

    public List<V> ValueList
    {
        get
        {
            return _values;
        }
    }
    public void AddToList(K k, V v)
    {
        if (_keys == null || _values == null)
        {
            _keys = new List<K>();
            _values = new List<V>();
        }
        // A repeated key is rejected here with a warning, because the Dictionary.Add in the
        // rebuild throws on a duplicate key.
        if (_keys.Contains(k))
        {
            Debug.LogWarningFormat("SerializableDictionary.AddToList key {0} exist {1}",
                k, v);
            return;
        }
        _keys.Add(k);
        _values.Add(v);
    }

    #region ICollectionSerializationBase
    public IList GetKeys()
    {
        return _keys;
    }

    public new IList GetValues()
    {
        return _values;
    }
    #endregion

    public void OnAfterDeserialize()
    {
        this.Clear();
        // Pairs are matched by index and any surplus on the longer list is ignored, e.g. 3 keys
        // and 2 values give 2 entries.
        int count = Mathf.Min(_keys.Count, _values.Count);

        for (int i = 0; i < count; ++i)
        {
            this.Add(_keys[i], _values[i]);
        }
    }

}
