/*
 * Lists public teams. Show(true) sets the texts and sends a request for public teams. The reply is
 * passed into get_publish_team, which stores the list and toggles the empty-list label. When the
 * panel is active, it drops the player's own team and fills reusable rows under listPos, then
 * turns the UIGrid back on.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIToolTeamPanel : MonoBehaviour
{
    private const int _maxTeamMemberNum = 5;//多人房间最大容纳5个人

    public Transform listPos;
    public GameObject listItem;//UIToolTeamItem
    public GameObject noLabel;//没有公开的组队信息
    public UILabel titleLab;
    private List<team_info> _pubedTeamArr = new List<team_info>();

    public void Show(bool isShow)
    {
        this.gameObject.SetActive(isShow);
        if (isShow == true)
        {
            titleLab.text = SystemManager.database.GetLanguagePark("teamPanelInfo", "teamtps0");

            noLabel.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo", "teamtps1");
            this._refreshPubedTeamData();
        }
    }

    private teamItem CreatTeamItem()
    {
        // New rows are cloned from the listItem template.
        GameObject temp = GameObject.Instantiate(listItem);

        temp.transform.parent = listPos;
        // Setting parent keeps the world scale, so the local scale is reset to one under listPos.
        temp.transform.localScale = Vector3.one;

        return temp.GetComponent<teamItem>();
    }

    /// <summary>
    /// 刷新公开组队数据
    /// </summary>
    private void _refreshPubedTeamData()
    {
        // The request returns nothing here; the rows are only filled when get_publish_team is
        // called with the reply.
        GameDataManager.teamData.get_pubed_team(0, _maxTeamMemberNum, 1);//把面板显示设置放到回调中
    }

    public void get_publish_team(NetSocket.Request.s2c_get_pubed_team_res data)
    {
        this._pubedTeamArr = data.teaminfo;
        // The label follows the unfiltered list, so if the only public team is the player's own,
        // the label stays hidden while no rows are shown.
        if (this._pubedTeamArr == null || this._pubedTeamArr.Count <= 0) noLabel.SetActive(true);
        else noLabel.SetActive(false);

        if (this._shouldSetTeamPanel() == true) this._getNearbyData();//当前面板显示的时候才请求服务器,防止加载数据不同步现象
    }

    /// <summary>
    /// 附近队伍列表
    /// </summary>
    private void _getNearbyData()
    {
        if (this._pubedTeamArr != null)
        {
            //过滤自己所在队伍，在队列里不进行显示(修改或自己队伍有变，队伍为0，不显示不过滤。如果自己队伍队伍id不为0的话，自己队伍里的id列表与list列表id匹配过滤）
            List<team_info> tempList = new List<team_info>();
            for (int i = 0; i < this._pubedTeamArr.Count; i++)
            {
                // Example: team_id 12 and published tids [12, 30] shows only team 30, while
                // team_id 0 shows both.
                if (GameDataManager.teamData.team_id == 0)
                {
                    tempList.Add(this._pubedTeamArr[i]);
                }
                else if (GameDataManager.teamData.team_id != this._pubedTeamArr[i].tid)
                {
                    tempList.Add(this._pubedTeamArr[i]);
                }
            }
            if (tempList != null)
            {
                this.RefreshNearTeambyData(tempList);
            }
        }
    }
    private void RefreshNearTeambyData(List<team_info> data)
    {
        if (data != null)
        {
            // Extra rows are hidden rather than destroyed so a later refresh can reuse them.
            // Example: 5 rows and 2 teams hides rows 2 to 4 and fills rows 0 and 1.
            if (listPos.childCount > data.Count)//当子物体比数据多时
            {
                for (int i = data.Count; i < listPos.childCount; i++)//将物体重置,等待重用
                {
                    listPos.GetChild(i).gameObject.SetActive(false);
                }
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<teamItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPos.childCount < data.Count)//当子物体比数据少时
            {
                // The return value is unused; the loop below reaches new rows through GetChild,
                // relying on them being appended after the existing ones.
                for (int i = listPos.childCount; i < data.Count; i++)//(多出来几个创建几个)
                {
                    teamItem item = CreatTeamItem();
                }
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<teamItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPos.childCount == data.Count)//个数相等的情况,直接刷新数据
            {
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<teamItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            // Turns the grid component back on after the rows change so it can arrange them.
            listPos.GetComponent<UIGrid>().enabled = true;
        }
    }

    /// <summary>
    /// 当前面板显示才获取公开队伍列表
    /// </summary>
    /// <returns></returns>
    private bool _shouldSetTeamPanel()
    {
        //和当前面板是否显示相关
        if (this.gameObject.activeSelf == true) return true;
        return false;
    }

    public void OnClickClose()
    {
        // Closing goes through the tooltip manager rather than deactivating this object directly.
        UIToolTipManager.Instance.SetToolTipsHide();
    }
}
