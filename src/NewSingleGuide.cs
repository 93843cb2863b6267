/*
 * Drives a boss guide panel. It counts down to the instance end and tells CopyEndPanel whether
 * that time has passed, shows drops in a pool of reward slots that grows on demand, and slides a
 * left-hand container in and out. _setModeD activates the panel, fills the drops, sets the tip and
 * title text, and schedules the slide through OnPlayerIn. The slide shares leftState and before
 * with the click handlers. _setBossState builds the boss label from the config, the stored respawn
 * data and the live monster controllers.
 */
using UnityEngine;
using System.Collections.Generic;
using NetSocket.Request;
using Cross;

public class   NewSingleGuide : MonoBehaviour
{
    public Transform ItemParent;
    /// <summary>
    /// Pool of reward slots that SetBagItem grows and never shrinks; extra slots are only hidden.
    /// </summary>
    private List<GuiBagItem> bagitems = new List<GuiBagItem>();

    public UILabel BossName;
    public UILabel BossBlood;
    public UILabel timeText;

    /// <summary>
    /// 载入场景撤销的时候定的计时标志是否完成
    /// </summary>
    bool isPoint = false;

    /// <summary>
    /// 左边的头部移入移出的状态  0 停止  1 移入  2  移出
    /// </summary>
    private int leftState = 0;
    public GameObject LeftContainer1;
    /// <summary>
    /// 左边移入移出按钮和文本
    /// </summary>
    public UISprite btn_arrow;

    /// <summary>
    /// 提示文本
    /// </summary>
    public UILabel bossMsg;
    /// <summary>
    /// 标题
    /// </summary>
    public UILabel titleLab;

    /// <summary>
    /// 1 after the container settled at x 24, 2 after it settled at -339; OnClickLeftFade uses it
    /// to choose the direction.
    /// </summary>
    private int before=2;

