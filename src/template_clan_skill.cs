/*
 * Fills one clan-skill row from a ShowClanSkillInfo with the skill icon, name, level text,
 * next-level cost and a bonus line, and enables or grays the upgrade button. Awake must run before
 * InitData, because Awake creates the single icon item that InitData fills. A row has three
 * states: unlearned (cur is null), upgradable, and maxed (nxt is null). A clan-level requirement
 * can still gray an unlearned or upgradable row. The button asks for a one-level upgrade of the
 * stored skill id.
 */
using System.Collections.Generic;
using Cross;
using UnityEngine;

public class template_clan_skill : MonoBehaviour
{
	public UILabel attrName;

	public UILabel attrValue;

	public UILabel cost;

	public UILabel state;

	public UIButton btn_up;

	public UISprite btn_back;

	public UILabel btn_backLabel;

	public GameObject itemParent;

	private GuiBagItem awardItem;

	private ShowClanSkillInfo _skillData;

	public GameObject expendLab;

	public UILabel maxUp;

	public UILabel uilable1;

	public UILabel btnlable1;

	/// <summary>
	/// MaxAttKeys and MaxAttNameIds are parallel arrays: the name id at index i labels the
	/// attribute key at index i, so both need the same length and order.
	/// </summary>
	private static readonly string[] MaxAttKeys =
	{
		"hp_in_add", "atk_rate_in_add", "miss_rate_in_add", "matk_rate_in_add", "mmiss_rate_in_add",
		"mdef_in_add", "matk_in_add", "def_in_add", "atk_in_add"
	};

	private static readonly string[] MaxAttNameIds = { "5", "6", "7", "8", "9", "10", "11", "12", "13" };

	/// <summary>
	/// ActiveOutline is the label outline while upgrading is allowed; GrayOutline replaces it
	/// whenever the button is disabled.
	/// </summary>
	private static readonly Color ActiveOutline = new Color(0.79607844f, 0.28235295f, 0f, 1f);

	private static readonly Color GrayOutline = new Color(0.6392157f, 0.6392157f, 0.6392157f, 1f);

	private void Awake()
	{
		uilable1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab62");
		btnlable1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab63");
		// Creates one bag item under itemParent and keeps it, and each InitData call reuses it.
		awardItem = GuiBagItemTools.instance.CreateGuiBagItems(itemParent.transform, 1, 85f)[0];
	}

	/// <summary>
	/// Resets the max-level label, cost label, button colours and button first, because a reused row
	/// may still show the state of a previous skill.
	/// </summary>
	public void InitData(ShowClanSkillInfo skilldata)
	{
		maxUp.gameObject.SetActive(false);
		expendLab.SetActive(true);
		_skillData = skilldata;
		awardItem.SetValue(_skillData.skid, BagItemType.Skill);
		attrName.text = SystemManager.database.GetLanguagePark("skillName", _skillData.skid.ToString());
		// With no next level the cost shows 0, which is the maxed case.
		cost.text = _skillData.nxt != null ? _skillData.nxt.clang.ToString() : "0";
		ExtensionMethods.SetGray(btn_back, false);
		btn_backLabel.effectColor = ActiveOutline;
		btn_up.enabled = true;

		string maxLevelText = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { _skillData.max.ToString() });
		// An unlearned row shows level 0 and the first-level bonus, so this branch reads nxt and
		// needs it set when cur is null.
		if (_skillData.cur == null)
		{
			attrValue.text = "0 / " + maxLevelText;
			state.text = getAtt(_skillData.nxt.att[0]);
		}
		else
		{
			// Maxed skill: the button is grayed, the cost line is hidden and the current bonus is
			// shown instead of the next one.
			if (_skillData.nxt == null)
			{
				attrValue.text = _skillData.max + " / " + maxLevelText;
				btn_up.enabled = false;
				ExtensionMethods.SetGray(btn_back, true);
				btn_backLabel.effectColor = GrayOutline;
				maxUp.gameObject.SetActive(true);
				maxUp.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab65");
				expendLab.SetActive(false);
				// Each key found in the current first attribute set overwrites state, so the last
				// matching key wins. For example, hp_in_add of 500 gives the name for id 5
				// followed by a green +500.
				for (int i = 0; i < MaxAttKeys.Length; i++)
				{
					string key = MaxAttKeys[i];
					if (_skillData.cur.att[0].ContainsKey(key))
					{
						string name = SystemManager.database.GetLanguagePark("skillName", MaxAttNameIds[i]);
						state.text = name + "[00ff00]+" + _skillData.cur.att[0][key] + "[-]";
					}
				}
				// Returning here skips the clan-level check below, which reads nxt.
				return;
			}
			attrValue.text = _skillData.cur.lv + " / " + _skillData.max + SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab64");
			state.text = getAtt(_skillData.nxt.att[0]);
		}

		// If the clan level is below the next level's clan_lvl, the bonus text is replaced by a
		// red requirement message and the button is disabled.
		if (GameDataManager.clanData.getBaseInfo().lvl < _skillData.nxt.clan_lvl)
		{
			state.text = "[ff3838]" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab57"), new string[] { _skillData.nxt.clan_lvl.ToString() });
			ExtensionMethods.SetGray(btn_back, true);
			btn_backLabel.effectColor = GrayOutline;
			btn_up.enabled = false;
		}
	}

	/// <summary>
	/// Each entry's value goes through ChangeThousandToHundred, is wrapped in green tags and is
	/// inserted into the skill_tips text for its type. Each pass overwrites result, so the last
	/// entry's text is returned. A missing att_sort list or an empty set returns an empty string.
	/// </summary>
	protected string getAtt(cfg_skill_att atts)
	{
		List<string> sortList = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
		if (sortList == null)
		{
			return string.Empty;
		}
		string result = string.Empty;
		foreach (cfg_att_base.TypeValue att in atts.datas)
		{
			string type = att.tpStr;
			string value = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(type, att.val).ToString();
			value = "[00ff00]" + value + "[-]";
			result = SystemManager.database.GetLanguagePark("skill_tips", type);
			result = DebugTrace.Printf(result, new string[] { value });
		}
		return result;
	}

	/// <summary>
	/// Converts the value stored under each type name in atts._arr. Each pass overwrites result, so
	/// only the last value in green tags is returned.
	/// </summary>
	private string getAttStr(Variant atts)
	{
		List<string> sortList = CfgDatabase.clientGeneralConfig.GetCommonConfStrList("att_sort");
		if (sortList == null)
		{
			return string.Empty;
		}
		string result = string.Empty;
		foreach (Variant item in atts._arr)
		{
			string type = (string)item;
			result = CfgDatabase.clientGeneralConfig.ChangeThousandToHundred(type, (int)atts[type]).ToString();
			result = "[00ff00]" + result + "[-]";
		}
		return result;
	}

	/// <summary>
	/// Requests one upgrade level for the skill last passed to InitData, then plays the click
	/// sound.
	/// </summary>
	public void OnClickbtn()
	{
		GameDataManager.skillData.isCanSendMsg = true;
		GameDataManager.skillData.SendSkillUpMsg((uint)_skillData.skid, 1);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
}
