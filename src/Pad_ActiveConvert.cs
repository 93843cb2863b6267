/*
 * Builds a shop page where items are exchanged for the character's dmispt balance. On Awake it
 * fills the localized labels, builds the entry list and then creates and fills one row per entry.
 * The entry list is filtered by the character's sex and carr. Entries whose item is a cost item of
 * one of the player's education lines are moved after all other entries. CheckRedPoint reports
 * whether any entry's dmispt and login-day requirements are met, but only until ShowPad has been
 * called once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cross;
using UnityEngine;

public class Pad_ActiveConvert : PadBase
{
	public Transform itemParent;
	public GameObject ItemPrefab;
	public Cloakexchange exchangePanel;
	public UIScrollView itemView;
	public UIToggle itemTog;
	public UILabel secondToglabel;
	public UILabel activeCount;
	public UITexture Bg;
	public UILabel[] lab_labels;
	private List<CloakChildShop> itemList;
	private List<Variant> _shopData;
	/// <summary>
	/// Rows are instantiated only on the first setShowPage call; later calls refill the same rows.
	/// </summary>
	private bool _firstSet = true;
	[HeaderAttribute("读表")]
	public UILabel titleLabel;
	/// <summary>
	/// Cleared by the first ShowPad call, after which CheckRedPoint returns false without checking
	/// anything.
	/// </summary>
	private bool isFirst = true;
	protected override void Awake()
	{
		base.Awake();
		InitLab();
		// setShowPage reads _shopData, so initShopData has to run before it.
		initShopData();
		setShowPage();
	}
	private void InitLab()
	{
		titleLabel.text = SystemManager.database.GetLanguagePark("ui_text", "clanshop_tile_0");
		secondToglabel.text = SystemManager.database.GetLanguagePark("activeshop", "convert1");
		activeCount.text = SystemManager.database.GetLanguagePark("activeshop", "convert3") + PlayerManager.characterInfo.dmispt;
		// The labels are set only when there are exactly two of them, and both get the same text.
		if (lab_labels.Length == 2)
		{
			lab_labels[0].text = SystemManager.database.GetLanguagePark("activeshop", "convert2");
			lab_labels[1].text = SystemManager.database.GetLanguagePark("activeshop", "convert2");
		}
	}
	protected override void OnEnable()
	{
		base.OnEnable();
		// The background is loaded on each enable and released in OnDisable; a null texture leaves
		// the current one in place.
		LuaHelper.LoadTexture("bg1", delegate(Texture2D tex)
		{
			if (tex != null)
			{
				Bg.mainTexture = tex;
			}
		});
	}
	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		isFirst = false;
	}
	protected override void OnDisable()
	{
		base.OnDisable();
		LuaHelper.UnloadObject("bg1", false);
	}
	public void Close()
	{
		ShowPad(false);
		GUIManager.PadGiftBad.openPanel(true, 2u);
	}
	public void RefreshPanel()
	{
		// Only the balance label is rebuilt here; the rows keep the data they were given.
		activeCount.text = SystemManager.database.GetLanguagePark("activeshop", "convert3") + PlayerManager.characterInfo.dmispt;
	}
	private void setShowPage()
	{
		List<Variant> shopData = _shopData;
		if (_firstSet)
		{
			itemList = new List<CloakChildShop>();
			CreatPrefab(shopData);
			_firstSet = false;
		}
		if (shopData != null)
		{
			SetShopShowList(shopData);
		}
		itemParent.gameObject.GetComponent<UIGrid>().enabled = true;
	}
	private void SetShopShowList(List<Variant> items)
	{
		if (items == null || items.Count == 0)
		{
			return;
		}
		for (int i = 0; i < items.Count; i++)
		{
			// Rows are looked up by entry position, so itemList must hold at least as many rows as
			// items; both come from the same list.
			itemList[i].SetData(items[i], true);
		}
	}
	private void initShopData()
	{
		List<Variant> otherItems = new List<Variant>();
		List<Variant> trainingItems = new List<Variant>();
		RoleInfo characterInfo = PlayerManager.characterInfo;
		// An entry without a sex or carr field applies to every character.
		int sex = (int)characterInfo.sex;
		int carr = characterInfo.carr;
		List<Variant> activeConvertInfo = CfgDatabase.clientGeneralConfig.GetActiveConvertInfo();
		List<education> eduData = GameDataManager.educationData.GetEduData();
		for (int i = 0; i < activeConvertInfo.Count; i++)
		{
			Variant variant = activeConvertInfo[i];
			bool skipped = false;
			uint itemId = 0u;
			// tpid wins over itemid; an entry with neither looks up item 0 and is kept only if
			// that lookup returns a config.
			if (variant.ContainsKey("tpid"))
			{
				itemId = variant["tpid"]._uint;
			}
			else if (variant.ContainsKey("itemid"))
			{
				itemId = variant["itemid"]._uint;
			}
			if (variant.ContainsKey("sex") && sex != variant["sex"]._int)
			{
				continue;
			}
			if (variant.ContainsKey("carr") && carr != variant["carr"]._int)
			{
				continue;
			}
			// The flag is set before the item-config check, so entries dropped by that check carry
			// it too.
			variant["isActiveConvert"] = true;
			cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf(itemId);
			if (item_conf != null)
			{
				bool isTrainingCost = false;
				if (eduData != null)
				{
					for (int k = 0; k < eduData.Count; k++)
					{
						education education = eduData[k];
						cfg_general_education educationConfById = CfgDatabase.svrGeneralConfig.GetEducationConfById(education.id);
						// Only the first cost item of level 0 on the line at index 1 of each of
						// the player's education records is compared.
						if (itemId == educationConfById.edu_line[1].line_lvl[0].cost_item[0].tpid)
						{
							isTrainingCost = true;
							break;
						}
					}
				}
				if (!skipped)
				{
					if (isTrainingCost)
					{
						trainingItems.Add(variant);
					}
					else
					{
						otherItems.Add(variant);
					}
				}
			}
		}
		// Both groups are sorted by id before joining; for example, other ids 5 and 2 plus
		// training id 1 give the order 2, 5, 1.
		otherItems.Sort((Variant small, Variant big) => small["id"]._int.CompareTo(big["id"]._int));
		trainingItems.Sort((Variant small, Variant big) => small["id"]._int.CompareTo(big["id"]._int));
		otherItems = otherItems.Concat(trainingItems).ToList();
		_shopData = otherItems;
	}
	private void CreatPrefab(List<Variant> data)
	{
		for (int i = 0; i < data.Count; i++)
		{
			GameObject row = UnityEngine.Object.Instantiate(ItemPrefab);
			row.transform.parent = itemParent;
			row.transform.localPosition = Vector3.zero;
			row.transform.localScale = Vector3.one;
			row.SetActive(true);
			itemList.Add(row.transform.GetComponent<CloakChildShop>());
		}
	}
	public override bool CheckRedPoint()
	{
		if (!isFirst)
		{
			return false;
		}
		if (_shopData == null)
		{
			initShopData();
		}
		using (List<Variant>.Enumerator enumerator = _shopData.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				Variant current = enumerator.Current;
				// The shop config is looked up through the itemid field, not tpid.
				cfg_general_dmispt_itm_conf activeShopConf = CfgDatabase.svrGeneralConfig.GetActiveShopConf((int)current["itemid"]);
				if (activeShopConf != null)
				{
					if (PlayerManager.characterInfo.dmispt >= activeShopConf.dmispt && PlayerManager.characterInfo.add_login_days >= activeShopConf.need_days)
					{
						return true;
					}
					continue;
				}
				// An entry with no shop config is skipped, so affordable entries after it
				// can still light the dot.
				continue;
			}
		}
		return false;
	}
	private Variant checkNotShowInShopItem(Variant items)
	{
		Variant shown = new Variant();
		// Item ids in the not_show_in_shop list are removed from the input.
		List<int> hiddenIds = CfgDatabase.clientGeneralConfig.GetCommonConfIntListForce("not_show_in_shop");
		for (int i = 0; i < items.Count; i++)
		{
			bool isShown = true;
			uint itemId = 0u;
			if (items[i].ContainsKey("tpid"))
			{
				itemId = items[i]["tpid"]._uint;
			}
			else if (items[i].ContainsKey("item_id"))
			{
				itemId = items[i]["item_id"]._uint;
			}
			for (int j = 0; j < hiddenIds.Count; j++)
			{
				if (hiddenIds[j] == itemId)
				{
					isShown = false;
					break;
				}
			}
			if (isShown)
			{
				shown.pushBack(items[i]);
			}
		}
		// The result is a new Variant holding the kept entries in their input order.
		return shown;
	}
}
