/*
 * Maps parsed configuration nodes (Variant) to the type names used for generated config classes,
 * steered by rule lists that are filled through the protected Add methods before any lookup runs.
 * GetVarTypeStr is the main path: FormatClassName applies a per-parent class rename, GeneClassName
 * picks a cfg_ name, GetVarType classifies the node, and a switch turns that class plus the rules
 * into a type string. When NeedParseMemberType is set, string leaves are classified by their text
 * using the IsNumber, IsNumberList, IsBool, IsFloat, IsStringList and IsDatetime helpers. Static
 * reflection helpers set and read fields, create instances and call methods by name, and the To
 * helpers convert raw values into plain or cfg_ wrapper values.
 */
using System;

using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using XLua;
using Cross;
using NUMBER_TYPE = System.UInt32;

/// <summary>
/// Each rule lookup below is a linear scan with ordinal string equality that returns on the first
/// match, so when the same key is added twice the earlier entry wins.
/// </summary>
public class ParseVariantBase
{
    /// <summary>
    /// Goes into the fallback generated name, so CoreName "hero" and base name "skill" give
    /// "cfg_hero_skill".
    /// </summary>
    public string CoreName;
    public string RootClassName = "root";
    /// <summary>
    /// Read forward by FormatClassMemberName, matching class, member type and old name, and
    /// backward by GetClassMemberOldName, which ignores the member type.
    /// </summary>
    public List<MemberRenameInfo> MemberRenameList = new List<MemberRenameInfo>();
    public List<ClassRenameInfo> ClassRenameList = new List<ClassRenameInfo>();
    public List<ClassMemberInfo> IgnoreClassMemberList = new List<ClassMemberInfo>();
    public List<ClassMemberInfo> CollectionToSingleList = new List<ClassMemberInfo>();
    public List<ClassMemberInfo> PublicClassMemberList = new List<ClassMemberInfo>();
    public List<MemberListToDictInfo> MemberListToDictList = new List<MemberListToDictInfo>();
    public List<ClassMemberInfo> MemberDictToListList = new List<ClassMemberInfo>();
    public List<SortMemberInfo> SortMemberInfoList = new List<SortMemberInfo>();
    /// <summary>
    /// Member names listed here are named cfg_tmchk by GeneClassName whatever CoreName or the
    /// parent is.
    /// </summary>
    public List<string> TmchkMemberNameList = new List<string> { "tmchk" };
    /// <summary>
    /// Member names listed here are named cfg_datetime by GeneClassName, ahead of every class-list
    /// rule.
    /// </summary>
    public List<string> DatetimeMemberNameList = new List<string> { "tb", "te", "dtb", "dte" };
    /// <summary>
    /// Read by GetMemberDefaultValue, where an entry with an empty member name acts as a default
    /// for the whole class.
    /// </summary>
    public List<MemberDefalutValueInfo> MemberDefaultValueList = new List<MemberDefalutValueInfo>();
    public List<string> AttchkClassList = new List<string>(); //攻击检查的类型
    public List<string> AttchkExClassList = new List<string>(); //攻击检查的类型
    public List<string> ItemAttchkClassList = new List<string>();//子项攻击检查的类型
    public List<string> SSDictClassList = new List<string>(); //string_string字典类型
    public List<MemberListToSIDictInfo> MemberListToSIDictList = new List<MemberListToSIDictInfo>();//转字典
    public List<ClassMemberInfo> PureStrDictClassList = new List<ClassMemberInfo>();//强制为字符串字典
    public List<ClassMemberInfo> ForceCreateInstList = new List<ClassMemberInfo>();//强制创建实例
    public List<string> TimesValAttClassList = new List<string>();//按时间变化值类型
    public bool MemberUseUInt;//使用uint替代int
    /// <summary>
    /// When true, GetVarTypeStr returns cfg_string, cfg_int, cfg_bool or cfg_float for scalars and
    /// the _clist name for arrays instead of plain C# types.
    /// </summary>
    public bool UseWrapper;//使用包装
    /// <summary>
    /// When false, a string leaf is only tested for the date/time shape, so "12" stays a string;
    /// when true, its text decides the type.
    /// </summary>
    public bool NeedParseMemberType;//是否需要解析类型，用于没有类型声明的数据
    public ParseVariantBase(string coreName)
    {
        CoreName = coreName;
    }

