/*
 * Drives the player's own clan page. It fills labels from the language table, shows clan details
 * and the officer list, and picks which buttons the player's rank sees. It also turns button
 * presses into clan requests on GameDataManager.clanData. Dismissing and leaving are refused while
 * in a level, and otherwise wait for a confirm dialog. The notice editor checks length before it
 * sends. Impeachment checks how long the leader has been offline, then uses an impeachment item
 * from the bag, or offers to buy one and retries once the purchase completes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MonoBehaviour for the clan page; every public UILabel and GameObject field is read without a
/// null check, so each must be assigned.
/// </summary>
public class myClanpage : MonoBehaviour
{
	public UILabel ClanName;
	public UILabel Clanlvl;
	public UILabel Leader;
	public UILabel Member;
	public UILabel announcement;
	public UIToggle direciton;
	public GameObject btn_Writebtn;
	public GameObject btn_dissolution;
	public GameObject btn_quit;
	public GameObject WritePage;
	public UILabel _write;
	public GameObject FireLeaderPage;
	private int job = 0;
	public uint pcid;
	public GameObject ridiobutton;
	/// <summary>
	/// The sixteen uilab labels hold fixed captions and are filled once in Awake.
	/// </summary>
	[Header("读表")]
	public UILabel uilab1;
	public UILabel uilab2;
	public UILabel uilab3;
	public UILabel uilab4;
	public UILabel uilab5;
	public UILabel uilab6;
	public UILabel uilab7;
	public UILabel uilab8;
	public UILabel uilab9;
	public UILabel uilab10;
	public UILabel uilab11;
	public UILabel uilab12;
	public UILabel uilab13;
	public UILabel uilab14;
	public UILabel uilab15;
	public UILabel uilab16;
	public GameObject honourlist;
	public GameObject btn_impeach;
	public GameObject applylist;
	private bool isneedapply = false;
    //更改名字按钮
    public GameObject changeNameBtn;

    /// <summary>
    /// Unity calls this constructor when it creates the component, so both flags start true before
    /// Awake runs.
    /// </summary>
    public myClanpage()
	{
		_isFirstOpenLeagueNotice = true;
		_isFirstOpenLeagueFire = true;
	}

	private void Awake()
	{
		// Each caption comes from the language table keyed by a group and a key, so a missing
		// uilab reference throws here and stops the rest of Awake.
		this.uilab1.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab10");
		this.uilab2.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab11");
		this.uilab3.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab12");
		this.uilab4.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab13");
		this.uilab5.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab14");
		this.uilab6.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab15");
		this.uilab7.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab16");
		this.uilab8.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab17");
		this.uilab9.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_league_17");
		this.uilab10.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_league_18");
		this.uilab11.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab67");
		this.uilab12.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab68");
		this.uilab13.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab69");
		this.uilab14.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab70");
		this.uilab15.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_leaguechat_2");
		this.uilab16.text = SystemManager.database.GetLanguagePark("ui_text", "mdlg_leaguechat_1");
	}

	public void SetMyClanActivity(bool active)
	{
		base.transform.gameObject.SetActive(active);
	}

	public void setCharacterName()
	{
		if (GameDataManager.clanData.selfIsClanLeader())
		{
			this.Leader.text = PlayerManager.characterInfo.name;
		}
	}

	public void SetImpeach()
	{
		if (GameDataManager.clanData.selfIsClanLeader())
		{
			this.btn_impeach.SetActive(false);
		}
		else
		{
			this.btn_impeach.SetActive(true);
		}
	}

	/// <summary>
	/// A null data leaves every label and toggle as it was.
	/// </summary>
	public void _SetSelfClanInfo(clan_base_info data)
	{
		if (data == null)
		{
			return;
		}
		// The leader's name is taken from the local character rather than data.name, so a leader
		// sees their own current name.
		if (GameDataManager.clanData.selfIsClanLeader())
		{
			this.btn_impeach.SetActive(false);
		}
		else
		{
			this.btn_impeach.SetActive(true);
		}
		this.Clanlvl.text = data.lvl.ToString();
		this.ClanName.text = data.clname;
		if (!GameDataManager.clanData.selfIsClanLeader())
		{
			this.Leader.text = data.name;
		}
		else
		{
			this.Leader.text = PlayerManager.characterInfo.name;
		}
		// An empty or null board shows the default notice text from the language table.
		if (data.board.IsNullOrEmpty())
		{
			this.announcement.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab66");
		}
		else
		{
			this.announcement.text = data.board;
		}
		// Only 1 and 0 are handled: 1 switches the toggle on and clears isneedapply, 0 does the
		// reverse, and any other value leaves both unchanged.
		if (data.direct_join == 1u)
		{
			this.direciton.value = true;
			this.isneedapply = false;
		}
		else if (data.direct_join == 0u)
		{
			this.direciton.value = false;
			this.isneedapply = true;
		}
	}

	/// <summary>
	/// honourlist must have at least data.Count children, because row j is reached with
	/// GetChild(j); rows beyond data.Count stay hidden after the first loop.
	/// </summary>
	public void setHonour(List<clan_plysC> data)
	{
		string jobText = string.Empty;
		for (int i = 0; i < this.honourlist.transform.childCount; i++)
		{
			this.honourlist.transform.GetChild(i).gameObject.SetActive(false);
		}
		// A rank outside the four known ones keeps the previous officer's job text and sprite,
		// because jobText is not reset per row.
		for (int j = 0; j < data.Count; j++)
		{
			if (data[j].clanc == ClanData.PRESBYTER)
			{
				jobText = UIUtility.GetHtmlText("UITileClanLog", "Presbyter");
				this.honourlist.transform.GetChild(j).Find("picture").GetComponent<UISprite>().spriteName = "副门主";
			}
			else if (data[j].clanc == ClanData.LEADER)
			{
				jobText = UIUtility.GetHtmlText("UITileClanLog", "Leader");
				this.honourlist.transform.GetChild(j).Find("picture").GetComponent<UISprite>().spriteName = "门主";
			}
			else if (data[j].clanc == ClanData.HUFA)
			{
				jobText = UIUtility.GetHtmlText("UITileClanLog", "Hufa");
				this.honourlist.transform.GetChild(j).Find("picture").GetComponent<UISprite>().spriteName = "护法";
			}
			else if (data[j].clanc == ClanData.ZHANGLAO)
			{
				jobText = UIUtility.GetHtmlText("UITileClanLog", "Zhanglao");
				this.honourlist.transform.GetChild(j).Find("picture").GetComponent<UISprite>().spriteName = "长老";
			}
			this.honourlist.transform.GetChild(j).gameObject.SetActive(true);
			this.honourlist.transform.GetChild(j).Find("job").GetComponent<UILabel>().text = jobText;
			// For the local player's row the local character name is shown, so a recent rename
			// appears before the list is refreshed.
			if (data[j].cid == PlayerManager.characterInfo.cid)
			{
				this.honourlist.transform.GetChild(j).Find("name").GetComponent<UILabel>().text = PlayerManager.characterInfo.name;
			}
			else
			{
				this.honourlist.transform.GetChild(j).Find("name").GetComponent<UILabel>().text = data[j].name;
			}
		}
	}

	public void SetSelfClanFunBtn(int JobIndex)
	{
        // The rename button is hidden first, so only the LEADER branch shows it again.
        changeNameBtn.SetActive(false);
		if (JobIndex == ClanData.LEADER)
		{
			this.job = ClanData.LEADER;
			this.btn_Writebtn.SetActive(true);
			this.btn_dissolution.SetActive(true);
			this.btn_quit.SetActive(false);
			this.ridiobutton.SetActive(true);
            //添加更改帮派名称按钮；
            changeNameBtn.SetActive(true);
        }
		else if (JobIndex == ClanData.PRESBYTER)
		{
			this.job = ClanData.PRESBYTER;
			this.btn_Writebtn.SetActive(true);
			this.btn_dissolution.SetActive(false);
			this.btn_quit.SetActive(true);
			this.ridiobutton.SetActive(true);
		}
		else
		{
			this.btn_Writebtn.SetActive(true);
			this.btn_dissolution.SetActive(false);
			this.btn_quit.SetActive(true);
			this.ridiobutton.SetActive(true);
		}
	}

	public void _onDismissClan()
	{
		// Inside a level the request is refused with a message box, and the sound below is not
		// played.
		if (GameDataManager.levelData.in_level)
		{
			string contents = SystemManager.database.GetLanguagePark("LGUIClanImpl", "not_dimiss");
			UIToolTipManager.Instance.ShowPopTipMessage(contents, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
			return;
		}
		string confirmTip = SystemManager.database.GetLanguagePark("LGUIClanImpl", "dismissClan");
		// Confirming calls _dismisClan; cancelling only hides the tooltip.
		UIToolTipManager.Instance.ShowDialogTip(confirmTip, new Action(this._dismisClan), new Action(UIToolTipManager.Instance.SetToolTipsHide), true, string.Empty, string.Empty);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	private void _dismisClan()
	{
		GameDataManager.clanData.dismis_clan();
	}

	/// <summary>
	/// The sound plays even when _onLeaveClan refuses the request, because the refusal only returns
	/// from _onLeaveClan.
	/// </summary>
	public void quitClan()
	{
		this._onLeaveClan();
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	protected void _onLeaveClan()
	{
		if (GameDataManager.levelData.in_level)
		{
			string contents = SystemManager.database.GetLanguagePark("LGUIClanImpl", "not_leave");
			UIToolTipManager.Instance.ShowPopTipMessage(contents, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
			return;
		}
		string confirmTip = SystemManager.database.GetLanguagePark("LGUIClanImpl", "leave_clan");
		UIToolTipManager.Instance.ShowDialogTip(confirmTip, new Action(this._leaveClan), new Action(UIToolTipManager.Instance.SetToolTipsHide), true, string.Empty, string.Empty);
	}

	private void _leaveClan()
	{
		GameDataManager.clanData.leave_clan();
	}

	/// <summary>
	/// Maps the toggle to the same 1/0 values that _SetSelfClanInfo reads from direct_join.
	/// </summary>
	public void _onDirectJoin()
	{
		if (this.direciton.value)
		{
			GameDataManager.clanData.ChangeClanDirectJoin(1);
		}
		else
		{
			GameDataManager.clanData.ChangeClanDirectJoin(0);
		}
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	/// <summary>
	/// For example, 3 members of 10 gives "[ff2728]3[-]/10", with the count in that colour. A full
	/// clan gets no colour prefix, and a count above max also keeps the empty prefix.
	/// </summary>
	public void SetMemberNum(uint max, uint mumber)
	{
		string color = string.Empty;
		if (mumber < max)
		{
			color = "[ff2728]";
		}
		else if (mumber == max)
		{
			color = string.Empty;
		}
		this.Member.text = color + mumber.ToString() + "[-]/" + max.ToString();
	}

	public void OpenLeagueNotice()
	{
		this.WritePage.SetActive(true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	/// <summary>
	/// The typed text is not cleared here; CanelSave clears it and closes the page.
	/// </summary>
	public void SaveNotice()
	{
		this._changeClanNotice(this._write.text);
	}

	public void CanelSave()
	{
		this._write.text = string.Empty;
		this.WritePage.SetActive(false);
	}

	/// <summary>
	/// An empty or null string returns without closing the page.
	/// </summary>
	private void _changeClanNotice(string str)
	{
		if (str == null || str == string.Empty)
		{
			return;
		}
		string notice = str.Trim();
		// Length is measured with mbcs_length on the trimmed text. A notice that is too long shows
		// an error and leaves the editor open so it can be shortened.
		if (UIUtility.mbcs_length(notice) > Const.MAX_BOARD_CHARS)
		{
			string contents = SystemManager.database.GetLanguagePark("clientError", Const.MESG_TOO_LOOG.ToString());
			UIToolTipManager.Instance.ShowPopTipMessage(contents, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
			return;
		}
		GameDataManager.clanData.change_clan_info(2u, notice);
		this.WritePage.SetActive(false);
	}

	public void closeFireLeaderPage()
	{
		this.FireLeaderPage.SetActive(false);
	}

	public void OpenLeagueFire()
	{
		this.FireLeaderPage.SetActive(true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	/// <summary>
	/// Impeachment needs the leader offline for more than 259200 seconds (3 days). Server time is
	/// in ms, hence the 0.001 to compare with lastlogoff in seconds. An unknown leader or
	/// lastlogoff 0 leaves offlineSeconds at 0, so the request is refused.
	/// </summary>
	public void _fireClanLeader()
	{
		// The impeachment item is looked up in the market config; a null result skips the purchase
		// prompt and leaves the check to _fireLeaderImpl.
		cfg_var_base impeachItem = UIUtility.GetMarketSellItemByProp("cclanl");
		long offlineSeconds = 0L;
		// pcid is read right after this call, and the leader is then looked up by it in the member
		// list.
		GUIManager.ClanPanel.getleaderpcid();
		clan_plysC leader = this._get_member_by_cid(this.pcid);
		if (leader != null && leader.lastlogoff > 0u)
		{
			// For example, a server time of 1,000,500,000 ms gives 1,000,500 s. Subtracting a
			// lastlogoff of 700,000 leaves 300,500 s, which passes the threshold.
			offlineSeconds = (long)(NetSocket.Connection.cur_server_tm * 0.001) - (long)((ulong)leader.lastlogoff);
		}
		if (offlineSeconds <= 259200L)
		{
			string contents = SystemManager.database.GetLanguagePark("clientError", Const.NO_FIRE_CLAN_LEADER.ToString());
			UIToolTipManager.Instance.ShowPopTipMessage(contents, PopTipMsgType.SYSMSG_TYPE_MSGBOX, 0, false);
			return;
		}
		if (impeachItem != null && 1 > PlayerManager.bagPacks.GetItemCount(impeachItem.GetInt("id")))
		{
			this._buyFireLeaderItem();
			return;
		}
		this._fireLeaderImpl();
	}

	/// <summary>
	/// Called directly and as the purchase callback. With no impeachment item in the bag it opens
	/// the purchase again; otherwise it sends the request using that item's tpid.
	/// </summary>
	public void _fireLeaderImpl()
	{
		BagItem bagItem = GameDataManager.itemData.get_item_by_Features("cclanl", 0u, string.Empty, 0u);
		if (bagItem == null)
		{
			this._buyFireLeaderItem();
		}
		else
		{
			GUIManager.ClanPanel.getleaderpcid();
			GameDataManager.clanData.fire_clan_leader(this.pcid, bagItem.info.tpid);
		}
	}

	public void _buyFireLeaderItem()
	{
		cfg_var_base impeachItem = UIUtility.GetMarketSellItemByProp("cclanl");
		if (impeachItem != null)
		{
			int itemId = impeachItem.GetInt("id");
			// Builds a shop request for one unit of the impeachment item, with _fireLeaderImpl as
			// the callback that runs after the purchase.
			TempShop buyInfo = new TempShop
			{
				buyType = "shop",
				tpid = (uint)itemId,
				npcid = 0u,
				mktp = 1u,
				buydata = null,
				gift_cid = -1,
				cnt = 1u,
				buyCallback = new Action(this._fireLeaderImpl)
			};
			UIToolTipManager.Instance.ShowShopSecondPad(true, buyInfo);
		}
	}

	/// <summary>
	/// Returns the first member whose cid matches, or null when the list is null or has no match.
	/// The list is fetched from clanData on each call to selfClanMbListArr.
	/// </summary>
	private clan_plysC _get_member_by_cid(uint cid)
	{
		if (this.selfClanMbListArr() != null)
		{
			foreach (clan_plysC member in this.selfClanMbListArr())
			{
				if (member.cid == cid)
				{
					return member;
				}
			}
		}
		return null;
	}

	private List<clan_plysC> selfClanMbListArr()
	{
		return GameDataManager.clanData.GetClanPlys();
	}

    //跳转到聊天室页面
    public void GoToChatRoom()
    {
        // The chat panel is opened before the clan panel is hidden.
        GUIManager.chattingroomPanel.ShowPad(true);
        GUIManager.ClanPanel.ShowPad(false);
    }

    //改名
    public void OnClikChangeName()
    {
        GUIManager.ChangeNamePanel.ShowPad(true,1);
    }


    private bool _isFirstOpenLeagueNotice;
	private bool _isFirstOpenLeagueFire;
}
