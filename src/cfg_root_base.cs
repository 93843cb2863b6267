/*
 * Reflection helpers that walk config object graphs through their public fields, descending into
 * collection wrappers, List<T> values and objects whose type name begins with cfg_. One pass
 * rebuilds collection wrappers after loading. Another calls ICfgPublicBase hooks after loading or
 * before saving. ObjToVariant converts a graph into a Variant and drops unset values. NullValue is
 * the sentinel for an int left unset.
 */
using System.Collections;
using System.Collections.Generic;
using Cross;
using System;
using System.Reflection;

[Serializable]
public class cfg_root_base
{
	/// <summary>
	/// Sentinel for an unset int; IsNullValue also matches its bit pattern when it is stored in a
	/// uint.
	/// </summary>
	public const int NullValue = -22222;

	public static void DeserializeAll(object root)
	{
		Type type = root.GetType();
		MethodInfo info = type.GetMethod("DeserializeAll");

		// A root type that declares a public DeserializeAll handles itself; otherwise the generic
		// walk runs, rebuilding collections before the public hooks so that the hooks see
		// populated dictionaries.
		if (info != null)
		{
			ParseVariantBase.Invoke(root, "DeserializeAll", null);
		}
		else
		{
			DeserializeAllDictDirect(root);
		    DeserializeAllPublicDirect(root, root);
		}
	}

	public static void DeserializeAllDictDirect(object obj)
	{
		// A collection passed in directly is rebuilt first and its values are walked; its own
		// public fields are then scanned like those of any other object.
		ICollectionSerializationBase cs = obj as ICollectionSerializationBase;

		if (cs != null)
		{
			cs.OnAfterDeserialize();
			IList values = cs.GetValues();
			foreach (var v in values)
			{
				DeserializeAllDictDirect(v);
			}
		}

		Type type = obj.GetType();
		FieldInfo[] fis = type.GetFields();
		foreach (var fi in fis)
		{
			object value = fi.GetValue(obj);
			if (value == null)
			{
				continue;
			}

			Type at = value.GetType();

			// A collection held in a field is rebuilt here before its elements are visited, so
			// nested dictionaries are rebuilt from the outside in.
			cs = value as ICollectionSerializationBase;
			if (cs != null)
			{
				cs.OnAfterDeserialize();
				IList values = cs.GetValues();
				foreach (var v in values)
				{
					DeserializeAllDictDirect(v);
				}
			}
			else if (at.IsGenericType &&
				typeof(List<>) == at.GetGenericTypeDefinition())
			{
				IList list = value as IList;

				foreach (var v in list)
				{
					DeserializeAllDictDirect(v);
				}
			}
			else if (at.IsClass && value.ToString().IndexOf("cfg_") == 0)
			{
				// The cfg_ test is made on ToString, which by default yields the full type name
				// including any namespace.
				DeserializeAllDictDirect(value);
			}
		}
	}

	public static void DeserializeAllPublicDirect(object obj, object root)
	{
		Type type = obj.GetType();
		// The hook runs on a node before its children and receives the root argument unchanged,
		// not the parent.
		ICfgPublicBase pb = obj as ICfgPublicBase;

		if (pb != null)
		{
			pb.OnAfterDeserialize(root);
		}

		FieldInfo[] fis = type.GetFields();
		foreach (var fi in fis)
		{
			object value = fi.GetValue(obj);
			if (value == null)
			{
				continue;
			}

			// Fields whose names start with public_ are not descended into, so objects held there
			// get no hook from this walk.
			if (fi.Name.IndexOf("public_") == 0)
			{
				continue;
			}

			Type at = value.GetType();

			if (value is ICollectionSerializationBase)
			{
				// Unlike the dictionary pass, collections are only iterated here, not rebuilt.
				IList values = (value as ICollectionSerializationBase).GetValues();
				foreach (var v in values)
				{
					DeserializeAllPublicDirect(v, root);
				}
			}
			else if (at.IsGenericType &&
				typeof(List<>) == at.GetGenericTypeDefinition())
			{
				IList list = value as IList;

				foreach (var v in list)
				{
					DeserializeAllPublicDirect(v, root);
				}
			}
			else if (at.IsClass && value.ToString().IndexOf("cfg_") == 0)
			{
				DeserializeAllPublicDirect(value, root);
			}
		}
	}

