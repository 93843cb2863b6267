using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cloak screen (the educations: cloaks, weapons, mounts, pets and wings): one item per
/// education of the general table, the previews of the chosen one on the model, weapon, mount or
/// pet stand, its attributes, and what changing to it costs. An education is activated with the
/// items its first level costs; those the bag can pay for are offered (CanActiveCloak). The raise
/// button activates the chosen one, or takes it to its next level for that level's items.
/// </summary>
public class Pad_Cloak : PadBase
{
	/// <summary>
	/// The order in which cloak attributes are listed.
	/// </summary>
	public static string[] _attsSortArr = new string[] { "hp_in_add", "mp_add", "atk_in_add", "def_in_add", "atk_rate_in_add", "miss_rate_in_add", "extra_add_all_atk_val", "extra_sub_all_atk_val" };

	public Transform ModelParent;

	public Transform WeapenParent;

	public Transform RideParent;

	public Transform PetParent;

	public CloakItemScript[] CloakItem = new CloakItemScript[0];

	public UILabel attLabel;

	public UILabel transCostLabel;

	/// <summary>
	/// Raises the chosen education a level (activates it, from its first level, when the player
	/// has none yet).
	/// </summary>
	public GameObject upButton;

	/// <summary>
	/// The item chosen in CloakItem.
	/// </summary>
	public int CurrentItemIndex;

	/// <summary>
	/// The items (activation tpids) of the educations that the bag can activate now.
	/// </summary>
	public List<int> CanActiveCloak = new List<int>();

	/// <summary>
	/// An education newly gained, to be shown when the screen next opens (0 for none).
	/// </summary>
	public int NeedShowCloakId;

	/// <summary>
	/// The avatar on the weapon stand.
	/// </summary>
	public int currClothI;

	private readonly List<cfg_general_education> shown = new List<cfg_general_education>();

	public GuiModelBag GetModelBag()
	{
		return ModelParent.GetComponent<GuiModelBag>();
	}

	public GuiModelBag GetWeapenBag()
	{
		return WeapenParent.GetComponent<GuiModelBag>();
	}

	public GuiModelBag GetRideBag()
	{
		return RideParent.GetComponent<GuiModelBag>();
	}