    /// <summary>
    /// The checks run in a fixed order and the first hit wins, so base-name rules beat parent-name
    /// rules: a member "tb" inside a registered ss-dict class still gets cfg_datetime, not
    /// cfg_ss_value.
    /// </summary>
    protected string GeneClassName(string baseName, string parentClassName)
    {
        if (IsTmchkMemberName(baseName))
        {
            return "cfg_tmchk";
        }
        if (IsDatetimeMemberName(baseName))
        {
            return "cfg_datetime";
        }
        if (IsAttchkClassName(baseName))
        {
            return "cfg_attchk_base";
        }
        if (IsAttchkExClassName(baseName))
        {
            return "cfg_attchk_base_ex";
        }
        if (IsItemAttchkClassName(baseName))
        {
            return "cfg_item_attchk";
        }
        if (IsSSDictClassName(baseName))
        {
            return "cfg_ss_dict";
        }
        // Every child of a string_string dictionary class shares the one value type instead of
        // getting its own generated class.
        if (IsSSDictClassName(parentClassName))
        {
            return "cfg_ss_value";
        }
        // Only the exact parent and member pair registered through AddMemberListToSIDict names the
        // dictionary itself.
        if (IsMemberListToSIDict(parentClassName, baseName))
        {
            return "cfg_si_dict";
        }
        // Matches on class name alone, so any member whose parent is a registered SI class name
        // becomes cfg_si_value, whatever that class's own parent is.
        if (IsSIDictClassName(parentClassName))
        {
            return "cfg_si_value";
        }
        // Fallback, for example CoreName "item" and base "reward" give "cfg_item_reward".
        return string.Format("cfg_{0}_{1}", CoreName, baseName);
    }

    public enum VarType
    {
        vt_error = -1,
        vt_bool = 0,
        vt_int = 1,
        vt_float = 2,
        vt_string = 3,
        vt_table = 4,
        vt_array = 5,
        vt_int_table = 7,
        vt_str_dict = 8,
        vt_int_dict = 9,
        vt_string_int_array = 10,
        vt_string_str_array = 11,
        vt_string_datetime = 12,
        vt_tmchk = 13,
        vt_pure_str_dict = 14,
    }
    /// <summary>
    /// The order of tests decides the result: dictionary fields first, then non-empty string keys,
    /// then non-empty int keys, then the plain list, then the scalar value. A node with both string
    /// and int keys is a vt_table. A null node, or a scalar of a type not listed, gives vt_error.
    /// </summary>
    public VarType GetVarType(Variant v, string vName, string parentName)
    {
        if (v == null)
        {
            return VarType.vt_error;
        }

        if (v._udct != null)
        {
            return VarType.vt_str_dict;
        }

        if (v._uintdct != null)
        {
            return VarType.vt_int_dict;
        }

        // An empty StrKeys list does not count and falls through to the int key and list tests.
        if (v.StrKeys != null && v.StrKeys.Count > 0)
        {
            // GetVarTypeStr passes the renamed name here, so pure string dictionary rules must be
            // registered under the name after FormatClassName.
            if(IsPureStrDictClass(parentName, vName))
            {
                return VarType.vt_pure_str_dict;
            }
            return VarType.vt_table;
        }

        if (v.IntKeys != null && v.IntKeys.Count > 0)
        {
            return VarType.vt_int_table;
        }


        if (v._dct != null)
        {
            return VarType.vt_array;
        }


        if (v._val is string)
        {
            // Traced order: "12" and "-3" are vt_int, "1,2" is vt_string_int_array, "true" is
            // vt_bool, "1.5" is vt_float, "a,b" is vt_string_str_array. Text that matches none of
            // these becomes vt_string.
            if (NeedParseMemberType)
            {
                string sVal = v._val as string;
                // Checked before IsNumber because IsNumber treats an empty string as 0 and would
                // otherwise make it vt_int.
                if(string.IsNullOrEmpty(sVal))
                {
                    return VarType.vt_string;
                }
                if (IsNumber(sVal))
                {
                    return VarType.vt_int;
                }
                if (IsNumberList(sVal))
                {
                    return VarType.vt_string_int_array;
                }
                if (IsBool(sVal))
                {
                    return VarType.vt_bool;
                }
                if (IsFloat(sVal))
                {
                    return VarType.vt_float;
                }
                if (IsStringList(sVal))
                {
                    return VarType.vt_string_str_array;
                }
                // Datetime is tried last, so "10:20:30" reaches it, while "1-2" was already taken
                // as a number list.
                if(IsDatetime(sVal))
                {
                    return VarType.vt_string_datetime; 
                }
            }
            else
            {
                if (IsDatetime(v._val as string))
                {
                    return VarType.vt_string_datetime;
                }
            }
            return VarType.vt_string;
        }

        if (v._val is Boolean)
        {
            return VarType.vt_bool;
        }


        // NUMBER_TYPE is an alias for UInt32, so it and uint name the same type; all integer
        // widths map to vt_int.
        if (v._val is int || v._val is Int16 || v._val is Int64 || v._val is byte ||
            v._val is NUMBER_TYPE || v._val is uint ||
             v._val is UInt16 || v._val is UInt64)
        {
            return VarType.vt_int;
        }

        if (v._val is float || v._val is double)
        {
            return VarType.vt_float;
        }

        // Reached for scalars such as char or decimal, which none of the tests above accept.
        return VarType.vt_error;
    }

    /// <summary>
    /// Only the first element is sampled, so the first element alone decides an array's element
    /// type. An empty or absent list gives null, which GetVarType turns into vt_error.
    /// </summary>
    public Variant GetChildVar(Variant v)
    {
        if(v._dct != null && v._dct.Count > 0)
        {
            return v._dct[0];
        }
        return null;
    }

