/*
 * Shows one row of the clan shop and buys its item. InitData keeps the server Variant and reads
 * the item id from tpid or item_id. It shows the item name coloured by quality, the cost coloured
 * by affordability, and the remaining count from left_cnt or daycanbuy. The buy button is enabled
 * only when the clan is at or above clanlvl and the remaining count is positive. OnClickbtn reads
 * the same Variant again and buys one unit when the player's clang covers the cost.
 */
using Cross;
using UnityEngine;

public class template_clan_shop : MonoBehaviour
{
	public UILabel attrName;
	public UILabel cost;
	public UILabel state;
	public BoxCollider btn_up;
	public UISprite btn_back;
	public GameObject itemParent;
	public UILabel uilable;
	public UILabel btnlable;

	private void Awake()
	{
		this.uilable.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab62");
		this.btnlable.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab58");
		// Creates the single item icon under itemParent; InitData later sets it to the row's item.
		this.awardItem = GuiBagItemTools.instance.CreateGuiBagItems(this.itemParent.transform, 1, 85f)[0];
	}

	public void InitData(Variant data)
	{
		if (data == null)
		{
			return;
		}
		// The data is stored before the item config check, so OnClickbtn can still use it when the
		// config lookup fails and the row stays unfilled.
		this._shopData = data;
		uint tpid = 0u;
		if (data.ContainsKey("tpid"))
		{
			tpid = (uint)data["tpid"];
		}
		else if (data.ContainsKey("item_id"))
		{
			tpid = (uint)data["item_id"];
		}
		cfg_var_base item_conf = CfgDatabase.svrItemConfig.get_item_conf(tpid);
		if (item_conf == null)
		{
			return;
		}
		string itemColorbyQual = UIUtility.GetItemColorbyQual(item_conf.GetInt("qual"), false);
		this.attrName.text = itemColorbyQual + SystemManager.database.GetLanguagePark("itemname", item_conf.GetInt("id").ToString());
		this.btn_up.enabled = true;
		self_clan_infoC selfInfo = GameDataManager.clanData.GetSelfInfo();
		// Cost turns green when the player's clang balance covers clang, otherwise red.
		if ((long)((ulong)selfInfo.clang) >= data["clang"]._int)
		{
			this.cost.text = "[00ff00]" + (string)data["clang"];
		}
		else
		{
			this.cost.text = "[ff0000]" + (string)data["clang"];
		}
		int leftCnt = 0;
		// left_cnt wins over daycanbuy when both are present, and the same value drives the label
		// and the button.
		if (data.ContainsKey("left_cnt"))
		{
			this.state.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab56") + (string)data["left_cnt"];
			leftCnt = (int)data["left_cnt"];
		}
		else
		{
			this.state.text = SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab56") + (string)data["daycanbuy"];
			leftCnt = (int)data["daycanbuy"];
		}
		clan_base_info clanBaseInfo = GameDataManager.clanData.GetClanBaseInfo();
		// For example, a clan at level 3 with clanlvl 5 replaces the count text with the red level
		// message showing 5. The button is then disabled even if purchases remain.
		bool clanLvlTooLow = clanBaseInfo.lvl < data["clanlvl"]._int;
		if (clanLvlTooLow)
		{
			this.state.text = "[ff3838]" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("clanpanel", "clanpanellab57"), new string[]
			{
				data["clanlvl"]._int.ToString()
			});
		}
		this.btn_up.enabled = (!clanLvlTooLow && leftCnt > 0);
		this.btn_up.gameObject.SetActive(false);
		this.btn_up.gameObject.SetActive(true);
		this.awardItem.SetValue((int)tpid);
	}

	public void OnClickbtn()
	{
		uint tpid = 0u;
		if (this._shopData.ContainsKey("tpid"))
		{
			tpid = (uint)this._shopData["tpid"];
		}
		else if (this._shopData.ContainsKey("item_id"))
		{
			tpid = (uint)this._shopData["item_id"];
		}
		// Affordability here is checked against clang, as is the row colour in InitData.
		if (GameDataManager.clanData.GetSelfInfo().clang >= (uint)this._shopData["clang"])
		{
			// Buys a quantity of 1; no clang is deducted here.
			PlayerManager.bagPacks.BuyItemNormal(0u, tpid, 1u, 4u, -1);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
		else
		{
			string contents = SystemManager.database.GetLanguagePark("LGUIClanImpl", "notEnoughClang");
			UIToolTipManager.Instance.ShowPopTipMessage(contents, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
		}
	}

	private GuiBagItem awardItem;
	private Variant _shopData;
}
