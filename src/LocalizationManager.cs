/*
 * Picks the game's display language once in Awake, first from a saved PlayerPrefs choice and
 * otherwise from the device's system language, and turns it into a file-name suffix such as "_EN".
 * Asset loaders call GetLocalizationTextureString or GetLocalizationAtlasString with a name. If
 * the name matches the built-in texture or atlas list, they get the suffix from GetDatabasePath;
 * otherwise they get an empty string. ReSetLanguage clears loaded atlases and restarts a
 * role-change flow so assets load again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///多语言文件加载优先级：
///1，语音设置，
///2，Unity手机Local
/// </summary>
public class LocalizationManager : MonoBehaviour {

	public static string[] LanguageStrs = new string[]{"_CN","_EN","_TAI"};
	/// <summary>
	/// Maps each language to the suffix appended to localized asset names; AddLanguageDic fills it
	/// from the CN, EN and TAI fields.
	/// </summary>
	public Dictionary<LanguageType,string> LanguageDictionary;
	public List<string> NeedChangeAtlasName;
	public List<string> NeedChangeTextureName;
	public LanguageType LanguageType;
	public static LocalizationManager Instance;
	public static	bool isFist = true;
	private	string CN = "_CN";
	private	string EN = "_EN";
	private string TAI = "_TAI";
	/// <summary>
	/// Sets the singleton and builds all lookup data; a lookup made by another object before this
	/// runs would find null lists and a null dictionary.
	/// </summary>
	void	Awake ()
	{
		Instance = this;
		AddLanguageDic ();
		SetLocalLanguageType ();
		InitNeedChageTextureName ();
		InitNeedChageAtlasName ();
	}
		
	private void AddLanguageDic()
	{
		LanguageDictionary = new Dictionary<LanguageType, string> ();
		LanguageDictionary.Add (LanguageType.simplechinese, CN);
		LanguageDictionary.Add (LanguageType.English, EN);
		LanguageDictionary.Add (LanguageType.TaiYu, TAI);
	}
	/// <summary>
	/// Only membership is tested against these names, so their order has no effect.
	/// </summary>
	private void	InitNeedChageAtlasName ()
	{
		NeedChangeAtlasName = new List<string> ();
		NeedChangeAtlasName.Add("MainGUIApp_Atlas");
		NeedChangeAtlasName.Add("AllIcon_Atlas");
		NeedChangeAtlasName.Add("ChatAtlas");
		NeedChangeAtlasName.Add("TeamAtlas");
		NeedChangeAtlasName.Add("CharBuilder_Atlas");
		NeedChangeAtlasName.Add("HeadWords_Atlas");
		NeedChangeAtlasName.Add("ccjh_Atlas");
		NeedChangeAtlasName.Add("dtxkjy0_Atlas");
		NeedChangeAtlasName.Add("fiftykilled_Atlas");
		NeedChangeAtlasName.Add("godkilled_Atlas");
		NeedChangeAtlasName.Add("hwjj_Atlas");
		NeedChangeAtlasName.Add("mzyf_Atlas");
		NeedChangeAtlasName.Add("tenkilled_Atlas");
		NeedChangeAtlasName.Add("thirtykilled_Atlas");
		NeedChangeAtlasName.Add("twentykilled_Atlas");
		NeedChangeAtlasName.Add("wwxw_Atlas");
		NeedChangeAtlasName.Add("zgys_Atlas");
		NeedChangeAtlasName.Add("zbqkd0_Atlas");
		NeedChangeAtlasName.Add("zlhd_Atlas");
		NeedChangeAtlasName.Add("TitleAll_atlas");
		NeedChangeAtlasName.Add("fortykilled_Atlas");
	}
	/// <summary>
	/// Matching is case-insensitive on the list side only (see NeedToChangeTexture), and repeated
	/// names have no effect.
	/// </summary>
	private void	InitNeedChageTextureName ()
	{
		NeedChangeTextureName = new List<string> ();
		NeedChangeTextureName.Add("cb_bossdown");
		NeedChangeTextureName.Add("cb_bossup");
		NeedChangeTextureName.Add("cb_fasiondown");
		NeedChangeTextureName.Add("cb_fasionup");
		NeedChangeTextureName.Add("cb_wish");
		NeedChangeTextureName.Add("charge_up_bg");
		NeedChangeTextureName.Add("cjydl");
		NeedChangeTextureName.Add("czjm");
		NeedChangeTextureName.Add("cb_bossup");
		NeedChangeTextureName.Add("czyb");
		NeedChangeTextureName.Add("czydl");
		NeedChangeTextureName.Add("dbcz");
		NeedChangeTextureName.Add("douexpdown");
		NeedChangeTextureName.Add("douexpup");
		NeedChangeTextureName.Add("dropdown");
		NeedChangeTextureName.Add("dropup");
		NeedChangeTextureName.Add("Fes_bosslaixi");
		NeedChangeTextureName.Add("Fes_bosslx");
		NeedChangeTextureName.Add("Fes_czph");
		NeedChangeTextureName.Add("Fes_ljxf");
		NeedChangeTextureName.Add("Fes_lxdl");
		NeedChangeTextureName.Add("Fes_mbzl");
		NeedChangeTextureName.Add("Fes_mrlc");
		NeedChangeTextureName.Add("Fes_qrlc");
		NeedChangeTextureName.Add("Fes_thlb");
		NeedChangeTextureName.Add("fes_ttsb");
		NeedChangeTextureName.Add("fes_xhph");
		NeedChangeTextureName.Add("fes_xshlbig");
		NeedChangeTextureName.Add("fes_xshlsmall");
		NeedChangeTextureName.Add("fes_zlph");
		NeedChangeTextureName.Add("Fes_zxjl");
		NeedChangeTextureName.Add("fsdr_cn");
		NeedChangeTextureName.Add("guochang_zhizi");
		NeedChangeTextureName.Add("jhmbg");
		NeedChangeTextureName.Add("kflc");
		NeedChangeTextureName.Add("lssdr");
		NeedChangeTextureName.Add("luckday");
		NeedChangeTextureName.Add("lvldown");
		NeedChangeTextureName.Add("lvlup");
		NeedChangeTextureName.Add("maigcweapon_rank_bg");
		NeedChangeTextureName.Add("mrlc");
		NeedChangeTextureName.Add("nob_rank_bg");
		NeedChangeTextureName.Add("pet_rank_bg");
		NeedChangeTextureName.Add("qmcjydl");
		NeedChangeTextureName.Add("renyichongzhi");
		NeedChangeTextureName.Add("sgyzz");
		NeedChangeTextureName.Add("shouchongzi");
		NeedChangeTextureName.Add("sjtz");
		NeedChangeTextureName.Add("thlb_1");
		NeedChangeTextureName.Add("thlb_2");
		NeedChangeTextureName.Add("thlb_3");
		NeedChangeTextureName.Add("thlb_4");
		NeedChangeTextureName.Add("wcmpzdz");
		NeedChangeTextureName.Add("wing_rank_bg");
		NeedChangeTextureName.Add("wlxz");
		NeedChangeTextureName.Add("wxdr");
		NeedChangeTextureName.Add("ycjctg");
		NeedChangeTextureName.Add("zktz");
		NeedChangeTextureName.Add("zxslz");
	}

	public void	SetLocalLanguageType ()
	{
		// A missing key yields an empty string, which falls through to the system language.
		string languageStr = PlayerPrefs.GetString("LanguageType");
		if (!string.IsNullOrEmpty(languageStr))
		{
			LanguageType = GetLanguageType (languageStr);
		}
		else
		{
			LanguageType = GetLanguageType (Application.systemLanguage);
		}
	}

	/// <summary>
	/// Expects the saved value without the leading underscore, so "TAI" gives TaiYu; anything else,
	/// including "_TAI" or lowercase "cn", gives English.
	/// </summary>
	public LanguageType GetLanguageType (string txt)
	{
		string text = txt;
		switch (text)
		{
		case "CN":
			return LanguageType.simplechinese;
		case "EN":
			return LanguageType.English;
		case "TAI":
			return LanguageType.TaiYu;
		}
		return LanguageType.English;
	}

	/// <summary>
	/// Thai maps to TaiYu, and every Chinese variant, Traditional included, maps to simplechinese.
	/// All other system languages map to English.
	/// </summary>
	private	LanguageType GetLanguageType (SystemLanguage language)
	{
		SystemLanguage systemLanguage = language;
		switch (systemLanguage)
		{
		case SystemLanguage.Thai:
			return LanguageType.TaiYu;
		case SystemLanguage.ChineseSimplified:
		case SystemLanguage.ChineseTraditional:
		case SystemLanguage.Chinese:
			return LanguageType.simplechinese;
		default:
			return LanguageType.English;
		}
	}

	/// <summary>
	/// Returns the current suffix, for example "_CN", for listed textures and an empty string
	/// otherwise, so callers can append the result to the base name either way.
	/// </summary>
	public string GetLocalizationTextureString( string name)
	{
		if (NeedToChangeTexture(name))
		{
			return GetDatabasePath();
		}
		return string.Empty;
	}
	/// <summary>
	/// Matches in two ways: exact, case-sensitive membership, or the name appearing inside a
	/// lowercased list entry. Because only the entry is lowercased, "czph" matches "Fes_czph"
	/// through the substring, while "Fes_czph" matches only through the exact test. An empty name
	/// matches every entry.
	/// </summary>
	public bool NeedToChangeTexture( string txtName)
	{
		bool a = false;
		for (int i = 0; i < NeedChangeTextureName.Count; ++i){
			if (NeedChangeTextureName [i].ToLower ().Contains (txtName)) {
				a = true;
				break;
			}
		}
		return NeedChangeTextureName.Contains(txtName)?true:a;
	}
	public string GetLocalizationAtlasString( string txtName){
		if (NeedToChangeAtlas(txtName))
		{
			return GetDatabasePath();
		}
		return string.Empty;
	}
	/// <summary>
	/// Uses the same matching as NeedToChangeTexture, but against the atlas list. For example,
	/// "titleall" matches "TitleAll_atlas" through its lowercased form.
	/// </summary>
	public bool NeedToChangeAtlas(string txtName)
	{
		bool a = false;
		for (int i = 0; i < NeedChangeAtlasName.Count; ++i){
			if (NeedChangeAtlasName [i].ToLower ().Contains (txtName)) {
				a = true;
				break;
			}
		}
		return NeedChangeAtlasName.Contains(txtName)?true:a;
	}
	/// <summary>
	/// Falls back to the English suffix when the current LanguageType has no entry; with TaiYu
	/// selected the result is "_TAI".
	/// </summary>
	public string GetDatabasePath()
	{
		if (LanguageDictionary.ContainsKey(this.LanguageType))
		{
			return LanguageDictionary [LanguageType];
		}
		return LanguageDictionary[LanguageType.English];
	}
	/// <summary>
	/// Leaves LanguageType and PlayerPrefs untouched, so the language used afterwards is whatever
	/// LanguageType already holds. Atlases are cleared first so the restarted flow reloads them
	/// with the current suffix.
	/// </summary>
	public void	ReSetLanguage ()
	{
		PreloadObjectManager.Instance.ClearAllAtlas ();
		// The character builder reloads its assets, and its object is destroyed, only when an
		// instance exists.
		if (CharbuilderManager.Instance != null) {
			CharbuilderManager.Instance.AgainLoadAssets ();
			Destroy (CharbuilderManager.Instance.gameObject);
		}
		SystemManager.instance.StartCoroutines (SystemManager.instance.OnClickChangeRole ("UpdateStep", true));
	}
}
