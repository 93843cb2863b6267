/*
 * Drives the wing panel by supplying wing-specific data and behaviour to the shared GodWingBase
 * panel logic. SetProtectVariable caches values from a GodFeatherShowData snapshot, and
 * SetMyWingPanel redraws the title, model, stars, buttons and luck bar from that snapshot. The
 * button handlers wired in InitGameObject read the cached fields (AllAvaid, CurAvaid, CurWearFlag,
 * InsteadYb). They send upgrade, wear and toggle requests through GameDataManager.playerFunData.
 * Most handlers do nothing unless IsShow() is true.
 */
using System;
using UnityEngine;

public class GodWing : GodWingBase
{
	public override void ResetGameObject()
	{
		this.LeftArrButton.gameObject.SetActive(true);
		this.RightArrButton.gameObject.SetActive(true);
		this.TakeOnButton.gameObject.SetActive(true);
		this.TakeOffButton.gameObject.SetActive(true);
		this.CostItemParent.gameObject.SetActive(true);
	}

	public override void ResetLabel()
	{
		this.ButonLabels[0].text = SystemManager.database.GetLanguagePark("wing", "hint_9");
		this.ButonLabels[1].text = SystemManager.database.GetLanguagePark("wing", "hint_10");
		this.ButonLabels[2].text = SystemManager.database.GetLanguagePark("wing", "hint_11");
	}

	/// <summary>
	/// Calls the base setup first, then binds each button to its handler here.
	/// </summary>
	public override void InitGameObject()
	{
		base.InitGameObject();
		EventDelegate.Add(this.LeftArrButton.onClick, new EventDelegate.Callback(this.OnClicklastModel));
		EventDelegate.Add(this.RightArrButton.onClick, new EventDelegate.Callback(this.OnClickNextModel));
		EventDelegate.Add(this.TakeOnButton.onClick, new EventDelegate.Callback(this.TakeOn));
		EventDelegate.Add(this.TakeOffButton.onClick, new EventDelegate.Callback(this.TakeOff));
		EventDelegate.Add(this.UplvlButton.onClick, new EventDelegate.Callback(this.UpLvl));
		EventDelegate.Add(this.AutoUpButton.onClick, new EventDelegate.Callback(this.AutoUpLvl));
		EventDelegate.Add(this.UpGradeButton.onClick, new EventDelegate.Callback(this.UpGrade));
		EventDelegate.Add(this.InsteadOfYbTog.GetComponent<UIButton>().onClick, new EventDelegate.Callback(this.OnClickInsteadYb));
	}

	/// <summary>
	/// Gives the base class the server wing config table; GetMsgWingInfo gives it the player's
	/// current wing state.
	/// </summary>
	public override cfg_general_line_ex_dict GetAllWingData()
	{
		return CfgDatabase.svrGeneralConfig.Get_WingData();
	}

	public override msg_wing_info GetMsgWingInfo()
	{
		return PlayerManager.characterInfo.wing_info;
	}

	protected override void SetProtectVariable(GodFeatherShowData showData)
	{
		base.SetProtectVariable(showData);
		if (showData != null)
		{
			this.AllAvaid = showData.AllAvaid;
			// A Wearid of 0 means no worn id is set, so the shown avatar is used instead; for
			// example, Wearid 0 and Avatarid 5 give CurWearId 5.
			this.CurWearId = ((showData.Wearid <= 0u) ? ((uint)showData.Avatarid) : showData.Wearid);
			this.CurWearFlag = showData.IsWearing;
			this.IsItemCanUp = this.GetItemCanUp(showData.CostItems);
			this.InsteadYb = showData.InsteadOfYb;
		}
	}

	public override void SetMyWingPanel(GodFeatherShowData showData)
	{
		if (showData != null)
		{
			base.SetMyWingPanel(showData);
			this.SetTitleLabel(showData.CurLvl, showData.CurGrade);
			this.SetModel(showData.Avatarid);
			this.SetTakeBtn(showData.IsWearing, this.IsLearn);
			this.SetStarPos(showData.MaxStarts, this.GreyStarSprite.gameObject);
			this.SetStarts(showData.CurStartsCount, showData.MaxStarts, showData.IsUpGrade);
			this.SetIndsteadYbLabel(showData.InsteadYbNum);
			this.SetInsteadYbTog(this.InsteadYb);
			this.SetArr();
			// The luck bar is drawn against a fixed maximum of 100.
			this.SetLucky(showData.IsUpGrade, (int)showData.Curlucky, 100);
		}
	}

	/// <summary>
	/// Refreshes the gold, level and item flags and reports true only when all three pass and the
	/// wing is not at max.
	/// </summary>
	protected override bool CheckSetMyRedInfo(GodFeatherShowData showData)
	{
		if (showData != null)
		{
			this.IsGoldCanUp = this.GetGoldCanUp(showData.Gold);
			this.IsLevelCanUp = this.GetLevelCanUp(showData.Attchk);
			this.IsItemCanUp = this.GetItemCanUp(showData.CostItems);
			return this.IsGoldCanUp && this.IsLevelCanUp && this.IsItemCanUp && !this.IsMax;
		}
		return false;
	}

