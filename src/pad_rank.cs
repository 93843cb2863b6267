using Cross;
using NetSocket.Request;
using UnityEngine;

/// <summary>
/// The rankings screen: one toggle per ranking (its place in rankToggles, from 1, is the ranking
/// type asked of the server), the rows of the ranking shown (RankChildCtr), the player's own place,
/// and the arena ladder place.
/// </summary>
public class pad_rank : PadBase
{
	public UIToggle[] rankToggles = new UIToggle[0];

	public RankChildCtr[] rankChilds = new RankChildCtr[0];

	public UIScrollView scrollView;

	public UILabel myRankLabel;

	public UILabel myPvpRankLabel;

	public ToolCloakInfoTips ToolCloakInfoTip;

	/// <summary>
	/// The ranking type on show (1 the cloak ranking, whose rows offer the cloak info; 8 opens a
	/// row's player straight away).
	/// </summary>
	public uint _uintCurSelectedRankTypeIndex = 1;

	private string curToggle = string.Empty;

	private s2c_get_rank_info_res curData;

	protected override void Awake()
	{
		base.Awake();
		for (int i = 0; i < rankToggles.Length; i++)
		{
			EventDelegate.Add(rankToggles[i].onChange, OnToggleChange);
		}
	}

	private void OnToggleChange()
	{
		if (!UIToggle.current.value)
		{
			return;
		}
		SelectToggle(UIToggle.current.name);
	}

	/// <summary>
	/// Shows the ranking of the toggle of that name (asks the server for its rows).
	/// </summary>
	public void SetCurToggle(string toggle)
	{
		for (int i = 0; i < rankToggles.Length; i++)
		{
			if (rankToggles[i].name == toggle && !rankToggles[i].value)
			{
				rankToggles[i].Set(true);
			}
		}
		SelectToggle(toggle);
	}

	private void SelectToggle(string toggle)
	{
		for (int i = 0; i < rankToggles.Length; i++)
		{
			if (rankToggles[i].name == toggle)
			{
				curToggle = toggle;
				_uintCurSelectedRankTypeIndex = (uint)(i + 1);
				GameDataManager.rankData.get_rank_info_by_tp(_uintCurSelectedRankTypeIndex, 0, (uint)rankChilds.Length);
				return;
			}
		}
	}

	public string GetCurToggle()
	{
		return curToggle;
	}

	public uint GetCurSelectedRankTypeIndex()
	{
		return _uintCurSelectedRankTypeIndex;
	}

	/// <summary>
	/// Shows the rows of a ranking page: place, name, camp, career and the ranked value of each;
	/// rows beyond the page are hidden, and the player's own place is the one the page tells (each page
	/// tells it, one holding the player's row alone too); a page of another ranking than the one on
	/// show is left aside, and so is none (the education list's redraw before any ranking was asked).
	/// </summary>
	public void refreshRank(s2c_get_rank_info_res msg)
	{
		if (msg == null)
		{
			return;
		}
		if (msg.rnk_tp != _uintCurSelectedRankTypeIndex)
		{
			return;
		}
		refreshMyInfo(msg);
		curData = msg;
		for (int i = 0; i < rankChilds.Length; i++)
		{
			if (i >= msg.infos.Count)
			{
				rankChilds[i].InitChildMessage(null);
				continue;
			}
			msg_rank_info info = msg.infos[i];
			Variant row = new Variant();
			row.pushBack(APP.createGroup("text", (int)msg.begin_idx + i + 1));
			row.pushBack(APP.createGroup("text", info.name, "cid", info.cid));
			row.pushBack(APP.createGroup("text", info.camp));
			row.pushBack(APP.createGroup("text", SystemManager.database.GetLanguagePark("carrname", info.carr.ToString())));
			row.pushBack(APP.createGroup("text", info.rnkv.ToString()));
			rankChilds[i].InitChildMessage(row, true, false, (info.carrlvl > 0) ? info.carrlvl : 0, (int)_uintCurSelectedRankTypeIndex);
		}
		if (scrollView != null)
		{
			scrollView.ResetPosition();
		}
	}

	/// <summary>
	/// The player's own place in the ranking, from 1 (unranked when the server gives none).
	/// </summary>
	public void refreshMyInfo(s2c_get_rank_info_res msg)
	{
		if (msg.self_idx > 0)
		{
			myRankLabel.text = msg.self_idx.ToString();
		}
		else
		{
			myRankLabel.text = SystemManager.database.GetLanguagePark("rank", "norank");
		}
	}

	/// <summary>
	/// The player's place on the arena ladder (the message's rank counts from 0: ActivityHall shows it plus one too).
	/// </summary>
	public void SetMyPvpRank(s2c_olarena_ladder msg)
	{
		myPvpRankLabel.text = (msg.self != null) ? (msg.self.rank + 1).ToString() : SystemManager.database.GetLanguagePark("rank", "norank");
	}

	/// <summary>
	/// Whether the row of that id in the ranking on show is a monster (a ranked pet or mount).
	/// </summary>
	public bool IsThisRankInfoMon(int cid)
	{
		if (curData == null)
		{
			return false;
		}
		for (int i = 0; i < curData.infos.Count; i++)
		{
			if (curData.infos[i].cid == cid)
			{
				return curData.infos[i].isMon;
			}
		}
		return false;
	}

	/// <summary>
	/// A drag on a row scrolls the list.
	/// </summary>
	public void OnDragItem(GameObject go, Vector2 delta)
	{
		if (scrollView != null)
		{
			scrollView.Drag(delta);
		}
	}

	public void OnPressedChild(GameObject go, bool pressed)
	{
		if (scrollView != null)
		{
			scrollView.Press(pressed);
		}
	}
}
