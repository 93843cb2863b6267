using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The screens' shared helpers: text and colours, numbers and times, textures (this file); the
/// attribute and forge sums (UIUtility.Att.cs), items and chat (UIUtility.Item.cs) and the
/// activity and open checks (UIUtility.Act.cs).
/// </summary>
public partial class UIUtility
{
	/// <summary>
	/// Set when auto play is started from a screen; the AI's default state clears it (and its
	/// pending buys) when it takes over.
	/// </summary>
	public static bool beginAutoGame;

	/// <summary>
	/// The colour tag of an item quality, from the client's colour table ("qual" + quality, or
	/// "qualdark" + quality for the darker tone that light backgrounds take).
	/// </summary>
	public static string GetItemColorbyQual(int qual, bool bright = true)
	{
		string type = (bright ? "qual" : "qualdark") + qual;
		return "[" + CfgDatabase.clientGeneralConfig.GetColorByType(type) + "]";
	}

	public static string GetItemColorbyQual(uint qual, bool bright = true)
	{
		return GetItemColorbyQual((int)qual, bright);
	}

	/// <summary>
	/// The sprite of an item cell's quality frame.
	/// </summary>
	public static string GetItemQualColorName(int qual)
	{
		return "品质" + qual;
	}

	/// <summary>
	/// Green when cur reaches need, red when it falls short.
	/// </summary>
	public static string GetDoneColor(int cur, int need)
	{
		return (cur >= need) ? "[5bff2f]" : "[ff2728]";
	}

	/// <summary>
	/// A text of the language table written with HTML tags, turned into the kit's markup:
	/// &lt;font color='#rrggbb'&gt; becomes [rrggbb], &lt;/font&gt; becomes [-] and &lt;br&gt; a
	/// new line.
	/// </summary>
	public static string GetHtmlText(string section, string key)
	{
		string text = SystemManager.database.GetLanguagePark(section, key);
		StringBuilder sb = new StringBuilder();
		int i = 0;
		while (i < text.Length)
		{
			if (text[i] != '<')
			{
				sb.Append(text[i]);
				i++;
				continue;
			}
			int end = text.IndexOf('>', i);
			if (end < 0)
			{
				sb.Append(text, i, text.Length - i);
				break;
			}
			string tag = text.Substring(i + 1, end - i - 1).Trim().ToLower();
			if (tag.StartsWith("font"))
			{
				int hash = tag.IndexOf('#');
				sb.Append("[").Append((hash >= 0 && hash + 7 <= tag.Length) ? tag.Substring(hash + 1, 6) : "ffffff").Append("]");
			}
			else if (tag == "/font")
			{
				sb.Append("[-]");
			}
			else if (tag == "br" || tag == "br/" || tag == "br /")
			{
				sb.Append("\n");
			}
			i = end + 1;
		}
		return sb.ToString();
	}

	/// <summary>
	/// A text of the seven-day targets' language section.
	/// </summary>
	public static string GetSevenActLanguage(string key)
	{
		return SystemManager.database.GetLanguagePark("sevenact", key);
	}

	/// <summary>
	/// A language text whose line breaks are written "\n" in the table.
	/// </summary>
	public static string tansformTxt(string section, string key)
	{
		return SystemManager.database.GetLanguagePark(section, key).Replace("\\n", "\n");
	}

	/// <summary>
	/// cnt as a share of per, in whole percent ("50%"; the seven-day goals' progress beside their "100%").
	/// </summary>
	public static string GetPerCnt(uint cnt, uint per)
	{
		if (per == 0)
		{
			return "0";
		}
		return (cnt * 100 / per) + "%";
	}

	/// <summary>
	/// A count of seconds as hours, minutes and seconds ("hh:mm:ss" with symbol), or as days,
	/// hours, minutes and seconds.
	/// </summary>
	public static string get_time(uint sec, bool hms = true, bool symbol = true)
	{
		return hms ? TimerManager.get_time_hms(sec, symbol) : TimerManager.get_time_ydms(sec, symbol);
	}

	/// <summary>
	/// A count of seconds in words: days, hours and minutes, and the seconds too when asked.
	/// </summary>
	public static string get_word_time(uint sec, bool withSec)
	{
		return withSec ? TimerManager.get_time_ydms(sec) : TimerManager.get_time_dhm(sec);
	}

	/// <summary>
	/// The whole days in a count of seconds.
	/// </summary>
	public static int get_day(int sec)
	{
		return sec / 86400;
	}

	public static string strGetFormatTime(DateTime time)
	{
		return time.ToString("yyyy-MM-dd HH:mm");
	}

