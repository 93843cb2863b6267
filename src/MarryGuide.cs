/*
 * Drives an instance guide panel. It shows a countdown to the instance end, the current boss's
 * name and its health or death, a wave counter and accumulated experience, and it slides a
 * left-hand container in and out. _setModeD prepares the panel: it creates four reward slots once
 * and fills them with drops. flushBossSpawn then records which boss is up and its position in the
 * first boss list of the client config. While the object is active, Update refreshes the countdown
 * and boss text every frame and steps the slide, whose state lives in leftState and before and is
 * shared with the click handlers and the timers from OnPlayerIn.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using NetSocket.Request;

public class MarryGuide : MonoBehaviour
{
    public Transform ItemParent;
    /// <summary>
    /// Stays null until SetAward creates four slots, which _setBossDrop then fills.
    /// </summary>
    private GuiBagItem[] bagitems;
 
    public UILabel BossName;
    public UILabel BossBlood;
    public UILabel timeText;
    //载入场景撤销的时候定的计时标志是否完成
    bool isPoint = false;

    //左边的头部移入移出的状态  0 停止  1 移入  2  移出
    private int leftState = 0;
    public GameObject LeftContainer1;
    //左边的移入移出按钮和文本
    public UISprite btn_arrow;

    /// <summary>
    /// 当前进度
    /// </summary>
    public UILabel CurProgress;
     
    /// <summary>
    /// 界面上过显示过的经验
    /// </summary>
    public UILabel ExpLabel;
    /// <summary>
    /// Side the left container last came to rest on: 1 after it settled at x 24, 2 after it settled
    /// at x -339; OnClickLeftFade reads it to pick the direction.
    /// </summary>
    private int before=2;
    /// <summary>
    /// 界面上的文本
    /// </summary>
    public UILabel[] alllabs;
    
    // Use this for initialization
    void Awake () 
    {
      
        // Each label gets the language entry keyed marrylabs plus its index, so alllabs[0] reads
        // marrylabs0; the array order in the scene must match those keys.
        for (int i = 0; i < alllabs.Length; i++)
        {
            alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "marrylabs" + i);
        }
    }

    /// <summary>
    /// 左边的一块渐出
    /// </summary>
    public void OnClickLeftFadeOut()
    {
        // Starts a slide only from the exact rest position -339, so a click mid-slide or at the
        // other end does nothing; leftState 1 moves the container toward x 24.
        if (LeftContainer1.transform.localPosition.x == -339)
        {
            leftState = 1;
        } 
       
      }

    /// <summary>
    /// 左边的一块渐入
    /// </summary>
    public void OnClickLeftFadeIn()
    {
        // Starts only from the exact rest position 24; leftState 2 moves the container back toward
        // -339.
        if (LeftContainer1.transform.localPosition.x == 24)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
        // Toggles the container: after resting at 24 it slides back, otherwise it slides toward
        // 24.
        if (before == 1)
        {
            OnClickLeftFadeIn();
        }
        else
        {
            	OnClickLeftFadeOut();
        }
    }

    /// <summary>
    /// 经验王进入
    /// </summary>
    public void OnPlayerIn()
    {
        // Schedules a toggle after 4000 and a return toward -339 after 8000 on the shared app
        // timer; the second call acts only if the container is then resting at 24.
        APP.Instance.timer.doOnce(4000, OnClickLeftFade, true);
        APP.Instance.timer.doOnce(8000, OnClickLeftFadeIn, true);
    }
      // Update is called once per frame
    void Update () 
    {

        if (this.gameObject.activeInHierarchy)
        {
            onPointProcess();
            _setBossState();
            if (Time.realtimeSinceStartup - gap > 2.0f)
            {
                gap = Time.realtimeSinceStartup;
            } 

        }

        if (leftState == 1)
        {
            // Moves 40 units a frame and clamps at 24: from -339 the tenth step reaches 61, so it
            // stops after ten frames and snaps to 24.
            LeftContainer1.transform.localPosition += new Vector3(40,0,0);
            Vector3 a = LeftContainer1.transform.localPosition;
            if (a.x >= 24)
            { 
                leftState = 0;
                before = 1;
                btn_arrow.spriteName = "隐藏";
                LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);
            }
        }
        else if (leftState == 2)
        {
            // Same step in reverse: from 24 the tenth step reaches -376 and snaps to -339, the
            // position OnClickLeftFadeOut tests for.
            LeftContainer1.transform.localPosition += new Vector3(-40, 0, 0);
            if (LeftContainer1.transform.localPosition.x <= -339)
            {
                leftState = 0;
                before = 2;
                btn_arrow.spriteName = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-339, 0, 0);
            }
        }
    }


    /// <summary>
    /// 倒计时
    /// </summary>
    public void onPointProcess()
    {
        // Server time is divided by 1000 before it is compared with _endTm; once _endTm is reached
        // the label keeps its last text.
        long curservertm = NetSocket.Connection.cur_server_tm / 1000;
        if (GUIManager.CopyGuidePanel._endTm > curservertm)
        {
            var mytime = (uint)GUIManager.CopyGuidePanel._endTm - (uint)curservertm;
            System.String ms = UIUtility.get_time(mytime, true, true);
            timeText.text = ms;
        }
    }


    public void _updateGetEXP(int exp)
    {
        // Only positive amounts are added, but the label is rewritten on every call: starting from
        // 0, calls with 150 then -5 both show 150.
        if (exp > 0)
        {
            _expF += exp;
        }  
        ExpLabel.text = _expF.ToString();
    }

    /// <summary>
    /// 设置BOSS的状态
    /// </summary>
    void _setBossState()
    {       
         uint curmid = GUIManager.CopyGuidePanel._getCurMap();
        // The boss id comes from curbossid, which stays 0 until flushBossSpawn sets it.
        bossid = curbossid.ToString();       
        BossName.text = SystemManager.database.GetLanguagePark("monName", bossid); 
        BossBlood.text = BossName.text + SystemManager.database.GetLanguagePark("newpanel", "maxHealth");
        // Shown as "wave/total", e.g. "3/10". The wave is the one-based position that flushBossSpawn
        // found.
        CurProgress.text = curproces + "/" + MaxCount;
        long curservertm = NetSocket.Connection.cur_server_tm / 1000;
        if (bossid != null)
        {
            BossBlood.text = BossName.text + SystemManager.database.GetLanguagePark("newpanel", "maxHealth");
            // Scans every monster controller for ones whose mid matches the boss; if several
            // match, the last one visited decides the text, and if none match the max-health text
            // set above stays.
            Dictionary<uint, MonsterController>.Enumerator t = MonsterManager.Instance.MonsterControllers.GetEnumerator();
            while (t.MoveNext())
            {
                float lifeP = 0;
                if (t.Current.Value.mid == bossid.ToInt())
                {
                    if (t.Current.Value.isDead())
                    {
                        BossBlood.text = BossName.text + "  [f90808]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "bossdie");
                    } else
                    {
                        // Health percent is current over max times 100, truncated by the int cast:
                        // 750 of 1000 shows 75.
                        lifeP = (t.Current.Value.components.health.currenthp / ((float)t.Current.Value.components.health.maxHp)) * 100;
                        BossBlood.text = BossName.text + DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "curHealth"), ((int)lifeP).ToString());
                    }
                }
            }
        }
    }


    /// <summary>
    /// 设置BOSS的掉落
    /// </summary>
    void _setBossDrop()
    {
          List<cfg_client_general_drop_itm> bossdropitems = GUIManager.CopyGuidePanel._getDropItem();
          // A null or empty drop list leaves the slots as they were.
          if (bossdropitems != null && bossdropitems.Count > 0)
          {              
              GuiBagItemTools.SetBagItem(bagitems, bossdropitems); 
          }       
    }

    

    /// <summary>
    /// 设置奖励
    /// </summary>
    void SetAward()
    {
        // Creates the four reward slots under ItemParent only on the first call, so _setModeD can
        // call it again safely.
        if (bagitems == null)
            bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, 4, 76);
    }

    /// <summary>
    /// Written by flushBossSpawn and read by _setBossState for the name and the wave counter;
    /// before any spawn the counter shows 1/10.
    /// </summary>
    uint curbossid = 0;
    int MaxCount = 10;
    int curproces = 1;


    /// <summary>
    /// 经验王刷新
    /// </summary>
    /// <param name="data"></param>
    public void flushBossSpawn(uint data)
    {
        if (this.gameObject.activeInHierarchy)
        {
            curbossid = data;
            List<cfg_client_general_mon> allmonsters = GUIManager.CopyGuidePanel._curClientConf.boss[0].mon;
            // Matches the spawned id against the first mid of each entry and treats an entry with
            // no mid as 0; with mids 101, 102, 103 and data 102 the counter becomes 2/3. Without a
            // match, curproces keeps its earlier value.
            for (int i = 0; i < allmonsters.Count; i++)
            {
                int tpmid = 0;
                if (allmonsters[i].mid.Count > 0)
                {
                    tpmid = allmonsters[i].mid[0];
                }
                if (tpmid == data)
                {
                    curproces = i + 1;
                }
            }
            MaxCount = allmonsters.Count;
            _setBossState();

            OnPlayerIn();
        }       
    }


    public double _startTm; //开始攻打boss时候的时间
    float gap;

    int _expF=0;
    string bossid = null;
    public void _setModeD()
    {
        // Resets both the shown and the counted experience to zero before the boss data is drawn.
        ExpLabel.text = "0";
        GUIManager.CopyGuidePanel.Marry.SetActive(true);  
        _expF = 0;
        // SetAward must run before _setBossDrop so that bagitems exists when the drops are
        // assigned.
        SetAward();        
        _setBossState();
        _setBossDrop();
        OnPlayerIn();
    }

    /// <summary>
    /// 前往击杀
    /// </summary>
    public void GotoKill()
    {
        // Reads the map and target coordinates from the current client config and hands them to
        // autokillmon.
        uint curmap = GUIManager.CopyGuidePanel._getCurMap();
        uint curx = (uint)GUIManager.CopyGuidePanel._curClientConf.x;
        uint cury = (uint)GUIManager.CopyGuidePanel._curClientConf.y;
        GUIManager.CopyGuidePanel.autokillmon(curmap, curx, cury);
    }

    public void _onAddMon(s2c_monster_enter_zone data)
    {
        if (this.gameObject.activeInHierarchy)
        {
            for (int i = 0; i < data.monsters.Count; i++)
            {
                // Refreshes the boss text as soon as the tracked boss enters, comparing each
                // entering monster's mid with the numeric value of bossid.
                if (data.monsters[i].mid == bossid.ToInt())
                {
                    _setBossState();
                }
            }
        }
    }

    /// <summary>
    /// 点击退出
    /// </summary>
    public void OnClickExit()
    {

        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // The callback runs only when the dialog is confirmed: it leaves the level and then hides
        // this panel.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitMarryLvl"), delegate()
        {
            GameDataManager.levelData.OutLevel();

            this.gameObject.SetActive(false);
            
        }, null, true, string.Empty, string.Empty);
    }
}
