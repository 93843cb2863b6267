/*
 * Shows a popup with the goal rules and one goal's state. Awake fills the title and help labels
 * from the Seven activity's localized text and wires both close buttons to Close. Show activates
 * the popup and passes the goal to goalControl, while RefreshGoal does this only if the popup is
 * already visible. Red is shown only when the goal's button is not greyed.
 */
using UnityEngine;

public class SevenGoalTip : MonoBehaviour
{
    public GoalControl goalControl;
    public UIButton CloseButton;
    public UIButton GreyBgButton;

    public UILabel TitalLeLabel;
    public UILabel[] HelpLabels;
    public GameObject Red;


    void Awake()
    {
        TitalLeLabel.text = UIUtility.GetSevenActLanguage("TitalLab");
        // HelpLabels must hold at least four labels, as indexes 0 to 3 are filled here.
        HelpLabels[0].text = UIUtility.GetSevenActLanguage("GoalRuleHelp");
        HelpLabels[1].text = UIUtility.GetSevenActLanguage("GoalRule1");
        HelpLabels[2].text = UIUtility.GetSevenActLanguage("GoalRule2");
        HelpLabels[3].text = UIUtility.GetSevenActLanguage("GoalRule3");

        EventDelegate.Add(CloseButton.onClick, Close);
        EventDelegate.Add(GreyBgButton.onClick, Close);
    }

    public void Show(GoalData goal)
    {
        this.gameObject.SetActive(true);
        goalControl.SetGoal(goal);
        Red.SetActive(!goal.ShowBtnGrey);
    }

    public void RefreshGoal(GoalData goal)
    {
        if (this.gameObject.activeInHierarchy)
        {
            goalControl.SetGoal(goal);
            Red.SetActive(!goal.ShowBtnGrey);
        }
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }

}