    /// <summary>
    /// Tracks three names: oldName is the raw name, fmtName is the name after the class rename, and
    /// vName is the generated name. Rule lookups use fmtName, except IsMemberListToDict, which uses
    /// oldName. Example: CoreName "hero", member "skill", no rules, int-keyed table gives fmtName
    /// "skill", vName "cfg_hero_skill", result "cfg_hero_skill_dict".
    /// </summary>
    public string GetVarTypeStr(Variant v, string vName, string parentName)
    {
        string oldName = vName;
        vName = FormatClassName(vName, parentName);

        string fmtName = vName;
        vName = GeneClassName(vName, parentName);

        VarType vt = GetVarType(v, fmtName, parentName);
        switch (vt)
        {
            case VarType.vt_table:
            case VarType.vt_str_dict:
                {
                    return vName;
                }
            case VarType.vt_int_table:
            case VarType.vt_int_dict:
                {
                    // NeedCollectionToSingle is true for every member of a registered ss-dict
                    // parent, so those int collections collapse to the single generated type.
                    if (NeedCollectionToSingle(parentName, fmtName))
                    {
                        return vName;
                    }
                    if (this.IsMemberDictToList(parentName, fmtName))
                    {
                        return string.Format("List<{0}>", vName);
                    }
                    return vName + "_dict";
                }
            case VarType.vt_pure_str_dict:
                {
                    return vName + "_dict";
                }
            case VarType.vt_array:
                {
                    // The child is classified with fmtName as both its name and its parent, so
                    // pure string dictionary rules for elements are keyed by the array's own
                    // renamed name.
                    VarType chlVt = GetVarType(GetChildVar(v), fmtName, fmtName);
                    if (chlVt == VarType.vt_int)
                    {
                        // An int array marked for collapse becomes a single int field, ahead of
                        // the wrapper setting.
                        if (NeedCollectionToSingle(parentName, fmtName))
                        {
                            return "int";
                        }
                        if (UseWrapper)
                        {
                            return vName + "_clist";
                        }
                        return "List<int>";
                    }
                    if (chlVt == VarType.vt_tmchk)
                    {
                        return string.Format("List<cfg_tmchk>");
                    }
                    if (NeedCollectionToSingle(parentName, fmtName))
                    {
                        return vName;
                    }

                    // This comes before the list-to-dict rule, so with UseWrapper on, every array
                    // that reaches here becomes a _clist type even if a list-to-dict rule exists
                    // for it.
                    if (IsPublicClassMember(parentName, fmtName) || UseWrapper)
                    {
                        return vName + "_clist";
                    }
                    if(IsMemberListToDict(parentName, oldName))
                    {
                        return vName + "_dict";
                    }
                    // When GeneClassName chose cfg_si_dict, the array is emitted as that
                    // dictionary type itself rather than as a List of it.
                    if(vName == "cfg_si_dict")
                    {
                        return string.Format("{0}", vName);
                    }
                    return string.Format("List<{0}>", vName);
                }
            case VarType.vt_string:
                {
                    if(UseWrapper)
                    {
                        return "cfg_string";
                    }
                    return "string";
                }
            case VarType.vt_int:
                {
                    if (UseWrapper)
                    {
                        return "cfg_int";
                    }
                    return "int";
                }
            case VarType.vt_bool:
                {
                    if (UseWrapper)
                    {
                        return "cfg_bool";
                    }
                    return "bool";
                }
            case VarType.vt_float:
                {
                    if (UseWrapper)
                    {
                        return "cfg_float";
                    }
                    return "float";
                }
            // Types parsed from text ignore UseWrapper: "1,2,3" is always List<int> and "a,b" is
            // always List<string>.
            case VarType.vt_string_int_array:
                {
                    return "List<int>";
                }
            case VarType.vt_string_str_array:
                {
                    return "List<string>";
                }
            case VarType.vt_string_datetime:
                {
                    return "cfg_datetime";
                }
            // Reached for vt_error, which comes from a null node, an empty array child or an
            // unknown scalar type, so the "error:" marker shows up in the generated type text.
            default:
                {
                    return "error:";
                }
        }
    }
    /// <summary>
    /// GetField with only a name finds public fields. A missing field gives a null FieldInfo, and
    /// the resulting exception is logged through Debug.LogError and swallowed, as is a type
    /// mismatch, so the caller carries on with the field unchanged.
    /// </summary>
    public static void SetFieldValue(object inst, string propName, object value)
    {
        try
        {
            FieldInfo field = inst.GetType().GetField(propName);
            field.SetValue(inst, value);
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
        }
    }

    /// <summary>
    /// Unlike SetFieldValue there is no catch, so a missing field throws to the caller; HasField
    /// can be checked first.
    /// </summary>
    public static object GetFieldValue(object inst, string propName)
    {
        System.Type type = inst.GetType();
        FieldInfo field = type.GetField(propName);
        return field.GetValue(inst);
    }

    public static bool HasField(object inst, string propName)
    {
        System.Type type = inst.GetType();
        FieldInfo field = type.GetField(propName);
        return field != null;
    }

