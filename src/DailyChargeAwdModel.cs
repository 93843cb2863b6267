/*
 * Displays one recharge reward row from a RechargeShowInfo: title texts, a currency icon, reward
 * icons and a claim button. SetData binds the click handler on its first call, then copies the id,
 * the button type and the claim flag into fields. A click is acted on only while canGet is true.
 * It maps the button type to a claim type number and passes that number with the id to
 * charBackModel1.GetAwdByTp on the panel. The grey button overlay is visible whenever claiming is
 * not allowed.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DailyChargeAwdModel : MonoBehaviour
{
    [UIFieldTooltip("充值标题")]
    public UILabel TitleLab;
    [UIFieldTooltip("限购标题")]
    public UILabel TitleLimitLab;
    [UIFieldTooltip("充值文字标题")]
    public UILabel TitleChargeLab;
    [UIFieldTooltip("元宝ICON")]
    public GameObject YbSp;
    [UIFieldTooltip("物品")]
    public GuiBagItem[] Items;
    [UIFieldTooltip("领取按钮")]
    public UIButton GetBtn;
    [UIFieldTooltip("灰色领取按钮")]
    public GameObject Greybtn;
    [UIFieldTooltip("灰色按钮Lab")]
    public UILabel GreyBtnLab;
    [UIFieldTooltip("领取按钮Lab")]
    public UILabel GetBtnLab;
    [UIFieldTooltip("再领取按钮Lab")]
    public UILabel GetAgainLab;
    /// <summary>
    /// Maps to a claim type in OnClickGetAwd: 1 becomes 2, 2 becomes 4 and 3 becomes 5. Any other
    /// value makes a click do nothing.
    /// </summary>
    private int btnType;
    private bool canGet;
    /// <summary>
    /// The id of the last non-null info, sent with the claim request.
    /// </summary>
    private uint id;

    /// <summary>
    /// Lets SetData bind the click handler only on its first call.
    /// </summary>
    private bool firstSet;

    public DailyChargeAwdModel()
    {
        firstSet = true;
    }
    /// <summary>
    /// 绑定领取按钮点击
    /// </summary>
    public void SetClickFun()
    {
        EventDelegate.Add(GetBtn.onClick, new EventDelegate(() =>
        {
            OnClickGetAwd();
        }));
    }
    /// <summary>
    /// 点击领取
    /// </summary>
    private void OnClickGetAwd()
    {
        // While canGet is false the click sends nothing, and setCanGet shows the grey overlay in
        // that state.
        if (canGet)
        {
            if (btnType == 1)
            {
                GUIManager.ChargeBackPanel.charBackModel1.GetAwdByTp(2, id);
            }
            else if (btnType == 2)
            {
                GUIManager.ChargeBackPanel.charBackModel1.GetAwdByTp(4, id);
            }
            else if (btnType == 3)
            {
                GUIManager.ChargeBackPanel.charBackModel1.GetAwdByTp(5, id);
            }
        }
    }

    public void show(bool ishow)
    {
        gameObject.SetActive(ishow);
    }

    public void SetData(RechargeShowInfo info)
    {
        if (firstSet)
        {
            SetClickFun();
            firstSet = false;
        }
        // A null info leaves the fields and labels from the previous call unchanged, although the
        // click binding still happens on the first call.
        if (info != null)
        {
            id = info.id;
            setTitleLab(info.TitleDesc );
            setTitleLimitLab(info.LeftCount);
            setTitleChargeLab(info.RechargeDesc);
            setGetBtnLab(info.BtnDesc);
            setGetAgainLab(info.AgainDesc);
            setBtnType(info.BtnType);
            setCanGet(info.CanGet);
            setItems(info.ShowItems);
        }
        
    }

    private void setTitleLab(string txt)
    {
        TitleLab.text = txt;
    }
    private void setTitleLimitLab(string txt)
    {
        TitleLimitLab.text = txt;
    }
    private void setTitleChargeLab(string txt)
    {
        TitleChargeLab.text = txt;
        // A null or empty recharge text hides the currency icon and moves the limit label down
        // from y -26.4 to y -44.6.
        bool isShow = !string.IsNullOrEmpty(txt);
        YbSp.SetActive(isShow);
        TitleLimitLab.transform.localPosition = isShow ? new Vector3(-2.1f, -26.4f, 0) : new Vector3(-2.1f, -44.6f, 0);
    }
    private void setGetBtnLab(string txt)
    {
        GetBtnLab.text = txt;
        // Both buttons get the same text, so the grey and active buttons read the same.
        GreyBtnLab.text = txt;
    }
    private void setGetAgainLab(string txt)
    {
        GetAgainLab.text = txt;
    }
    private void setBtnType(int type)
    {
        btnType = type;
    }
    private void setCanGet(bool can)
    {
        canGet = can;
        Greybtn.SetActive(!canGet);
    }
    private void setItems(List<ItemInfo> infos)
    {
        // A null list leaves every slot as it was. Otherwise slots past infos.Count are hidden;
        // for example, 4 slots with 2 infos show slots 0 and 1 and hide slots 2 and 3.
        if (infos != null)
        {
            for (int i = 0; i < Items.Length; i++)
            {
                if (i < infos.Count)
                {
                    Items[i].gameObject.SetActive(true);
                    Items[i].SetValue((int)infos[i].tpid);
                    // The count text is set only when cnt is positive, so a count of 0 does not
                    // call ShowSpecialNum here.
                    if (infos[i].cnt > 0)
                    {
                        Items[i].ShowSpecialNum(infos[i].cnt.ToString());
                    }
                }
                else
                {
                    Items[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
