/*
 * Turns a parsed configuration tree (Variant) into C# source for serializable config classes and
 * writes it under the Unity asset folder. ParseAll walks the tree recursively and fills
 * LabelAttrs, which maps each class key to its member declarations; AttClassList and VarClassList
 * then pick the base class each key gets. GeneClassText renders every LabelAttrs entry as a class,
 * and for the root class appends DeserializeAll methods built by walking LabelAttrs again
 * (CollectAllDict/CollectAllPublic), folding the found paths into a DictDataTree and emitting
 * nested loops. Parsing must finish before text generation; GeneClassFile runs ParseAll and then
 * SaveClassTextFile in that order.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class ParseVariantGeneClass : ParseVariantBase
{
    /// <summary>
    /// Key is either a class name or a full wrapper declaration such as "X :
    /// SerializableDictionary&lt;int, Y&gt;"; the value holds "type name" member strings, which
    /// later code splits on a space and reads as [0]=type and [1]=name.
    /// </summary>
    public Dictionary<string, List<string>> LabelAttrs;

    public ParseVariantGeneClass(string coreName)
        : base(coreName)
    {
        // Empty DeDictText/DePubText make GeneDeserializeAll build the
        // DeserializeAllDict/DeserializeAllPublic bodies from LabelAttrs; a subclass that sets
        // them gets its own text pasted in instead.
        LabelAttrs = new Dictionary<string, List<string>>();
        AttClassList = new List<string>();
        VarClassList = new List<string>();
        DeDictText = string.Empty;
        DePubText = string.Empty;
    }

	/// <summary>
	/// 记录攻击相关的class
	/// </summary>
	public List<string> AttClassList;
	
    /// <summary>
    /// 记录属性相关的class
    /// </summary>
    public List<string> VarClassList;

    protected virtual void AddClass(string name)
    {
        // "tmchk" is never registered, and AddClassMember drops its members too, so no class is
        // emitted for it.
        if (name == "tmchk")
            return;

        // Adding an existing key does nothing, so a class seen in many rows keeps one member list
        // that Parse keeps adding to.
        if (!LabelAttrs.ContainsKey(name))
            LabelAttrs.Add(name, new List<string>());
    }

    protected virtual void RemoveClass(string name)
    {
        // Dictionary.Remove on an absent key returns false and does not throw.
        LabelAttrs.Remove(name);
    }

    protected virtual void AddClassMember(string className, string memberName)
    {
        if (className == "tmchk")
            return;

        // A member can only be added after its class has been registered through AddClass;
        // otherwise the member is dropped with a warning.
        if (!LabelAttrs.ContainsKey(className))
        {
			Debug.LogWarning("AddClassMember -- no class "+className);
			return;
		}
        // Repeated rows produce the same member strings, and this check keeps each field declared
        // once.
        if (!LabelAttrs[className].Contains(memberName))
            LabelAttrs[className].Add(memberName);
    }

    protected virtual void RemoveClassMember(string className, string memberName)
    {
        if (!LabelAttrs.ContainsKey(className))
        {
			Debug.LogWarning("RemoveClassMember -- no class "+className);
			return;
		}
		// Both the "cfg_"-prefixed and the plain form of the string are removed, whichever is
		// present.
		LabelAttrs[className].Remove("cfg_"+memberName);
		LabelAttrs[className].Remove(memberName);
		
    }

    public virtual void ParseAll(Variant v)
    {
        // Recursion starts at the root with an empty parent name.
        Parse(v, RootClassName, string.Empty);
    }

    public void Parse(Variant v, string vName, string parentName)
    {
        // 跳过字典子成员的解析
        if (IsSSDictClassName(parentName) || IsSIDictClassName(parentName))
        {
            // Nothing under a string-string or string-int dictionary class is expanded, so no
            // classes or members are registered for its contents.
            return;
        }

        // The variant type picks the branch: table/str_dict become a class with named members,
        // pure_str_dict becomes a string-keyed dictionary wrapper, int_table/int_dict and arrays
        // merge all items into one class.
        VarType t = GetVarType(v, vName, parentName);
        if (t == VarType.vt_table || t == VarType.vt_str_dict)
        {
            // vName is replaced by the formatted class name, which is both the LabelAttrs key and
            // the parent name passed to every child.
            vName = FormatClassName(vName, parentName);
            AddClass(vName);

            List<string> keys = null;
            List<Variant> vs = null;
            // The loop below indexes keys[i] and vs[i] together, so both lists must stay parallel;
            // the loop bound is vs.Count.
            if (t == VarType.vt_str_dict)
            {
                keys = new List<string>(v._udct.Keys);
                vs = new List<Variant>(v._udct.Values);
            }
            else
            {
                keys = v.StrKeys;
                vs = v._dct;
            }

            for (int i = 0; i < vs.Count; ++i)
            {
                string subname = keys[i];
                if (IsIgnoreClassMember(vName, subname))
                    continue;

                string subTypeStr = GetVarTypeStr(vs[i], subname, vName);
                VarType subType = GetVarType(vs[i], subname, vName);

                // A non-null md marks a member that is configured to become a dictionary even when
                // its own type is not int-keyed.
                MemberListToDictInfo md = GetMemberListToDictInfo(vName, subname);
                // Such members get an extra wrapper class whose key is the whole declaration, e.g.
                // subTypeStr "A" and subCname "B" give "A : SerializableDictionary<int, B>".
                // GeneClassText only uses that key verbatim when it contains "_dict" or "_clist".
                if (subType == VarType.vt_int_table || subType == VarType.vt_int_dict || md != null)
                {
                    // Members that collapse to a single item or turn from dict to list get no
                    // dictionary wrapper.
                    if (!NeedCollectionToSingle(vName, subname) && !IsMemberDictToList(vName, subname))
                    {
                        string subCname = FormatClassName(subname, vName);
                        subCname = GeneClassName(subCname, vName);

                        string memberStr = string.Format("{0} : SerializableDictionary<int, {1}>", subTypeStr, subCname);
                        // md.ToIntDict false switches the wrapper key type to string.
                        if (null != md && !md.ToIntDict)
                            memberStr = string.Format("{0} : SerializableDictionary<string, {1}>", subTypeStr, subCname);

                        AddClass(memberStr);
                    }
                }

                // Built from the owning class, the type string and the raw key; this name is what
                // the public and pid logic below uses.
                string subMemberName = FormatClassMemberName(vName, subTypeStr, subname);

                /// 增加一个pid属性（只对 root 下root 直属的 table 成员是这种结构的有pid）
                if (IsPublicClassMember(vName, subname))
                {
                    string pidMemberStr = string.Format("int {0}_pid", subMemberName);
                    AddClassMember(vName, pidMemberStr);


                    // 增加共享表list
                    if (subType == VarType.vt_array && subTypeStr.IndexOf("_clist") > 0)
                    {
                        // For "_clist" array types, the CfgList wrapper class for the item class
                        // is registered before the root list member is recorded.
                        string subCname = FormatClassName(subname, vName);
                        subCname = GeneClassName(subCname, vName);
                        string memberStr = string.Format("{0} : CfgList<{1}>", subTypeStr, subCname);
                        AddClass(memberStr);

                        pidMemberStr = string.Format("List<{0}> public_{1}", subTypeStr, subMemberName);
                    }
                    else
                    {
                        pidMemberStr = string.Format("List<{0}> public_{1}", subTypeStr, subMemberName);
                    }

                    // The shared list always goes on the root class, whatever class owns the
                    // member.
                    AddClassMember(RootClassName, pidMemberStr);
                }

                //增加 list 类型的包装
                else if (UseWrapper && subType == VarType.vt_array && subTypeStr.IndexOf("_clist") > 0)
                {
                    // One child item stands for the whole array when choosing the wrapper element
                    // type.
                    Variant itemVar = GetChildVar(vs[i]);
                    VarType itemType = GetVarType(itemVar, subname, vName);
                    // Int items wrap as CfgList<cfg_int>; any other item type wraps the generated
                    // item class.
                    if (itemType == VarType.vt_int)
                    {
						AddClass(string.Format("{0} : CfgList<cfg_int>", subTypeStr));
                    }
					else
					{
						string subCname = GeneClassName( FormatClassName(subname,vName), vName);
                        AddClass(string.Format("{0} : CfgList<{1}>", subTypeStr, subCname));
                    }
                }

                // Recorded as "type name" in the owner; GeneClassText later adds initializers and
                // accessor cases from this string.
                string memberName = string.Format("{0} {1}", subTypeStr, subMemberName);
                AddClassMember(vName, memberName);

                // Depth-first: the child's own class is registered only after the parent's member
                // entry for it.
                Parse(vs[i], subname, vName);
            }
        }
        else if (t == VarType.vt_pure_str_dict)
        {
            // No class is registered for vName itself here; only the "<class>_dict" wrapper is,
            // and every value is parsed into the item class.
            vName = FormatClassName(vName, parentName);
            List<string> keys = null;
            List<Variant> vs = null;
            if (t == VarType.vt_str_dict)
            {
                keys = new List<string>(v._udct.Keys);
                vs = new List<Variant>(v._udct.Values);
            }
            else
            {
                keys = v.StrKeys;
                vs = v._dct;
            }

            string subCname = GeneClassName(vName, parentName);
            // If GeneClassName returned "cfg_a_b", the key is "cfg_a_b_dict :
            // SerializableDictionary<string, cfg_a_b>".
            string subMember = string.Format("{0}_dict : SerializableDictionary<string, {0}>", subCname);
            AddClass(subMember);

            for (int i = 0; i < vs.Count; ++i)
            {
                // Every value is parsed under the same name and parent, so the members of all
                // entries merge into one class through AddClass/AddClassMember deduplication.
                Parse(vs[i], vName, vName);
            }
        }

        else if (t == VarType.vt_int_table || t == VarType.vt_int_dict)
        {
            // keys 为列表序号，不参与生成代码用
            vName = FormatClassName(vName, parentName);
            // The integer keys are only positions; all items merge into this one class.
            AddClass(vName);

            List<Variant> vs = null;
            if (t == VarType.vt_int_dict)
            {
                // int_dict items come from _uintdct values; int_table items come from _dct.
                vs = new List<Variant>(v._uintdct.Values);
            }
            else
            {
                vs = v._dct;
            }

            for (int i = 0; i < vs.Count; ++i)
            {
                Parse(vs[i], vName, vName);
            }
        }
        else if(t == VarType.vt_array)
        {
            vName = FormatClassName(vName, parentName);
            // An array registers a class for its items only when the sample item is a table (or an
            // error type) and the class does not exist yet.
            if (!LabelAttrs.ContainsKey(vName))
            {
                Variant itemVar = GetChildVar(v);
                VarType itemType = GetVarType(itemVar, vName, parentName);
                if (itemType == VarType.vt_table || itemType == VarType.vt_error)
                {
                    AddClass(vName);
                }
            }

            for (int i = 0; i < v._dct.Count; ++i)
            {
                // Each element is parsed with the array's class name as name and parent, so
                // element members merge into one class.
                Parse(v._dct[i],vName,vName);
            }
        }
    }

	public string GeneClassText()
	{
        // The whole file is built as one string: using lines, a #region named by CoreName, one
        // class per LabelAttrs entry, then #endregion.
        string file = string.Empty;
        string clsName = string.Empty;
        file += string.Format("using System.Collections;\r\n"
        +"using System.Collections.Generic;\r\n"
        +"using System;\r\n\r\n");

		file += string.Format("#region cfg {0}\r\n",CoreName);

        foreach (var type in LabelAttrs)
        {
            // Keys containing "_dict" or "_clist" are already full declarations such as "A :
            // CfgList<B>" and are used as they are; other keys pass through GeneClassName.
            if (-1 != type.Key.IndexOf("_dict"))
                clsName = type.Key;
            else if (-1 != type.Key.IndexOf("_clist"))
                clsName = type.Key;
            else
			{
				clsName = GeneClassName(type.Key, string.Empty);
			}
			// Entries that resolve to these names produce no class in this file.
			if(clsName == "cfg_datetime" 
			|| clsName == "cfg_attchk_base" 
			|| clsName == "cfg_attchk_base_ex"
			|| clsName == "cfg_ss_dict" 
			|| clsName == "cfg_item_attchk"
			)continue;

            bool mustAttChk = false;
            bool mustValChk = false;
                
            // Only the first match applies: the root gets cfg_root_base, attack classes get
            // cfg_att_base plus int filtering, var classes get cfg_var_base plus the generated key
            // accessors.
            if (type.Key == RootClassName)
                clsName += " : cfg_root_base";
            else if (AttClassList.Contains(type.Key))
            {
                clsName += " : cfg_att_base";
                mustAttChk = true;
            }
            else if (VarClassList.Contains(type.Key))
            {
                clsName += " : cfg_var_base";
                mustValChk = true;
            }

            string onAfterDesStr = string.Empty;
            string onBeforeSerStr = string.Empty;
            

            // If the header already has a base after ':', the interface is added after a comma.
            // The two hook methods open with a cast of rootObj to the generated root type; member
            // code is appended in the loop and the methods are closed after it.
            if (IsPublicClass(type.Key))
            {
				if(clsName.IndexOf(":") >= 0)
					clsName += ", ICfgPublicBase";
				else
					clsName += " : ICfgPublicBase";
                onAfterDesStr += string.Format("\r\n" 
                + "\tpublic void OnAfterDeserialize(object rootObj)\r\n"
                + "\t{{\r\n"
                + "\t\tvar root = rootObj as cfg_{0}_{1};\r\n"
                + "\t\tif (root == null)\r\n"
                + "\t\t\treturn;\r\n", CoreName, RootClassName);

                onBeforeSerStr += string.Format("\r\n"
                + "\tpublic void OnBeforeSerialize(object rootObj)\r\n"
                + "\t{{\r\n"
                + "\t\tvar root = rootObj as cfg_{0}_{1};\r\n"
                + "\t\tif (root == null)\r\n"
                + "\t\t\treturn;\r\n", CoreName, RootClassName);
            }

            string getIntStr = string.Empty;
            string getStrStr = string.Empty;
            string getIntListStr = string.Empty;
            string containsKeyStr = string.Empty;
            string getObjStr = string.Empty;
            string getAllMemberNames = string.Empty;
            string getAllMemberObjs = string.Empty;
            string getAttStr = string.Empty;
            string getItemAttchkStr = string.Empty;

            // For var classes each accessor opens with "switch (key) {". Cases are added per
            // member, the methods are closed after the loop, and any switch that received no cases
            // is cut out again.
            if (mustValChk)
            {
                getIntStr += string.Format("\r\n"
                + "\tpublic int GetInt(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tif (!ContainsKey(key)) return 0;\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                getStrStr += string.Format("\r\n"
                + "\tpublic string GetStr(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tif (!ContainsKey(key)) return \"\";\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                getIntListStr += string.Format("\r\n"
                + "\tpublic List<int> GetIntList(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tif (!ContainsKey(key)) return null;\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                containsKeyStr += string.Format("\r\n"
                + "\tpublic bool ContainsKey(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                getObjStr += string.Format("\r\n"
                + "\tpublic object GetObj(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tif (!ContainsKey(key)) return null;\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                getAllMemberNames += string.Format("\r\n"
                + "\tpublic List<string> GetAllMemberNames()\r\n"
                + "\t{{\r\n"
                + "\t\tList<string> names = new List<string>();\r\n");

                getAllMemberObjs += string.Format("\r\n"
                + "\tpublic List<object> GetAllMemberObjs()\r\n"
                + "\t{{\r\n"
                + "\t\tList<object> objs = new List<object>();\r\n");

                getAttStr += string.Format("\r\n"
                + "\tpublic cfg_att_base GetAtt(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");

                getItemAttchkStr += string.Format("\r\n"
                + "\tpublic List<cfg_item_attchk> GetItemAttchks(string key)\r\n"
                + "\t{{\r\n"
                + "\t\tswitch (key)\r\n"
                + "\t\t{{\r\n");
            }

            // Braces are doubled because the string goes through string.Format.
            clsName = string.Format("[System.Serializable]\r\npublic class {0}\r\n{{\r\n", clsName);
            file += clsName;

            foreach (var item in type.Value)
            {
                string info = item;

                // In attack classes, int and cfg_int members other than "int lvl" produce no
                // field, no initializer and no accessor case.
                if (mustAttChk && (info.IndexOf("int ") == 0 || info.IndexOf("cfg_int ") == 0) && info != "int lvl")
                {
                    continue;
                }
                if (PublicClassMemberList.Count > 0)
                {
                    string[] infos = info.Split(' ');
                    // infos[1] is the member name. A public member is left out of serialization
                    // and travels through root.public_<name>: before serializing it is added and
                    // pid set to the new Count (2 items → pid 3), and after loading index pid-1
                    // (2) reads it back if in range.
                    if (IsPublicClassMember(type.Key, infos[1]))
                    {
                        file += "\t[System.NonSerialized]\r\n";

                        onAfterDesStr += string.Format("\r\n"
                        + "\t\tif (root.public_{0} != null)\r\n" 
                        + "\t\t{{\r\n"
                        + "\t\t\tint temp_{0}_pid = {0}_pid - 1;\r\n",
                        infos[1]);

                        onAfterDesStr += string.Format("\t\t\tif (temp_{0}_pid >= 0 && temp_{0}_pid < root.public_{0}.Count)\r\n",
                        infos[1]);

                        onAfterDesStr += string.Format("\t\t\t\t{0} = root.public_{0}[temp_{0}_pid];\r\n"
                        + "\t\t}}\r\n",
                        infos[1]);

                        onBeforeSerStr += string.Format("\r\n"
                        + "\t\tif ({0} != null)\r\n"
						+ "\t\t{{\r\n"
                        + "\t\t\troot.public_{0}.Add({0});\r\n"
                        + "\t\t\t{0}_pid = root.public_{0}.Count;\r\n"
                        + "\t\t}}\r\n", 
                        infos[1]);
                    }
                }

                // A configured default of "default" becomes -22222 for int and empty for other
                // types, and an empty default means no initializer is written.
                bool hasDefaultVal = false;
                if (MemberDefaultValueList.Count > 0)
                {
                    string[] infos = info.Split(' ');
                    string defaultVal = GetMemberDefaultValue(type.Key, infos[1]);
                    if (!string.IsNullOrEmpty(defaultVal))
                    {
                        if (defaultVal == "default")
                        {
                            if (infos[0] == "int")
                                defaultVal = (-22222).ToString();
                            else
                                defaultVal = string.Empty;
                        }
                        if (!string.IsNullOrEmpty(defaultVal))
                        {
                            info += string.Format(" = {0}", defaultVal);
                            hasDefaultVal = true;
                        }
                           
                    }
                }
                // Without a default, strings start as "" and every non-primitive type gets "new
                // T()", so lists and nested classes are non-null. bool, int, float, uint and long
                // are left to C# defaults; "uint " needs its own test because it does not start
                // with "int ".
                if (!hasDefaultVal)
                {
                    if (info.IndexOf("string ") == 0)
                    {
                        info += " = \"\"";
                    }
                    else if (info.IndexOf("bool ") != 0 
					&& info.IndexOf("int ") != 0
					&& info.IndexOf("float ") != 0
					&& info.IndexOf("uint ") != 0
					&& info.IndexOf("long ") != 0
					)
                    {
                        string[] infos = info.Split(' ');
                        info += string.Format(" = new {0}()", infos[0]);
                    }
                }

                if (mustValChk)
                {
                    // Splitting still works after an initializer has been appended, because
                    // infos[0] and infos[1] stay the type and the name.
                    string[] infos = info.Split(' ');
                    string oldName = infos[1];
                    // The switch label is the name GetClassMemberOldName returns for the member,
                    // while the case body reads the field.
                    string name = GetClassMemberOldName(type.Key, oldName);
                    if(infos[0] == "int")
                    {
                        // Int members of var classes get -22222 as their initializer unless a
                        // default was already set above.
                        if (!hasDefaultVal)
                            info += string.Format(" = {0}", -22222);
                        getIntStr += string.Format("\t\t\tcase \"{0}\": return {1};\r\n", 
                        name, 
                        oldName);
                    }
                    else if (infos[0] == "bool")
                    {
                        // bool members are exposed through GetInt as 1 or 0.
                        getIntStr += string.Format("\t\t\tcase \"{0}\": return ({1}?1:0);\r\n",
                        name,
                        oldName);
                    }
                    else if (infos[0] == "string")
                    {
                        getStrStr += string.Format("\t\t\tcase \"{0}\": return {1};\r\n", 
                        name, 
                        oldName);
                    }
                    else if (infos[0] == "List<int>")
                    {
                        getIntListStr += string.Format("\t\t\tcase \"{0}\": return {1};\r\n", 
                        name, 
                        oldName);
                    }
                    else if (infos[0].IndexOf("_att>") > 0)
                    {
                        // For types containing "_att>", GetAtt returns the first element when the
                        // list is non-empty and otherwise breaks out to the final return null.
                        getAttStr += string.Format(
						"\t\t\tcase \"{0}\": if ({1}.Count > 0) return {1}[0]; break;\r\n", 
                        name, 
                        oldName);
                    }
                    else if (infos[0] == "List<cfg_item_attchk>")
                    {
                        getItemAttchkStr += string.Format("\t\t\tcase \"{0}\": return {1};\r\n", 
                        name, 
                        oldName);
                    }
                    // Every member of any type gets a ContainsKey case that defers to
                    // cfg_root_base.ContainsValue on the field. GetInt, GetStr, GetIntList and
                    // GetObj all guard on ContainsKey, and the name and object lists filter
                    // through it.
                    containsKeyStr += string.Format(
					"\t\t\tcase \"{0}\": if (cfg_root_base.ContainsValue({1})) return true; break;\r\n", 
                    name, 
                    oldName);

                    getObjStr += string.Format("\t\t\tcase \"{0}\": return {1};\r\n", 
                    name, 
                    oldName);

                    getAllMemberNames += string.Format("\t\tif (ContainsKey(\"{0}\")) names.Add(\"{0}\");\r\n", 
                    name);
                    
                    getAllMemberObjs += string.Format("\t\tif (ContainsKey(\"{0}\")) objs.Add({1});\r\n", 
                    name,
                    oldName);
                }
                // The field line is written last, after any NonSerialized attribute, and carries
                // whatever initializer was built above.
                file += string.Format("\tpublic {0};\r\n", info);
            }


            if (IsPublicClass(type.Key))
            {
                // Only public classes opened the two hook methods, so only they are closed here.
                onAfterDesStr += "\t}\r\n";
                onBeforeSerStr += "\t}\r\n";
            }


            if (mustValChk)
            {
                // Each accessor gets the switch close, a fallback return matching its type, and
                // the method close.
                getIntStr += "\t\t}\r\n\t\treturn 0;\r\n\t}\r\n";
                getStrStr += "\t\t}\r\n\t\treturn \"\";\r\n\t}\r\n";
                getIntListStr += "\t\t}\r\n\t\treturn null;\r\n\t}\r\n";
                containsKeyStr += "\t\t}\r\n\t\treturn false;\r\n\t}\r\n";
                getObjStr += "\t\t}\r\n\t\treturn null;\r\n\t}\r\n";
                getAllMemberNames += "\t\treturn names;\r\n\t}\r\n";
                getAllMemberObjs += "\t\treturn objs;\r\n\t}\r\n";
                getAttStr += "\t\t}\r\n\t\treturn null;\r\n\t}\r\n";
                getItemAttchkStr += "\t\t}\r\n\t\treturn null;\r\n\t}\r\n";

                // An accessor with no cases still has the exact empty "switch (key) { }" text, and
                // the Replace removes it. For a class with only int members, GetStr is left as the
                // ContainsKey guard plus return "". GetAllMemberNames/Objs contain no switch, so
                // their Replace changes nothing.
                getIntStr = getIntStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getStrStr = getStrStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getIntListStr = getIntListStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                containsKeyStr = containsKeyStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getObjStr = getObjStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getAllMemberNames = getAllMemberNames.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getAllMemberObjs = getAllMemberObjs.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getAttStr = getAttStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
                getItemAttchkStr = getItemAttchkStr.Replace("\t\tswitch (key)\r\n\t\t{\r\n\t\t}\r\n", string.Empty);
            }

            // Only the root class gets DeserializeAll and its two helpers, placed after its
            // fields.
            if (type.Key == RootClassName)
            {
                // 增加 DeserializeAll  函数
                file += GeneDeserializeAll();
            }

            // Serialization hook, deserialization hook, then the nine accessors, and the final
            // doubled brace closes the class; the empty strings of unused parts add nothing.
            file += string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}}}\r\n",
                onBeforeSerStr, 
                onAfterDesStr, 
                getIntStr, 
                getStrStr, 
                getIntListStr,
                containsKeyStr,
                getObjStr,
                getAllMemberNames, 
                getAllMemberObjs,
                getAttStr,
                getItemAttchkStr
                );


        }

		file += "#endregion\r\n";
        return file;
    }

    public string Tabs(int count)
    {
        // Returns count tab characters; zero or a negative count gives an empty string.
        string tabs = string.Empty;
        for (int i = 0; i < count; i++)
        {
            tabs += "\t";
        }
        return tabs;
    }

    /// <summary>
    /// Recursively walks member strings from class cname and adds the dotted path of each
    /// dictionary or list member that needs OnAfterDeserialize. path begins empty, so every entry
    /// starts with "."; DictListToDataTree drops that empty segment.
    /// </summary>
    public void CollectAllDict(string cname, string path, List<string>dictList)
    {
        List<string> infos;
        if (!LabelAttrs.TryGetValue(cname, out infos))
        {
            // An unknown class ends this branch of the walk with only an error log.
            Debug.LogErrorFormat("can not find {0}. {1}", cname, path);
            return;
        }

        string cfgPrefix = string.Format("cfg_{0}_",CoreName);
        string cfgListPrefix = string.Format("List<cfg_");
        string cfgListPrefix2 = string.Format("List<cfg_{0}_",CoreName);


        foreach (var info in infos)
        {

            string addType = string.Empty;
            string prefix = string.Empty;

            // Each path segment is a whole "type name" member string, not only the member name.
            string subCname = string.Format("{0}.{1}", path, info);

            //字典情况
            if (info.IndexOf("_dict ") > 0)
            {
                dictList.Add(subCname);
                // 字符串字典不用遍历
                if (info.IndexOf("cfg_ss_dict ") < 0
                    && info.IndexOf("cfg_si_dict ") < 0
                    )
                {
                    addType = "_dict ";
                    prefix = cfgPrefix;
                }
            }
            else if (info.IndexOf(cfgListPrefix) == 0)
            {
                // Lists of core-prefixed classes are followed; lists of other cfg_ types are only
                // recorded when they are string dictionaries and never followed.
                if (info.IndexOf(cfgListPrefix2) == 0)
                {
                    if (info.IndexOf("_dict> ") > 0)
                    {
                        dictList.Add(subCname);
                        if (info.IndexOf("cfg_ss_dict ") < 0
                            && info.IndexOf("cfg_si_dict ") < 0
                            )
                        {
                            addType = "_dict> ";
                        }
                    }
                    else if (info.IndexOf("_clist> ") > 0)
                    {
                        addType = "_clist> ";
                    }
                    else
                    {
                        addType = "> ";
                    }

                    prefix = cfgPrefix;
                }
                else if (info.IndexOf("cfg_ss_dict") > 0 || info.IndexOf("cfg_si_dict") > 0)
                {
                    dictList.Add(subCname);
                }
            }

            else if (info.IndexOf("_clist ") > 0)
            {
                dictList.Add(subCname);
                addType = "_clist ";
                prefix = cfgPrefix;
            }

            //表结构
            else if (info.IndexOf(cfgPrefix) == 0)
            {
                addType = " ";
                prefix = cfgPrefix;
            }


            if (!string.IsNullOrEmpty(addType) || !string.IsNullOrEmpty(prefix))
            {
                string[] splitC = new string[2];
                splitC[0] = addType;
                splitC[1] = prefix;
                // Splitting on addType and the core prefix leaves the class name next to last.
                // With CoreName "core", "cfg_core_foo_dict items" gives ["foo","items"] and
                // "List<cfg_core_baz> xs" gives ["List<","baz","xs"]; recursion then looks up
                // "foo" or "baz" in LabelAttrs.
                string[] nameArr = info.Split(splitC, StringSplitOptions.RemoveEmptyEntries);
                if (nameArr.Length < 2)
                {
                    Debug.LogErrorFormat("{0} member name error", info);
                }
                else
                {
                    cname = nameArr[nameArr.Length - 2];
                    CollectAllDict(cname, subCname, dictList);
                }
            }
        }

        return;
    }

    /// <summary>
    /// Folds dotted paths into a prefix tree whose nodes are keyed by member strings, so paths with
    /// a shared start share nodes; leaves have an empty data map.
    /// </summary>
    public DictDataTree DictListToDataTree(List<string> dictList)
    {
        DictDataTree tree = new DictDataTree();
        char[] splitC = { '.' };
        foreach (var key in dictList)
        {
            // Empty segments, including the one before a leading '.', are removed; a path with no
            // segments is logged and skipped.
            string[] arr = key.Split(splitC, StringSplitOptions.RemoveEmptyEntries);
            if (null == arr || arr.Length <= 0)
            {
                Debug.LogErrorFormat("{0} items is empty", key);
                continue;
            }

            var temp = tree.data;
            foreach (var item in arr)
            {
                if (!temp.ContainsKey(item))
                {
                    temp.Add(item, new DictDataTree());
                }
                temp = temp[item].data;
            }

        }

        return tree;
    }

    /// <summary>
    /// Emits code that calls OnAfterDeserialize on every recorded dictionary and wrapper. Children
    /// are handled before the container that holds them, and tbCnt = 2 + level sets the
    /// indentation.
    /// </summary>
    private string GeneDeserializeAllDictText(DictDataTree dataTree, string path, int level)
    {
        string text = string.Empty;
        int tbCnt = 2 + level;
		// 使用 Environment.NewLine; Unity 在Windows下不认，调试没问题
        string nlStr = "\r\n"; 
        string cfgPrefix = string.Format("cfg_{0}_", CoreName);
        char[] splitC = { ' ' };
        foreach (var datas in dataTree.data)
        {
            string[] nameArr = datas.Key.Split(splitC, StringSplitOptions.RemoveEmptyEntries);
            // The last space-separated token of the segment is the member name, which is appended
            // to path to reach it in generated code.
            string subName = nameArr[nameArr.Length - 1];
            string subPath = string.Format("{0}.{1}", path, subName);
            // Loop variables are named by depth (data0, data1, …) and inner value loops double the
            // digit (data11), so nested loops never reuse a name.
            string data = string.Format("data{0}", level);

            if (datas.Value.data.Count > 0)
            {
                // A node with children: for a list it loops over elements and, by element kind,
                // calls OnAfterDeserialize directly (string dicts), goes through ValueList and
                // then calls the element's OnAfterDeserialize (dicts), goes through .data
                // (CfgList), or just recurses.
                if (datas.Key.IndexOf("List<") == 0)
                {
                    text += Tabs(tbCnt);
                    text += string.Format("foreach (var {0} in {1}){2}{3}{{{2}", data, subPath, nlStr, Tabs(tbCnt));

                    if (datas.Key.IndexOf("cfg_ss_dict") > 0 || datas.Key.IndexOf("cfg_si_dict") > 0)
                    {
                        text += Tabs(tbCnt + 1);
                        text += string.Format("{0}.OnAfterDeserialize();{1}", data, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }
                    else if (datas.Key.IndexOf("_dict>") > 0)
                    {
                        string data2 = string.Format("data{0}{0}", level);
                        text += Tabs(tbCnt + 1);
                        text += string.Format("foreach (var {0} in {1}.ValueList){2}{3}{{{2}", data2, data, nlStr, Tabs(tbCnt));
                        text += GeneDeserializeAllDictText(datas.Value, data2, level + 1);
                        text += Tabs(tbCnt + 1);
                        text += string.Format("}}{0}", nlStr);
                        text += Tabs(tbCnt + 1);
                        text += string.Format("{0}.OnAfterDeserialize();{1}{1}", data, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }
                    else if (datas.Key.IndexOf("_clist>") > 0)
                    {
                        string data2 = string.Format("data{0}{0}", level);
                        text += Tabs(tbCnt + 1);
                        text += string.Format("foreach (var {0} in {1}.data){2}{3}{{{2}", data2, data, nlStr, Tabs(tbCnt));
                        text += GeneDeserializeAllDictText(datas.Value, data2, level + 1);
                        text += Tabs(tbCnt + 1);
                        text += string.Format("}}{0}", nlStr);
                    }
                    else
                    {
                        text += GeneDeserializeAllDictText(datas.Value, data, level + 1);
                    }
                    text += Tabs(tbCnt);
                    text += string.Format("}}{0}", nlStr);
                }
                else if (datas.Key.IndexOf("_dict ") > 0)
                {
                    text += Tabs(tbCnt);
                    text += string.Format("foreach (var data{0} in {1}.ValueList){2}{3}{{{2}", level, subPath, nlStr, Tabs(tbCnt));
                    text += GeneDeserializeAllDictText(datas.Value, data, level + 1);
                    text += Tabs(tbCnt);
                    text += string.Format("}}{0}", nlStr);
                    text += Tabs(tbCnt);
                    text += string.Format("{0}.OnAfterDeserialize();{1}{1}", subPath, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
                else if (datas.Key.IndexOf("_clist ")> 0)
                {
                    text += Tabs(tbCnt);
                    text += string.Format("foreach (var data{0} in {1}.data){2}{3}{{{2}", level, subPath, nlStr, Tabs(tbCnt));
                    text += GeneDeserializeAllDictText(datas.Value, data, level + 1);
                    text += Tabs(tbCnt);
                    text += string.Format("}}{0}", nlStr);
                    text += string.Format("{0}.OnAfterDeserialize();{1}{1}", subPath, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
                else if (datas.Key.IndexOf(cfgPrefix) == 0)
                {
                    text += GeneDeserializeAllDictText(datas.Value, subPath, level);
                }
                else
                {
                    Debug.LogErrorFormat("unknown key {0}", datas.Key);
                }
            }
            else
            {
                // A leaf list calls OnAfterDeserialize per element only for dictionary elements;
                // for other element types the emitted loop body is empty.
                if (datas.Key.IndexOf("List<") == 0)
                {
                    text += Tabs(tbCnt);
                    text += string.Format("foreach (var {0} in {1}){2}{3}{{{2}", data, subPath, nlStr, Tabs(tbCnt));

                    if (datas.Key.IndexOf("_dict>") > 0)
                    {
                        text += Tabs(tbCnt + 1);
                        text += string.Format("{0}.OnAfterDeserialize();{1}", data, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }

                    text += Tabs(tbCnt);
                    text += string.Format("}}{0}", nlStr);
                }
                else
                {
                    // A leaf that is not a list is called directly through its full path.
                    text += Tabs(tbCnt);
                    text += string.Format("{0}.OnAfterDeserialize();{1}", subPath, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
            }
        }

        return text;
    }

    /// <summary>
    /// Same walk as CollectAllDict, but it records every path where a public class is reached,
    /// marked with a trailing ";;;", plus lists of core dictionaries. The generated code later
    /// calls OnAfterDeserialize(root) on those nodes.
    /// </summary>
    public void CollectAllPublic(string cname, string path, List<string> pubList)
    {
        List<string> infos;
        if (!LabelAttrs.TryGetValue(cname, out infos))
        {
            Debug.LogErrorFormat("can not find {0}. {1}", cname, path);
            return;
        }

        if (IsPublicClass(cname))
        {
            // The marker is added to path itself, so it also stays inside the paths of every
            // member found below this class.
            path += ";;;";
            pubList.Add(path);
        }

        string cfgPrefix = string.Format("cfg_{0}_", CoreName);
        string cfgListPrefix = string.Format("List<cfg_{0}_", CoreName);


        foreach (var info in infos)
        {
            // Members holding the root's shared public_ lists are not walked.
            if (info.IndexOf(" public_") > 0)
                continue;
            string addType = string.Empty;
            string prefix = string.Empty;

            string subCname = string.Format("{0}.{1}", path, info);

            //字典情况
            if (info.IndexOf("_dict ") > 0)
            {
                // 字符串字典不用遍历
                if (
                    info.IndexOf("cfg_ss_dict ") < 0
                    && info.IndexOf("cfg_si_dict ") < 0
                    )
                {
                    addType = "_dict ";
                    prefix = cfgPrefix;
                }
            }
            else if (info.IndexOf(cfgListPrefix) == 0)
            {
                // Unlike the other dictionary cases, only lists of core dictionaries are recorded
                // here; plain dictionary members are followed without being recorded.
                if (info.IndexOf("_dict> ") > 0)
                {
                    pubList.Add(subCname);
                    addType = "_dict> ";
                }
                else if (info.IndexOf("_clist> ") > 0)
                {
                    addType = "_clist> ";
                }
                else
                {
                    addType = "> ";
                }
                prefix = cfgPrefix;
            }

            else if (info.IndexOf("_clist ") > 0)
            {
                addType = "_clist ";
                prefix = cfgPrefix;
            }

            //表结构
            else if (info.IndexOf(cfgPrefix) == 0)
            {
                addType = " ";
                prefix = cfgPrefix;
            }

            if (!string.IsNullOrEmpty(addType) || !string.IsNullOrEmpty(prefix))
            {
                string[] splitC = new string[2];
                splitC[0] = addType;
                splitC[1] = prefix;
                string[] nameArr = info.Split(splitC, StringSplitOptions.RemoveEmptyEntries);
                if (nameArr.Length < 2)
                {
                    Debug.LogErrorFormat("{0} member name error", info);
                }
                else
                {
                    // The class name is next to last after splitting, as in CollectAllDict.
                    cname = nameArr[nameArr.Length - 2];

                    CollectAllPublic(cname, subCname, pubList);
                }
            }
        }

        return;
    }



    /// <summary>
    /// Emits the DeserializeAllPublic body: loops shaped like the dictionary pass, where each node
    /// marked ";;;" calls OnAfterDeserialize(this) on its instances, this being the root, before
    /// recursing into the children.
    /// </summary>
    private string GeneDeserializeAllPublicText(DictDataTree dataTree, string path, int level)
    {
        string text = string.Empty;
        int tbCnt = 2 + level;
		// 使用 Environment.NewLine; Unity 在Windows下不认，调试没问题
        string nlStr = "\r\n"; 
        string cfgPrefix = string.Format("cfg_{0}_", CoreName);
        char[] splitC = { ' ' };
        foreach (var datas in dataTree.data)
        {
            bool addOnAfter = false;
            string datasKey = datas.Key;
            // The marker must come after position 0 to count. It is stripped so the member name
            // and type tests read the plain "type name".
            if (datasKey.IndexOf(";;;") > 0)
            {
                datasKey = datasKey.Replace(";;;", string.Empty);
                addOnAfter = true;
            }

            string[] nameArr = datasKey.Split(splitC, StringSplitOptions.RemoveEmptyEntries);
            string subName = nameArr[nameArr.Length - 1];
            string subPath = string.Format("{0}.{1}", path, subName);
            string data = string.Format("data{0}", level);

            if (datasKey.IndexOf("List<") == 0)
            {
                text += Tabs(tbCnt);
                text += string.Format("foreach (var {0} in {1}){2}{3}{{{2}", data, subPath, nlStr, Tabs(tbCnt));
                // Dictionary elements are entered through ValueList and CfgList elements through
                // .data; a marked node calls its values before their children.
                if (datasKey.IndexOf("_dict>") > 0)
                {
                    string data2 = string.Format("data{0}{0}", level);
                    text += Tabs(tbCnt + 1);
                    text += string.Format("foreach (var {0} in {1}.ValueList){2}{3}{{{2}", data2, data, nlStr, Tabs(tbCnt + 1));
                    if (addOnAfter)
                    {
                        text += Tabs(tbCnt + 2);
                        text += string.Format("{0}.OnAfterDeserialize(this);{1}", data2, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }
                    text += GeneDeserializeAllPublicText(datas.Value, data2, level + 1);
                    text += Tabs(tbCnt + 1);
                    text += string.Format("}}{0}", nlStr);
                }
                else if (datasKey.IndexOf("_clist>") > 0)
                {
                    string data2 = string.Format("data{0}{0}", level);
                    text += Tabs(tbCnt + 1);
                    text += string.Format("foreach (var {0} in {1}.data){2}{3}{{{2}", data2, data, nlStr, Tabs(tbCnt + 1));
                    if (addOnAfter)
                    {
                        text += Tabs(tbCnt + 2);
                        text += string.Format("{0}.OnAfterDeserialize(this);{1}", data2, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }
                    text += GeneDeserializeAllPublicText(datas.Value, data2, level + 1);
                    text += Tabs(tbCnt + 1);
                    text += string.Format("}}{0}", nlStr);
                }
                else
                {
                    if (addOnAfter)
                    {
                        text += Tabs(tbCnt + 1);
                        text += string.Format("{0}.OnAfterDeserialize(this);{1}", data, nlStr);
                        if (IsDebug)
                        {
                            text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                        }
                    }
                    text += GeneDeserializeAllPublicText(datas.Value, data, level + 1);
                }
                text += Tabs(tbCnt);
                text += string.Format("}}{0}", nlStr);
            }
            else if (datasKey.IndexOf("_dict ") > 0)
            {
                text += Tabs(tbCnt);
                text += string.Format("foreach (var data{0} in {1}.ValueList){2}{3}{{{2}", level, subPath, nlStr, Tabs(tbCnt));
                if (addOnAfter)
                {
                    text += Tabs(tbCnt + 1);
                    text += string.Format("{0}.OnAfterDeserialize(this);{1}", data, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
                text += GeneDeserializeAllPublicText(datas.Value, data, level + 1);
                text += Tabs(tbCnt);
                text += string.Format("}}{0}", nlStr);
            }
            else if (datasKey.IndexOf("_clist ") > 0)
            {
                text += Tabs(tbCnt);
                text += string.Format("foreach (var data{0} in {1}.data){2}{3}{{{2}", level, subPath, nlStr, Tabs(tbCnt));
                if (addOnAfter)
                {
                    text += Tabs(tbCnt + 1);
                    text += string.Format("{0}.OnAfterDeserialize(this);{1}", data, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
                text += GeneDeserializeAllPublicText(datas.Value, data, level + 1);
                text += Tabs(tbCnt);
                text += string.Format("}}{0}", nlStr);
            }
            else if (datasKey.IndexOf(cfgPrefix) == 0)
            {
                if (addOnAfter)
                {
                    text += Tabs(tbCnt);
                    text += string.Format("{0}.OnAfterDeserialize(this);{1}", subPath, nlStr);
                    if (IsDebug)
                    {
                        text += string.Format("ParseVariantGeneClass._deCnt++;{0}", nlStr);
                    }
                }
                text += GeneDeserializeAllPublicText(datas.Value, subPath, level);
            }
            else
            {
                Debug.LogErrorFormat("unknown key {0}", datasKey);
            }
        }

        return text;
    }

	public bool IsDebug
	{
		get
		{
			// Always false, so no _deCnt counting code is ever added to the generated text.
			return false;
		}
	}
	
    /// <summary>
    /// Emits three root methods. DeserializeAll calls DeserializeAllDict and then
    /// DeserializeAllPublic, so all dictionary/list hooks run before any public member is relinked
    /// through the root.
    /// </summary>
    private string GeneDeserializeAll()
    {
        int tbCnt = 1;
        string tabs = Tabs(tbCnt);
		string tabs2 = Tabs(tbCnt + 1);
		// 使用 Environment.NewLine; Unity 在Windows下不认，调试没问题
        string nlStr = "\r\n"; 
        // 该函数自成一体
        string text = string.Empty;

        text += string.Format("{1}public void DeserializeAll(){0}{1}{{{0}", nlStr, tabs);
		if(IsDebug)
		{
			text += string.Format("{1}ParseVariantGeneClass._deCnt = 0;{0}", nlStr, tabs2);
		}
		// Index {2} is tabs2, which indents the call inside the method body.
		text += string.Format("{2}DeserializeAllDict();{0}", nlStr, tabs, tabs2);
		if(IsDebug)
		{
			text += string.Format("{1}int dCnt = ParseVariantGeneClass._deCnt;{0}", nlStr, tabs2);
			text += string.Format("{1}ParseVariantGeneClass._deCnt = 0;{0}", nlStr, tabs2);
		}
		text += string.Format("{2}DeserializeAllPublic();{0}", nlStr, tabs, tabs2);
		if(IsDebug)
		{
			text += string.Format("{1}int pCnt = ParseVariantGeneClass._deCnt;{0}", nlStr, tabs2);
			text += string.Format("{1}UnityEngine.Debug.LogWarningFormat(\"222222 -- {{0}}: {{1}}, {{2}}\", this.ToString(), dCnt, pCnt);{0}", nlStr, tabs2);
		}
        text += string.Format("{1}}}{0}", nlStr, tabs);

        text += string.Format("{1}public void DeserializeAllDict(){0}{1}{{{0}", nlStr, tabs);
        // Without a preset body, the dictionary pass is built from LabelAttrs starting at the
        // root, with "this" as the base path in the generated code.
        if (string.IsNullOrEmpty(DeDictText))
        {
            List<string> dictList = new List<string>();
            CollectAllDict(RootClassName, string.Empty, dictList);
            DictDataTree dataTree = DictListToDataTree(dictList);
            text += GeneDeserializeAllDictText(dataTree, "this", 0);
        }
        else
        {
            text += DeDictText;
        }
        text += string.Format("{1}}}{0}", nlStr, tabs);


        text += string.Format("{1}public void DeserializeAllPublic(){0}{1}{{{0}", nlStr, tabs);
        // The public pass is built the same way from CollectAllPublic when no DePubText is preset.
        if (string.IsNullOrEmpty(DePubText))
        {
            List<string> pubList = new List<string>();
            CollectAllPublic(RootClassName, string.Empty, pubList);
            DictDataTree dataTree = DictListToDataTree(pubList);
            text += GeneDeserializeAllPublicText(dataTree, "this", 0);
        }
        else
        {
            text += DePubText;
        }
        text += string.Format("{1}}}{0}", nlStr, tabs);

        return text;
    }

    /// <summary>
    /// Static counter that the emitted debug lines increment and read; with IsDebug false nothing
    /// touches it.
    /// </summary>
    public static  int _deCnt = 0;


    public void SaveClassTextFile()
	{
        string strText = GeneClassText();
        // The output goes to Config/CfgDatabase/cfg/cfg_<CoreName>.cs under Application.dataPath;
        // the folder must already exist.
        string clsPath = string.Format("{0}/Config/CfgDatabase/cfg/cfg_{1}.cs", Application.dataPath, CoreName);

        // FileMode.Create replaces any existing file of that name.
        FileStream fs = new FileStream(clsPath, FileMode.Create);
        StreamWriter sw = new StreamWriter(fs);
        sw.Write(strText);
        sw.Flush();
        sw.Close();
        fs.Close();
        Debug.Log("Save File succ " + clsPath);
	}

    protected string DeDictText;
    protected string DePubText;

	/// <summary>
	/// T must be a ParseVariantGeneClass subtype with a parameterless constructor; otherwise the
	/// as-cast gives null and ParseAll throws.
	/// </summary>
	public static void GeneClassFile<T>(Variant svrConfig) where T:new()
	{
		T temp = new T();
		ParseVariantGeneClass gen = temp as ParseVariantGeneClass;
		gen.ParseAll(svrConfig);
		
		gen.SaveClassTextFile();
	}

    /// <summary>
    /// Prefix-tree node for generated paths, keyed by "type name" segments; a node with an empty
    /// map is a leaf.
    /// </summary>
    public class DictDataTree
    {
        public Dictionary<string, DictDataTree> data = new Dictionary<string, DictDataTree>();
    }
}