    /// <summary>
    /// A missing or non-public property gives a null PropertyInfo and throws; the null argument
    /// means the property takes no index.
    /// </summary>
    public static object GetPropertyValue(object inst, string propName)
    {
        System.Type type = inst.GetType();
        PropertyInfo field = type.GetProperty(propName);
        return field.GetValue(inst, null);
    }

    /// <summary>
    /// Type.GetType with a name that is not assembly-qualified only searches the executing assembly
    /// and mscorlib; an unresolved name throws here. HasClass uses the same lookup and can guard
    /// the call.
    /// </summary>
    public static object CreateInstance(string className)
    {
        Type ownerType = Type.GetType(className);
        return ownerType.Assembly.CreateInstance(className);
    }

    /// <summary>
    /// Builds the open generic name from genericType plus "`1", for example "List" gives
    /// System.Collections.Generic.List`1, and closes it over typeName, so ("List", "System.Int32")
    /// creates an empty List&lt;int&gt;.
    /// </summary>
    public static object CreateGenericInstance1P(string genericType, string typeName)
    {
        Type genericClass = Type.GetType(string.Format("System.Collections.Generic.{0}`1", genericType));
        Type target = genericClass.MakeGenericType(Type.GetType(typeName));
        return target.Assembly.CreateInstance(target.FullName);
    }

    /// <summary>
    /// Same as CreateGenericInstance1P with two type arguments, for example ("Dictionary",
    /// "System.String", "System.Int32") creates an empty Dictionary&lt;string, int&gt;.
    /// </summary>
    public static object CreateGenericInstance2P(string genericType, string typeName, string typeName1)
    {
        Type genericClass = Type.GetType(string.Format("System.Collections.Generic.{0}`2", genericType));
        Type target = genericClass.MakeGenericType(Type.GetType(typeName), Type.GetType(typeName1));
        return target.Assembly.CreateInstance(target.FullName);
    }

    /// <summary>
    /// GetMethod by name alone throws AmbiguousMatchException if the name is overloaded, and a null
    /// MethodInfo throws when the name is missing.
    /// </summary>
    public static object Invoke(object inst, string methodName, params object[] argss)
    {
        System.Type type = inst.GetType();
        MethodInfo method = type.GetMethod(methodName);
        return method.Invoke(inst, argss);
    }

    public static bool HasClass(string className)
    {
        return Type.GetType(className) != null;
    }

    protected void AddClassMemberRename(string className, string memberType, string memberNameOld, string memberNameNew)
    {
        MemberRenameInfo rri = new MemberRenameInfo();
        rri.ClassName = className;
        rri.MemberType = memberType;
        rri.MemberNameOld = memberNameOld;
        rri.MemberNameNew = memberNameNew;
        MemberRenameList.Add(rri);
    }

    /// <summary>
    /// Reverses a member rename by class and new name only; with no match the given name is
    /// returned, so unrenamed members map to themselves.
    /// </summary>
    protected string GetClassMemberOldName(string className, string memberNameNew)
    {
        for (int i = 0; i < MemberRenameList.Count; ++i)
        {
            MemberRenameInfo rri = MemberRenameList[i];
            if (rri.ClassName == className && rri.MemberNameNew == memberNameNew)
            {
                return rri.MemberNameOld;
            }
        }
        return memberNameNew;
    }

    protected void AddClassRename(string parentClassName, string classNameOld, string classNameNew)
    {
        ClassRenameInfo cri = new ClassRenameInfo();
        cri.ParentClassName = parentClassName;
        cri.ClassNameOld = classNameOld;
        cri.ClassNameNew = classNameNew;
        ClassRenameList.Add(cri);
    }

    /// <summary>
    /// A root node (no parent) or a node named like its parent is never renamed. Rules are keyed by
    /// parent, so one child name can map to different names under different parents.
    /// </summary>
    protected string FormatClassName(string className, string parentClassName)
    {
        if (string.IsNullOrEmpty(parentClassName) || className == parentClassName)
        {
            return className;
        }
        int n = ClassRenameList.Count;
        for (int i = 0; i < n; ++i)
        {
            ClassRenameInfo cri = ClassRenameList[i];
            if (cri.ParentClassName == parentClassName && cri.ClassNameOld == className)
            {
                return cri.ClassNameNew;
            }
        }
        return className;
    }

    protected void AddIgnoreClassMember(string className, string memberName)
    {
        ClassMemberInfo cri = new ClassMemberInfo();
        cri.ClassName = className;
        cri.MemberName = memberName;
        IgnoreClassMemberList.Add(cri);
    }