	public static void SerializeAllPublicDirect(object obj, object root)
	{
		Type type = obj.GetType();
		// Mirrors DeserializeAllPublicDirect but calls OnBeforeSerialize, with the same visiting
		// order, public_ skip and descent rules.
		ICfgPublicBase pb = obj as ICfgPublicBase;

		if (pb != null)
		{
			pb.OnBeforeSerialize(root);
		}

		FieldInfo[] fis = type.GetFields();
		foreach (var fi in fis)
		{
			object value = fi.GetValue(obj);
			if (value == null)
			{
				continue;
			}

			if (fi.Name.IndexOf("public_") == 0)
			{
				continue;
			}

			Type at = value.GetType();

			if (value is ICollectionSerializationBase)
			{
				IList values = (value as ICollectionSerializationBase).GetValues();
				foreach (var v in values)
				{
					SerializeAllPublicDirect(v, root);
				}
			}
			else if (at.IsGenericType &&
				typeof(List<>) == at.GetGenericTypeDefinition())
			{
				IList list = value as IList;

				foreach (var v in list)
				{
					SerializeAllPublicDirect(v, root);
				}
			}
			else if (at.IsClass && value.ToString().IndexOf("cfg_") == 0)
			{
				SerializeAllPublicDirect(value, root);
			}
		}
	}

	private static bool IsCheckIntObjName(string objName)
	{
		// Exact, case-sensitive match against a fixed set of twelve names.
		return objName == "cltm" ||
			objName == "optm" ||
			objName == "cb_optm" ||
			objName == "cb_cltm" ||
			objName == "wtb" ||
			objName == "wte" ||
			objName == "equal" ||
			objName == "min" ||
			objName == "max" ||
			objName == "and" ||
			objName == "have" ||
			objName == "chkok";
	}

	public static bool IsNullValue(object obj)
	{
		// Unset means null, NullValue, an empty string, a check or date object reporting empty(),
		// or a collection with no values; anything else, including false, 0 and 0f, counts as set.
		if (obj == null)
		{
			return true;
		}

		if (obj is int)
		{
			return (int)obj == NullValue;
		}
		else if (obj is uint)
		{
			// unchecked reinterprets the bits, so 4294945074, which is 2^32 minus 22222, compares
			// equal to NullValue.
			return unchecked((int)(uint)obj) == NullValue;
		}
		else if (obj is string)
		{
			return string.IsNullOrEmpty(obj as string);
		}
		else if (obj is cfg_attchk_base)
		{
			return (obj as cfg_attchk_base).empty();
		}
		else if (obj is cfg_tmchk)
		{
			return (obj as cfg_tmchk).empty();
		}
		else if (obj is cfg_datetime)
		{
			return (obj as cfg_datetime).empty();
		}
		else if (obj is ICollectionSerializationBase)
		{
			// Collection wrappers are tested before IList so they are judged by GetValues; a null
			// value list also counts as empty.
			ICollectionSerializationBase ls =  obj as ICollectionSerializationBase;
			IList list = ls.GetValues();
			return list == null || list.Count <= 0;
		}
		else if (obj is IList)
		{
			IList ls = obj as IList;
			return ls.Count <= 0;
		}

		return false;
	}

	public static bool ContainsValue(object obj)
	{
		return !cfg_root_base.IsNullValue(obj);
	}

