/*
 * Shows one exchangeable skill book in the skill book panel and starts its exchange. SetData
 * caches the fragment entry, the item config and the merge recipe, and fills the name and cost
 * labels. OnClick asks for confirmation using those label texts. OnClickSure then points the
 * panel's currItem at this child before calling OnClickComp, so the merge reply can name this
 * book.
 */
using UnityEngine;

public class skillBookChild : MonoBehaviour
{
	[SerializeField]
	private UILabel ItemName;
	[SerializeField]
	private GuiBagItem guibagitem;

	[SerializeField]
	private UILabel NeeditemCnt;

	public cfg_client_general_fragment info;

	public cfg_var_base conf;

	public cfg_item_itm_merge_grp needconf;

	public void SetData(cfg_client_general_fragment _info)
	{
		info = _info;
		guibagitem.SetValue(info.itemid);
		conf = CfgDatabase.svrItemConfig.get_item_conf((uint)info.itemid);
		needconf = CfgDatabase.svrItemConfig.getComposeItemData((uint)info.itm_merge_grp_id);
		ItemName.text = UIUtility.GetItemColorbyQual(conf.GetInt("qual")) + SystemManager.database.GetLanguagePark("itemname", info.itemid.ToString());
		// Only the first cost entry is shown; with no cost entries, the label keeps its previous
		// text.
		if (needconf.cost_itm.Count > 0)
		{
			NeeditemCnt.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("skillbook", "canjuan"), needconf.cost_itm[0].cnt.ToString());
		}
	}

	public void OnClick()
	{
		UIToolTipManager.Instance.ShowDialogTip(DebugTrace.Printf(SystemManager.database.GetLanguagePark("skillbook", "hasExchange"), ItemName.text, NeeditemCnt.text), delegate
		{
			OnClickSure();
		}, null, true);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	public void OnClickSure()
	{
		GUIManager.Instance._pad_SkillBook.currItem = this;
		GUIManager.Instance._pad_SkillBook.OnClickComp(needconf);
	}
}
