/*
 * Renders one arena challenge log entry. SetValue stores a non-null log, then UpData toggles the
 * win and lose markers, builds the localized message from the attack and win flags, and shows how
 * long ago the fight happened measured against the server clock. SetMsg reads the stored log field
 * rather than a parameter, so SetValue has to run before it.
 */
using UnityEngine;
using XLua;
/// <summary>
/// 挑战日志条目
/// </summary>
[Hotfix]
public class LogTemplate : MonoBehaviour
{
    public GameObject win;
    public GameObject lose;
    public UILabel msg;
    public UILabel time;
    private msg_olarena_logs log;

    void Start()
    { }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetValue(msg_olarena_logs log)
    {
        // A null log is ignored, leaving the previous display and the stored log unchanged.
        if (log == null) { return; }
        // Must be assigned before UpData, because SetMsg reads this field.
        this.log = log;
        UpData(log);
    }
    /// <summary>
    /// 更新数据
    /// </summary>
    public void UpData(msg_olarena_logs log)
    {
        SetWin(log.is_win);
        SetMsg();
        SetTime(log.tm);
    }
    /// <summary>
    /// 设置胜负标记
    /// </summary>
    public void SetWin(bool bl)
    {
        // Exactly one of the two markers is visible at a time.
        win.SetActive(bl);
        lose.SetActive(!bl);
    }
    /// <summary>
    /// 设置日志内容
    /// </summary>
    public void SetMsg()
    {
        string text = string.Empty;
        // Four cases come from is_attack and is_win. As defender, a win uses the
        // challenger_fail_logs key and a loss uses challenger_win_logs.
        if (log.is_attack && log.is_win)
        {
            string enemyName = log.enemy_name;
            text = SystemManager.database.GetLanguagePark("activity_colosseum", "player_win_logs");
            // rank_new is shown one-based, so 0 displays as 1. Only attacker wins and defender
            // losses put the new rank into the text.
            text = DebugTrace.Printf(text, new string[] { enemyName, (log.rank_new + 1).ToString() });
        }
        else if (log.is_attack && !log.is_win)
        {
            string enemyName = log.enemy_name;
            text = SystemManager.database.GetLanguagePark("activity_colosseum", "player_fail_logs");
            text = DebugTrace.Printf(text, new string[] { enemyName });
        }
        else if (!log.is_attack && log.is_win)
        {
            text = SystemManager.database.GetLanguagePark("activity_colosseum", "challenger_fail_logs");
            text = DebugTrace.Printf(text, new string[] { log.enemy_name });
        }
        else if (!log.is_attack && !log.is_win)
        {
            text = SystemManager.database.GetLanguagePark("activity_colosseum", "challenger_win_logs");
            text = DebugTrace.Printf(text, new string[] { log.enemy_name, (log.rank_new + 1).ToString() });
        }
        msg.text = text;
    }
    /// <summary>
    /// 设置距今时间
    /// </summary>
    public void SetTime(uint time)
    {
        // Server time is divided by 1000 so it is in the same unit as tm, which the following
        // lines treat as seconds.
        long now = NetSocket.Connection.cur_server_tm / 1000L;
        // The difference is cast before dividing by 60. For 7500 seconds ago: minutes 125, hours
        // 2, days 0, so the hours branch shows "2" plus time3.
        int minutes = (int)(now - time) / 60;
        int hours = minutes / 60;
        int days = hours / 24;
        int months = days / 30;
        int years = days / 365;
        string text = string.Empty;
        // Branches run from the finest unit upward. A month counts as 30 days and a year as 365
        // days, so 400 days gives months 13 and years 1, which reaches the years branch.
        if (minutes < 1)
        {
            text = SystemManager.database.GetLanguagePark("newpanel", "time1");
        }
        else if (hours < 1)
        {
            text = minutes + SystemManager.database.GetLanguagePark("newpanel", "time2");
        }
        else if (hours < 24)
        {
            text = hours + SystemManager.database.GetLanguagePark("newpanel", "time3");
        }
        else if (months < 1)
        {
            text = days + SystemManager.database.GetLanguagePark("newpanel", "time4");
        }
        else if (years < 1)
        {
            text = months + SystemManager.database.GetLanguagePark("newpanel", "time5");
        }
        else
        {
            text = years + SystemManager.database.GetLanguagePark("newpanel", "time6");
        }
        this.time.text = text;
    }
}
