/*
 * Walks a Cross.Variant tree recursively and builds generated config objects by reflection,
 * keeping the finished object in root. ParseAll starts Parse at RootClassName. Parse picks a
 * VarType for each node and then either creates a container and recurses into its children or
 * converts a scalar. Each parsed child goes to SetFieldValueEx, which coerces it to the target
 * field's type or routes it into dictionary, list or attribute helpers. Renames and per-member
 * behaviour come from base-class lookups that subclasses register before calling the base
 * ParseAll.
 */
using UnityEngine;
using LitJson;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Reflection;
using System.Diagnostics;

/// <summary>
/// Subclasses pass a core name to the base and override ParseAll to register their rules before
/// parsing starts.
/// </summary>
public class ParseVariantGeneData : ParseVariantBase
{
	/// <summary>
	/// Holds the object built by the last ParseAll; GeneAndSetCfgData casts it to the caller's
	/// type.
	/// </summary>
	public object root;

	public ParseVariantGeneData(string coreName)
		: base(coreName)
	{
	}

	/// <summary>
	/// Assigns one parsed child value to a member of inst. The checks run in order and the first
	/// match returns, so earlier rules win: dictionary value types, si key/val remapping,
	/// undeclared attribute members, field-type coercions, member-list-to-dict expansion, and
	/// finally a plain SetFieldValue. A null value skips every rule and is set directly.
	/// </summary>
	public virtual void SetFieldValueEx(object inst, string propName, object value, string instClassName)
	{
		try
		{
			if (value != null)
			{
				Type valType = value.GetType();
				// For cfg_ss_dict the member name itself becomes the dictionary key and the
				// wrapped string becomes the value.
				if (inst.GetType() == typeof(cfg_ss_dict) 
					&& valType == typeof(cfg_ss_value))
				{
					cfg_ss_dict curInst = inst as cfg_ss_dict;
					curInst.AddToList(propName, (value as cfg_ss_value).val);
					return;
				}

				// For cfg_si_dict the key comes from the parsed cfg_si_value itself, not from
				// propName.
				if (inst.GetType() == typeof(cfg_si_dict) 
					&& valType == typeof(cfg_si_value))
				{
					cfg_si_dict curInst = inst as cfg_si_dict;
					cfg_si_value curVal = value as cfg_si_value;
					curInst.AddToList(curVal.key, curVal.val);
					return;
				}

				// An si_value element maps two source members onto key and val according to the
				// registered info, and any other member is dropped by returning. A string bound
				// for val is converted, so "12" becomes 12. With no info registered, the code
				// falls through to the generic rules with propName unchanged.
				if (inst.GetType() == typeof(cfg_si_value))
				{
					MemberListToSIDictInfo info = GetMemberListToSIDictInfo(instClassName);
					if (info != null)
					{
						if (info.KeyMemberName == propName)
						{
							propName = "key";
						}
						else if (info.ValueMemberName == propName)
						{
							propName = "val";
							if (valType == typeof(string))
							{
                                value = Convert.ToInt32(value);
							}
						}
						else
						{
							return;
						}
					}
				}
                else if (inst is cfg_att_base && !HasField(inst, propName))
                {
					if (IsTimesValAttClass(instClassName))
					{
						if (value is float)
						{
							value = Mathf.RoundToInt((float)value * 100);
						}
					}
					else
					{
						value = ToInt(value);
					}

					Invoke(inst, "AddAtt", new object[] { propName, value });
                    return;
                }

				// Sorts the list before it is stored by the rules below.
				if (IsSortMember(instClassName, propName) && valType == typeof(List<int>))
				{
					SortMember(instClassName, propName, value as List<int>);
				}

				// If propName is not a public field, fi is null and the access below throws, which
				// the catch at the end logs.
				FieldInfo fi = inst.GetType().GetField(propName);
				// A scalar bound for a list field is wrapped in a one-element list, a number bound
				// for a string field becomes its text, and string or cfg_string values bound for
				// int fields are converted. For example, 5 for a List<int> field becomes [5].
				if (fi.FieldType == typeof(string) && IsNumber(valType))
				{
					SetFieldValue(inst, propName, value.ToString());
					return;
				}
				else if (fi.FieldType == typeof(List<int>) && valType == typeof(int))
				{
					object tmpList = CreateGenericInstance1P("List", "System.Int32");
					Invoke(tmpList, "Add", new object[] { value });
					SetFieldValue(inst, propName, tmpList);
					return;
				}
				else if (fi.FieldType == typeof(List<bool>) && valType == typeof(bool))
				{
					object tmpList = CreateGenericInstance1P("List", "System.Boolean");
					Invoke(tmpList, "Add", new object[] { value });
					SetFieldValue(inst, propName, tmpList);
					return;
				}
				else if (fi.FieldType == typeof(int) && valType == typeof(string))
				{
					SetFieldValue(inst, propName, ToInt(value as string));
					return;
				}
				else if (fi.FieldType == typeof(List<string>) && valType == typeof(string))
				{
					object tmpList = CreateGenericInstance1P("List", "System.String");
					Invoke(tmpList, "Add", new object[] { value });
					SetFieldValue(inst, propName, tmpList);
					return;
				}
				else if (fi.FieldType == typeof(List<int>) && valType == typeof(string))
				{
					string str = value as string;
					// An empty string leaves the List<int> field untouched instead of producing a
					// list.
					if (string.IsNullOrEmpty(str))
					{
						return;
					}
					value = ToInt(str);
					object tmpList = CreateGenericInstance1P("List", "System.Int32");
					Invoke(tmpList, "Add", new object[] { value });
					SetFieldValue(inst, propName, tmpList);
					return;
				}
				else if (fi.FieldType == typeof(cfg_string) && IsCfgNumber(valType))
				{
					SetFieldValue(inst, propName, ToCfgString(value.ToString()));
					return;
				}
				else if (fi.FieldType.Name.IndexOf("_clist") > 0 && valType == typeof(cfg_int))
				{
					object tmpClist = CreateInstance(fi.FieldType.Name);
					Invoke(tmpClist, "Add", new object[] { value });
					SetFieldValue(inst, propName, tmpClist);
					return;
				}
				else if (fi.FieldType == typeof(cfg_int) && valType == typeof(cfg_string))
				{
					SetFieldValue(inst, propName, ToCfgInt((value as cfg_string).data));
					return;
				}

				// Non-string values are also lowercased, so true is stored as "true".
				if (inst.GetType() == typeof(cfg_ss_value) && valType != typeof(string))
				{
					// ss_value 总是认为是字符串值。
					value = value.ToString().ToLower();
				}

				// For a member registered to become a dictionary, value is treated as an IList.
				// Each element's key member is read, converted to int when ToIntDict is set and to
				// string otherwise, and the element is added under that key to the dictionary
				// already held in the field. The field is never reassigned here, so the instance
				// must already have created it; a null field is only logged.
				MemberListToDictInfo memberInfo = GetMemberListToDictInfo(instClassName, propName);
				if (memberInfo != null)
				{
					object propInst = fi.GetValue(inst);
					if (propInst != null)
					{
						IList vals = value as IList;
						for (int i = 0; i < vals.Count; i++)
						{
							object curVal = vals[i];
							object curValKey = GetFieldValue(curVal, memberInfo.KeyMemberName);
							if (memberInfo.ToIntDict)
							{
								if (curValKey is string)
								{
									curValKey = ToInt(curValKey as string);
								}
								else
								{
									curValKey = ToInt(curValKey);
								}
							}
							else if (!(curValKey is string))
							{
								curValKey = curValKey.ToString();
							}

							Invoke(propInst, "AddToList", new object[] { curValKey, curVal });
						}
					}
					else
					{
						UnityEngine.Debug.LogErrorFormat("propInst is null instClassName:{0}, propName:{1}",
							instClassName, propName);
					}

					return;
				}

				if (NeedParseMemberType)
				{
					// An empty string bound for a bool field goes through ToBool instead of being
					// assigned as a string.
					string valStr = value as string;
					if (valStr != null && valStr == string.Empty &&
						fi.FieldType == typeof(bool))
					{
						value = ToBool(valStr);
						SetFieldValue(inst, propName, value);
						return;
					}
				}
			}

			// Fallback for every unmatched case, including a null value.
			SetFieldValue(inst, propName, value);
		}
		catch(Exception e)
		{
            UnityEngine.Debug.LogError("propName  =" + propName + "   instClassName= "+ instClassName);
            UnityEngine.Debug.LogError(e.Message);
		}
	}

