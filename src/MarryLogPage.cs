/*
 * Shows a list of marriage log entries as rows under ParentList. SetLog first matches the row
 * count to the list: it clones the Temp template for missing rows and hides surplus rows. It then
 * fills each shown row with a localized action text and a local date and time, and enables the
 * grid. OpenLog and Close show and hide the page. Every method first checks its xLua hotfix
 * delegate and, if one is set, runs that instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 婚姻日志界面
/// </summary>
public class MarryLogPage : MonoBehaviour
{
     /// <summary>
     /// Container whose children are the log rows; childCount includes hidden rows, which are
     /// reused rather than destroyed.
     /// </summary>
     public Transform ParentList;//父节点

    /// <summary>
    /// Row template; its first child must carry the action UILabel and its second the time UILabel.
    /// </summary>
    public GameObject Temp;//预设

    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

   public MarryLogPage() : base()
   {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor( this);
            return;
        }
   }
 
    private static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_SetLog;
    /// <summary>
    /// 设置日志
    /// </summary>
    public void SetLog(List<msg_marry_dlglog> obj)
    {

        // When the hotfix delegate is set, it replaces the whole body and the method returns at
        // once.
        if (__Hotfix0_SetLog != null)
        {
            __Hotfix0_SetLog.Invoke( this, obj);
            return ;
        }

        // With 5 entries and 3 rows, 2 rows are created; with 2 entries and 5 rows, the last 3 are
        // hidden. Rows below obj.Count are activated in the loop further down.
        int different = Mathf.Abs(obj.Count - ParentList.childCount);
        if (obj.Count >= ParentList.childCount)
        {
            for (int i = 0; i < different; i++)
            {
                setPreafab();
            }
        }
        else
        {
            for (int i = 0; i < different; i++)
            {
                // For 5 rows and a difference of 3, this hides children 4, 3 and 2 in turn.
                ParentList.GetChild(ParentList.childCount - 1 - i).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < obj.Count; i++)
        {
            string context = string.Empty;
            // If wifedo equals mate.iswife, the "sheaction" text is chosen, otherwise "weaction".
            // The two branches cover every case.
            if ((obj[i].wifedo && obj[i].mate.iswife) || (!obj[i].wifedo && !obj[i].mate.iswife))
            {
                context = SystemManager.database.GetLanguagePark("marry", "sheaction");
            }
            else if ((obj[i].wifedo && !obj[i].mate.iswife) || (!obj[i].wifedo && obj[i].mate.iswife))
            {
                context = SystemManager.database.GetLanguagePark("marry", "weaction");
            }
            string enent = SystemManager.database.GetLanguagePark("marry", "action_" + obj[i].dlgid.ToString());
            // The action text, addpt and addmatept are handed to the format text in that order.
            context = DebugTrace.Printf(context, new string[] { enent, obj[i].addpt.ToString(), obj[i].addmatept.ToString() });
            DateTime time = DateTime.MinValue;
            // tm counts seconds from the Unix epoch. The epoch is moved to local time first, so
            // adding tm yields a local time.
            DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0));
            time = dt.AddSeconds(obj[i].tm);
            // The parts are not zero-padded, so hour 9 and minute 5 show as 9:5.
            string dateTime = time.Day + "/" + time.Month + "/" + time.Year + "         " + time.Hour + ":" + time.Minute;
            ParentList.GetChild(i).gameObject.SetActive(true);
            ParentList.GetChild(i).GetChild(0).GetComponent<UILabel>().text = context;
            ParentList.GetChild(i).GetChild(1).GetComponent<UILabel>().text = dateTime;
        }
        ParentList.GetComponent<UIGrid>().enabled = true;
    }
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_setPreafab;
    /// <summary>
    /// 创建预设
    /// </summary>
    private void setPreafab()
    {

        if (__Hotfix0_setPreafab != null)
        {
            __Hotfix0_setPreafab.Invoke( this);
            return ;
        }
        GameObject temp = Instantiate(Temp);
        temp.transform.parent = ParentList;
        // Setting parent keeps the world scale, so the local scale is reset to one afterwards.
        temp.transform.localScale = Vector3.one;
    }
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_OpenLog;

    public void OpenLog()
    {

        if (__Hotfix0_OpenLog != null)
        {
            __Hotfix0_OpenLog.Invoke( this);
            return ;
        }
        gameObject.SetActive(true);
    }
    private static XLua.__Gen_Hotfix_Delegate0 __Hotfix0_Close;

    public void Close()
    {

        if (__Hotfix0_Close != null)
        {
            __Hotfix0_Close.Invoke( this);
            return ;
        }
        gameObject.SetActive(false);
    }
}