    /// <summary>
    /// 左边的一块渐出
    /// </summary>
    public void OnClickLeftFadeOut()
    {
        // Starts the slide toward 24 only from the exact rest position -339.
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
        // Starts the slide back toward -339 only from the exact rest position 24.
        if (LeftContainer1.transform.localPosition.x == 24)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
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
        // Slides the container toward 24 after 4000 and back after 9000 on the shared app timer;
        // each callback does nothing unless the container is resting where it expects.
        APP.Instance.timer.doOnce(4000, OnClickLeftFadeOut, true);
        APP.Instance.timer.doOnce(9000, OnClickLeftFadeIn, true);
    }

    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.activeInHierarchy)
        {
            onPointProcess();            
            if (Time.realtimeSinceStartup - gap > 2.0f)
            {
                gap = Time.realtimeSinceStartup; 
            } 
        }

        if (leftState == 1)
        {
            // tempV3 moves the container 40 units per frame; from -339 the tenth step passes 24
            // and snaps there. The resting sprite is set on the parent UIButton rather than on
            // btn_arrow itself.
            LeftContainer1.transform.localPosition += tempV3;
            Vector3 a = LeftContainer1.transform.localPosition;
            if (a.x >= 24)
            {
                leftState = 0;
                before = 1;
                btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "隐藏";
                LeftContainer1.transform.localPosition = new Vector3(24, 0, 0);
            }
        }
        else if (leftState == 2)
        {
            // Subtracting the same step walks back over ten frames to -339.
            LeftContainer1.transform.localPosition -= tempV3;
            if (LeftContainer1.transform.localPosition.x <= -339)
            {
                leftState = 0;
                before = 2;
                btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-339, 0, 0);
            }
        }
    }


    /// <summary>
    /// 倒计时
    /// </summary>
    public void onPointProcess()
    {
        long curservertm = NetSocket.Connection.cur_server_tm / 1000;
        // Besides drawing the countdown, sets CopyEndPanel._isSingleBossTimeOut every frame: false
        // while _endTm is ahead of server time divided by 1000, true from then on.
        if (GUIManager.CopyGuidePanel._endTm > curservertm)
        {
            var mytime = (uint)GUIManager.CopyGuidePanel._endTm - (uint)curservertm;
            System.String ms = UIUtility.get_time(mytime, true, true);
            timeText.text = ms;
            GUIManager.CopyEndPanel._isSingleBossTimeOut = false;
        } else
        {
            GUIManager.CopyEndPanel._isSingleBossTimeOut = true;
        }
    }


    /// <summary>
    /// 设置BOSS的状态
    /// </summary>
    void _setBossState()
    {
        uint curmid = GUIManager.CopyGuidePanel._getCurMap();
        // The boss is the first entry of boss_int_list, or 0 when the list is empty.
        List<int> bosslist = GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
        uint curbossid = 0;
        if (bosslist.Count > 0)
        {
            curbossid = (uint)bosslist[0];
        }
        bossid = curbossid;
        BossName.text = SystemManager.database.GetLanguagePark("monName", bossid.ToString());
        BossBlood.text = "[dff6ff]" + BossName.text + "[-]" + SystemManager.database.GetLanguagePark("newpanel", "maxHealth");

        // If the stored respawn time is at or after the current server time, the boss is shown as
        // dead; a matching live controller found below overrides this.
        singleBoss_spawn data = GameDataManager.singleboss.GetBossData(bossid);
        long curservertm = NetSocket.Connection.cur_server_tm / 1000;
        if (data != null && data.respawntm >= curservertm)
        {
            BossBlood.text = "[dff6ff]" + BossName.text + "[-]  [ff0000]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "bossdie");
        }
        // For every controller whose mid matches, a dead one shows the death text and a live one
        // shows truncated percent health, so 750 of 1000 gives 75; the last match wins.
        Dictionary<uint, MonsterController>.Enumerator t1 = MonsterManager.Instance.MonsterControllers.GetEnumerator();
        while (t1.MoveNext())
        {
            float lifeP = 0;
            if (t1.Current.Value.mid == bossid)
            {
                if (t1.Current.Value.isDead())
                {
                    BossBlood.text = "[dff6ff]" + BossName.text + "[-]  [ff0000]" + SystemManager.database.GetLanguagePark("multiLvlInfo", "bossdie");
                }
                else
                {
                    lifeP = (t1.Current.Value.components.health.currenthp / ((float)t1.Current.Value.components.health.maxHp)) * 100;
                    BossBlood.text = "[dff6ff]" + BossName.text + "[-]" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "curHealth"), "[2c7400]" + ((int)lifeP).ToString() + "[-]");
                }
            }
        }
        // Releases the explicitly obtained enumerator once the scan ends.
        t1.Dispose();
    }


    /// <summary>
    /// 设置BOSS的掉落
    /// </summary>
    void _setBossDrop()
    {
        List<cfg_client_general_drop_itm> bossdropitems = GUIManager.CopyGuidePanel._getDropItem();
        // Slots are touched only when a non-empty drop list comes back.
        if (bossdropitems != null && bossdropitems.Count > 0)
        {
            SetBagItem(bossdropitems);

        }
    }

    public void SetBagItem(List<cfg_client_general_drop_itm> data)
    {
        // Grows the pool to data.Count: with 2 slots and 5 drops, 3 new slots are created under
        // ItemParent.
        if (bagitems.Count < data.Count)
        {
            for (int i = data.Count - bagitems.Count, k = 0; k < i; k++)
            {
                GuiBagItem _guiBagItem = GuiBagItemTools.instance.CreateGuiBagItem(ItemParent.transform);
                bagitems.Add(_guiBagItem);
            }
        } 
        else if (bagitems.Count > data.Count)
        {
            // With 5 slots and 3 drops, slots 3 and 4 are hidden rather than destroyed; empty data
            // hides every slot.
            for (int k = data.Count; k < bagitems.Count; k++)
            {
                bagitems[k].SetActive(false);
            }
        }

        // Shows the first data.Count slots and gives each one its drop's tpid in list order.
        for (int i=0; i < data.Count;i++)
        {
            bagitems[i].SetActive(true);
            bagitems[i].SetValue(data[i].tpid);
        }
        // Asks the parent UIGrid to reposition its children after slots were shown or hidden.
        ItemParent.GetComponent<UIGrid>().repositionNow = true;
    }


    /// <summary>
    /// Same pooling as the overload above, but reads tpid from each Variant as an int32.
    /// </summary>
    public void SetBagItem(List<Variant> data)
    {
        if (bagitems.Count < data.Count)
        {
            for (int i = data.Count - bagitems.Count, k = 0; k < i; k++)
            {
                GuiBagItem _guiBagItem = GuiBagItemTools.instance.CreateGuiBagItem(ItemParent.transform);
                bagitems.Add(_guiBagItem);
            }
        }
        else if (bagitems.Count > data.Count)
        {
            for (int k = data.Count; k < bagitems.Count; k++)
            {
                bagitems[k].SetActive(false);
            }
        }

        for (int i = 0; i < data.Count; i++)
        {
            bagitems[i].SetActive(true);
            bagitems[i].SetValue(data[i]["tpid"]._int32);
        }
        ItemParent.GetComponent<UIGrid>().repositionNow = true;
    }


    /// <summary>
    /// 设置奖励
    /// </summary>
    void SetAward()
    {
    }

    public double _startTm = 0;
    /// <summary>
    /// Per-frame step of the slide animation.
    /// </summary>
    Vector3 tempV3 = new Vector3(40, 0, 0);
    float gap;
    uint bossid = 0;
    public void _setModeD()
    {
        // Activates the panel object, fills the drops, schedules the slide, and sets the tip and
        // title from the selfboss_old language section.
        GUIManager.CopyGuidePanel.NewSingle.SetActive(true);
        SetAward();
        _setBossDrop();

        OnPlayerIn();

        bossMsg.text = SystemManager.database.GetLanguagePark("selfboss_old", "tip");
        titleLab.text = SystemManager.database.GetLanguagePark("selfboss_old", "titlename");
    }

    /// <summary>
    /// 前往击杀
    /// </summary>
    public void GotoKill()
    {
        // Sends autokillmon the current map and the x and y from the client config.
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
                if (data.monsters[i].mid == bossid)
                {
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
        // On confirmation only the level is left; this panel is not deactivated here.
        UIToolTipManager.Instance.ShowDialogTip(SystemManager.database.GetLanguagePark("newpanel", "quitSingleLvL"), delegate()
        {
            GameDataManager.levelData.OutLevel();
        }, null, true, string.Empty, string.Empty);

    }

    
}
