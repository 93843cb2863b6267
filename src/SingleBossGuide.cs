/*
 * Two NGUI panels guide the player through timed levels, and both are driven each frame from
 * Update. SingleBossGuide is set up by _setModeD. It shows a countdown to
 * GUIManager.CopyGuidePanel._endTm against server time and sets a 3/2/1 star score from elapsed
 * time and player HP. It also lists drop items in a reusable slot pool. TowerGuide is set up by
 * _scriptTowerOpen, which stores the end time and sets istower so the countdown starts, then fills
 * floor labels and reward items. Both slide a left panel in and out with a small state machine
 * advanced by a fixed step per frame.
 */
using Cross;
using System;
using System.Collections.Generic;
using UnityEngine;
using NetSocket.Request;

#region 单人boss
public class SingleBossGuide : MonoBehaviour
{
    public Transform ItemParent;
    public GameObject[] stars;
    /// <summary>
    /// Pool of reward slots reused by both SetBagItem overloads; it only grows, and surplus slots
    /// are hidden rather than destroyed.
    /// </summary>
    List<GuiBagItem> bagitems;
    public UILabel BossName;
    public UILabel BossBlood;
    public UILabel timeText;   
    
    /// <summary>
    /// Slide state of LeftContainer1: 0 idle, 1 moving right toward x 24, 2 moving left toward x
    /// -339.
    /// </summary>
    private int leftState = 0;
    public GameObject LeftContainer1;
    public UISprite btn_arrow;
    public UILabel bossMsg;
    public UILabel titleLab;
    public UILabel score;

    public GameObject TopContainer1;
    public GameObject TopContainer2;
    public UILabel[] lab_labels;

    /// <summary>
    /// Top banner state: 0 idle, 1 lowering TopContainer2 from y 90 to 0, 2 raising it back to 90
    /// and then swapping it for TopContainer1.
    /// </summary>
    int UpDownState = 0;

    private bool isPoint = false;
    /// <summary>
    /// Side the left panel last settled on: 1 at x 24, 2 at x -339; OnClickLeftFade uses it to
    /// choose the direction.
    /// </summary>
    private int before = 2;

    /// <summary>
    /// Server time in seconds when timing began; 0 means not captured yet, and OnEnable resets it
    /// so the next onPointProcess call records a fresh start.
    /// </summary>
    public double _startTm = 0;

    private float gap;
    /// <summary>
    /// Per-frame slide step of the left panel.
    /// </summary>
    private Vector3 tempV3 = new Vector3(40f, 0f, 0f);

    private int CurrentAwardType = -1;

    /// <summary>
    /// Starts at -1 so the first HandleStars call always differs from any computed star and paints
    /// the stars.
    /// </summary>
    private int starCnt = -1;
    /// <summary>
    /// Three star time limits in seconds; null makes HandleStars reload them, and _setModeD nulls
    /// it for each new level.
    /// </summary>
    private int[] starTms;

    private uint bossid;

    public SingleBossGuide()
    {
        this.bagitems = new List<GuiBagItem>();
    }

