/*
 * Runs a matchmaking panel. ShowMatch hides the cross-server hall and starts a seconds counter
 * that Update advances once per second, calling CancelMatch after 300 ticks. setEnemyInfo receives
 * the match result, stores llid, fills the opponent panel and switches Update to a countdown.
 * After 9.5 seconds, CloseMatchAndCrossHall enters the arena level with the current arena id and
 * that llid. isMatching and isSucc pick which timer Update runs, and both timers share
 * CurrentTime.
 */
using UnityEngine;
using NetSocket.Request;

public class MatchScriptCtrl : MonoBehaviour
{
    public UISprite TitleSprite; 
    public UILabel TimeLab;

    public UILabel Tips; //按照进入大厅的规则  10  100  1000 显示不同的提示信息
    //匹配成功后展示自己 和 对手的信息

    public GameObject SelfInfo;

    #region Self
    public UILabel SelfInfoLab;
    public UISprite  SelfLvl;
    public UILabel SelfScoreLab;
    public UISprite[] SelfWinTimes;
    #endregion

    public GameObject OtherInfo = null;

    #region other

    public UILabel OtherInfoLab;
    
    public UISprite OtherLvl;

    public UILabel OtherScoreLab;

    public UISprite[] OtherWinTimes;
    #endregion

    public UIButton CancelBtn;

    public GameObject MatchEffect = null;

    /// <summary>
    /// Start time of the post-match countdown; Update closes the panel 9.5 seconds after it.
    /// </summary>
    private float CountTime;
    /// <summary>
    /// Time of the last one-second tick. The search counter and the post-match countdown both step
    /// from it.
    /// </summary>
    private float CurrentTime;
    /// <summary>
    /// Number shown during the post-match countdown; setEnemyInfo resets it to 10 and Update
    /// decrements it each second.
    /// </summary>
    private int WaitTime = 10;
    private bool isMatching;
    /// <summary>
    /// Seconds spent searching; Update formats it with TimerManager and cancels the search once it
    /// reaches 300.
    /// </summary>
    private int waifMatchTime = 0;
    private bool isSucc = false;
    /// <summary>
    /// Match id from the server result, passed on when entering the arena level.
    /// </summary>
    private int llid;

    public void ShowMatch()
    {
        gameObject.SetActive(true);
        GUIManager.crossServiceHall.Parent.SetActive(false);
        GUIManager.Instance.titleShow.ShowTitle(false);
        OtherInfo.SetActive(false);
        MatchEffect.SetActive(true);
        SetTitleValue(SystemManager.database.GetLanguagePark("newpanel", "findGame"));
        isSucc = false;
        isMatching = true;
        // Starting the tick clock here makes the first counter update appear one second after the
        // panel opens.
        CurrentTime = Time.time;
        waifMatchTime = 0;
        CancelBtn.isEnabled = true;
    }

    /// <summary>
    /// Builds the label from the variant's name, play count and win rate, then shows the cwin
    /// string as two digit sprites.
    /// </summary>
    public void SetSelfInfo(Cross.Variant info)
    {
		string showinfo = (string)info["name"] + "\n\n";
        showinfo += (string)info["plycnt"] + "\n";
        showinfo += (string)info["winrate"];
        
        SelfInfoLab.text = showinfo;
        SelfLvl.spriteName = info["dw"]._str;
        SelfScoreLab.text = info["pt"]._str;
        string result = info["cwin"]._str;
        //清除所有数字
        for (int i=0;i < SelfWinTimes.Length;i++)
        {
            SelfWinTimes[i].spriteName = "0";
        }
        //最大99胜，超过99就不显示了 保留9和9减少对代码改动
        if (result.Length > 2)
        {
            SelfWinTimes[0].alpha = 1.0f;
            SelfWinTimes[0].spriteName = "9";
            SelfWinTimes[1].spriteName = "9";
        }
        else if (result.Length == 2)
        {
            SelfWinTimes[0].alpha = 1.0f;
            SelfWinTimes[0].spriteName = result[0].ToString();
            SelfWinTimes[1].spriteName = result[1].ToString();
        }
        else
        {
            SelfWinTimes[0].spriteName = "0";
            SelfWinTimes[0].alpha = 0.01f;
            SelfWinTimes[1].spriteName = result[0].ToString();
        }
    }

