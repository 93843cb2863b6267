/*
 * Shows a team-invite list with two tabs, online friends and online clan members, built from data
 * the game's data managers already hold. Show localizes the labels and selects the friend tab, and
 * toggle changes in group 23 call SetFriendList or SetClanPlayerList. Each of these maps its
 * source records into team_join_reqs entries and hands them to RefreshNearbyPlayerData. That
 * method reuses the item objects already under listPosC, creates more only when needed, and shows
 * a placeholder label when nothing is listed.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using NetSocket;

public class UIToolInvitePanel : MonoBehaviour {

    public GameObject closeBtn;
    public UIToggle togFriend;
    public UIToggle togNearby;
    public Transform listPosC;
    public GameObject listItem;
    public GameObject nolable;

    private List<msg_buddy> list;
    private List<clan_plysC> tempclan;
    private long _updata_members_tm = 0;
    private long _updata_members_tmSpace = 600000;//10分钟更新一次


	/// <summary>
	/// Sets the localized tab and empty-list texts every time it runs, before changing visibility,
	/// so the labels are filled even when hiding.
	/// </summary>
	public void Show(bool isShow)
    {
        togFriend.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo","invitetps2");
        togNearby.transform.GetChild(1).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("newpanel", "Clan");
        nolable.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo", "invitetps0");
        gameObject.SetActive(isShow);
        if (isShow)
        {
            togFriend.Set(true);
        }

    }

    /// <summary>
    /// 创建item
    /// </summary>
    private inviteItem CreatInviteItem()
    {
        // Creates one list row from the listItem prefab under listPosC; the scale is reset to one
        // so the new row is not scaled by the parent. The returned component is not used by
        // RefreshNearbyPlayerData, which looks rows up by child index instead.
        GameObject addItem = Object.Instantiate(listItem);
        addItem.transform.parent = listPosC;
        addItem.transform.localScale = Vector3.one;

        return addItem.GetComponent<inviteItem>();
    }

    /// <summary>
    /// 标签页切换
    /// </summary>
    public void ChangeToggleIndex()
    {
        // Only the toggle that becomes checked is handled, so unchecking the previous tab does not
        // rebuild the list a second time.
        if (UIToggle.current.value)
        {
            if (UIToggle.current.group == 23)
            {
                if (UIToggle.current.name == "toggleB")
                {
                    SetFriendList();
                }
                else if(UIToggle.current.name == "toggleC")
                {
                    SetClanPlayerList();
                }
            }
            
        }
    }

    /// <summary>
    /// 设置好友列表
    /// </summary>
    public void SetFriendList()
    {
        // The buddy request goes out only while list is still null, which is only before the first
        // successful read. The list read right below is whatever buddyData holds at that moment,
        // because this method does not wait for the reply.
        if (list == null)
        {
            c2sGetBuddy();
        }

        list = GameDataManager.buddyData.getBuddyList(1);

        List<team_join_reqs> FriendPlayerData = new List<team_join_reqs>();

        if (list != null && list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Only friends whose online flag equals 1 are offered, so offline friends never
                // get a row.
                if (list[i].online == 1)
                {
                    team_join_reqs data = new team_join_reqs();
                    data.cid = list[i].fcid;
                    data.carr = list[i].carr;
                    data.sex = list[i].sex;
                    data.level = list[i].lvl;
                    data.name = list[i].name;
                    data.type = list[i].type;
                    data.sameteam = 2;
                    data.carrlvl = list[i].carrlvl;
                    data.camp = list[i].camp;
                    FriendPlayerData.Add(data);
                }
            }
        }
        RefreshNearbyPlayerData(FriendPlayerData);
    }

    /// <summary>
    /// 发送获取好友列表
    /// </summary>
    private void c2sGetBuddy()
    {
        var msg = new c2s_get_buddy();
        msg.type = 1;
        NetworkManager.ClientHandle.Send(msg);
    }

    private List<clan_plysC> selfClanMbListArr()
    {
        return GameDataManager.clanData.GetClanPlys();
    }

    /// <summary>
    /// 设置帮派列表
    /// </summary>
    public void SetClanPlayerList()
    {


        // As with friends, the member request is sent only while tempclan is null, and the list
        // read next comes from the cached clan data.
        if (tempclan == null)
        {
            _getSelfClanMemberData();
        }



        tempclan = selfClanMbListArr();
        List<team_join_reqs> ClanPlayerData = new List<team_join_reqs>();
        if (tempclan != null && tempclan.Count > 0)
        {

            for (int i = 0; i < tempclan.Count; i++)
            {
                var mb = tempclan[i];

                // Skips members whose lastlogoff is above zero and the local character, so the
                // player is never offered an invite to themselves.
                if (mb.lastlogoff > 0 || mb.cid == PlayerManager.characterInfo.cid)
                {
                    continue;
                }
                team_join_reqs data = new team_join_reqs();
                data.cid = mb.cid;
                data.carr = mb.carr;
                data.sex = 0;//后台暂时没有角色性别信息
                data.sameteam = 2;
                data.level = mb.lvl;
                data.name = mb.name;
                data.carrlvl = mb.carrlvl;
                ClanPlayerData.Add(data);
            }
        }
        RefreshNearbyPlayerData(ClanPlayerData);
    }

    private void _getSelfClanMemberData()
    {
        // The request is capped at 256 entries starting at index 0; for example, a reported total
        // of 300 requests members 0 to 255.
        uint total = GameDataManager.clanData.GetClanPlysNum();
        if (total > 256)
            total = 256;
        GameDataManager.clanData.get_all_clan_plys(0, total);
    }

    /// <summary>
    /// ///刷新附近玩家列表
    /// </summary>
    /// <param name="data"></param>
    private void RefreshNearbyPlayerData(List<team_join_reqs> data)
    {
        // Rows are matched to data by child index. With 5 rows and 3 entries, rows 3 and 4 are
        // hidden and rows 0 to 2 are refilled. With 2 rows and 4 entries, 2 rows are created and
        // then all 4 are filled.
        if (data != null)
        {
            if (listPosC.childCount > data.Count)
            {
                for (int i = data.Count; i < listPosC.childCount; i++)
                {
                    listPosC.GetChild(i).gameObject.SetActive(false);
                }
                for (int i = 0; i < data.Count; i++)//重新设置好友列表内容
                {

                    listPosC.GetChild(i).GetComponent<inviteItem>().SetData(data[i]);
                    listPosC.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPosC.childCount < data.Count)
            {
                for (int i = listPosC.childCount; i < data.Count; i++)
                {
                    CreatInviteItem();
                }
                for (int i = 0; i < data.Count; i++)//重新设置好友列表内容
                {
                    listPosC.GetChild(i).GetComponent<inviteItem>().SetData(data[i]);
                    listPosC.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPosC.childCount == data.Count)
            {
                for (int i = 0; i < data.Count; i++)//重新设置好友列表内容
                {
                    listPosC.GetChild(i).GetComponent<inviteItem>().SetData(data[i]);
                    listPosC.GetChild(i).gameObject.SetActive(true);
                }
            }
            // Turning the grid on makes it lay out the rows again after rows were added, hidden or
            // shown.
            listPosC.GetComponent<UIGrid>().enabled = true;
        }
        // The placeholder label shows for both a null list and an empty one.
        if (data == null||data.Count <= 0)
        {
            nolable.SetActive(true);
        }
        else
        {
            nolable.SetActive(false);
        }
    }

    public void OnClickClose()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
    }

}