	protected override void SetTitleLabel(int level, int grade)
	{
		// Grade 1 at level 0 shows the inactive text; any other pair looks up the name by grade,
		// so grade 3 reads key "wing_3".
		if (grade == 1 && level == 0)
		{
			this.TitleLabel.text = SystemManager.database.GetLanguagePark("newpanel", "inActive");
		}
		else
		{
			this.TitleLabel.text = SystemManager.database.GetLanguagePark("wing_name", "wing_" + grade);
		}
	}

	protected override void SetModel(int avatarid)
	{
		// Skips the rebuild when the same avatar is already shown. A new id respawns the whole
		// character model and then attaches that wing.
		if (this.LastModelId != avatarid)
		{
			this.CurAvaid = avatarid;
			this.ModelParent.SpawnGuiCharModel(this.ModelParent.transform, PlayerManager.characterInfo.carr, (int)PlayerManager.characterInfo.sex, PlayerManager.characterInfo.clothing, PlayerManager.characterInfo.weapon_right_, 150f, PlayerManager.characterInfo.isEduCloth, PlayerManager.characterInfo.isEduWeapon, null, 150, false, false);
			this.ModelParent.ChangeWing(avatarid);
			this.LastModelId = avatarid;
		}
	}

	private void UpLvl()
	{
		if (this.IsShow())
		{
			string errorMsg = string.Empty;
			// checkUpCondition fills errorMsg with the text shown as a tip when no request is
			// sent.
			bool canUp = this.checkUpCondition(out errorMsg);
			bool lacksYb = errorMsg == "YB";
			if ((string.IsNullOrEmpty(errorMsg) && lacksYb) || canUp)
			{
				GameDataManager.playerFunData.UpWing(1u, 1, 0u);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(errorMsg, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			}
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void AutoUpLvl()
	{
		if (this.IsShow())
		{
			string errorMsg = string.Empty;
			bool canUp = this.checkUpCondition(out errorMsg);
			// Besides "YB", the localized text for server code -1002 also sets lacksYb here.
			bool lacksYb = errorMsg == "YB" || errorMsg == SystemManager.database.GetLanguagePark("ServerErrorCode", "-1002");
			if ((string.IsNullOrEmpty(errorMsg) && lacksYb) || canUp)
			{
				// Same request as UpLvl except for the second argument, 2 instead of 1.
				GameDataManager.playerFunData.UpWing(1u, 2, 0u);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(errorMsg, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			}
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void UpGrade()
	{
		if (this.IsShow())
		{
			string errorMsg = string.Empty;
			bool canUp = this.checkUpCondition(out errorMsg);
			// Unlike the level handlers, an empty errorMsg alone is enough to send the grade
			// request.
			if (string.IsNullOrEmpty(errorMsg) || canUp)
			{
				GameDataManager.playerFunData.UpWing(2u, 0, 0u);
			}
			else
			{
				UIToolTipManager.Instance.ShowPopTipMessage(errorMsg, PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
			}
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void TakeOn()
	{
		if (this.IsShow())
		{
			// When the education wing is active, the UpEduCloak call comes before the wear
			// request.
			if (PlayerManager.characterInfo.edu_wing.is_active)
			{
				GameDataManager.educationData.UpEduCloak(9u, PlayerManager.characterInfo.edu_wing.id, PlayerManager.characterInfo.edu_wing.line, PlayerManager.characterInfo.edu_wing.line_lvl, false);
			}
			// The second argument selects wearing (1); TakeOff sends 0 for the same avatar.
			GameDataManager.playerFunData.WearWing((uint)this.CurAvaid, 1u);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void TakeOff()
	{
		if (this.IsShow())
		{
			GameDataManager.playerFunData.WearWing((uint)this.CurAvaid, 0u);
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void OnClickInsteadYb()
	{
		if (this.IsShow())
		{
			// The local flag is flipped before sending, so the request carries the new state: 1
			// when now on, 0 when off.
			this.InsteadYb = !this.InsteadYb;
			GameDataManager.playerFunData.UpWing(4u, 0, (uint)((!this.InsteadYb) ? 0 : 1));
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}

	private void OnClickNextModel()
	{
		if (this.IsShow())
		{
			int index = this.GetAvaIdIndex();
			index++;
			// Moving past the last avatar is ignored; with 3 avatars at index 2, index 3 fails the
			// check and nothing changes.
			if (index < this.AllAvaid.Count)
			{
				this.SetArrByIndex(index);
				this.SetModel(this.AllAvaid[index]);
				// The take buttons use CurWearFlag from the last snapshot, not a flag for the
				// newly shown avatar.
				this.SetTakeBtn(this.CurWearFlag, this.IsLearn);
			}
		}
		// This sound plays even when IsShow() is false, unlike in OnClicklastModel.
		GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
	}

	private void OnClicklastModel()
	{
		if (this.IsShow())
		{
			int index = this.GetAvaIdIndex();
			index--;
			// Stepping before the first avatar (index -1) is ignored.
			if (index >= 0)
			{
				this.SetArrByIndex(index);
				this.SetModel(this.AllAvaid[index]);
				this.SetTakeBtn(this.CurWearFlag, this.IsLearn);
			}
			GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
		}
	}
}
