/*
 * Declares small serializable data holders: a popup list paired with a font name, two string-keyed
 * dictionaries, and a pair of atlas references with a flag. Each dictionary stores its entries as
 * two parallel arrays rather than a System Dictionary, a shape Unity's serializer can store. Add,
 * AddWhithoutException and Remove each build new arrays one entry longer or shorter and assign
 * both fields together. Lookups go through IndexOf, a linear scan, so every operation costs time
 * in proportion to the entry count. The two dictionary classes share this logic and differ only in
 * value type and in how the getter handles a missing key.
 */
using UnityEngine;

[System.Serializable]
public class PopListFont
{
    public UIPopupList poplist;
    public string dynamicfontName;
}

[System.Serializable]
public class GameObjectDictionary
{
	/// <summary>
	/// keys[i] maps to values[i], so both arrays must always have the same length and order; only
	/// replace them together.
	/// </summary>
	public string[] keys;
	public GameObject[] values;


	public GameObjectDictionary ()
	{
		// Starting with empty arrays rather than null lets IndexOf and Add read Length straight
		// away.
		keys = new string[0];
		values = new GameObject[0];
	}

	public GameObjectDictionary (string key, GameObject value)
	{
		keys = new string[0];
		values = new GameObject[0];
		Add (key, value);
	}

	/// <summary>
	/// A missing key reads as null, which looks the same as a stored null value. The setter only
	/// overwrites an existing entry and throws for a new key, so new keys must go through Add.
	/// </summary>
	public GameObject this [string key] {
		get {
			int index = IndexOf (key);
			if (index != -1) {
				return values [index];
			}
			return null;
		}
		set {
			int index = IndexOf (key);
			if (index != -1) {
				values [index] = value;
			} else {
				throw new System.Exception (key + " Not Exist");
			}
		}
	}

	/// <summary>
	/// Appends like Add, but a duplicate key is silently ignored and the old value is kept.
	/// </summary>
	public void AddWhithoutException (string key, GameObject value)
	{
		int index = IndexOf (key);
		if (index == -1) {
			string[] _keys = new string[keys.Length + 1];
			System.Array.Copy (keys, _keys, keys.Length);
			_keys [_keys.Length - 1] = key;
			GameObject[] _values = new GameObject[values.Length + 1];
			System.Array.Copy (values, _values, values.Length);
			_values [_values.Length - 1] = value;
			keys = _keys;
			values = _values;
		}
	}

	/// <summary>
	/// Appends by copying into arrays one slot longer. With two entries, the new arrays of length 3
	/// hold the old pairs at 0 and 1 and the new pair at 2.
	/// </summary>
	public void Add (string key, GameObject value)
	{
		int index = IndexOf (key);
		if (index != -1) {
			// Passing value as the context object lets the editor highlight it when the error is
			// selected.
			Debug.LogError (key + " Already Exist", value);
			throw new System.Exception (key + " Already Exist");
		} else {
			string[] _keys = new string[keys.Length + 1];
			System.Array.Copy (keys, _keys, keys.Length);
			_keys [_keys.Length - 1] = key;
			GameObject[] _values = new GameObject[values.Length + 1];
			System.Array.Copy (values, _values, values.Length);
			_values [_values.Length - 1] = value;
			keys = _keys;
			values = _values;
		}
	}

	/// <summary>
	/// A missing key is a no-op. Otherwise every entry except index is copied, with j trailing i,
	/// so removing index 1 from [a, b, c] gives [a, c].
	/// </summary>
	public void Remove (string key)
	{
		int index = IndexOf (key);
		if (index != -1) {
			string[] _keys = new string[keys.Length - 1];
			GameObject[] _values = new GameObject[values.Length - 1];
			int j = 0;
			for (int i = 0, count = keys.Length; i < count; i++) {
				if (i != index) {
					_keys [j] = keys [i];
					_values [j] = values [i];
					j++;
				}
			}
			keys = _keys;
			values = _values;
		}
	}

	/// <summary>
	/// Scans from the start and returns the first match, using string.Equals, which is ordinal and
	/// case-sensitive.
	/// </summary>
	public int IndexOf (string key)
	{
		for (int i = 0; i < keys.Length; i++) {
			if (keys [i].Equals (key))
				return i;
		}
		return -1;
	}

	public bool ContainsKey (string key)
	{
		return IndexOf (key) != -1;
	}
}

/// <summary>
/// Same parallel-array design as GameObjectDictionary. Object here is UnityEngine.Object, brought
/// in by the using directive.
/// </summary>
[System.Serializable]
public class UnityObjectDictionary
{
	public string[] keys;
	public Object[] values;


	public UnityObjectDictionary ()
	{
		keys = new string[0];
		values = new Object[0];
	}

	public UnityObjectDictionary (string key, Object value)
	{
		keys = new string[0];
		values = new Object[0];
		Add (key, value);
	}

	public Object this [string key] {
		get {
			int index = IndexOf (key);
			if (index != -1) {
				return values [index];
			}
            // Unlike GameObjectDictionary, a missing key is also logged as a warning before null
            // is returned.
            Debug.LogWarning(key + " is not exist");
			return null;
		}
		set {
			int index = IndexOf (key);
			if (index != -1) {
				values [index] = value;
			} else {
				throw new System.Exception (key + " Not Exist");
			}
		}
	}

	public void AddWhithoutException (string key, Object value)
	{
		int index = IndexOf (key);
		if (index == -1) {
			string[] _keys = new string[keys.Length + 1];
			System.Array.Copy (keys, _keys, keys.Length);
			_keys [_keys.Length - 1] = key;
			Object[] _values = new Object[values.Length + 1];
			System.Array.Copy (values, _values, values.Length);
			_values [_values.Length - 1] = value;
			keys = _keys;
			values = _values;
		}
	}

	public void Add (string key, Object value)
	{
		int index = IndexOf (key);
		if (index != -1) {
			Debug.LogError (key + " Already Exist", value);
			throw new System.Exception (key + " Already Exist");
		} else {
			string[] _keys = new string[keys.Length + 1];
			System.Array.Copy (keys, _keys, keys.Length);
			_keys [_keys.Length - 1] = key;
			Object[] _values = new Object[values.Length + 1];
			System.Array.Copy (values, _values, values.Length);
			_values [_values.Length - 1] = value;
			keys = _keys;
			values = _values;
		}
	}

	public void Remove (string key)
	{
		int index = IndexOf (key);
		if (index != -1) {
			string[] _keys = new string[keys.Length - 1];
			Object[] _values = new Object[values.Length - 1];
			int j = 0;
			for (int i = 0, count = keys.Length; i < count; i++) {
				if (i != index) {
					_keys [j] = keys [i];
					_values [j] = values [i];
					j++;
				}
			}
			keys = _keys;
			values = _values;
		}
	}

	public int IndexOf (string key)
	{
		for (int i = 0; i < keys.Length; i++) {
			if (keys [i].Equals (key))
				return i;
		}
		return -1;
	}

	public bool ContainsKey (string key)
	{
		return IndexOf (key) != -1;
	}
}

[System.Serializable]
public class ABAtlasInfo
{
	public UIAtlas atlas;
	public UIAtlas atlasInst;
	/// <summary>
	/// A plain stored flag; nothing in this file reads or sets it.
	/// </summary>
	public bool done;

}