	public GuiModelBag GetPetBag()
	{
		return PetParent.GetComponent<GuiModelBag>();
	}

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(upButton).onClick = OnClickUp;
	}

	/// <summary>
	/// Asks for the chosen education's next level: its line and level as the player has them, or
	/// its first line at level 0; the reply (RecEduData) redraws the screen.
	/// </summary>
	public void OnClickUp(GameObject go)
	{
		if (CurrentItemIndex < 0 || CurrentItemIndex >= shown.Count)
		{
			return;
		}
		cfg_general_education conf = shown[CurrentItemIndex];
		education own = GameDataManager.educationData.GetEduSataeById(conf.id);
		if (own != null)
		{
			GameDataManager.educationData.UpEduLevel(own.id, own.line, own.line_lvl);
			return;
		}
		cfg_general_edu_line first = FirstLine(conf);
		if (first != null)
		{
			GameDataManager.educationData.UpEduLevel((uint)conf.id, (uint)first.line, 0);
		}
	}

	/// <summary>
	/// The education's first line: the one it comes in at, shown until the player has one.
	/// </summary>
	private static cfg_general_edu_line FirstLine(cfg_general_education conf)
	{
		foreach (cfg_general_edu_line line in conf.edu_line.Values)
		{
			return line;
		}
		return null;
	}

	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		if (isShow)
		{
			RefreshCloakUI();
		}
	}

	/// <summary>
	/// The first level's cost item of an education: the item that activates it.
	/// </summary>
	private static int ActiveItem(cfg_general_education conf)
	{
		foreach (cfg_general_edu_line line in conf.edu_line.Values)
		{
			if (line.line_lvl.Count > 0 && line.line_lvl[0].cost_item.Count > 0)
			{
				return line.line_lvl[0].cost_item[0].tpid;
			}
		}
		return 0;
	}

	/// <summary>
	/// Fills the items from the educations and the player's own: each shows whether it is active
	/// (or can be activated from the bag); the newly gained one is chosen, else the one chosen
	/// before.
	/// </summary>
	public void RefreshCloakUI()
	{
		shown.Clear();
		shown.AddRange(CfgDatabase.svrGeneralConfig.GetAllEducationConf().Values);
		CanActiveCloak.Clear();
		for (int i = 0; i < shown.Count; i++)
		{
			int itemId = ActiveItem(shown[i]);
			if (GameDataManager.educationData.GetEduSataeById(shown[i].id) == null && itemId > 0 && PlayerManager.bagPacks.GetItemCount(itemId) > 0)
			{
				CanActiveCloak.Add(itemId);
			}
		}
		// The items wake with the screen: they are filled while it shows, as it opens (ShowPad).
		if (!IsShow())
		{
			return;
		}
		for (int i = 0; i < CloakItem.Length; i++)
		{
			if (i >= shown.Count)
			{
				CloakItem[i].gameObject.SetActive(false);
				continue;
			}
			CloakItem[i].gameObject.SetActive(true);
			bool active = GameDataManager.educationData.GetEduSataeById(shown[i].id) != null;
			CloakItem[i].InitCloakItem(ActiveItem(shown[i]), shown[i].id, active, active);
			if (NeedShowCloakId != 0 && shown[i].id == NeedShowCloakId)
			{
				CurrentItemIndex = i;
			}
		}
		NeedShowCloakId = 0;
		if (CurrentItemIndex >= 0 && CurrentItemIndex < shown.Count && CurrentItemIndex < CloakItem.Length)
		{
			InitCloakContent();
			RefreshCurTransCost();
		}
	}

	/// <summary>
	/// The attributes of the chosen education at the player's line and level (its first level
	/// when the player has none yet), in the order of _attsSortArr.
	/// </summary>
	public void InitCloakContent()
	{
		if (CurrentItemIndex < 0 || CurrentItemIndex >= shown.Count)
		{
			return;
		}
		cfg_general_line_lvl lvl = CurrentLevel(shown[CurrentItemIndex]);
		string text = string.Empty;
		if (lvl != null && lvl.att.Count > 0)
		{
			Dictionary<string, int> atts = lvl.att[0].GetDict();
			for (int i = 0; i < _attsSortArr.Length; i++)
			{
				int val;
				if (atts.TryGetValue(_attsSortArr[i], out val))
				{
					text += SystemManager.database.GetLanguagePark("att_mod_name", _attsSortArr[i]) + " " + UIUtility.TransPermillageData(_attsSortArr[i], val) + "\n";
				}
			}
		}
		attLabel.text = text;
	}

	private static cfg_general_line_lvl CurrentLevel(cfg_general_education conf)
	{
		education own = GameDataManager.educationData.GetEduSataeById(conf.id);
		cfg_general_edu_line line;
		int lineId = (own != null) ? (int)own.line : 0;
		if (!conf.edu_line.TryGetValue(lineId, out line))
		{
			line = FirstLine(conf);
		}
		if (line == null || line.line_lvl.Count == 0)
		{
			return null;
		}
		int idx = (own != null) ? Mathf.Clamp((int)own.line_lvl, 0, line.line_lvl.Count - 1) : 0;
		return line.line_lvl[idx];
	}

	/// <summary>
	/// What changing to the chosen education costs: its level's change items, each "name*count",
	/// the count in red while the bag holds too few.
	/// </summary>
	public void RefreshCurTransCost()
	{
		if (CurrentItemIndex < 0 || CurrentItemIndex >= shown.Count)
		{
			return;
		}
		cfg_general_line_lvl lvl = CurrentLevel(shown[CurrentItemIndex]);
		string text = string.Empty;
		if (lvl != null)
		{
			for (int i = 0; i < lvl.tran_item.Count; i++)
			{
				cfg_general_tran_item item = lvl.tran_item[i];
				text += SystemManager.database.GetLanguagePark("itemname", item.tpid.ToString()) + "*" + UIUtility.GetDoneColor(PlayerManager.bagPacks.GetItemCount(item.tpid), item.cnt) + item.cnt + "[-] ";
			}
		}
		transCostLabel.text = text;
	}

	public override bool CheckRedPoint()
	{
		return CanActiveCloak.Count > 0;
	}
}
