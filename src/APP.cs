/*
 * A singleton MonoBehaviour that ticks a TimerManager every frame and hosts shared helpers. The
 * static helpers cover a binary-heap priority queue over a List<T>, builders that turn key/value
 * pairs, arrays, split strings and time strings into Variant trees, a reward-text formatter built
 * from localized templates, direction angles and random numbers. Instance and DebugTrace stay null
 * until Awake has run on the component. The server requests are instance methods because they
 * start coroutines on this component. Each one goes through _POST, which adds sid and uid form
 * fields and passes the parsed reply to the caller's callback.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using SimpleJSON;
using Cross;
using UnityEngine.SceneManagement;
using XLua;

public class APP: MonoBehaviour
{
	
	/// <summary>
	/// Default values for the type parameter of array2Map and split; ClassDictionary equals
	/// SPLIT_TYPE_STRING, so split defaults to keeping strings.
	/// </summary>
	public const uint ClassArray = 0;
	public const uint ClassDictionary = 1;
	public const int SPLIT_TYPE_INT = 0;
	public const int SPLIT_TYPE_STRING = 1;
	
    /// <summary>
    /// Advanced once per frame from Update, so its timers only run while this component is enabled.
    /// </summary>
    public TimerManager timer;
		
    public UIUtility UiUtility;
	static APP _instance;
	/// <summary>
	/// debugTrace
	/// </summary>
	[SerializeField]
	DebugTrace m_Debug;
	
	/// <summary>
	/// Field defaults are set here rather than in Awake; _defaultStr and _dafaultNumber become the
	/// cString and cNumber fallbacks of GetAwardItemsText.
	/// </summary>
	public APP ()
	{
		timer = new TimerManager ();
		UiUtility = new UIUtility ();

		_defaultStr = string.Empty;
		_dafaultNumber = "c=yellow";
	}
	/// <summary>
	/// Registers the singleton; if several APP components exist, the last one to wake wins.
	/// </summary>
	void Awake ()
	{
		_instance = GetComponent<APP> ();
	}
	void Start ()
	{
	
	}
	
	void Update ()
	{
		timer.update ();
	}
	public static APP Instance {
		get {
			return _instance;
		}
	}
	

	
	/// <summary>
	/// Returns null instead of throwing when no APP has woken yet, so callers must check the
	/// result.
	/// </summary>
	public static DebugTrace DebugTrace {
		get {
			var instance = Instance;
			if (instance != null)
				return instance.m_Debug;
			return null;
		}
	}
	
	/// <summary>
	/// Depth-first recursion over the whole hierarchy under t; the tag of t itself is left
	/// unchanged.
	/// </summary>
	public static void SetChildTag (Transform t, string tag)
	{
		for (int i = 0; i < t.childCount; ++i) {
			var child = t.GetChild (i);
			child.gameObject.tag = tag;
			SetChildTag (child, tag);
		}
	}
	
	/// <summary>
	/// Scales by 1/100, e.g. (250, 100, 0) becomes (2.5, 1, 0).
	/// </summary>
	public static Vector3 GetGamePos (Vector3 pos)
	{
		return pos / 100f;
	}

	public static Dictionary<string, int> keyPar = new Dictionary<string, int> ();
	public static Dictionary<int, string> strPar = new Dictionary<int, string> ();
	public static int mPar = 1;

	/// <summary>
	/// Sift-up insert that treats the new value as sitting at index Count - 1. comp(a, b) true
	/// means b belongs above a, so comp = a &lt; b keeps the largest value at index 0. Example:
	/// pushing 7 onto [5,3,4] moves 3, then 5, down one level each, giving [7,5,4,3].
	/// </summary>
	public static void push_priority_queue <T> (List<T> queue, T val, Func<T, T, bool> comp)
	{
		queue.Push (val);

		var hole = queue.Count - 1;

		if (hole > 0)
			_push_heap (queue, hole, val, comp);
	}
	
	/// <summary>
	/// Removes and returns the top entry. With two or more entries, the root is parked at the
	/// last index, the gap is walked down to a leaf and the old last value is re-inserted from
	/// there, so the final Pop takes the former root.
	/// </summary>
	public static T pop_priority_queue <T> (List<T> queue, Func<T, T, bool> comp)
	{
		// len is the index of the last element; with a single element the loop is skipped and Pop
		// returns it directly.
		var len = queue.Count - 1;
		
		if (len > 0) {
			// child starts at the right child; when comp prefers the left sibling (child - 1), the
			// gap follows the left branch instead.
			int hole = 0, child = 2 * hole + 2;
			
			// bump the holder node down to the bottom
			var val = queue [len];
			
			queue [len] = queue [0];
			
			// Example with a < b on [7,5,4,3]: val=3, the 7 is parked at index 3, 5 (beating 4)
			// fills index 0 and the gap stops at index 1. Placing 3 there leaves [5,3,4,7], and
			// Pop returns 7.
			while (child < len) {
				if (comp (queue [child], queue [child - 1]))
					--child;
				
				queue [hole] = queue [child];
				
				hole = child;
				child = 2 * child + 2;
			}
			
			// child == len means the gap's only child is the left one at len - 1, so it is moved
			// up before re-inserting val.
			if (child == len) {
				queue [hole] = queue [len - 1];
				hole = len - 1;
			}
			
			_push_heap (queue, hole, val, comp);
		}
		
		return queue.Pop ();
	}
	
	private static void _push_heap <T> (List<T> queue, int hole, T val, Func<T, T, bool> comp)
	{
		// Walks parents (hole - 1) / 2 upward while comp(parent, val) holds, shifting each parent
		// down one slot, then drops val into the final gap.
		for (var index = (hole - 1) / 2; hole > 0 && comp (queue [index], val); hole = index, index = (hole - 1) / 2)
			queue [hole] = queue [index];
		
		queue [hole] = val;
	}
	
	/*array 转 map*/
	public static Variant array2Map (Variant ary, string keyName, uint type = ClassDictionary)
	{
		Variant res = new Variant ();
		if (ary != null) {
			// With neither an array nor a dictionary inside, the input is returned as it is (null
			// included) rather than a new Variant.
			if (ary._arr != null || ary._dct != null) {
				if (ary.isArr) {
					for (int i = 0; i < ary._arr.Count; i++) {
						Variant item = ary._arr [i];
						int mykey = 0;
						if (item.ContainsKey (keyName)) {
							// A key that fails to parse leaves mykey at 0, so all such items share
							// the key "0" and later ones overwrite earlier ones; items without
							// keyName are skipped.
							int.TryParse (item [keyName]._str, out mykey);
							res [mykey.ToString ()] = item;
						}
					}
					return res;
				} else if (ary.isDct) {
					// Integer key values switch res to an int-keyed dictionary and other values
					// switch it to a string-keyed one, so the first item decides the container's
					// shape.
					for (int i = 0; i < ary._dct.Count; i++) {
						Variant item = ary._dct [i];
						if (item [keyName].isInteger || item [keyName].isSignedInteger) {
							if (!res.isIntkeyDct)
								res.setToIntkeyDct ();
							res [item [keyName]._int] = item;
						} else {
							if (!res.isDct)
								res.setToDct ();
							res [item [keyName]._str] = item;
						}
					}
					return res;
				}
			}
		}
		return ary;
	}
	
	/*split*/
	public static Variant split (string str, string substr, uint type = ClassDictionary)
	{
		Variant res = new Variant ();
		// StringSplitOptions.None keeps empty pieces, e.g. "1,,3" split on "," gives three rows.
		string[] arr = str.Split (new string[]{ substr }, StringSplitOptions.None);
		foreach (string row in arr) {
			switch (type) {
			// An empty row becomes 0, so "1,,3" yields [1,0,3]; int.Parse throws FormatException
			// on any other non-numeric row.
			case SPLIT_TYPE_INT:
				if (row == string.Empty)
					res._arr.Add (0);
				else
					res._arr.Add (int.Parse (row));
				break;
			case SPLIT_TYPE_STRING:
				res._arr.Add (row);
				break;
			}
			
		}
		return res;
	}
	/// <summary>
	/// Arguments are read as alternating string keys and values and must come in pairs; an odd
	/// count makes vals[i + 1] read past the array.
	/// </summary>
	public static Variant createGroup (params object[] vals)
	{
		Variant res = new Variant ();
		res.setToDct ();
		
		for (int i = 0; i < vals.Length; i += 2) {
			// A pair whose key or value is null is skipped and adds no entry.
			if (vals [i] != null && vals [i + 1] != null) {
				res [(string)vals [i]] = new Variant ();
				
				if (vals [i + 1] is int)
					res [(string)vals [i]] = (int)vals [i + 1];
				else if (vals [i + 1] is uint)
					res [(string)vals [i]] = (uint)vals [i + 1];
				else if (vals [i + 1] is long)
					res [(string)vals [i]] = (float)(long)vals [i + 1];
				else if (vals [i + 1] is short)
					res [(string)vals [i]] = (short)vals [i + 1];
				else if (vals [i + 1] is ushort)
					res [(string)vals [i]] = (ushort)vals [i + 1];
				else if (vals [i + 1] is bool)
					res [(string)vals [i]] = (bool)vals [i + 1];
				
				else if (vals [i + 1] is float)
					res [(string)vals [i]] = (float)vals [i + 1];
				else if (vals [i + 1] is double)
					res [(string)vals [i]] = (double)vals [i + 1];
				else if (vals [i + 1] is string)
					res [(string)vals [i]] = (string)vals [i + 1];
				else {
					// Values of types not listed above are stored with "as Variant", so anything
					// that is not a Variant becomes null; type names containing "cfg_" are also
					// logged as errors.
					if (vals [i + 1].GetType ().Name.IndexOf ("cfg_") >= 0) {
						Debug.LogError ("createGroup value error " + vals [i + 1].GetType ().Name);
					}
					res [(string)vals [i]] = vals [i + 1] as Variant;
				}
			}
		}
		
		return res;
	}
	public static string GetPosName (Variant data)
	{
		string desc = string.Empty;
		if (data.ContainsKey ("pos")) {
			if (data.ContainsKey ("subtp")) {
				// Builds the language key from pos and subtp, e.g. pos 3 and subtp 2 give
				// "p3_st2", otherwise "p3"; the result is empty when data has no pos.
				desc = SystemManager.database.GetLanguagePark ("pos", "p" + ((string)data ["pos"]) + "_" + "st" + ((string)data ["subtp"]));
			} else {
				desc += SystemManager.database.GetLanguagePark ("pos", "p" + ((string)data ["pos"]));
			}
		}
		return desc;
	}
	/// <summary>
	/// 字典字符串.
	/// </summary>
	string _defaultStr;
	/// <summary>
	/// 字典数值.
	/// </summary>
	string _dafaultNumber;
	/// <summary>
	/// Adds one localized line per nonzero reward field, in a fixed order: exp, yb, bndyb, gold,
	/// meript, skept, nobpt, clang, clan points, hexp, equipment, items. Each template is filled
	/// with cString, cNumber and the value, and lines are joined with shDescle.
	/// </summary>
	public string GetAwardItemsText (Variant data, Variant show)
	{
		///是否需要展示
		bool showExp;
		if (show.ContainsKey ("flag")) {
			showExp = show ["flag"]._bool;
		} else {
			showExp = false;
		}
		///是否短显示
		bool shortFormat;
		if (show.ContainsKey ("short")) {
			shortFormat = show ["short"]._bool;
		} else {
			shortFormat = false;
		}
		string res = string.Empty;
		string itemtip = string.Empty;
		
		string cString;
		uint allclanpt = 0;
		
		if (show.ContainsKey ("cString")) {
			cString = show ["cString"]._str;
		} else {
			cString = _defaultStr;
		}
		
		string cNumber = string.Empty;
		if (show.ContainsKey ("cNumber")) {
			cNumber = show ["cNumber"]._str;
		} else {
			cNumber = _dafaultNumber;
		}
		
		string prefab = string.Empty;
		if (show.ContainsKey ("prefab")) {
			// A prefab name picks a different set of template keys, e.g. "x" looks up "x_exp"
			// instead of "exp".
			prefab = show ["prefab"]._str + "_";
		}
		
		string pos = string.Empty;
		string expdesc = string.Empty;
		string shDescle = "{br}";
		if (show.ContainsKey ("changeline")) {
			shDescle = show ["changeline"]._str;
		}
		if (data.ContainsKey ("exp") && data ["exp"]._uint != 0) {
			// Exp is shown only when show has flag set to true; without flag it is never shown.
			if (showExp) {
				string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + "exp");
				if (shortFormat) {
					// Short format shows ten-thousands with one decimal, e.g. 123456 gives 12.3456
					// and the text "12.3w".
					expdesc = (data ["exp"]._uint * 0.0001).ToString ("0.0") + "w";
					pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, expdesc }) + shDescle;
				} else {
					pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, (string)data ["exp"] }) + shDescle;
				}
			}
		}
		
		if (data.ContainsKey ("yb") && data ["yb"]._uint != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_yb"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["yb"]._str }) + shDescle;
		}
		
		if (data.ContainsKey ("bndyb") && data ["bndyb"]._uint != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("bndyb"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["bndyb"]._str }) + shDescle;
		}
		
		if ((data.ContainsKey ("gld") && data ["gld"]._int != 0) || (data.ContainsKey ("gld_cost") && data ["gld_cost"]._int != 0)) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("gold"));
			// When both are nonzero, gld is shown and gld_cost is ignored.
			if (data.ContainsKey ("gld") && data ["gld"]._int != 0)
				pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["gld"]._str }) + shDescle;
			else
				pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["gld_cost"]._str }) + shDescle;
		}
		
		if (data.ContainsKey ("meript") && data ["meript"]._int != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_meript"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["meript"]._str }) + shDescle;
		}
		
		if (data.ContainsKey ("skept") && data ["skept"]._int != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_skept"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["skept"]._str }) + shDescle;
		}
		
		if (data.ContainsKey ("nobpt") && data ["nobpt"]._int != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_nobpt"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["nobpt"]._str }) + shDescle;
		}
		
		if (data.ContainsKey ("clang") && data ["clang"]._int != 0) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_clang"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["clang"]._str }) + shDescle;
		}
		// clan pt
		if (data.ContainsKey ("clangld") && data ["clangld"]._int != 0) {
			allclanpt += GetClanpt (data ["clangld"]._uint, 0, createGroup ("awd", true));
		}
		if (data.ContainsKey ("clanyb") && data ["clanyb"]._int != 0) {
			allclanpt += GetClanpt (0, data ["clanyb"]._uint, createGroup ("awd", true));
		}
		// The clan point line is added whenever either key is present, even when both values are
		// zero. The total only sums GetClanpt results.
		if (data.ContainsKey ("clangld") || data.ContainsKey ("clanyb")) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_clanpt"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, allclanpt.ToString () }) + shDescle;
		}
		
		// hexp is checked only for presence, so a zero value still produces a line.
		if (data.ContainsKey ("hexp")) {
			string desc = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("hexp"));
			pos += global::DebugTrace.Printf (desc, new string[] { cString, cNumber, data ["hexp"]._str }) + shDescle;
		}
		
		int i = 0;
		Variant item = null;
		uint id = 0;
		uint flvl = 0;
		string achieveItemDesc = string.Empty;
		string itemTips = SystemManager.database.GetLanguagePark ("UI_Class_Utility", prefab + ("t_item"));
		if (data.ContainsKey ("eqp")) {
			List<Variant> eqps = data ["eqp"]._arr;
			for (i = 0; i < eqps.Count; i++) {
				item = eqps [i];
				id = item ["id"]._uint;
				// This writes tpid into the caller's equipment entries, changing data in place.
				item ["tpid"] = id;
				flvl = item ["flvl"]._uint;
				cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf (id);
				// Entries with no item config are skipped. The separator is left off only for the
				// entry at the last index, so a skipped last entry leaves a trailing separator.
				if (conf == null) {
					continue;
				}
				achieveItemDesc = UIUtility.CreatShowItemTIP (id, string.Empty);
				itemtip = achieveItemDesc;
				if (i == eqps.Count - 1) {
					pos += global::DebugTrace.Printf (itemTips, new string[] { cString, itemtip });
				} else {
					pos += global::DebugTrace.Printf (itemTips, new string[] { cString, itemtip }) + shDescle;
				}
			}
		}
		if (data.ContainsKey ("itm") || data.ContainsKey ("upitm")) {
			List<Variant> itms;
			// itm takes priority; upitm with upitmcnt is used only when itm is absent and is
			// wrapped as a one-element list.
			if (data.ContainsKey ("itm")) {
				itms = data ["itm"]._arr;
			} else {
				List<Variant> temp = new List<Variant> ();
				temp.Add (createGroup ("id", data ["upitm"], "cnt", data ["upitmcnt"]));
				itms = temp;
			}
			
			for (i = 0; i < itms.Count; i++) {
				item = itms [i];
				id = (uint)item ["id"];
				cfg_var_base conf = CfgDatabase.svrItemConfig.get_item_conf (id);
				if (conf == null) {
					continue;
				}
				// Item templates take only cString and the tip text, which is built from the
				// localized item name and "*" plus the count.
				achieveItemDesc = UIUtility.CreatShowItemTIP (id, SystemManager.database.GetLanguagePark ("itemname", conf.GetInt("id").ToString ()) + "*" + item ["cnt"]._str);
				itemtip = achieveItemDesc;
				if (i == itms.Count - 1) {
					pos += global::DebugTrace.Printf (itemTips, new string[] { cString, itemtip });
				} else {
					pos += global::DebugTrace.Printf (itemTips, new string[] { cString, itemtip }) + shDescle;
				}
			}
		}
		if (show ["trans"] != null && !show ["trans"]._bool) {

		}
		return	pos;
	}
	
	/// <summary>
	/// Returns 0 for any arguments.
	/// </summary>
	public uint GetClanpt (uint clangld, uint clangyb, Variant data = null)
	{
		
		uint clanpt = 0;
		return	clanpt;
	}
	
	/**
	 * 将右到开始结束时间的点
	 * 开始(dtb:{h,min,s},optm:{y,mon,d},tb:{y,mon,d,h,min,s})
	 **/
	public Variant TransTmchks (Variant tmchks)
	{
		// res is created lazily, so an empty tmchks array returns null rather than an empty
		// Variant.
		Variant res = null;
		List<Variant> arr = tmchks._arr;
		
		
		for (int i = 0; i < arr.Count; i++) {
			Variant item = arr [i];
			Variant temp = new Variant ();
			int h = 0;
			int min = 0;
			int s = 0;
			if (item.ContainsKey ("dtb")) {
				h = 0;
				min = 0;
				s = 0;
				var dtb = item ["dtb"]._str;
				// "dtb" and "dte" must have three ":"-separated parts; e.g. "09:30:00" gives h=9,
				// min=30, s=0, and unparseable parts stay 0.
				string[] temparr = dtb.split (":");
				int.TryParse (temparr [0], out h);
				int.TryParse (temparr [1], out min);
				int.TryParse (temparr [2], out s);
				temp ["dtb"] = createGroup ("h", h, "min", min, "s", s);
			}
			
			if (item.ContainsKey ("dte")) {
				h = 0;
				min = 0;
				s = 0;
				var dte = item ["dte"]._str;
				string[] temparr = dte.split (":");
				int.TryParse (temparr [0], out h);
				int.TryParse (temparr [1], out min);
				int.TryParse (temparr [2], out s);
				temp ["dte"] = createGroup ("h", h, "min", min, "s", s);
			}
			
			// optm, cltm, cb_optm, cb_cltm and type are copied through unchanged; tb and te are
			// broken into date fields.
			if (item.ContainsKey ("optm")) {
				temp ["optm"] = item ["optm"];
			}
			if (item.ContainsKey ("cltm")) {
				temp ["cltm"] = item ["cltm"];
			}
			if (item.ContainsKey ("cb_optm")) {
				temp ["cb_optm"] = item ["cb_optm"];
			}
			if (item.ContainsKey ("cb_cltm")) {
				temp ["cb_cltm"] = item ["cb_cltm"];
			}
			
			if (item.ContainsKey ("tb")) {
				temp ["tb"] = GetTmchkAbs (item ["tb"]._str);
			}
			if (item.ContainsKey ("te")) {
				temp ["te"] = GetTmchkAbs (item ["te"]._str);
			}
			if (item.ContainsKey ("type")) {
				temp ["type"] = item ["type"];
			}
			if (res == null) {
				res = new Variant ();
			}
			res.pushBack (temp);
			
		}
		return res;
	}
	
	/**
	 * 将"2011-01-01 09:12:00"格式的时间拆分为年、月、日、时、分、秒
	 **/
	
	public static Variant GetTmchkAbs (string date)
	{
		// Null or empty input returns null before any splitting happens.
		if (string.Empty == date || date == null) {
			return null;
		}
		// Expects "y-mon-d h:min:s"; a missing space-separated time part makes arr[1] read past
		// the array, while unparseable numbers become 0.
		string[] arr = date.split (" ");
		string[] arr2 = arr [0].split ("-");
		string[] arr3 = arr [1].split (":");
		int y = 0;
		int mon = 0;
		int d = 0;
		int h = 0;
		int min = 0;
		int s = 0;
		int.TryParse (arr2 [0], out y);
		int.TryParse (arr2 [1], out mon);
		int.TryParse (arr2 [2], out d);
		
		int.TryParse (arr3 [0], out h);
		int.TryParse (arr3 [1], out min);
		int.TryParse (arr3 [2], out s);
		return createGroup ("y", y, "mon", mon, "d", d, "h", h, "min", min, "s", s);
	}
	
	/**
	 * 获取8个方向上移动一格所需的转向角度
	 */
	public static float GetRadianByOctori (int ori)
	{
		// Returns ((ori + 4) mod 8) times a quarter of pi, e.g. ori 4 gives 0, ori 0 gives pi and
		// ori 2 gives 3pi/2; any ori outside 0 to 7 falls through and returns a quarter of pi.
		double radian = Math.PI * 0.25;
		switch (ori) {
		case 0:
			radian *= 4;
			break;
		case 1:
			radian *= 5;
			break;
		case 2:
			radian *= 6;
			break;
		case 3:
			radian *= 7;
			break;
		case 4:
			radian = 0;
			break;
		case 5:
			radian *= 1;
			break;
		case 6:
			radian *= 2;
			break;
		case 7:
			radian *= 3;
			break;
		}
		return (float)radian;
	}

	/// <summary>
	/// A single shared generator, so both Random overloads draw from one sequence.
	/// </summary>
	private static readonly System.Random _random = new System.Random ();

	/// <summary>
	/// Random this instance.
	/// </summary>
	public static float Random ()
	{
		System.Random ra = _random;
		// Next(0, 10000) gives 0 to 9999, so the result lies between 0 and 9.999 in steps of
		// 0.001.
		float val = ra.Next (0, 10000) / 1000f;
		return val;
	}

	/// <summary>
	/// Random the specified startIndex and endIndex.
	/// </summary>
	/// <param name="startIndex">Start index.</param>
	/// <param name="endIndex">End index.</param>
	public static int Random (int startIndex, int endIndex)
	{
		System.Random ra = _random;
		// endIndex is exclusive, as System.Random.Next defines it.
		int val = ra.Next (startIndex, endIndex);
		return val;
	}

	/// <summary>
	/// Failure handler that ignores the reply text; it lets paycard requests finish without a
	/// caller callback.
	/// </summary>
	void failCb (string data) {
	}
	
	
	public void GetPaycardInfo (uint tp, Action<JSONNode> cb)
	{
		Dictionary<string, string> param = new Dictionary<string, string> ();
		switch (tp) {
		case (uint)PaycardManager.PaycardType.Gold://金币
			param ["cust"] = "1";
			break;
		case (uint)PaycardManager.PaycardType.Yuanbao://元宝
			param ["cust"] = "2";
			break;
		case (uint)PaycardManager.PaycardType.Etcticket://点券
			param ["cust"] = "3";
			break;
		}
		// Types other than the three paycard kinds leave param empty, so no request is sent and cb
		// is never called.
		if (param.Count <= 0) {
			return;
		}
		StartCoroutine (_POST ("paycard", param, cb, NetConst.URL_CONTENT_TYPE_TEXT, true, true, null, true, failCb));
	}
	
	public void GetCardState (uint tp, uint cid, Action<JSONNode> cb)
	{
		Dictionary<string, string> param = new Dictionary<string, string> ();
		param ["cid"] = (cid).ToString ();
		param ["tp"] = (tp).ToString ();
		// needUid is false here, so only sid is added to cid and tp.
		StartCoroutine (_POST ("card", param, cb, NetConst.URL_CONTENT_TYPE_TEXT, false));
	}
	
	/**
	 * 提交防沉迷实名信息
	 **/
	public void RegFcm (string cardid, string cardname, uint cid, Action<JSONNode> cb)
	{
		Dictionary<string, string> param = new Dictionary<string, string> ();
		param ["cardid"] = cardid;
		param ["cardname"] = cardname;
		param ["cid"] = cid.ToString ();
		StartCoroutine (_POST ("fcm", param, cb, NetConst.URL_CONTENT_TYPE_TEXT));
	}
	
	//从 php 获取月卡信息  原月卡流程
	public void _getPaycardInfoByPHP (Dictionary<string, string> param, Action<JSONNode> cb)
	{
		// An empty parameter set sends nothing and never calls cb.
		if (param.Count <= 0) {
			return;
		}
		StartCoroutine (_POST ("paycard", param, cb, "urlencoded", true, true, null, true, failCb));
	}
	
	//获取有效月卡ID  原月卡流程
	public void php_get_card_id (uint cid, uint tp, Action<JSONNode> cb)
	{
		Dictionary<string, string> param = new Dictionary<string, string> ();
		param ["tp"] = (tp).ToString ();
		param ["cid"] = (cid).ToString ();
		StartCoroutine (_POST ("card", param, cb, "urlencoded"));
	}
	
	
	IEnumerator _POST (string query, Dictionary<string, string> param, Action<JSONNode> cb, string rcvDataFmt, bool needUid = true, bool rcvJSONHandler = true, string url = null, bool needSid = true,
	                   Action<string> failCb = null)
	{
		// An empty query or null callback ends the coroutine silently, without calling failCb.
		if (query.IsNullOrEmpty () || cb == null) {
			yield break;
		}
		string urlString = string.Empty;
		if (!url.IsNullOrEmpty ()) {
			urlString = url;
		} else {
			// The query name becomes the whole query string, e.g. "paycard" gives the configured
			// server URL followed by "?paycard"; a non-empty url replaces it completely.
			urlString = SystemManager.server_config_url + "?" + query;
		}
		WWWForm form = new WWWForm ();
		foreach (var kv in param) {
			string val = kv.Value;
			string key = kv.Key;
			form.AddField (key, val);
		}
		// sid and uid are added after the caller's fields.
		if (needSid) {
			form.AddField ("sid", SystemManager.sid.ToString ());
		}
		if (needUid) {
			form.AddField ("uid", PlayerManager.characterInfo.uid.ToString ());
		}
		var www = new WWW (urlString, form);
		yield return www;
		// On a request error failCb receives the reply text and cb is not called.
		if (www.error != null) {
			if (failCb != null) {
				failCb (www.text);
			}
			
			www.Dispose ();
			www = null;
		} else {
			JSONNode node = null;
			// Without JSON parsing, the raw text is passed through SimpleJSON's string-to-node
			// conversion.
			if (rcvJSONHandler)
				node = JSONNode.Parse (www.text);
			else
				node = www.text;
			if (node != null)
				cb (node);
			www.Dispose ();
			www = null;
		}
	}
	
	IEnumerator _GET (string query, Action<JSONNode> cb, string rcvDataFmt, bool needUid = true, bool rcvJSONHandler = true, Action<string> failCb = null)
	{
		if (cb == null || query.IsNullOrEmpty ()) {
			yield break;
		}
		// sid, then uid, are put first, and query is appended with no separator, so it must supply
		// its own leading "&".
		string urlString = SystemManager.server_config_url + "?" + "sid=" + SystemManager.sid.ToString ();
		if (needUid) {
			urlString = urlString + "&uid=" + PlayerManager.characterInfo.uid.ToString ();
		}
		
		urlString = urlString + ( query);
		var www = new WWW (urlString);
		
		yield return www;
		// Error handling and reply parsing match _POST: failCb gets the text on error, otherwise
		// cb gets the parsed or raw node.
		if (www.error != null) {
			if (failCb != null) {
				failCb (www.text);
			}
			www.Dispose ();
			www = null;
		} else {
			JSONNode node = null;
			if (rcvJSONHandler)
				node = JSONNode.Parse (www.text);
			else
				node = www.text;
			if (node != null)
				cb (node);
			www.Dispose ();
			www = null;
		}
		
	}
	
}