	public static Variant ObjToVariant(object obj, string objName = "", bool useStrKey = false)
	{
		// Unset values become null, and each loop below drops null children, so unset fields are
		// left out of the output.
		if (cfg_root_base.IsNullValue(obj))
		{
			return null;
		}

		if (obj is int)
		{
			return new Variant((int)obj);
		}
		else if (obj is uint)
		{
			return new Variant((uint)obj);
		}
		else if (obj is string)
		{
			return new Variant(obj as string);
		}
		else if (obj is bool)
		{
			return new Variant((bool)obj);
		}
		else if (obj is float)
		{
			return new Variant((float)obj);
		}
		else if (obj is cfg_att_base)
		{
			return (obj as cfg_att_base).ToVariant();
		}

		Variant ret = new Variant();
        Type type = obj.GetType();
		// The key list decides the shape: List<int> keys give an int-keyed Variant, List<string>
		// keys a string-keyed one (setToDct when useStrKey is set, else useDct), and any other key
		// list, including CfgList's null, gives an array built with pushBack.
		if (obj is ICollectionSerializationBase)
		{
			ICollectionSerializationBase cs = obj as ICollectionSerializationBase;
			bool intKey = false;
			IList keys = null;
			if (cs.GetKeys() is List<int>)
			{
				ret.setToIntkeyDct();
				keys = cs.GetKeys() as List<int>;
				intKey = true;
			}
			else if (cs.GetKeys() is List<string>)
			{
				if (useStrKey)
				{
					ret.setToDct();
				}
				else
				{
					ret.useDct();
				}
				keys = cs.GetKeys() as List<string>;
			}

			IList values = cs.GetValues();

			if (keys == null)
			{
				for (int i = 0; i < values.Count; ++i)
				{
					object value = values[i];
					Variant value_v = cfg_root_base.ObjToVariant(value, string.Empty, useStrKey);

					if (value_v != null)
					{
						ret.pushBack(value_v);
					}
				}
			}
			else
			{
				// Keys are read by the value index, so the key list must be at least as long as
				// the value list.
				for (int i = 0; i < values.Count; ++i)
				{
					object key = keys[i];
					object value = values[i];
					Variant value_v = cfg_root_base.ObjToVariant(value, string.Empty, useStrKey);

					if (value_v != null)
					{
						if (intKey)
						{
							ret[(int)key] = value_v;
						}
						else
						{
							ret[key as string] = value_v;
						}
					}
				}
			}

			// An empty collection, or one whose Variant ends up with no entries, yields null
			// rather than an empty Variant.
			if (values.Count <= 0 || ret.Count <= 0)
			{
				ret = null;
			}
		}
		else if (type.IsGenericType &&
			typeof(List<>) == type.GetGenericTypeDefinition())
		{
			IList ls = obj as IList;
			for (int i = 0; i < ls.Count; ++i)
			{
				object value = ls[i];
				Variant value_v = cfg_root_base.ObjToVariant(value, string.Empty, useStrKey);

				if (value_v != null)
				{
					ret.pushBack(value_v);
				}
			}

			if (ls.Count <= 0 || ret.Count <= 0)
			{
				ret = null;
			}
		}
		else if (type.IsClass && type.Name.IndexOf("cfg_") == 0)
		{
			if (useStrKey)
			{
				ret.setToDct();
			}
			else
			{
				ret.useDct();
			}
			Type at = obj.GetType(); 

			FieldInfo[] fis = at.GetFields();
			foreach (var fi in fis)
			{
				object value = fi.GetValue(obj);
				if (value == null)
				{
					continue;
				}

				Variant value_v = cfg_root_base.ObjToVariant(value, fi.Name, useStrKey);

				if (value_v != null)
				{
					ret[fi.Name] = value_v;
				}
			}

			if (ret.Count <= 0)
			{
				ret = null;
			}
		}
		else
		{
			// Other types, such as long, double or classes without the cfg_ prefix, are not
			// exported.
			ret = null;
		}
		return ret;
	}

	public static bool IsNumber(object value)
	{
		Type vt = value.GetType();
		return IsNumber(vt);
	}

	public static bool IsNumber(Type vt)
	{
		// Only int, uint, byte, ushort and short count; float, long and sbyte do not.
		return vt == typeof(int) || vt == typeof(uint) ||
			vt == typeof(byte) || vt == typeof(ushort) ||
			vt == typeof(ushort) || vt == typeof(short) ||
			vt == typeof(short);
	}

	public static bool IsNumber(string value)
	{
		// Null or empty returns true, and digits, + and - are accepted in any position with no
		// range check, so "12-3" and "+" pass while "1.5" fails.
		if (string.IsNullOrEmpty(value))
		{
			return true;
		}

		for (int i = 0; i < value.Length; ++i)
		{
			char v_char = value[i];
			if (v_char < '0' || v_char > '9')
			{
				if (v_char != '-' && v_char != '+')
				{
					return false;
				}
			}
		}

		return true;
	}
}
