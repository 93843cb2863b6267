/*
 * Shows the skill book exchange panel. When shown, it totals the player's fragments in the bag and
 * fills one skillBookChild per fragment entry for the character's career, camp and career level. A
 * child confirms an exchange, stores itself in currItem and calls OnClickComp. OnClickComp checks
 * the bag, splits the cost across bag stacks and sends the merge request through itm_merge.
 * OnItemMergeRes then recounts fragments and posts a chat message naming currItem, so currItem
 * must be set before the merge is sent. The background texture is loaded on enable and released on
 * disable.
 */
using System.Collections.Generic;
using UnityEngine;

public class pad_SkillBook : PadBase
{
	[HeaderAttribute("读表")]
	[SerializeField]
	private UILabel[] labels;
	[SerializeField]
	private UITexture BGTexture;

	[SerializeField]
	private GameObject[] LeftOption;

	[SerializeField]
	private UILabel fragmentCount;

	[SerializeField]
	private skillBookChild[] bookChild;

	[SerializeField]
	private Transform childParent;

	private List<cfg_client_general_fragment> infos;

	public skillBookChild currItem;

	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		// Counts and children are refreshed only when the panel is shown; hiding leaves them as
		// they were.
		if (isShow)
		{
			RefreshCount();
			SetChildData();
		}
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		// Paired with the unload in OnDisable; the callback assigns the texture only when loading
		// returned one.
		LuaHelper.LoadTexture("bg1", _setBGTexeutre);
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		LuaHelper.UnloadObject("bg1", false);
	}

	public void OnClose()
	{
		ShowPad(false);
	}

	private void _setBGTexeutre(Texture2D txt)
	{
		if (txt != null)
		{
			BGTexture.mainTexture = txt;
		}
	}

	public void Start()
	{
		initLanguageLab();
	}

	private void initLanguageLab()
	{
		// Label i reads key "label_" + i, so labels[2] gets "label_2"; the array order must match
		// the language keys.
		for (int i = 0; i < labels.Length; i++)
		{
			labels[i].text = SystemManager.database.GetLanguagePark("skillbook", "label_" + i);
		}
	}

	public void RefreshCount()
	{
		uint fragmentCnt = 0u;
		// Sums cnt over every bag entry whose template id is 900, so fragments spread over several
		// stacks count together: stacks of 5 and 12 show 17.
		foreach (KeyValuePair<uint, BagItem> bagItemPackIndex in PlayerManager.bagPacks.BagItemPackIndexs)
		{
			if (bagItemPackIndex.Value.info.tpid == 900)
			{
				fragmentCnt += bagItemPackIndex.Value.info.cnt;
			}
		}
		fragmentCount.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("skillbook", "fragment_ount"), fragmentCnt.ToString());
	}

	private void SetChildData()
	{
		infos = CfgDatabase.clientGeneralConfig.GetCurrSkillBookFragment(PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.camp, PlayerManager.characterInfo.carrlvl);
		// Unused children are hidden first, then the first infos.Count are filled; infos.Count
		// must not exceed bookChild.Length or bookChild[j] throws.
		for (int i = infos.Count; i < bookChild.Length; i++)
		{
			bookChild[i].gameObject.SetActive(false);
		}
		for (int j = 0; j < infos.Count; j++)
		{
			bookChild[j].gameObject.SetActive(true);
			bookChild[j].SetData(infos[j]);
		}
	}

	public void OpenTips()
	{
		UIToolTipManager.Instance.ShowHelpTip(SystemManager.database.GetLanguagePark("skillbook", "tips"));
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	public void OnClickComp(cfg_item_itm_merge_grp compitem)
	{
		List<uint> costEqps = new List<uint>();
		List<msg_modcnts> costItms = new List<msg_modcnts>();
		if (compitem.cost_itm.Count > 0)
		{
			for (int i = 0; i < compitem.cost_itm.Count; i++)
			{
				int itmid = compitem.cost_itm[i].itmid;
				int cnt = compitem.cost_itm[i].cnt;
				// The bag total is checked before any stack is split; if any cost falls short, a
				// tip is shown and nothing is sent.
				if (PlayerManager.bagPacks.GetItemCount(itmid) < cnt)
				{
					UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("skillbook", "not_enough"), PopTipMsgType.SYSMSG_TYPE_RB1);
					return;
				}
				int taken = 0;
				// Takes whole stacks until one stack covers the remainder, which gets a partial
				// entry and ends the scan. Example: cnt 10 over stacks of 4, 3 and 8 yields
				// entries of 4, 3, then 3 from the third stack.
				foreach (KeyValuePair<uint, BagItem> bagItemPackIndex in PlayerManager.bagPacks.BagItemPackIndexs)
				{
					if (bagItemPackIndex.Value.info.tpid == itmid)
					{
						if (bagItemPackIndex.Value.info.cnt >= cnt - taken)
						{
							msg_modcnts lastPart = default(msg_modcnts);
							lastPart.id = bagItemPackIndex.Value.info.id;
							lastPart.cnt = (uint)(cnt - taken);
							costItms.Add(lastPart);
							break;
						}
						msg_modcnts wholeStack = default(msg_modcnts);
						wholeStack.id = bagItemPackIndex.Value.info.id;
						wholeStack.cnt = bagItemPackIndex.Value.info.cnt;
						taken += (int)bagItemPackIndex.Value.info.cnt;
						costItms.Add(wholeStack);
					}
				}
			}
		}
		// costEqps is always empty here, so only bag items are spent.
		itm_merge((uint)compitem.id, costEqps, costItms, null);
		GameManager.audioManager.PlayAndCacheSoundWithName("jm_zzqh_1");
	}

	public void OnItemMergeRes(NetSocket.Request.s2c_itm_merge_res msg)
	{
		RefreshCount();
		string chatText = string.Empty;
		string format = SystemManager.database.GetLanguagePark("skillbook", "exchange");
		string playerLink = "[u][url=openui_checkTip_" + PlayerManager.characterInfo.name + "_" + PlayerManager.characterInfo.cid + "][1585dc]" + PlayerManager.characterInfo.name + "[-][/url][/u]";
		// Reads currItem, which skillBookChild.OnClickSure sets before the request is sent, to
		// name the exchanged book in the chat message.
		string bookLink = UIUtility.GetItemColorbyQual(currItem.conf.GetInt("qual")) + UIUtility.CreatShowItemTIP((uint)currItem.info.itemid, string.Empty);
		chatText = DebugTrace.Printf(format, playerLink, bookLink);
		GameDataManager.chatData.chat_msg(6u, chatText, 0u, false, 0u, null);
	}

	public void itm_merge(uint id, List<uint> cost_eqps, List<msg_modcnts> cost_itms, List<msg_modcnts> rate_itms = null, int rate_yb_id = 0)
	{
		var val = new NetSocket.Request.c2s_itm_merge();
		val.id = id;
		// The recipe id is recorded on the bag before the request goes out.
		PlayerManager.bagPacks.cur_recipe = (int)id;
		// Optional parts are set only when given, so null lists and a zero rate_yb_id leave the
		// request's defaults.
		if (cost_eqps != null)
		{
			val.cost_eqps = cost_eqps;
		}
		if (cost_itms != null)
		{
			val.cost_itms = cost_itms;
		}
		if (rate_itms != null)
		{
			val.rate_itms = rate_itms;
		}
		if (rate_yb_id != 0)
		{
			val.rate_yb_id = rate_yb_id;
		}
		NetworkManager.ClientHandle.Send(val);
	}
}
