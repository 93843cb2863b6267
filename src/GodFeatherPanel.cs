/*
 * Hosts three tabbed sub-panels, GodWing, MagicWeapon and Guard, chosen by left toggles and
 * tracked as OpenId 1, 2 or 3. Awake fills labels, wires the toggle and close handlers and runs
 * each sub-panel's own init. ShowPad hides tabs the player cannot reach yet, selects a tab and
 * shows the sub-panel for OpenId. A toggle change updates OpenId and currentPage, then shows that
 * sub-panel. Other public methods route server data by tab id to the matching sub-panel. serverday
 * holds two open flags that gate the second and third tabs and their red points.
 */
using System.Collections.Generic;
using UnityEngine;

public class GodFeatherPanel : PadBase
{
	public GodFeatherPanel()
	{
	}

	protected override void Awake()
	{
		base.Awake();
		this.InitLabel();
		this.InitGameObject();
		this.AdjustForIpx(this.anchorFit, null);
	}
	private void InitLabel()
	{
		// Labels are filled in pairs from three hint keys, so LefTogUILabels needs at least six
		// entries.
		this.LefTogUILabels[0].text = SystemManager.database.GetLanguagePark("wing", "hint_3");
		this.LefTogUILabels[1].text = SystemManager.database.GetLanguagePark("wing", "hint_3");
		this.LefTogUILabels[2].text = SystemManager.database.GetLanguagePark("wing", "hint_4");
		this.LefTogUILabels[3].text = SystemManager.database.GetLanguagePark("wing", "hint_4");
		this.LefTogUILabels[4].text = SystemManager.database.GetLanguagePark("wing", "hint_5");
		this.LefTogUILabels[5].text = SystemManager.database.GetLanguagePark("wing", "hint_5");
		this.GodWing.InitLabel();
		this.MagicWeapon.InitLabel();
		this.Guard.InitLabel();
	}
	private void InitGameObject()
	{
		for (int i = 0; i < this.LeftToggles.Length; i++)
		{
			EventDelegate.Add(this.LeftToggles[i].onChange, new EventDelegate.Callback(this.LeftToggleChange));
		}
		EventDelegate.Add(this.CloseButon.onClick, new EventDelegate.Callback(this.Close));
		this.GodWing.InitGameObject();
		this.MagicWeapon.InitGameObject();
		this.Guard.InitGameObject();
	}
	protected override void OnEnable()
	{
		base.OnEnable();
		// The background loads on every enable, and OnDisable unloads the same TextureNames list.
		UIUtility.LoadTexture("WingBg", this.Bg, this.TextureNames);
	}
	protected override void OnDisable()
	{
		base.OnDisable();
		this.CloseAllTog();
		this.GodWing.gameObject.SetActive(false);
		this.MagicWeapon.gameObject.SetActive(false);
		this.Guard.gameObject.SetActive(false);
		// OpenId goes back to 1 so the next ShowPad selects the first visible tab rather than the
		// last one used.
		this.OpenId = 1;
		foreach (UIToggle uitoggle in this.LeftToggles)
		{
			uitoggle.Set(false);
		}
		UIUtility.unLoadTexeures(this.TextureNames);
	}
	private void CloseAllTog()
	{
		for (int i = 0; i < this.LeftToggles.Length; i++)
		{
			this.LeftToggles[i].Set(false);
		}
	}
	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		this.CheckTogShow();
		this.SetPanelShow(this.OpenId);
	}
	public void Close()
	{
		this.ShowPad(false);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private void CheckTogShow()
	{
		int firstVisible = 0;
		bool searching = true;
		for (int i = 0; i < this.LeftToggles.Length; i++)
		{
			// Tab i reads open-system page 16, entry i+1. pageData is used without a null check.
			OpenSystemPageData pageData = SystemManager.database.getOpenSystemPageDataById(16, 1 + i);
			// Tab 0 needs no server-day flag, and tab i needs serverday[i-1]. With two flags,
			// LeftToggles can hold at most three entries.
			bool dayOpen = i == 0 || (i > 0 && this.serverday[i - 1]);
			bool visible = UIUtility.LevelAndCarrlvlEnough2((int)PlayerManager.characterInfo.level, pageData.OpenLevel, PlayerManager.characterInfo.carrlvl, pageData.OpenCarrlvl) && dayOpen;
			this.LeftToggles[i].gameObject.SetActive(visible);
			// searching is cleared on the first visible tab, so firstVisible is that tab's index.
			if (searching && visible)
			{
				firstVisible = i;
				searching = false;
			}
		}
		// With OpenId above 1 the saved tab is reselected; otherwise the first visible tab is
		// selected.
		this.LeftToggles[(this.OpenId > 1) ? (this.OpenId - 1) : firstVisible].Set(true);
		// For example, OpenId 3 selects index 2. OpenId 1 with tab 0 hidden and tab 1 visible
		// selects index 1. If no tab is visible, index 0 is selected.
		this.TogGrid.Reposition();
	}
	public void LeftToggleChange()
	{
		// Group 150 filters out toggles from other groups. Only switch-on events act, so the
		// previous tab turning off is ignored.
		if (UIToggle.current != null && UIToggle.current.value && UIToggle.current.group == 150)
		{
			if (UIToggle.current.name == "GodFeather")
			{
				this.OpenId = 1;
				this.currentPage = UIToggle.current.name;
			}
			else if (UIToggle.current.name == "MagicWeapon")
			{
				this.OpenId = 2;
				this.currentPage = UIToggle.current.name;
			}
			else if (UIToggle.current.name == "Guard")
			{
				this.OpenId = 3;
				this.currentPage = UIToggle.current.name;
			}
			// A toggle with an unrecognised name keeps the previous OpenId and shows that
			// sub-panel again.
			this.SetPanelShow(this.OpenId);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}
	public void OnClickBtnRemark()
	{
		// currentPage is set only in LeftToggleChange. Until a tab has been chosen it is empty,
		// and the tip shown is empty.
		string tip = string.Empty;
		if (this.currentPage == "GodFeather")
		{
			tip = SystemManager.database.GetLanguagePark("chibang", "tips");
		}
		else if (this.currentPage == "MagicWeapon")
		{
			tip = SystemManager.database.GetLanguagePark("fabao", "tips");
		}
		else if (this.currentPage == "Guard")
		{
			tip = SystemManager.database.GetLanguagePark("shouhu", "tips");
		}
		UIToolTipManager.Instance.ShowHelpTip(tip);
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}
	private void SetPanelShow(int togid)
	{
		this.GodWing.Show(togid == 1, null);
		this.MagicWeapon.Show(togid == 2, null);
		this.Guard.Show(togid == 3, null);
	}
	/// <summary>
	/// An id outside 1 to 3 updates no sub-panel, but the red points are still recomputed.
	/// </summary>
	public void RefreshMyWingData(int togid, msg_wing_info info)
	{
		if (togid == 1)
		{
			this.GodWing.Show(true, info);
		}
		else if (togid == 2)
		{
			this.MagicWeapon.Show(true, info);
		}
		else if (togid == 3)
		{
			this.Guard.Show(true, info);
		}
		this.CheckRedPoint();
	}
	/// <summary>
	/// Only tabs 1 and 2 are handled; any other id does nothing.
	/// </summary>
	public void SetTakeonBtn(int togid, uint wear_id, uint wearflag)
	{
		if (togid == 1)
		{
			this.GodWing.SetTakeBtn(wear_id, wearflag);
		}
		else if (togid == 2)
		{
			this.MagicWeapon.SetTakeBtn(wear_id, wearflag);
		}
	}
	public void SetInsteadYbTog(int togid, bool auto)
	{
		if (togid == 1)
		{
			this.GodWing.SetInsteadYbTog(auto);
		}
		else if (togid == 2)
		{
			this.MagicWeapon.SetInsteadYbTog(auto);
		}
		else if (togid == 3)
		{
			this.Guard.SetInsteadYbTog(auto);
		}
	}
	public void RefreshMagicBpt()
	{
		this.MagicWeapon.SetMaigcBpt();
	}
	public override bool CheckRedPoint()
	{
		// The wing check always passes true, while the other two pass their server-day flags. All
		// three are computed before combining, so every red dot is updated.
		bool wingRed = this.GodWing.CheckRedPoint(1, true);
		bool weaponRed = this.MagicWeapon.CheckRedPoint(2, this.serverday[0]);
		bool guardRed = this.Guard.CheckRedPoint(3, this.serverday[1]);
		this.Reds[0].SetActive(wingRed);
		this.Reds[1].SetActive(weaponRed);
		this.Reds[2].SetActive(guardRed);
		return wingRed || weaponRed || guardRed;
	}
	public void SetServerDay(int index, bool open)
	{
		// Index 0 gates the MagicWeapon tab and index 1 the Guard tab. Any other index throws
		// IndexOutOfRangeException.
		this.serverday[index] = open;
	}

	public GodWing GodWing;

	public MagicWeapon MagicWeapon;

	public Guard Guard;

	public UITexture Bg;

	public UIGrid TogGrid;

	public UIToggle[] LeftToggles;

	public GameObject[] Reds;

	public UIButton CloseButon;

	public UILabel[] LefTogUILabels;

	public int OpenId;

	private List<string> TextureNames = new List<string>();

	[Header("X适配")]
	public UIAnchor anchorFit;

	private string currentPage = string.Empty;

	private bool[] serverday = new bool[2];
}