    private void Awake()
    {
        // Labels are filled only when exactly four are assigned.
        if (lab_labels.Length == 4)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("activity", "risk5");
            lab_labels[1].text = SystemManager.database.GetLanguagePark("activity", "risk4");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("activity", "risk3");
            lab_labels[3].text = SystemManager.database.GetLanguagePark("copyguidepanel", "alllabs0");
        }
    }

    private void OnEnable()
    {
        _startTm = 0;
    }

    public void OnClickLeftFadeOut()
    {
        // Exact float comparison: a click starts the slide only when the panel rests at -339, so
        // clicks during a slide are ignored; Update clamps the end position for this reason.
        if (LeftContainer1.transform.localPosition.x == -339f)
        {
            leftState = 1;
        }
    }

    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x == 24f)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
        if (before == 1)
            OnClickLeftFadeIn();
        else
            OnClickLeftFadeOut();
    }

    /// <summary>
    /// Opening sequence: at 2 s the top banner drops, at 4 s the left panel slides out to x 24, at
    /// 5 s the banner rises, and at 9 s the panel slides back.
    /// </summary>
    public void OnPlayerIn()
    {
        APP.Instance.timer.doOnce(4000, OnClickLeftFadeOut, true);
        APP.Instance.timer.doOnce(2000, OnClickTopDown, true);
        APP.Instance.timer.doOnce(5000, OnClickTopUp, true);
        APP.Instance.timer.doOnce(9000, OnClickLeftFadeIn, true);
    }

    /// <summary>
    /// Order per frame: countdown while active, then the two slide animations, then the star check,
    /// which needs _startTm set by onPointProcess.
    /// </summary>
    void Update()
    {
        if (this.gameObject.activeInHierarchy)
        {
            this.onPointProcess();

            if (Time.realtimeSinceStartup - gap > 2f)
            {
                gap = Time.realtimeSinceStartup;
            }
        }

        //左边界面效果（渐出渐入）
        if (leftState == 1)
        {
            LeftContainer1.transform.localPosition += tempV3;
            // From -339 in steps of 40, x passes 24 after 10 frames (reaching 61) and is then
            // clamped back to 24.
            if (LeftContainer1.transform.localPosition.x >= 24f)
            {
                leftState = 0;
                before = 1;
                btn_arrow.spriteName = "隐藏";
                btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "隐藏";
                // Snapping to exactly 24 lets OnClickLeftFadeIn's equality test match later.
                LeftContainer1.transform.localPosition = new Vector3(24f, 0f, 0f);
            }
        }
        else if (leftState == 2)
        {
            LeftContainer1.transform.localPosition -= tempV3;
            if (LeftContainer1.transform.localPosition.x <= -339f)
            {
                leftState = 0;
                before = 2;
                btn_arrow.spriteName = "消息";
                btn_arrow.transform.parent.GetComponent<UIButton>().normalSprite = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-339f, 0f, 0f);
            }
        }

        if (UpDownState == 1)
        {
            // From y 90 in steps of 12, y drops to -6 after 8 frames and is clamped to 0.
            TopContainer2.transform.localPosition += new Vector3(0f, -12f, 0f);
            if (TopContainer2.transform.localPosition.y <= 0f)
            {
                UpDownState = 0;
                TopContainer2.transform.localPosition = new Vector3(0f, 0f, 0f);
            }
        }
        else if (UpDownState == 2)
        {
            TopContainer2.transform.localPosition += new Vector3(0f, 12f, 0f);
            // From 0, eight steps of 12 reach 96; the container is not snapped, since
            // OnClickTopDown resets it to 90 before the next drop.
            if (TopContainer2.transform.localPosition.y >= 90f)
            {
                UpDownState = 0;
                TopContainer1.SetActive(true);
                TopContainer2.SetActive(false);
            }
        }

        this.HandleStars();
    }

    public void onPointProcess()
    {
        // Server time arrives in milliseconds and is reduced to whole seconds.
        long tm = NetSocket.Connection.cur_server_tm / 1000;

        if (GUIManager.CopyGuidePanel._endTm > tm)
        {
            // Remaining seconds, e.g. end 1000 and now 940 gives 60, are formatted by
            // UIUtility.get_time.
            string valueText = UIUtility.get_time((uint)GUIManager.CopyGuidePanel._endTm - (uint)tm);

            timeText.text = valueText;
            // CopyEndPanel reads this flag; it turns true once server time reaches or passes the
            // end time, and the label then keeps its last value.
            GUIManager.CopyEndPanel._isSingleBossTimeOut = false;
        }
        else
            GUIManager.CopyEndPanel._isSingleBossTimeOut = true;

        if (_startTm == 0)
            _startTm = tm;

    }

    /// <summary>
    /// The star value counts lost stars: 0 shows 3/3, 1 shows 2/3, 2 shows 1/3. With limits 60 and
    /// 120, 30 s elapsed gives 0. 90 s gives 1 at full HP, but 2 if HP is under half of max. 130 s
    /// gives 2 regardless of HP. starTms[2] is not read here, and the limits stay 0 when the level
    /// config lacks the data.
    /// </summary>
    private void HandleStars()
    {
        if (this.starTms == null)
        {
            this.InitStarData();
        }

        int star = 0;
        long tm = NetSocket.Connection.cur_server_tm / 1000;

        double cost = tm - this._startTm;

        if (cost > this.starTms[1])
        {
            star = 2;
        }
        else
        {
            if (cost > this.starTms[0])
            {
                // Integer comparison against half of max_hp; low HP past the first limit costs an
                // extra star.
                if (PlayerManager.characterInfo.hp < PlayerManager.characterInfo.max_hp / 2)
                {
                    star = 2;
                }
                else
                {
                    star = 1;
                }
            }
        }

        // SetStar runs only on a change, so its banner drop and three-second timer fire once per
        // star loss rather than every frame.
        if (this.starCnt != star)
        {
            this.SetStar(star);
            this.starCnt = star;
        }
    }

    private void InitStarData()
    {
        if (this.starTms == null)
        {
            this.starTms = new int[3];
        }
        // Star limits come from the level config of the current level's ltpid.
        cfg_level_lvl level = CfgDatabase.svrLevelConfig.get_level_data(GUIManager.CopyGuidePanel._curLvlData.ltpid);
        int index = level.slvl_diff == 1 ? 0 : 1;
        if (level.diff_lvl != null && level.diff_lvl.Count > index && level.diff_lvl.ValueList[index].score_awd_tm != null && level.diff_lvl.ValueList[index].score_awd_tm.Count >= 3)
        {
            // slvl_diff 1 reads the first difficulty entry and any other value reads the second.
            // The guard above checks that the selected entry exists and holds at least three
            // score_awd_tm items.
            this.starTms[0] = level.diff_lvl.ValueList[index].score_awd_tm[0].tm;
            this.starTms[1] = level.diff_lvl.ValueList[index].score_awd_tm[1].tm;
            this.starTms[2] = level.diff_lvl.ValueList[index].score_awd_tm[2].tm;
        }
    }

    //boss 状态
    void _setBossState()
    {
        uint issub = GUIManager.CopyGuidePanel._getCurMap();

        List<int> ll = GUIManager.CopyGuidePanel._curClientConf.boss_int_list;
        uint mid = 0;
        if (ll.Count > 0)
        {
            mid = (uint)ll[0];
        }
        bossid = mid;
        BossName.text = SystemManager.database.GetLanguagePark("monName", bossid.ToString());
        BossBlood.text = "[dff6ff]" + BossName.text + "[-]" + SystemManager.database.GetLanguagePark("newpanel", "maxHealth");
    }

    void _setBossDrop()
    {
        // An empty or null drop list leaves the existing slots as they are.
        List<cfg_client_general_drop_itm> data = GUIManager.CopyGuidePanel._getDropItem();

        if (data != null && data.Count > 0)
        {
            this.SetBagItem(data);
        }
    }

    /// <summary>
    /// Reuses the slot pool. With 5 slots and 3 drops, slots 3 and 4 are hidden and 0 to 2 are
    /// filled. With 7 drops, two slots are created first. repositionNow makes the UIGrid lay out
    /// the visible slots again.
    /// </summary>
    public void SetBagItem(List<cfg_client_general_drop_itm> data)
    {
        if (bagitems.Count < data.Count)
        {
            int missing = data.Count - bagitems.Count;
            for (int i = 0; i < missing; i++)
            {
                GuiBagItem bag = GuiBagItemTools.instance.CreateGuiBagItem(ItemParent.transform);
                bagitems.Add(bag);
            }
        }
        else if (bagitems.Count > data.Count)
        {
            for (int i = data.Count; i < bagitems.Count; i++)
            {
                bagitems[i].SetActive(false);
            }
        }
        for (int i = 0; i < data.Count; i++)
        {
            bagitems[i].SetActive(true);
            bagitems[i].SetValue(data[i].tpid);
        }
        ItemParent.GetComponent<UIGrid>().repositionNow = true;
    }

    /// <summary>
    /// Same pooling as the overload above, with the item id read from each Variant's "tpid" field.
    /// </summary>
    public void SetBagItem(List<Variant> data)
    {
        if (bagitems.Count < data.Count)
        {
            int missing = data.Count - bagitems.Count;
            for (int i = 0; i < missing; i++)
            {
                GuiBagItem bag = GuiBagItemTools.instance.CreateGuiBagItem(ItemParent.transform);
                bagitems.Add(bag);
            }
        }
        else if(bagitems.Count > data.Count)
        {
            int a= data.Count;
            for (int i = a; i < bagitems.Count; i++)
            {
                bagitems[i].SetActive(false);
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
    /// Stars turn grey from the left as they are lost. Losing one drops the top banner and
    /// schedules it to rise after 3 s, while star 0 only resets the sprites and score.
    /// </summary>
    private void SetStar(int star)
    {
        if(star == 0)
        {
            this.stars[0].GetComponent<UISprite>().spriteName = "星星常态";
            this.stars[1].GetComponent<UISprite>().spriteName = "星星常态";
            this.stars[2].GetComponent<UISprite>().spriteName = "星星常态";

            this.score.text = "(3/3)";
        }
        else if(star == 1)
        {
            this.stars[0].GetComponent<UISprite>().spriteName = "星星灰态";
            this.stars[1].GetComponent<UISprite>().spriteName = "星星常态";
            this.stars[2].GetComponent<UISprite>().spriteName = "星星常态";

            this.score.text = "(2/3)";

            this.OnClickTopDown();
            APP.Instance.timer.doOnce(3000, OnClickTopUp, true);
        }
        else if(star == 2)
        {
            this.stars[0].GetComponent<UISprite>().spriteName = "星星灰态";
            this.stars[1].GetComponent<UISprite>().spriteName = "星星灰态";
            this.stars[2].GetComponent<UISprite>().spriteName = "星星常态";

            this.score.text = "(1/3)";

            this.OnClickTopDown();
            APP.Instance.timer.doOnce(3000, OnClickTopUp, true);
        }
    }

    /// <summary>
    /// Entry point for a single-boss or activity-boss level: it shows the panel, clears star limits
    /// so they reload for this level, fills drops and starts the opening animation. isActivity only
    /// chooses which language keys fill the tip and title.
    /// </summary>
    public void _setModeD(bool isActivity = false)
    {
        GUIManager.CopyGuidePanel.SingleBoss.SetActive(true);
        this.starTms = null;
        this._setBossDrop();
        OnPlayerIn(); //界面打开效果
        if (isActivity)
        {
            bossMsg.text = SystemManager.database.GetLanguagePark("Activeboss", "tip");
            titleLab.text = SystemManager.database.GetLanguagePark("Activeboss", "guidetitle_1"); ;
        }
        else
        {
            bossMsg.text = SystemManager.database.GetLanguagePark("selfboss", "tip");
            titleLab.text = SystemManager.database.GetLanguagePark("selfboss", "titlename"); ;
        }


    }

    /// <summary>
    /// Sends the current map and the configured x and y coordinates to CopyGuidePanel.autokillmon.
    /// </summary>
    public void GotoKill()
    {
        uint issub = GUIManager.CopyGuidePanel._getCurMap();
        uint xx = (uint)GUIManager.CopyGuidePanel._curClientConf.x;
        uint yy = (uint)GUIManager.CopyGuidePanel._curClientConf.y;
        GUIManager.CopyGuidePanel.autokillmon(issub, xx, yy);
    }

    public void _onAddMon(s2c_monster_enter_zone data)
    {
        if (this.gameObject.activeInHierarchy == true)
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
    /// Swaps the collapsed header for the banner, places the banner at y 90 and lets Update lower
    /// it.
    /// </summary>
    public void OnClickTopDown()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        TopContainer1.SetActive(false);
        TopContainer2.SetActive(true);
        TopContainer2.transform.localPosition = new Vector3(0f, 90f, 0f);
        UpDownState = 1;
    }

    public void OnClickTopUp()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // Only sets the state; Update raises the banner and restores TopContainer1 when it reaches
        // y 90.
        UpDownState = 2;
    }

    public void OnClickExit()
    {
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        // OutLevel is passed as the dialog's callback, so leaving the level waits on the
        // confirmation tip.
        UIToolTipManager.Instance.ShowDialogTip(
            SystemManager.database.GetLanguagePark("newpanel", "quitSingleLvL"), () => 
            {
                GameDataManager.levelData.OutLevel();
            });
    }

}
#endregion

#region 浩劫宝塔
/// <summary>
/// Tower counterpart of the single-boss guide, with the left panel resting at -379 or -12 and
/// moving 40 per frame, about 10 frames per slide.
/// </summary>
public class TowerGuide : MonoBehaviour
{
    public UILabel ToptimeRemain;
    public UILabel LefttimeRemain;

    public UILabel curTarget;
    public UILabel curDays;
    public UILabel curFloor;
    public UILabel titleName;
    public UILabel curDesc;

    public Transform ItemParent;

    /// <summary>
    /// Set by _scriptTowerOpen; while false, Update skips the countdown.
    /// </summary>
    public bool istower = false;
    GuiBagItem[] bagitems;

    public UILabel leftcnt;

    public GameObject LeftContainer1;
    public UISprite btn_arrow;
    public UILabel[] alllabs;

    private int leftState = 0;
    private int before = 2;
    private float gap;

    private NetSocket.Request.s2c_enter_lvl_res _towerInfo;
    /// <summary>
    /// Tower end time in server seconds, copied from the enter-level response.
    /// </summary>
    private double _endTm;

    public double _startTm;

    public TowerGuide()
    {

    }

    private void Awake()
    {
        for(int i = 0; i < alllabs.Length;i++)
        {
            // Label i gets the text for key "towerlabs" followed by i, so the array order must
            // match those keys.
            this.alllabs[i].text = SystemManager.database.GetLanguagePark("copyguidepanel", "towerlabs" + i);
        }
    }

    public void OnClickLeftFadeOut()
    {
        if (LeftContainer1.transform.localPosition.x == -379f)
        {
            leftState = 1;
        }
    }

    public void OnClickLeftFadeIn()
    {
        if (LeftContainer1.transform.localPosition.x == -12f)
        {
            leftState = 2;
        }
    }

    public void OnClickLeftFade()
    {
        if (before == 1)
            OnClickLeftFadeIn();
        else
            OnClickLeftFadeOut();
    }

    void Update()
    {
        if (this.istower)
        {
            onTowerProcess();

            if (Time.realtimeSinceStartup - gap > 2f)
            {
                gap = Time.realtimeSinceStartup;
            }
        }

        //左边界面效果（渐出渐入）
        if (leftState == 1)
        {
            LeftContainer1.transform.localPosition += new Vector3(40f, 0f, 0f);
            if (LeftContainer1.transform.localPosition.x >= -12f)
            {
                leftState = 0;
                before = 1;
                btn_arrow.spriteName = "隐藏";
                // Unlike the single-boss panel, only the arrow sprite changes here; the button's
                // normal sprite is left as is.
                LeftContainer1.transform.localPosition = new Vector3(-12f, 0f, 0f);
            }
        }
        else if (leftState == 2)
        {
            LeftContainer1.transform.localPosition += new Vector3(-40f, 0f, 0f);
            if (LeftContainer1.transform.localPosition.x <= -379f)
            {
                leftState = 0;
                before = 2;
                btn_arrow.spriteName = "消息";
                LeftContainer1.transform.localPosition = new Vector3(-379f, 0f, 0f);
            }
        }
    }

    /// <summary>
    /// Opening sequence: the panel slides out at 2 s and back at 5 s.
    /// </summary>
    public void OnPlayerIn()
    {
        APP.Instance.timer.doOnce(2000, OnStarLeftFadeOut, true);
        APP.Instance.timer.doOnce(5000, OnClickLeftFadeIn, true);
    }

    public void OnStarLeftFadeOut()
    {
        if (LeftContainer1.transform.localPosition.x == -379f)
        {
            leftState = 1;
        }
    }

    /// <summary>
    /// data is read at once, so it must be non-null despite its default. When info is null, only
    /// the countdown is armed; labels, rewards and the opening animation are skipped.
    /// </summary>
    public void _scriptTowerOpen(NetSocket.Request.s2c_enter_lvl_res data = null, Variant info = null)
    {
        this._endTm = data.end_tm;
        this.istower = true;
        this._towerInfo = data;

        Variant params0 = info;
        if (params0 == null)
        {
            params0 = info;
        }

        if (params0 != null)
        {
            string path = SystemManager.database.GetLanguagePark("multiLvlInfo", "floor");
            TowerInfo d = new TowerInfo();
            // The floor label is the "floor" format text applied to the index string.
            d.index = DebugTrace.Printf(path, new string[] { params0["index"]._str });
            d.chapter = _setchapter(params0["chapter"]._int32);
            // Description key is "tips_" plus chapter and index joined by underscores, e.g.
            // chapter 2, index 5 gives tips_2_5.
            d.desc = UIUtility.GetHtmlText("tower", "tips_" + params0["chapter"]._str + "_" + params0["index"]._str);
            d.name = SystemManager.database.GetLanguagePark("levelName", params0["tpid"]._str);

            this._setCurData(d);


            // Reward list for this level's ltpid and difficulty from the enter-level response.
            List<Variant> values = GameDataManager.levelData.GetItems((int)data.ltpid, (int)data.diff_lvl)._arr;
            if (this.ItemParent.transform.childCount > 0)
            {
                // Old slots are destroyed before new ones are made; Unity defers Destroy to the
                // end of the frame, so childCount stays stable during the loop.
                for (int i = 0; i < ItemParent.childCount; i++)
                {
                    GameObject.Destroy(ItemParent.GetChild(i).gameObject);
                }
            }
            bagitems = GuiBagItemTools.instance.CreateGuiBagItems(ItemParent.transform, 2, 140);
            this._setTowerAwdList(values);

            this._setTarget(SystemManager.database.GetLanguagePark("ui_text", "mdlg_scripttower_9"));
            OnPlayerIn(); //界面打开效果
        }
    }

    private string _setchapter(int chapter)
    {
        return SystemManager.database.GetLanguagePark("cloak", "need_town_lvl_" + chapter);
    }

    private void _setCurData(TowerInfo data)
    {
        if (data != null)
        {
            this._setcurDays(data.chapter);
            this._setcurFloor(data.index);
            this._setcurDesc(data.desc);
            this._setTitleName(data.name);
        }
    }

    private void _setTitleName(string txt)
    {
        if (this.titleName != null)
        {
            this.titleName.text = txt;
        }
    }

    private void _setTarget(string txt)
    {
        if (this.curTarget != null)
        {
            this.curTarget.text = txt;
        }
    }

    private void _setcurDays(string txt)
    {
        if (this.curDays != null)
        {
            this.curDays.text = txt;
        }
    }

    private void _setcurFloor(string txt)
    {
        if (this.curFloor != null)
        {
            this.curFloor.text = txt;
        }
    }

    private void _setcurDesc(string txt)
    {
        if (this.curDesc != null)
        {
            this.curDesc.text = txt;
        }
    }

    /// <summary>
    /// bagitems must hold at least data.Count slots; only the first data.Count slots are shown and
    /// filled.
    /// </summary>
    private void _setTowerAwdList(List<Variant> data)
    {
        for (int i = 0; i < data.Count; i++)
        {
            bagitems[i].SetActive(true);
            bagitems[i].SetValue(data[i]["tpid"]._int32);
        }
    }

    public void SetKillCnt(string txt)
    {
        if (this.leftcnt != null)
        {
            this.leftcnt.text = txt;
        }
    }

    public void onTowerProcess()
    {
        long tm = NetSocket.Connection.cur_server_tm / 1000;

        // Once server time reaches _endTm the labels stop updating and keep their last text.
        if (this._endTm > tm)
        {
            string valueText = UIUtility.get_time((uint)this._endTm - (uint)tm);

            this.ToptimeRemain.text = valueText;
            this.LefttimeRemain.text = valueText;
        }
    }
}
/// <summary>
/// Display strings built in _scriptTowerOpen and copied to labels by _setCurData.
/// </summary>
class TowerInfo
{

    public string index;

    public string chapter;

    public string desc;

    public string name;
}
#endregion
