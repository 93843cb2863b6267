/*
 * A UI entry for one seven-day goal, filled from a GoalData through SetGoal. SetGoal copies the
 * title, reward item, current and next progress text, click callback and grey state into the
 * labels, item view and button. Each setter skips its widget when the reference is null, except
 * SetItem, which calls Items directly.
 */
using UnityEngine;

/// <summary>
/// 2015-09-10
/// 七日活动目标任务item脚本 
/// </summary>
public class GoalControl : MonoBehaviour
{
    public UILabel TitleLabel;
    public UIButton ClickButton;
    public UILabel BtnLabel;

    public GuiBagItem Items;

    public UILabel[] TwoLanbels;

    public void Awake()
    {
       
    }

    /// <summary>
    /// GoalData computes all of its values in its constructor, so SetGoal only copies them. The
    /// button text is the same localized "Get" text whether or not the button is greyed.
    /// </summary>
    public void SetGoal(GoalData data)
    {
        this.SetTitle(data.GetTital());
        this.SetItem(data.GetShowItemTpid());
        this.SetCur(data.GetCurProcess());
        this.SetNext(data.GetNextProcess());
        this.SetClickFun(data.ClickAct);
        this.SetBrnGrey(data.ShowBtnGrey);
        SetBtnLab(UIUtility.GetSevenActLanguage("Get"));
    }

    private void SetTitle(string goal)
    {
        if (this.TitleLabel != null)
        {
            this.TitleLabel.text = goal;
        }
            
    }

    private void SetCur(string cur)
    {
        // TwoLanbels needs at least two entries: index 0 shows the current progress and index 1
        // shows the next stage.
        if (TwoLanbels[0] != null)
        {
            this.TwoLanbels[0].text = cur;
        }          
    }

    private void SetNext(string next)
    {
        if (TwoLanbels[1] != null)
        {
            this.TwoLanbels[1].text = next;
        }
    }

    private void SetItem(int tpid)
    {
        this.Items.SetValue(tpid);
    }

    private void SetClickFun(EventDelegate.Callback clickAct)
    {
        if (ClickButton != null)
        {
            // Clearing first keeps a reused entry from firing the previous goal's callback along
            // with the new one.
            ClickButton.onClick.Clear();
            EventDelegate.Add(ClickButton.onClick, clickAct);
        }
        
    }

    private void SetBrnGrey(bool showGrey)
    {
        if (ClickButton != null)
        {
            // Grey means disabled, so isEnabled is the inverse of ShowBtnGrey.
            ClickButton.isEnabled = showGrey == false;
        }
       
    }
    private void SetBtnLab(string str)
    {
        if (this.BtnLabel != null)
        {
            this.BtnLabel.text = str;
        }
    }

    public string GetCurProcess()
    {
        return "s";
    }

    public string GetNextProcess()
    {
        return "s";
    }
}