    /// <summary>
    /// Stops the search timer, disables cancelling and starts the countdown before filling the
    /// opponent panel, so Update switches mode on its next frame.
    /// </summary>
    public void setEnemyInfo(s2c_check_in_lvl_res data)
    {
		llid = data.llid;
        m_ply enemy = data.m_ply;
                
        isMatching = false;
        SetTitleValue(SystemManager.database.GetLanguagePark("newpanel", "matchOK"));
        CancelBtn.isEnabled = false;
        isSucc = true;
        WaitTime = 10;
        TimeLab.text = WaitTime.ToString();
        CountTime = Time.time;
        CurrentTime = Time.time;
        OtherInfo.SetActive(true);
        MatchEffect.SetActive(false);


        string showinfo = enemy.name + "\n\n";
        showinfo = showinfo + enemy.fcnt + "\n";
        // Win rate is win / fcnt as a percentage with one decimal, e.g. 3 wins in 8 fights gives
        // "37.5%".
        if (enemy.fcnt == 0)
        {
            showinfo += "0%";//  canot divide zero
        }
        else
        {
            showinfo = showinfo + (100f * enemy.win / enemy.fcnt).ToString("f1") + "%";
        }
       
        OtherInfoLab.text = showinfo;
        // The rank sprite name comes from the badge config looked up by the opponent's points.
        cfg_client_general_achieve badge = CfgDatabase.clientGeneralConfig.GetCrossWarAchieve(enemy.pt);

        OtherLvl.spriteName = badge.lvl;
        OtherScoreLab.text = enemy.pt.ToString();
        string result = enemy.cwin.ToString();
        //清除所有数字
        int i = 0;
        for (i = 0; i < OtherWinTimes.Length; i++)
        {
            OtherWinTimes[i].spriteName = "0";
        }
        //最大99胜，超过99就不显示了 保留9和9减少对代码改动
        if (result.Length > 2)
        {
            OtherWinTimes[0].alpha = 1.0f;
            OtherWinTimes[0].spriteName = "9";
            OtherWinTimes[1].spriteName = "9";
        }
        else if (result.Length >= 2)
        {
            OtherWinTimes[0].alpha = 1.0f;
            OtherWinTimes[0].spriteName = result[0].ToString();
            OtherWinTimes[1].spriteName = result[1].ToString();
        }
        else
        {
            OtherWinTimes[0].spriteName = "0";
            OtherWinTimes[0].alpha = 0.01f;
            OtherWinTimes[1].spriteName = result[0].ToString();
        }
    }

    private void SetTitleValue(string name)
    {
		TitleSprite.spriteName = name;
        TitleSprite.MakePixelPerfect();
        TimeLab.text = string.Empty;
    }
    /// <summary>
    /// Post-increment means the first tick shows 0 seconds; after 300 ticks, about five minutes,
    /// the search is cancelled.
    /// </summary>
    void Update()
    {
		if (isMatching)
        {
            if ((Time.time - CurrentTime) >= 1.0f)
            {
                CurrentTime = Time.time;                
                TimeLab.text = TimerManager.get_time_hms((uint)waifMatchTime++, true);
                if (waifMatchTime >= 300){//5分钟后 取消匹配
                    CancelMatch();
                }
            }

        }

        if (isSucc)
        {
            // WaitTime starts at 10 and drops each second, so the label reaches about 1 when the
            // 9.5-second limit closes the panel.
            if ((Time.time - CountTime) >= 9.5f)
            {
                isSucc = false;               
                CloseMatchAndCrossHall();
            }
            else
            {
                if ((Time.time - CurrentTime) >= 1.0f)
                {
                    CurrentTime = Time.time;
                    TimeLab.text = (--WaitTime).ToString();
                }
            }
        }
    }

    /// <summary>
    /// Runs on every deactivation, including those in CancelMatch and CloseMatchAndCrossHall, so
    /// the hall parent is shown again each time.
    /// </summary>
    private void OnDisable()
    {
		isMatching = false;
        GUIManager.crossServiceHall.Parent.SetActive(true);
    }

    private void CloseMatchAndCrossHall()
    {
		// Deactivating first fires OnDisable, which re-shows the hall parent just before Close is
		// called on the hall.
		gameObject.SetActive(false);

        GUIManager.Instance.titleShow.ShowTitle(true);
        GUIManager.crossServiceHall.Close();

        var v = APP.createGroup(
                                "arenaid",GUIManager.crossServiceHall._curArenaConf.id,
                                "llid"   ,llid);
        GameDataManager.levelData.EnterArenaLvl(v);

    }

    public void CancelMatch()
    {
		isMatching = false;
        gameObject.SetActive(false);
        GUIManager.Instance.titleShow.ShowTitle(true);

        // Sending the arena check-in call happens only while _metchState is 0 and an arena config
        // exists; setting it to -1 first keeps a repeated cancel from sending it again.
        if ( GUIManager.crossServiceHall._metchState == 0 && GUIManager.crossServiceHall._curArenaConf != null)
        {
            GUIManager.crossServiceHall._metchState = -1;
            GameDataManager.levelData.check_in_arena((uint)GUIManager.crossServiceHall._curArenaConf.id ,false ,true);
        }
    }
}
