/*
 * Lists the player's outgoing team join requests. Show activates the panel and, when opening,
 * pulls the request list from the team data and sets the title and empty-list text.
 * RefreshNearTeambyData reuses the children of listPos as a pool of applyItem rows. It hides extra
 * rows, instantiates any missing ones, then fills the first rows with the requests in order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIToolApplyPanel : MonoBehaviour
{
    public GameObject closeBtn;
    public Transform listPos;
    public GameObject listItem;
    public GameObject noLabel;
    public UILabel titleLab;

    List<team_join_reqs> data;

    private applyItem CreatApplyItem()
    {
        GameObject o = Instantiate(listItem);
        // Parenting under listPos puts the row at the end of the children, so the index-based
        // loops in the refresh reach it. The local scale is reset so the row keeps the layout's
        // size after reparenting.
        o.transform.parent = listPos;
        o.transform.localScale = Vector3.one;
        return o.GetComponent<applyItem>();
    }
    /// <summary>
    /// 显示自己申请的列表
    /// </summary>
    /// <param name="isShow"></param>
    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
        if (isShow)
        {
            SetApplyData();
            titleLab.text = SystemManager.database.GetLanguagePark("teamPanelInfo", "applytps0");
            noLabel.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("teamPanelInfo", "applytps1");
        }
    }

    public void SetApplyData()
    {
        data = GameDataManager.teamData.get_team_join_reqs();
        RefreshNearTeambyData(data);
    }

    /// <summary>
    /// 刷新附近队伍的列表
    /// </summary>
    /// <param name="data"></param>
    private void RefreshNearTeambyData(List<team_join_reqs> data)
    {
        if (data != null)
        {
            // Example: with 5 rows and 3 requests, rows 3 and 4 are hidden and rows 0 to 2 get the
            // data; hidden rows stay in place for later reuse.
            if (listPos.childCount > data.Count)
            {//自己池多余的就隐藏
                for (int i = data.Count; i < listPos.childCount; i++)
                {
                    listPos.GetChild(i).gameObject.SetActive(false);
                }
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<applyItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPos.childCount < data.Count)
            {//创建新的
                for (int i = listPos.childCount; i < data.Count; i++)
                {
                    CreatApplyItem();
                }
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<applyItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            else if (listPos.childCount == data.Count)
            {//刚好
                for (int i = 0; i < data.Count; i++)
                {
                    listPos.GetChild(i).GetComponent<applyItem>().SetData(data[i]);
                    listPos.GetChild(i).gameObject.SetActive(true);
                }
            }
            listPos.GetComponent<UIGrid>().enabled = true;
        }
        // When data is null the rows are left as they were; only the empty label and the team
        // panel's apply red marker are updated below.
        noLabel.SetActive(false);

        if (data == null || data.Count <= 0)
        {
            GUIManager.Teampanel.setApplyRed(false);
            noLabel.SetActive(true);
        }
    }

    private bool _shouldSetTeamPanel()
    {
        // True only while the panel's own object is active, regardless of its parents.
        if (this.gameObject.activeSelf == true)
        {
            return true;
        }
        return false;
    }

    public void OnClickClose()
    {
        UIToolTipManager.Instance.SetToolTipsHide();
    }
}