	/// <summary>
	/// A number in an art font: each digit as the font's tag, prefix then digit ("[z1][z2]" for
	/// 12 in font z, the font of combat power).
	/// </summary>
	public static string ConvertToSpecNum(string num, string prefix = "z")
	{
		return transToArtword(num, "[" + prefix + "{0}]");
	}

	/// <summary>
	/// Each character of the text in the format given ("[h{0}]" gives "[h1][h2]" for 12).
	/// </summary>
	public static string transToArtword(string num, string format)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < num.Length; i++)
		{
			sb.Append(string.Format(format, num[i]));
		}
		return sb.ToString();
	}

	private static readonly string[] chineseDigits = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };

	/// <summary>
	/// A number below ten thousand in Chinese words, as ranks and levels are named (12 is 十二,
	/// 105 is 一百零五); other text is given back as it is.
	/// </summary>
	public static string TransNumberToTxt(string num)
	{
		int n;
		if (!int.TryParse(num, out n) || n < 0 || n >= 10000)
		{
			return num;
		}
		if (n < 10)
		{
			return chineseDigits[n];
		}
		string[] units = { "千", "百", "十", string.Empty };
		int[] scale = { 1000, 100, 10, 1 };
		StringBuilder sb = new StringBuilder();
		bool zero = false;
		for (int i = 0; i < 4; i++)
		{
			int d = n / scale[i] % 10;
			if (d == 0)
			{
				zero = sb.Length > 0;
				continue;
			}
			if (zero)
			{
				sb.Append(chineseDigits[0]);
				zero = false;
			}
			if (!(d == 1 && i == 2 && sb.Length == 0))
			{
				sb.Append(chineseDigits[d]);
			}
			sb.Append(units[i]);
		}
		return sb.ToString();
	}

	/// <summary>
	/// A world coordinate as the minimap shows it: the map cell of one unit, as MiniMap shows the
	/// player's place on entering the map.
	/// </summary>
	public static uint get00to100(uint pos)
	{
		return pos;
	}

	/// <summary>
	/// The length of a text as the server counts it: two for a wide (non-ASCII) character.
	/// </summary>
	public static int mbcs_length(string text)
	{
		int len = 0;
		for (int i = 0; i < text.Length; i++)
		{
			len += (text[i] > 127) ? 2 : 1;
		}
		return len;
	}

	/// <summary>
	/// A name is valid when it is not empty, is at most maxLength as the server counts it, at least
	/// minLength, and holds no shielded word.
	/// </summary>
	public static bool verify(string name, uint maxLength, uint minLength)
	{
		if (string.IsNullOrEmpty(name))
		{
			return false;
		}
		int len = mbcs_length(name);
		if (len > maxLength || len < minLength)
		{
			return false;
		}
		return !LuaHelper.CheckShieldWorld(name);
	}

	/// <summary>
	/// The pairs as one JSON object of strings.
	/// </summary>
	public static string ConvertToJSON(Dictionary<string, string> dict)
	{
		LitJson.JsonData json = new LitJson.JsonData();
		json.SetJsonType(LitJson.JsonType.Object);
		foreach (KeyValuePair<string, string> kv in dict)
		{
			json[kv.Key] = kv.Value;
		}
		return json.ToJson();
	}

	/// <summary>
	/// The texture of a day's number on the seven-day screen.
	/// </summary>
	public static string GetNumberTextureName(uint day)
	{
		return "seven_day" + day;
	}

	/// <summary>
	/// Loads a texture onto a UITexture and notes its name, so the screen can unload all it loaded
	/// when it closes (unLoadTexeures).
	/// </summary>
	public static void LoadTexture(string name, UITexture tex, List<string> names)
	{
		if (names != null && !names.Contains(name))
		{
			names.Add(name);
		}
		LuaHelper.LoadTexture(name, delegate(Texture2D t)
		{
			if (tex != null)
			{
				tex.mainTexture = t;
			}
		});
	}

	public static void unLoadTexeures(List<string> names)
	{
		if (names == null)
		{
			return;
		}
		for (int i = 0; i < names.Count; i++)
		{
			LuaHelper.UnloadObject(names[i], false);
		}
		names.Clear();
	}

	/// <summary>
	/// Runs back on the screen that is opened next: when that one closes, the action runs (the
	/// hand-off PadBase makes through needCallBack and callback).
	/// </summary>
	public static void SetCallBackBack(Action back)
	{
		PadBase.cachePb = null;
		PadBase.needCallBack = true;
		PadBase.callback = back;
	}
}
