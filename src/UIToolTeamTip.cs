/*
 * Drives a team pop-up with two pages, a join-request list and an invitation notice. SetData picks
 * the page by index (1 or 2) and stores that index in curIndex. The agree and refuse handlers
 * later read curIndex to decide whether to answer the selected join request or the invitation. The
 * join list reuses child rows under childParent, instantiating more from a prefab when there are
 * too few and hiding extras, then preselects the first row.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;

public class UIToolTeamTip : MonoBehaviour
{
	public Transform childParent;
    public UIGrid _grid;
    public UIScrollView ScrollView;
    public GameObject JoinPage;
    public GameObject InvitePage;
	public GameObject _team_join_reqs;
	public UILabel inviteLabel;

	/// <summary>
	/// The request that the agree and refuse handlers answer on the list page; it is set only
	/// through SelectTeamTip.
	/// </summary>
	team_join_reqs cur_data;
	/// <summary>
	/// 1 for the join-request page and 2 for the invitation page; any other value makes the agree
	/// and refuse handlers send nothing.
	/// </summary>
	int curIndex;

	Dictionary<uint, team_join_reqs> _TeamJoins;
	public UILabel titleLab;
	public UILabel titleLab0;
	public UILabel inviteLab0;
	public UILabel inviteLab1;
	public UILabel AddLab0;
	public UILabel AddLab1;
	/// <summary>
	/// Copied from the invitation's cid in SetInviteTip and sent back when the invitation is
	/// answered.
	/// </summary>
	uint teamid;
	void Start()
	{
		titleLab.text = SystemManager.database.GetLanguagePark ("ui_text","MBRespawn_4");
		titleLab0.text = SystemManager.database.GetLanguagePark ("ui_text","MBRespawn_4");
		inviteLab0.text = SystemManager.database.GetLanguagePark ("teamPanelInfo","btnlab1");
		inviteLab1.text = SystemManager.database.GetLanguagePark ("teamPanelInfo","btnlab0");
		AddLab0.text = SystemManager.database.GetLanguagePark ("teamPanelInfo","btnlab1");
		AddLab1.text = SystemManager.database.GetLanguagePark ("teamPanelInfo","btnlab0");
	}
	public void SetData(int index,List<team_join_reqs>teamJoins = null,s2c_invite_join_team inviteJoin = null)
	{
		if(index == 1)//申请列表
		{
			curIndex = 1;
			if(teamJoins != null && teamJoins.Count>0)//允许加入队伍
			{
                // The join page is shown only while the apply panel is inactive, but the row data
                // is refreshed either way.
                if (!UIToolTipManager.Instance.ToolApplyPanelTip.gameObject.activeSelf)
                {
                    JoinPage.SetActive(true);
                    InvitePage.SetActive(false);
                }
			    _setJoinsData(teamJoins);
			}else
			{
				// With no requests, every row and the join page are hidden, and the invite page is
				// left as it is.
				for(int i = 0 ; i<childParent.childCount;i++)
				{
					childParent.GetChild(i).gameObject.SetActive(false);
				}
				JoinPage.SetActive(false);
			}
		}else if(index == 2)//邀请加入提示
		{
            curIndex = 2;
            if (inviteJoin != null)
            {
                JoinPage.SetActive(false);
                InvitePage.SetActive(true);
                SetInviteTip(inviteJoin);
            }
        }
	}

	void _setJoinsData(List<team_join_reqs> data)
	{
		// Example: 2 existing rows and 4 requests create 2 more rows; 5 rows and 3 requests hide
		// the last two, at indices 4 and 3.
		if (data.Count >= childParent.childCount)
		{
			int missing = data.Count - childParent.childCount;
			for (int i = 0; i < missing; i++)
			{
				CreatPrefab();
			}
		} else
		{
			int surplus = childParent.childCount - data.Count;
			for(int i = 0; i < surplus; i++)
			{
				childParent.GetChild(childParent.childCount - 1 - i).gameObject.SetActive(false);
			}
		}
		_TeamJoins = new Dictionary<uint, team_join_reqs>();
		for (int i = 0; i < data.Count; i++)
		{
			// Rows are matched to requests by child index, which works because newly parented rows
			// are appended after the existing ones.
			childParent.GetChild(i).GetComponent<temp_add_join>().SetData(data[i]);
			childParent.GetChild(i).gameObject.SetActive(true);
		}
		if(data.Count > 0)
		{
			// Selecting the first row runs its select handler and switches its toggle on, so a
			// request is highlighted at once.
			childParent.GetChild(0).GetComponent<temp_add_join>().OnClickSelect();
			childParent.GetChild(0).GetComponent<UIToggle>().Set(true);
		}
		// The grid is re-laid out, and the scroll view jumps back to the start of the list.
		_grid.repositionNow = true;
        ScrollView.SetDragAmount(0, 0, false);
	}

	void CreatPrefab()
	{
		GameObject go = Instantiate(_team_join_reqs);
		// The row is reparented, and its local position and scale are then reset so the grid
		// controls its layout.
		go.transform.parent = childParent;
		go.transform.localPosition = Vector3.zero;
		go.transform.localScale = Vector3.one;
	}

	public void SelectTeamTip(team_join_reqs select)
	{
		cur_data = select;
	}

	void SetInviteTip(s2c_invite_join_team tip)
	{
		string tes = SystemManager.database.GetLanguagePark("UIMdlgTeam", "inviteInTeam");
		// Wraps the inviter's name in an NGUI colour tag so it renders in green, with [-] ending
		// the colour.
		string name = '['+ "00ff00" + ']' + tip.name + "[-]";
		tes = DebugTrace.Printf(tes, new string[] { name});

		inviteLabel.text = tes;
		teamid = tip.cid;
	}

    public void OnClickAgree()
    {
		if(curIndex == 1)
		{
			GameDataManager.teamData.cofirm_join_team_req(cur_data.cid,true);
			OnClickClose();
		}else if(curIndex == 2)
		{
			GameDataManager.teamData.cofirm_invite_join_team(teamid,true);
			OnClickClose();
		}
        
    }
    /// <summary>
    /// Unlike agree, refuse closes the pages even when curIndex is neither 1 nor 2.
    /// </summary>
    public void OnClickRefuse()
    {
		if(curIndex == 1)
		{
			GameDataManager.teamData.cofirm_join_team_req(cur_data.cid,false);
		}else if(curIndex == 2)
		{
			GameDataManager.teamData.cofirm_invite_join_team(teamid,false);
		}
		OnClickClose();
    }

	public void OnClickClose()
	{
		JoinPage.SetActive(false);
		InvitePage.SetActive(false);
	}
}
