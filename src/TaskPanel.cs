using System.Collections.Generic;
using Cross;
using UnityEngine;

/// <summary>
/// The missions screen: one tab of mission lines per mission type (template_mis, its type in
/// tabTypes), the chosen mission's goal and awards on the right (info shows instead while a tab
/// is empty), and the repeatable views of the daily missions and the clan (Rj) missions, each
/// with its goal, awards and accept state.
/// </summary>
public class TaskPanel : PadBase
{
	public template_mis[] misTabs = new template_mis[0];

	public int[] tabTypes = new int[0];

	public GameObject right;

	public GameObject info;

	public GameObject rmisView;

	public GameObject rjRmisView;

	public UILabel goalLabel;

	public UILabel awardLabel;

	public GuiBagItem[] awardItems = new GuiBagItem[0];

	public UILabel rmisStateLabel;

	public UILabel rmisGoalLabel;

	public UILabel rmisAwardLabel;

	public UILabel rjStateLabel;

	public UILabel rjGoalLabel;

	public UILabel rjAwardLabel;

	/// <summary>
	/// The repeatable view open: Mission.NORMAL_RMISSION for the daily missions, 1 for the clan
	/// missions, 0 for none.
	/// </summary>
	public int currType;

	/// <summary>
	/// The mission chosen in the lists.
	/// </summary>
	public uint misId;

	private List<Variant> content = new List<Variant>();

	/// <summary>
	/// Opens on a tab: 3 the daily missions, 4 the clan missions, any other the mission lists.
	/// </summary>
	public override void ShowPad(bool isShow, int type)
	{
		ShowPad(isShow);
		if (!isShow)
		{
			return;
		}
		if (type == 3)
		{
			onOpenRmis();
		}
		else if (type == 4)
		{
			onOpenRjRmis();
		}
	}

	public override void ShowPad(bool isShow)
	{
		base.ShowPad(isShow);
		if (isShow)
		{
			onOpenMis();
			ClearAward();
			FillTabs();
		}
	}

	/// <summary>
	/// The missions tracked (as the main screen's track shows them); the tabs list them by type. The
	/// goal and awards shown are refilled while their mission is among the rows listed (the track's
	/// own rows, level, auto play and quiz, have a tp that is no mission id), and go once it is not
	/// (handed in).
	/// </summary>
	public void SetTaskContent(List<Variant> missions)
	{
		content = (missions != null) ? missions : new List<Variant>();
		if (IsShow())
		{
			FillTabs();
			if (content.Exists(m => m.ContainsKey("type") && System.Array.IndexOf(tabTypes, m["type"]._int) >= 0 && m["tp"]._uint == misId))
			{
				SetAwardData(misId);
			}
			else
			{
				ClearAward();
			}
		}
	}

	private void FillTabs()
	{
		for (int i = 0; i < misTabs.Length && i < tabTypes.Length; i++)
		{
			misTabs[i].UpdateMis(content, tabTypes[i]);
		}
	}

	/// <summary>
	/// Goes about a mission: the screen closes and the player's auto play takes the mission up.
	/// </summary>
	public void Gotomis(uint misid)
	{
		ShowPad(false);
		PlayerManager.Instance.mission.AutoMis(misid);
	}

	/// <summary>
	/// The main tab: the mission lists, without the daily and clan views.
	/// </summary>
	public void onOpenMis()
	{
		currType = 0;
		rmisView.SetActive(false);
		rjRmisView.SetActive(false);
	}

	public void onOpenRmis()
	{
		currType = Mission.NORMAL_RMISSION;
		rmisView.SetActive(true);
		rjRmisView.SetActive(false);
		PlayerManager.Instance.mission._refreshDailyMission();
	}

	public void onOpenRjRmis()
	{
		currType = 1;
		rmisView.SetActive(false);
		rjRmisView.SetActive(true);
		PlayerManager.Instance.mission.refreshRjMission();
	}

	/// <summary>
	/// The daily mission's state: taken, or to be taken.
	/// </summary>
	public void changeLabel()
	{
		rmisStateLabel.text = SystemManager.database.GetLanguagePark("mission", PlayerManager.Instance.mission.curMisAccept ? "accepted" : "canaccept");
	}

