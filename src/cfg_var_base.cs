using System;
using System.Collections.Generic;

/// <summary>
/// Base of the config records that are read by key. Each record class answers for its own fields;
/// a record that has no such field gives 0, an empty string or null.
/// </summary>
[Serializable]
public class cfg_var_base
{
	public virtual int GetInt(string key)
	{
		return 0;
	}

	public virtual string GetStr(string key)
	{
		return string.Empty;
	}

	public virtual List<int> GetIntList(string key)
	{
		return null;
	}

	public virtual bool ContainsKey(string key)
	{
		return false;
	}

	public virtual object GetObj(string key)
	{
		return null;
	}

	public virtual cfg_att_base GetAtt(string key)
	{
		return null;
	}

	public virtual List<string> GetAllMemberNames()
	{
		return new List<string>();
	}

	public virtual List<object> GetAllMemberObjs()
	{
		return new List<object>();
	}

	public virtual List<cfg_item_attchk> GetItemAttchks(string key)
	{
		return null;
	}

	protected static bool ContainsValue(object obj)
	{
		return cfg_root_base.ContainsValue(obj);
	}
}