    protected bool IsIgnoreClassMember(string className, string memberName)
    {
        int n = IgnoreClassMemberList.Count;
        for (int i = 0; i < n; ++i)
        {
            ClassMemberInfo cri = IgnoreClassMemberList[i];
            if (cri.ClassName == className && cri.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }

    protected void AddCollectionToSingle(string className, string memberName)
    {
        ClassMemberInfo cri = new ClassMemberInfo();
        cri.ClassName = className;
        cri.MemberName = memberName;
        CollectionToSingleList.Add(cri);
    }

    /// <summary>
    /// Every member of a registered ss-dict class counts as collapsible, with no entry in
    /// CollectionToSingleList needed.
    /// </summary>
    protected bool NeedCollectionToSingle(string className, string memberName)
    {
        if(IsSSDictClassName(className))
        {
            return true;
        }
        int n = CollectionToSingleList.Count;
        for (int i = 0; i < n; ++i)
        {
            ClassMemberInfo cri = CollectionToSingleList[i];
            if (cri.ClassName == className && cri.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }

    protected void AddPublicClassMember(string className, string memberName)
    {
        ClassMemberInfo cri = new ClassMemberInfo();
        cri.ClassName = className;
        cri.MemberName = memberName;
        PublicClassMemberList.Add(cri);
    }

    protected bool IsPublicClassMember(string className, string memberName)
    {
        int n = PublicClassMemberList.Count;
        for (int i = 0; i < n; ++i)
        {
            ClassMemberInfo cri = PublicClassMemberList[i];
            if (cri.ClassName == className && cri.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A class counts as public if any member entry names it, whatever the member.
    /// </summary>
    protected bool IsPublicClass(string className)
    {
        int n = PublicClassMemberList.Count;
        for (int i = 0; i < n; ++i)
        {
            ClassMemberInfo cri = PublicClassMemberList[i];
            if (cri.ClassName == className)
            {
                return true;
            }
        }
        return false;
    }

    protected void AddMemberListToDict(string parentClassName, string className, string KeyMemberName, bool isID_Int)
    {
        MemberListToDictInfo md = new MemberListToDictInfo();
        md.ParentClassName = parentClassName;
        md.ClassName = className;
        md.KeyMemberName = KeyMemberName;
        md.ToIntDict = isID_Int;
        MemberListToDictList.Add(md);
    }

    /// <summary>
    /// GetVarTypeStr calls this with the raw name before class renaming, so these rules must be
    /// registered under the raw name.
    /// </summary>
    protected bool IsMemberListToDict(string parentClassName, string className)
    {
        for (int i = 0; i < MemberListToDictList.Count; ++i)
        {
            MemberListToDictInfo md = MemberListToDictList[i];
            if (md.ParentClassName == parentClassName && md.ClassName == className)
            {
                return true;
            }
        }
        return false;
    }

    protected MemberListToDictInfo GetMemberListToDictInfo(string parentClassName, string className)
    {
        for (int i = 0; i < MemberListToDictList.Count; ++i)
        {
            MemberListToDictInfo md = MemberListToDictList[i];
            if (md.ParentClassName == parentClassName && md.ClassName == className)
            {
                return md;
            }
        }
        return null;
    }

    protected void AddMemberDictToList(string className, string memberName)
    {
        ClassMemberInfo cri = new ClassMemberInfo();
        cri.ClassName = className;
        cri.MemberName = memberName;
        MemberDictToListList.Add(cri);
    }
    protected bool IsMemberDictToList(string className, string memberName)
    {
        for (int i = 0; i < MemberDictToListList.Count; ++i)
        {
            ClassMemberInfo md = MemberDictToListList[i];
            if (md.ClassName == className && md.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }

    protected void AddSortMemberInfo(string className, string memberName, bool asc)
    {
        SortMemberInfo smi = new SortMemberInfo();
        smi.ClassName = className;
        smi.MemberName = memberName;
        smi.Asc = asc;
        SortMemberInfoList.Add(smi);
    }

    protected SortMemberInfo GetSortMemberInfo(string className, string memberName)
    {
        for (int i = 0; i < SortMemberInfoList.Count; ++i)
        {
            SortMemberInfo smi = SortMemberInfoList[i];
            if (smi.ClassName == className && smi.MemberName == memberName)
            {
                return smi;
            }
        }
        return null;
    }

    protected bool IsSortMember(string className, string memberName)
    {
        SortMemberInfo smi = GetSortMemberInfo(className, memberName);
        return smi != null;
    }

    /// <summary>
    /// With no rule, vals is left as given. Otherwise it is sorted in place: [3,1,2] becomes
    /// [1,2,3] when Asc is set and [3,2,1] when it is not.
    /// </summary>
    protected void SortMember(string className, string memberName, List<int> vals)
    {
        SortMemberInfo smi = this.GetSortMemberInfo(className, memberName);
        if (smi == null)
        {
            return;
        }
        if (smi.Asc)
        {

            vals.Sort(delegate (int x, int y) { return x.CompareTo(y); });
        }
        else
        {
            vals.Sort(delegate (int x, int y) { return y.CompareTo(x); });
        }
    }

    protected void AddMemberDefaultValue(string className, string memberName, string defValue)
    {
        MemberDefalutValueInfo mdi = new MemberDefalutValueInfo();
        mdi.ClassName = className;
        mdi.MemberName = memberName;
        mdi.DefaultValue = defValue;
        MemberDefaultValueList.Add(mdi);
    }

    /// <summary>
    /// Entries are checked in insertion order. An exact class and member match returns its value,
    /// while an entry for the class with an empty member name returns "default" for any member, and
    /// the scan stops there. An empty result means no default.
    /// </summary>
    protected string GetMemberDefaultValue(string className, string memberName)
    {
        for (int i = 0; i < MemberDefaultValueList.Count; ++i)
        {
            MemberDefalutValueInfo mdi = MemberDefaultValueList[i];
            if (mdi.ClassName == className)
            {
                if (mdi.MemberName == memberName)
                {
                    return mdi.DefaultValue;
                }
                else
                {
                    if (string.IsNullOrEmpty(mdi.MemberName))
                    {
                        return "default";
                    }
                }
            }
        }
        return string.Empty;
    }

    protected bool IsTmchkMemberName(string memberName)
    {
        return TmchkMemberNameList.Contains(memberName);
    }

    protected bool IsDatetimeMemberName(string memberName)
    {
        return DatetimeMemberNameList.Contains(memberName);
    }

    protected void AddAttchkClassName(string name)
    {
        AttchkClassList.Add(name);
    }

    protected bool IsAttchkClassName(string name)
    {
        return AttchkClassList.Contains(name);
    }

    protected void AddAttchkExClassName(string name)
    {
        AttchkExClassList.Add(name);
    }

    protected bool IsAttchkExClassName(string name)
    {
        return AttchkExClassList.Contains(name);
    }

    protected void AddItemAttchkClassName(string name)
    {
        ItemAttchkClassList.Add(name);
    }

    protected bool IsItemAttchkClassName(string name)
    {
        return ItemAttchkClassList.Contains(name);
    }

    protected void AddSSDictClassName(string name)
    {
        SSDictClassList.Add(name);
    }

    protected bool IsSSDictClassName(string name)
    {
        return SSDictClassList.Contains(name);
    }

    protected void AddMemberListToSIDict(string parentClassName, string className, string keyMemberName, string valueMemberName)
    {
        MemberListToSIDictInfo mlsi = new MemberListToSIDictInfo();
        mlsi.ParentClassName = parentClassName;
        mlsi.ClassName = className;
        mlsi.KeyMemberName = keyMemberName;
        mlsi.ValueMemberName = valueMemberName;
        MemberListToSIDictList.Add(mlsi);
    }

    /// <summary>
    /// Ignores ParentClassName, so a name registered under one parent is an SI class under every
    /// parent.
    /// </summary>
    protected bool IsSIDictClassName(string className)
    {
        for (int i = 0; i < MemberListToSIDictList.Count; ++i)
        {
            MemberListToSIDictInfo mlsi = MemberListToSIDictList[i];
            if (mlsi.ClassName == className)
            {
                return true;
            }
        }
        return false;
    }

    protected bool IsMemberListToSIDict(string parentClassName, string className)
    {
        for (int i = 0; i < MemberListToSIDictList.Count; ++i)
        {
            MemberListToSIDictInfo mlsi = MemberListToSIDictList[i];
            if (mlsi.ParentClassName == parentClassName && mlsi.ClassName == className)
            {
                return true;
            }
        }
        return false;
    }

    protected MemberListToSIDictInfo GetMemberListToSIDictInfo(string parentClassName, string className)
    {
        for (int i = 0; i < MemberListToSIDictList.Count; ++i)
        {
            MemberListToSIDictInfo mlsi = MemberListToSIDictList[i];
            if (mlsi.ParentClassName == parentClassName && mlsi.ClassName == className)
            {
                return mlsi;
            }
        }
        return null;
    }
    /// <summary>
    /// Overload without a parent: returns the first entry with this class name, whatever its
    /// parent.
    /// </summary>
    protected MemberListToSIDictInfo GetMemberListToSIDictInfo(string className)
    {
        for (int i = 0; i < MemberListToSIDictList.Count; ++i)
        {
            MemberListToSIDictInfo mlsi = MemberListToSIDictList[i];
            if (mlsi.ClassName == className)
            {
                return mlsi;
            }
        }
        return null;
    }

    protected void AddPureStrDictClass(string className, string memberName)
    {
        ClassMemberInfo ci = new ClassMemberInfo();
        ci.ClassName = className;
        ci.MemberName = memberName;
        PureStrDictClassList.Add(ci);
    }

    protected bool IsPureStrDictClass(string className, string memberName)
    {
        for (int i = 0; i < PureStrDictClassList.Count; ++i)
        {
            ClassMemberInfo ci = PureStrDictClassList[i];
            if (ci.ClassName == className && ci.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }

    protected void AddForceCreateInst(string className, string memberName)
    {
        ClassMemberInfo ci = new ClassMemberInfo();
        ci.ClassName = className;
        ci.MemberName = memberName;
        ForceCreateInstList.Add(ci);
    }

    protected bool CanForceCreateInst(string className, string memberName)
    {
        for (int i = 0; i < ForceCreateInstList.Count; ++i)
        {
            ClassMemberInfo ci = ForceCreateInstList[i];
            if (ci.ClassName == className && ci.MemberName == memberName)
            {
                return true;
            }
        }
        return false;
    }
    protected void AddTimesValAttClass(string className)
    {
        TimesValAttClassList.Add(className);
    }

    protected bool IsTimesValAttClass(string className)
    {
        return TimesValAttClassList.Contains(className);
    }

    /// <summary>
    /// The words base, lock, goto and double get an underscore suffix, so "lock" becomes "lock_"
    /// before the rename lookup. Rename rules for those names must therefore use the suffixed form.
    /// </summary>
    protected string FormatClassMemberName(string className, string memberType, string memberName)
    {
        if (memberName == "base" || memberName == "lock" || memberName == "goto" || memberName == "double")
        {
            memberName = memberName + "_";
        }
        int n = MemberRenameList.Count;
        for (int i = 0; i < n; ++i)
        {
            MemberRenameInfo cri = MemberRenameList[i];
            if (className != cri.ClassName || memberType != cri.MemberType || memberName != cri.MemberNameOld)
            {
                continue;
            }
            return cri.MemberNameNew;
        }
        return memberName;
    }

    /// <summary>
    /// Only cfg_int counts; cfg_uint and the other wrappers return false.
    /// </summary>
    protected bool IsCfgNumber(object value)
    {
        Type vt = value.GetType();
        return IsCfgNumber(vt);
    }
    protected bool IsCfgNumber(Type vt)
    {
        return vt == typeof(cfg_int);
    }
    protected bool IsNumber(object value)
    {
        Type vt = value.GetType();
        return IsNumber(vt);
    }

    /// <summary>
    /// Only integer CLR types count; float and double are handled by IsFloat.
    /// </summary>
    protected bool IsNumber(Type vt)
    {
        return vt == typeof(int) || vt == typeof(NUMBER_TYPE) || vt == typeof(byte) ||
            vt == typeof(UInt16) || vt == typeof(uint) || vt == typeof(UInt16) || vt == typeof(Int16) ||
            vt == typeof(Int16) || vt == typeof(Int64) || vt == typeof(UInt64);
    }

    /// <summary>
    /// Accepts "", "7", "-7" and "+7", and rejects "-", "1.5" and "1,2". Length is not bounded, so
    /// a digit string past the int range passes here and then Convert.ToInt32 throws
    /// OverflowException in ToInt.
    /// </summary>
    protected bool IsNumber(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return true; //配置中null当0处理
        }
        int n = value.Length;
        for (int i = 0; i < n; ++i)
        {
            char ch = value[i];
            // A sign is allowed only as the first character of a longer value, matching what
            // Convert.ToInt32 can parse.
            if ((ch < '0' || ch > '9') && !(i == 0 && n > 1 && (ch == '-' || ch == '+')))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Digits, signs, commas and spaces are allowed in any order, so "1, 2,3" passes. A plain "5"
    /// would pass too, but GetVarType tests IsNumber first.
    /// </summary>
    protected bool IsNumberList(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }
        int n = value.Length;
        for (int i = 0; i < n; ++i)
        {
            char ch = value[i];
            if ((ch < '0' || ch > '9') && (ch != '-' && ch != '+' && ch != ',' && ch != ' '))
            {
                return false;
            }
        }
        return true;
    }

    protected int ToInt(object value)
    {
        return Convert.ToInt32(value);
    }
    /// <summary>
    /// An empty string gives 0, matching IsNumber's rule that an empty value counts as zero; other
    /// text goes to Convert.ToInt32 and throws if it is not an integer.
    /// </summary>
    protected int ToInt(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return 0;
        }
        return Convert.ToInt32(value);
    }

    protected cfg_int ToCfgInt(object value)
    {
        cfg_int ret = new cfg_int();
        ret.data = this.ToInt(value);
        return ret;
    }

    /// <summary>
    /// Convert.ToUInt32 throws OverflowException for a negative value.
    /// </summary>
    protected uint ToUInt(object value)
    {
        return Convert.ToUInt32(value);
    }

    protected cfg_uint ToCfgUInt(object value)
    {
        cfg_uint ret = new cfg_uint();
        ret.data = this.ToUInt(value);
        return ret;
    }


    protected bool IsLong(Type vt)
    {
        return vt == typeof(Int64) || vt == typeof(UInt64);
    }

    protected long ToLong(object value)
    {
        return Convert.ToInt64(value);
    }

    protected bool IsFloat(object value)
    {
        Type vt = value.GetType();
        return IsFloat(vt);
    }
    protected bool IsFloat(Type vt)
    {
        return vt == typeof(float) || vt == typeof(double);
    }

    /// <summary>
    /// Anything IsNumber accepts, including null and "", returns false before the scan, so "3" is
    /// not a float while "3.0" is. Positions are not checked, so "1.2.3" also passes.
    /// </summary>
    protected bool IsFloat(string value)
    {
        if (IsNumber(value))
        {
            return false;
        }
        int n = value.Length;
        for (int i = 0; i < n; ++i)
        {
            char ch = value[i];
            if ((ch < '0' || ch > '9') && (ch != '-' && ch != '+' && ch != '.'))
            {
                return false;
            }
        }
        return true;
    }
    protected float ToFloat(object value)
    {
        return Convert.ToSingle(value);
    }

    protected cfg_float ToCfgFloat(object value)
    {
        cfg_float ret = new cfg_float();
        ret.data = Convert.ToSingle(value);
        return ret;
    }

    protected bool IsBool(object value)
    {
        Type vt = value.GetType();
        return IsBool(vt);
    }

    protected bool IsBool(Type vt)
    {
        return vt == typeof(Boolean);
    }

    /// <summary>
    /// Only exact lowercase text counts; "True" is not a bool.
    /// </summary>
    protected bool IsBool(string value)
    {
        return value == "true" || value == "false";
    }
    protected bool ToBool(object value)
    {
        return Convert.ToBoolean(value);
    }

    /// <summary>
    /// Any text other than exactly "true" gives false.
    /// </summary>
    protected bool ToBool(string value)
    {
        return value == "true" ? true : false;
    }
    protected cfg_bool ToCfgBool(object value)
    {
        cfg_bool ret = new cfg_bool();
        ret.data = Convert.ToBoolean(value);
        return ret;
    }

    protected bool IsString(object value)
    {
        Type vt = value.GetType();
        return IsString(vt);
    }

    protected bool IsString(Type vt)
    {
        return vt == typeof(string);
    }

    /// <summary>
    /// Any comma at all counts, so "a,b" and ",," both count as lists.
    /// </summary>
    protected bool IsStringList(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }
        return value.IndexOf(',') >= 0;
    }

    protected cfg_string ToCfgString(object value)
    {
        cfg_string ret = new cfg_string();
        ret.data = value as string;
        return ret;
    }

    /// <summary>
    /// Counts dashes, spaces and colons among digits. Two dashes, one space and two colons give the
    /// date-and-time shape "d-d-d d:d:d", and two colons alone give the time shape "10:20:30". The
    /// positions of the separators are not checked.
    /// </summary>
    protected bool IsDatetime(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return false;
        }
        int sc = 0;
        int bc = 0;
        int mc = 0;
        int n = value.Length;
        for (int i = 0; i < n; ++i)
        {
            char ch = value[i];
            if ((ch < '0' || ch > '9') && (ch != '-' && ch != ' ' && ch != ':'))
            {
                return false;
            }
            if (ch == '-')
            {
                ++sc;
            }
            else
            {
                if (ch == ' ')
                {
                    ++bc;
                }
                else
                {
                    if (ch == ':')
                    {
                        ++mc;
                    }
                }
            }
        }
        if (sc == 2 && bc == 1 && mc == 2)
        {
            return true;
        }
        if (sc == 0 && bc == 0 && mc == 2)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Expects a value IsDatetime accepted. With two space-separated parts, the first is read as
    /// y-mon-d and the second as h:min:s; otherwise the whole value is read as h:min:s. A part that
    /// int.TryParse rejects is left as 0.
    /// </summary>
    protected cfg_datetime ToDatetime(string value)
    {
        cfg_datetime ret = new cfg_datetime();
        string[] dts = null;
        string[] mss = null;
        string[] vs = value.split(" ");
        if (vs != null && vs.Length == 2)
        {
            dts = vs[0].split("-");
            mss = vs[1].split(":");
            int.TryParse(dts[0], out ret.y);
            int.TryParse(dts[1], out ret.mon);
            int.TryParse(dts[2], out ret.d);
        }
        else
        {
            mss = value.split(":");
        }
        int.TryParse(mss[0], out ret.h);
        int.TryParse(mss[1], out ret.min);
        int.TryParse(mss[2], out ret.s);
        return ret;
    }

    /// <summary>
    /// MemberType is matched only by the forward rename in FormatClassMemberName.
    /// </summary>
    public class MemberRenameInfo
    {
        public string ClassName;
        public string MemberType;
        public string MemberNameOld;
        public string MemberNameNew;
    }
    /// <summary>
    /// The rename applies only under ParentClassName.
    /// </summary>
    public class ClassRenameInfo
    {
        public string ParentClassName;
        public string ClassNameOld;
        public string ClassNameNew;
    }
    public class ClassMemberInfo
    {
        public string ClassName;
        public string MemberName;
    }
    /// <summary>
    /// KeyMemberName and ToIntDict are stored from AddMemberListToDict; only the parent and class
    /// pair is used by IsMemberListToDict.
    /// </summary>
    public class MemberListToDictInfo
    {
        public string ParentClassName;
        public string ClassName;
        public string KeyMemberName;
        public bool ToIntDict;
    }
    /// <summary>
    /// Asc true sorts ascending and false sorts descending in SortMember.
    /// </summary>
    public class SortMemberInfo
    {
        public string ClassName;
        public string MemberName;
        public bool Asc;
    }
    /// <summary>
    /// An empty MemberName makes GetMemberDefaultValue return "default" for any member of
    /// ClassName.
    /// </summary>
    public class MemberDefalutValueInfo
    {
        public string ClassName;
        public string MemberName;
        public string DefaultValue;
    }
    /// <summary>
    /// Registered by AddMemberListToSIDict; ClassName alone also marks the class for
    /// IsSIDictClassName.
    /// </summary>
    public class MemberListToSIDictInfo
    {
        public string ParentClassName;
        public string ClassName;
        public string KeyMemberName;
        public string ValueMemberName;
    }
}