	public void changeRjLabel()
	{
		rjStateLabel.text = SystemManager.database.GetLanguagePark("mission", PlayerManager.Instance.mission.curRjMisAccept ? "accepted" : "canaccept");
	}

	public void setAwdData(uint misid)
	{
		rmisAwardLabel.text = AwardText(misid);
	}

	public void setGoalData(int misid)
	{
		rmisGoalLabel.text = GoalText((uint)misid);
	}

	public void setRjAwdData(uint misid)
	{
		rjAwardLabel.text = AwardText(misid);
	}

	public void setRjGoalData(int misid)
	{
		rjGoalLabel.text = GoalText((uint)misid);
	}

	/// <summary>
	/// A mission chosen in the lists: its goal and its award items.
	/// </summary>
	public void SetAwardData(uint misid)
	{
		goalLabel.text = GoalText(misid);
		awardLabel.text = AwardText(misid);
		List<cfg_mission_itm> items = AwardItems(misid);
		for (int i = 0; i < awardItems.Length; i++)
		{
			awardItems[i].gameObject.SetActive(i < items.Count);
			if (i < items.Count)
			{
				awardItems[i].SetValue(items[i].id);
				awardItems[i].SetItemNum(items[i].cnt);
			}
		}
	}

	/// <summary>
	/// No mission shown: the goal, the awards and the mission chosen go.
	/// </summary>
	public void ClearAward()
	{
		misId = 0;
		goalLabel.text = string.Empty;
		awardLabel.text = string.Empty;
		for (int i = 0; i < awardItems.Length; i++)
		{
			awardItems[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// A mission's goal as the track writes it; empty for no mission (0).
	/// </summary>
	private static string GoalText(uint misid)
	{
		if (misid == 0)
		{
			return string.Empty;
		}
		cfg_var_base conf = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
		Variant detail = PlayerManager.Instance.mission.get_goal_detail(conf);
		return (detail != null && detail.ContainsKey("str")) ? detail["str"]._str : string.Empty;
	}

	/// <summary>
	/// A mission's awards in words: experience, gold and bound yb that it gives.
	/// </summary>
	private static string AwardText(uint misid)
	{
		cfg_mission_award award = Award(misid);
		if (award == null)
		{
			return string.Empty;
		}
		string text = string.Empty;
		if (award.exp > 0)
		{
			text += SystemManager.database.GetLanguagePark("mission", "award_exp") + award.exp + "\n";
		}
		if (award.gld > 0)
		{
			text += SystemManager.database.GetLanguagePark("mission", "award_gld") + award.gld + "\n";
		}
		if (award.bndyb > 0)
		{
			text += SystemManager.database.GetLanguagePark("mission", "award_bndyb") + award.bndyb + "\n";
		}
		return text;
	}

	private static List<cfg_mission_itm> AwardItems(uint misid)
	{
		cfg_mission_award award = Award(misid);
		return (award != null && award.itm != null) ? award.itm : new List<cfg_mission_itm>();
	}

	/// <summary>
	/// The award of a mission for the player's sex and career, else its first one.
	/// </summary>
	private static cfg_mission_award Award(uint misid)
	{
		if (misid == 0)
		{
			return null;
		}
		cfg_var_base conf = CfgDatabase.svrMissionConfig.get_mission_conf(misid, PlayerManager.characterInfo.camp);
		cfg_mission_awards awards = (conf != null) ? conf.GetObj("awards") as cfg_mission_awards : null;
		if (awards == null || awards.award == null || awards.award.Count == 0)
		{
			return null;
		}
		for (int i = 0; i < awards.award.Count; i++)
		{
			cfg_mission_award a = awards.award[i];
			if ((a.sex <= 0 || a.sex == (int)PlayerManager.characterInfo.sex) && (a.carrid <= 0 || a.carrid == PlayerManager.characterInfo.carr))
			{
				return a;
			}
		}
		return awards.award[0];
	}
}