	/// <summary>
	/// Parses from the root variant with no parent name, then runs SerializeAllPublicDirect with
	/// root as both arguments. Rules must already be registered, because Parse looks them up during
	/// the walk.
	/// </summary>
	public virtual void ParseAll(Cross.Variant v)
	{
		root = Parse(v, null, RootClassName, string.Empty);
		cfg_root_base.SerializeAllPublicDirect(root, root);
	}

	/// <summary>
	/// Converts one variant node into an object of the class generated from vName and parentName,
	/// recursing for children. Every branch replaces fullData, so the incoming argument is only
	/// passed down. The method returns the built object, or null when no array container can be
	/// chosen.
	/// </summary>
	public virtual object Parse(Cross.Variant v, object fullData,
		string vName, string parentName)
	{
		vName = FormatClassName(vName, parentName);
		string generClassName = GeneClassName(vName, parentName);
		VarType vt = GetVarType(v, vName, parentName);
		string memberName = string.Empty;
		Type memberType = null;
		object memberValue = null;
		try
		{
			// Tables and string-keyed dicts become one instance of the generated class. Keys and
			// values are read as parallel lists, so key i pairs with value i. Each child is
			// skipped if ignored, otherwise named, parsed with this class as its parent, and
			// assigned through SetFieldValueEx.
			if (vt == VarType.vt_table || vt == VarType.vt_str_dict)
			{
				fullData = CreateInstance(generClassName);
				// A missing instance is only logged; parsing of the members continues.
				if (fullData == null)
				{
					UnityEngine.Debug.LogErrorFormat("!!! Parse {0} fullData is null, {1}",
						vt, generClassName);
				}

				List<string> keys = null;
				List<Cross.Variant> vs = null;
				if (vt == VarType.vt_str_dict)
				{
					keys = new List<string>(v._udct.Keys);
					vs = new List<Cross.Variant>(v._udct.Values);
				}
				else
				{
					keys = v.StrKeys;
					vs = v._dct;
				}

				for (int i = 0; i < vs.Count; ++i)
				{
					string key = keys[i];

					if (IsIgnoreClassMember(vName, key))
					{
						continue;
					}

					// The member name depends on the child's type string, which lets renames
					// target a member by its type, as the subclasses' AddClassMemberRename calls
					// do.
					string curVName = FormatClassMemberName(vName,
						GetVarTypeStr(vs[i], key, vName), key);
					object val = Parse(vs[i], fullData, curVName, vName);
					memberName = curVName;
					memberValue = val;
					if (val != null)
					{
						memberType = val.GetType();
					}

					SetFieldValueEx(fullData, curVName, val, vName);
				}
			}
			else if (vt == VarType.vt_pure_str_dict)
			{
				List<string> keys = null;
				List<Cross.Variant> vs = null;
				if (vt == VarType.vt_str_dict)
				{
					keys = new List<string>(v._udct.Keys);
					vs = new List<Cross.Variant>(v._udct.Values);
				}
				else
				{
					keys = v.StrKeys;
					vs = v._dct;
				}

				string strDictClassName = GetVarTypeStr(v, vName, parentName);
				fullData = CreateInstance(strDictClassName);
				if (fullData == null)
				{
					UnityEngine.Debug.LogErrorFormat("!!! Parse {0} fullData is null, {1}",
						vt, strDictClassName);
				}

				for (int i = 0; i < vs.Count; ++i)
				{
					object val = Parse(vs[i], fullData, vName, vName);
					Invoke(fullData, "AddToList", new object[] { keys[i], val });
				}
			}
			else if (vt == VarType.vt_int_table || vt == VarType.vt_int_dict)
			{
				List<int> keys = null;
				List<Cross.Variant> vs = null;
				if (vt == VarType.vt_int_dict)
				{
					keys = new List<int>(v._uintdct.Keys);
					vs = new List<Cross.Variant>(v._uintdct.Values);
				}
				else
				{
					keys = v.IntKeys;
					vs = v._dct;
				}

				if (NeedCollectionToSingle(parentName, vName))
				{
					fullData = null;
					if (vs.Count > 0)
					{
						fullData = Parse(vs[0], fullData, vName, vName);
					}
					if (vs.Count > 1)
					{
						UnityEngine.Debug.LogWarningFormat("!!! Parse {0} to single, vals.Count > 1, {1} {2}",
							vt, parentName, vName);
					}
				}
				else if (IsMemberDictToList(parentName, vName))
				{
					fullData = CreateGenericInstance1P("List", generClassName);
					if (fullData == null)
					{
						UnityEngine.Debug.LogErrorFormat("!!! Parse {0} fullData is null, {1}",
							vt, generClassName);
					}

					for (int i = 0; i < vs.Count; ++i)
					{
						object val = Parse(vs[i], fullData, vName, vName);
						Invoke(fullData, "Add", new object[] { val });
					}
				}
				else
				{
					fullData = CreateInstance(generClassName + "_dict");
					if (fullData == null)
					{
						UnityEngine.Debug.LogErrorFormat("!!! Parse {0} fullData is null, {1}",
							vt, generClassName);
					}

					for (int i = 0; i < vs.Count; ++i)
					{
						object val = Parse(vs[i], fullData, vName, vName);
						Invoke(fullData, "AddToList", new object[] { keys[i], val });
					}
				}
			}
			else if (vt == VarType.vt_array)
			{
				fullData = null;
				if (NeedCollectionToSingle(parentName, vName))
				{
					fullData = null;
					List<Cross.Variant> vs = v._dct;
					if (vs.Count > 0)
					{
						fullData = Parse(vs[0], fullData, vName, parentName);
					}
					if (vs.Count > 1)
					{
						UnityEngine.Debug.LogWarningFormat("!!! Parse {0} to single, vals.Count > 1, {1} {2}",
							vt, parentName, vName);
					}
				}
				else if (generClassName == "cfg_si_dict")
				{
                    fullData = CreateInstance(generClassName);

                    List<Cross.Variant> vs = v._dct;    
                    for (int i = 0; i < vs.Count; ++i)
                    {
                         object val = Parse(vs[i], fullData, vName, vName);
                         cfg_si_value curVal = val as cfg_si_value;
                         Invoke(fullData, "AddToList", new object[] { curVal.key, curVal.val});
                    }
				}
                else
                {
                    // A "<class>_clist" wrapper is used when the member is public or UseWrapper is
                    // set. Table, dict and error first elements give a List of the generated
                    // class. Ints give a List<int>, and vName switches to System.Int32 so the
                    // children parse under that name. Nested arrays give a list only when
                    // force-create is registered. Any other first-element type leaves fullData
                    // null.
                    Cross.Variant firstElem = GetChildVar(v);
                    VarType firstElemVt = GetVarType(firstElem, vName, vName);
                    if (v != null)
                    {
                        if (IsPublicClassMember(parentName, vName) || UseWrapper)
                        {
                            fullData = CreateInstance(generClassName + "_clist");
                        }
                        else if (firstElemVt == VarType.vt_table
                            || firstElemVt == VarType.vt_str_dict
                            || firstElemVt == VarType.vt_error)
                        {
                            fullData = CreateGenericInstance1P("List", generClassName);
                        }
                        else if (firstElemVt == VarType.vt_int)
                        {
                            fullData = CreateGenericInstance1P("List", "System.Int32");
                            vName = "System.Int32";
                        }
                        else if (CanForceCreateInst(parentName, vName)
                            && firstElemVt == VarType.vt_array)
                        {
                            fullData = CreateGenericInstance1P("List", generClassName);
                        }
                    }

                    // The message is only a warning when the array has no first child or that
                    // child is an empty int-keyed table, and an error otherwise; null is returned
                    // to the caller.
                    if (fullData == null)
                    {
                        string newErrStr = string.Format("!!! Parse vt_array fullData is null, {0}, {1}",
                            generClassName, firstElemVt);
                        if (firstElem == null
                           || (firstElem.isIntkeyDct && firstElem._dct.Count <= 0))
                        {
                            UnityEngine.Debug.LogWarning(newErrStr);
                        }
                        else
                        {
                            UnityEngine.Debug.LogError(newErrStr);
                        }

                        return null;
                    }

                    List<Cross.Variant> vs = v._dct;
                    // Force-create adds one default instance of the generated class per element
                    // and ignores the element contents.
                    if (CanForceCreateInst(parentName, vName))
                    {
                        for (int i = 0; i < vs.Count; ++i)
                        {
                            object curObj = CreateInstance(generClassName);
                            Invoke(fullData, "Add", new object[] { curObj });
                        }
                    }
                    else
                    {
                        for (int i = 0; i < vs.Count; ++i)
                        {
                            object val = Parse(vs[i], fullData, vName, vName);
                            Invoke(fullData, "Add", new object[] { val });
                        }
                    }
                }
			}
			else if (vt == VarType.vt_string_int_array)
			{
				// Empty pieces are skipped, every other piece is trimmed, and a piece that fails
				// to parse adds 0, so "1,,x, 3" gives [1, 0, 3].
				string[] stringIntVals = v._str.Split(new char[] { ',' });
				List<int> intVals = new List<int>(stringIntVals.Length);
				for (int i = 0; i < stringIntVals.Length; i++)
				{
					if (stringIntVals[i].Length <= 0)
					{
						continue;
					}

					int intVal = 0;
					int.TryParse(stringIntVals[i].Trim(), out intVal);
					intVals.Add(intVal);
				}

				fullData = intVals;
			}
			else if (vt == VarType.vt_string_str_array)
			{
				// Pieces are kept untrimmed and only empty ones are dropped, so "a,,b " gives
				// ["a", "b "].
				string[] stringVals = v._str.Split(new char[] { ',' });
				List<string> strVals = new List<string>(stringVals.Length);
				for (int i = 0; i < stringVals.Length; i++)
				{
					if (stringVals[i].Length <= 0)
					{
						continue;
					}

					strVals.Add(stringVals[i]);
				}

				fullData = strVals;
			}
			else if (vt == VarType.vt_string_datetime)
			{
				fullData = ToDatetime(v._val as string);
			}
			else if (generClassName == "cfg_ss_value")
			{
				cfg_ss_value ssVal = new cfg_ss_value();
				ssVal.val = v._val.ToString();
				fullData = ssVal;
			}
			else if (NeedParseMemberType && v._val is string)
			{
				if (vt == VarType.vt_int)
				{
					fullData = ToInt(v._val);
				}
				else if (vt == VarType.vt_float)
				{
					fullData = ToFloat(v._val);
				}
				else if (vt == VarType.vt_bool)
				{
					fullData = ToBool(v._val);
				}
				else
				{
					fullData = v._val;
				}
			}
			else if (IsNumber(v._val))
			{
				if (UseWrapper)
				{
					// value在lua端是number
					if (MemberUseUInt)
					{
						fullData = ToCfgUInt(v._val);
					}
					else
					{
						fullData = ToCfgInt(v._val);
					}
				}
				else
				{
					if (IsLong(v._val.GetType()))
					{
						fullData = ToLong(v._val);
					}
					else if (MemberUseUInt)
					{
						fullData = ToUInt(v._val);
					}
					else
					{
						fullData = ToInt(v._val);
					}
				}
			}
			else if (IsFloat(v._val))
			{
				if (UseWrapper)
				{
					fullData = ToCfgFloat(v._val);
				}
				else
				{
					fullData = ToFloat(v._val);
				}
			}
			else if (IsBool(v._val))
			{
				if (UseWrapper)
				{
					fullData = ToCfgBool(v._val);
				}
				else
				{
					fullData = ToBool(v._val);
				}
			}
			else if (IsString(v._val))
			{
				if (UseWrapper)
				{
					fullData = ToCfgString(v._val);
				}
				else
				{
					fullData = v._val;
				}
			}
			else
			{
				fullData = v._val;
			}
		}
		catch (Exception e)
		{
			UnityEngine.Debug.LogError(string.Concat(
				e.Message, ", classname:", generClassName, ", vt:", vt));
			throw e;
		}

		return fullData;
	}

	/// <summary>
	/// T must derive from ParseVariantGeneData; otherwise tnObj is null and the ParseAll call
	/// throws. The result in root is cast to T1 and written to data.
	/// </summary>
	public static void GeneAndSetCfgData<T, T1>(Cross.Variant svrConfig, ref T1 data) where T : new()
	{
		T obj = new T();
		ParseVariantGeneData tnObj = obj as ParseVariantGeneData;
		tnObj.ParseAll(svrConfig);

		data = (T1)(tnObj.root);
	}
}
