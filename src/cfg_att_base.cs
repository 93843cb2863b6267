/*
 * Stores integer attributes as a list of hashed-key and value pairs; keys become ints through
 * CfgDatabase.SHMgr when added and turn back into strings for dictionary and Variant export.
 * Lookups use PeekHash, so asking for an unknown key never registers it, and an entry whose tp is
 * 0 never matches.
 */
using System;
using System.Collections.Generic;
using Cross;

[Serializable]
public class cfg_att_base
{
	[Serializable]
	public struct TypeValue
	{
		public int tp;
		public int val;
        public string tpStr
        {
            get
            {
                return CfgDatabase.SHMgr.HashToString(tp);
            }
        }
	}

	public List<TypeValue> datas = new List<TypeValue>();

	/// <summary>
	/// Appends without checking for an existing key; with duplicates, the lookups below see only
	/// the first entry.
	/// </summary>
	public void AddAtt(string key, int value)
	{
		if (this.datas == null)
		{
			this.datas = new List<TypeValue>();
		}
		TypeValue tv = new TypeValue();
        tv.tp = CfgDatabase.SHMgr.StringToHash(key);
		tv.val = value;
		this.datas.Add(tv);
    }

	public bool ContainsKey(string key)
	{
        for (int i = 0; i < this.datas.Count; ++i)
		{
			TypeValue tv = this.datas[i];
			if (tv.tp != 0 &&
                 CfgDatabase.SHMgr.PeekHash(key) == tv.tp)
			{
				return true;
			}
		}
		return false;
    }

	public int GetValue(string key)
	{
		for (int i = 0; i < this.datas.Count; ++i)
		{
			TypeValue tv = this.datas[i];
			if (tv.tp != 0 &&
				CfgDatabase.SHMgr.PeekHash(key) == tv.tp)
			{
				return tv.val;
			}
		}

		// A missing key yields 0, which cannot be told apart from a stored 0; use ContainsKey when
		// that matters.
		return 0;
	}

	public void SetValue(string key, int value)
	{
		for (int i = 0; i < this.datas.Count; ++i)
		{
			TypeValue tv = this.datas[i];
			if (tv.tp != 0 &&
				CfgDatabase.SHMgr.PeekHash(key) == tv.tp)
			{
				// TypeValue is a struct, so the changed copy must be written back into the list to
				// stick; a key that is not present is not added.
				tv.val = value;
				this.datas[i] = tv;
                break;
			}
		}
	}

	public Dictionary<string, int> GetDict()
	{
		Dictionary<string, int> d = new Dictionary<string, int>();
		for (int i = 0; i < this.datas.Count; ++i)
		{
			TypeValue tv = this.datas[i];
			d[tv.tpStr] = tv.val;
		}

		return d;
	}

	public int this[string key]
	{
		get
		{
			return GetValue(key);
		}
	}

	public Variant ToVariant()
	{
		Variant v = new Variant();
		for (int i = 0; i < this.datas.Count; ++i)
		{
			TypeValue tv = this.datas[i];
			v[tv.tpStr] = tv.val;
		}

		return v;
	}

	public virtual void SetData(cfg_att_base att)
	{
		for (int i = 0; i < att.datas.Count; ++i)
		{
			TypeValue tv = att.datas[i];
            // Entries are appended, not merged, and each key is re-hashed through its string form.
            this.AddAtt(tv.tpStr, tv.val);
		}
	}
}
