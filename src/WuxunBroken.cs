/*
 * Drives the panel for breaking past the nobility cap, which has three sub-pages (upgrade, skill,
 * preview) chosen by toggles and redrawn by RefreshData according to curPageIndex. GetTaitanModels
 * must run first: it loads per-stage skill/model rows into TaitanDatas and groups the break rows
 * into fives in TaitanFiveDatas, one group per break stage. SetCondition then combines that config
 * with the player's break level and per-type exp through getSelfBallAtt, and SetFiveBallsPrefab
 * draws five attribute balls. It also decides whether the next action is levelling a ball or
 * breaking through, storing canUplvl and canUpGrede. The click handlers and CheckRed read those
 * flags, and needTpid carries the last shown cost item to the shop button.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Cross;
using XLua;

public class WuxunBroken : MonoBehaviour
{
    public UITexture brightBg;
    public GameObject BrokenPreview;

    public GameObject BrokenSkill;
    public GameObject BrokenupGrade;
    public UIToggle Preview;

    public UIToggle Skill;

    public UIToggle upGrade;

    public GameObject noTaitan;
    public GameObject hasTaian;

    public TaitanSkillPage TaitanSkill;

    public Transform PreviewList;

    public GameObject[] BrightAttBG;

    public GameObject[] AttEff;

    public GameObject[] SelectEff;

    public UILabel[] AttLab;

    public UILabel UplvlNeedItem;

    public UILabel UplvlNeedItemCount;

    public UILabel UplvlNeedGold;

    public UILabel UplvlNeedRate;
    public UILabel UpLvlNeedLvlLab;

    public UILabel UpGradeNeedPt;
    public UILabel UpGradeNeedItem;
    public UILabel UpGradeNeedSoul;
    public UILabel UpGradeNeedLvlLab;

    public GameObject UpLvlGreyBtn;
    public GameObject UpGradeGreyBtn;

    public GameObject UpGradeObj;
    public GameObject GradeMaxObj;
    public GameObject UpLvlObj;
    public Transform AttParent;
    private int curPageIndex = 0;

    private List<Nobdata> _nobilityData = new List<Nobdata>();

    public UILabel NoBreakTaianleft;
    public UILabel NoBreakTaianRight1;
    public UILabel NoBreakTaianRight2;
    public UILabel FirstCanBreaklabl;
    public UILabel lvlname;
    public UILabel[] lab_labels;

    private bool _firstInitTaitanData = true;

    List<msg_nob_break> self_nob_break = null;
    int curselectTp = 0;
    bool canUplvl = false;
    bool canUpGrede = false;
    uint needTpid = 0;

    public bool needShowModel = false;
    bool firstCheck = true;
    public void Awake()
    {
        // Collected once here, so preview items added under PreviewList later are not seen by
        // InitTaitanPage or SetTaitanPage.
        PreviewItems = PreviewList.GetComponentsInChildren<PreviewItem>();
        NoBreakTaianleft.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_3");
        NoBreakTaianRight1.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_1");
        NoBreakTaianRight2.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_2");
        GradeMaxObj.GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("nobility_break", "lvlmax");
        FirstCanBreaklabl.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_4");
        // The four fixed captions are written only when exactly four labels are wired; any other
        // count leaves them untouched.
        if (lab_labels.Length == 4)
        {
            lab_labels[0].text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab14");
            lab_labels[1].text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab15");
            lab_labels[2].text = SystemManager.database.GetLanguagePark("copmappanel", "copmappanellab16");
            lab_labels[3].text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab7");
        }
        UpGradeObj.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab16");
        UpGradeObj.transform.GetChild(2).GetComponent<UILabel>().text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab13");
    }

    public void ChangeBottomLeftTog()
    {
        // Only the toggle turning on in group 156 is handled; the matching turn-off event of the
        // previous toggle fails the value test, so RefreshData runs once per switch.
        if (UIToggle.current.value && UIToggle.current.group == 156)
        {
            if (UIToggle.current.name == "UpGradeBtn")
            {
                BrokenupGrade.SetActive(true);
                BrokenSkill.SetActive(false);
                BrokenPreview.SetActive(false);
                curPageIndex = 0;
            }
            else if (UIToggle.current.name == "SkillBtn")
            {
                BrokenupGrade.SetActive(false);
                BrokenSkill.SetActive(true);
                BrokenPreview.SetActive(false);
                curPageIndex = 1;
            }
            else if (UIToggle.current.name == "PreviewBtn")
            {
                BrokenSkill.SetActive(false);
                BrokenupGrade.SetActive(false);
                BrokenPreview.SetActive(true);
                curPageIndex = 2;
            }
            RefreshData();
        }
    }

    public void RefreshData()
    {
        SetRoleName();
       

        // 0 = upgrade page, 1 = skill page, 2 = preview page, matching the values set in
        // ChangeBottomLeftTog.
        if (curPageIndex == 0)
        {
            CheckLvlUpTo();
            SetCondition();
            SetName();
        }
        else if (curPageIndex == 1)
        {
            SetCurSkill();
            SetName();
        }
        else if (curPageIndex == 2)
        {
            InitTaitanPage();
            SetTaitanPage(TaitanDatas);
        }
    }

    void CheckLvlUpTo()
    {
        // Both thresholds must hold, e.g. level 100 with noblv 39 still shows the noTaitan view.
        bool result = PlayerManager.characterInfo.level >= 100 && PlayerManager.characterInfo.noblv >= 40;
        if (!result)
        {
            noTaitan.SetActive(true);
            hasTaian.SetActive(false);
        }
        else
        {
            noTaitan.SetActive(false);
            hasTaian.SetActive(true);
        }
    }

    public void RefreshPage()
    {
        RefreshData();
    }

    void SetName()
    {
        string color = "";
        string name = "";
        // Integer division turns noblv into a tier count: noblv 40 with break level 0 gives 8 + 0
        // = 8, so the fixed level 41 name is shown; break level 1 gives 9, so the colour uses 40 +
        // 5 - 1 = 44 and the name uses level 45.
        if (PlayerManager.characterInfo.noblv / 5 + GameDataManager.playerFunData.Nobility_break_lvl <= 8)
        {
            color = CfgDatabase.clientGeneralConfig.getNobilityColor((int)PlayerManager.characterInfo.camp, 41);
            name = UIUtility.GetWuXunNameByLvl(41, PlayerManager.characterInfo.camp);
        }
        else
        {
            color = CfgDatabase.clientGeneralConfig.getNobilityColor((int)PlayerManager.characterInfo.camp, (int)(PlayerManager.characterInfo.noblv + GameDataManager.playerFunData.Nobility_break_lvl * 5 - 1));
            name = UIUtility.GetWuXunNameByLvl((int)(PlayerManager.characterInfo.noblv + GameDataManager.playerFunData.Nobility_break_lvl * 5), PlayerManager.characterInfo.camp);
        }
        GUIManager.WuxunPanel.lvlname.text = color + name;
        return;
    }

    void refreshmodel()
    {
        // Only acts while the panel and its TaitanBroken object are both visible.
        if (GUIManager.WuxunPanel.IsShow() == true && GUIManager.WuxunPanel.TaitanBroken.activeSelf == true)
        {
            // With no break yet the first stage's model is previewed, and only when it has an
            // avatar; otherwise the model for the current stage sits at index break level - 1.
            if (GameDataManager.playerFunData.Nobility_break_lvl == 0)
            {
                if (TaitanDatas != null && TaitanDatas.Count > 0 && TaitanDatas[0].avatarid != 0)
                    GUIManager.WuxunPanel.AddModeToPanel(TaitanDatas[0].avatarid);
            }
            else
            {
                GUIManager.WuxunPanel.AddModeToPanel(TaitanDatas[(int)GameDataManager.playerFunData.Nobility_break_lvl - 1].avatarid);
            }
        }
    }

    public void SetCondition()
    {
        // Both grey buttons start on, so an early return on missing or mismatched config leaves
        // both actions shown as unavailable.
        UpLvlGreyBtn.SetActive(true);
        UpGradeGreyBtn.SetActive(true);
        // One five-row group is expected per stage entry; differing counts mean the config loaded
        // by GetTaitanModels does not line up.
        if (TaitanFiveDatas == null || TaitanDatas == null || TaitanFiveDatas.Count <= 0 || TaitanFiveDatas.Count != TaitanDatas.Count) return;
        self_nob_break = GameDataManager.playerFunData.Nobility_break;
        int selflvl = (int)GameDataManager.playerFunData.Nobility_break_lvl;
        BreakShowData showdata = getSelfBallAtt(self_nob_break, selflvl);
        SetFiveBallsPrefab(showdata, showdata.isMax);
    }

    /// <summary>
    /// Builds the display data for the current stage. If selflvl is past the last group, the last
    /// group is shown and isMax is set. Otherwise the group at index selflvl is used. nextData
    /// holds the break-through cost and level gates, read from the first row of group selflvl.
    /// </summary>
    private BreakShowData getSelfBallAtt(List<msg_nob_break> info,int selflvl)
    {
        BreakShowData result = new BreakShowData();
        List<nob_break_ball> infoList = new List<nob_break_ball>();
        List<cfg_general_nobility_break> chooseList = new List<cfg_general_nobility_break>();
        bool isAllMax = false;
        // E.g. with 3 groups, break level 3 shows group 2 as fully maxed.
        if (selflvl >= TaitanFiveDatas.Count)
        {
            chooseList = TaitanFiveDatas[TaitanFiveDatas.Count - 1];
            isAllMax = true;
        }
        else
        {
            for (int i = 0; i < TaitanFiveDatas.Count; i++)
            {
                if (i == selflvl)
                {
                    chooseList = TaitanFiveDatas[i];
                    break;
                }
            }
        }
        result.isMax = isAllMax;
        result.nextData = null;
        // True exactly when selflvl indexes an existing group, so nextData stays null once maxed
        // and CanUpGrade then returns false.
        if (TaitanFiveDatas.Count >= selflvl + 1)
        {
            cfg_general_nobility_break nextBreakLvl = TaitanFiveDatas[selflvl][0];
            nob_break_ball nextBall = new nob_break_ball();
            if (nextBreakLvl.break_cost.Count > 0)
            {
                nextBall.break_cost_nobpt = nextBreakLvl.break_cost[0].nobpt;
                nextBall.break_cost_item = nextBreakLvl.break_cost[0].itm[0].id;
                nextBall.break_cost_item_cnt = nextBreakLvl.break_cost[0].itm[0].cnt;
            }
            if (nextBreakLvl.attchk.Count > 0)
            {
                int count = nextBreakLvl.attchk.Count;
                for (int j = 0; j < count; j++)
                {
                    // attchk entries are matched by name; only "noblv" and "level" minimums are
                    // kept, and any other check names are ignored.
                    if (nextBreakLvl.attchk[j].name == "noblv")
                    {
                        nextBall.noblv = nextBreakLvl.attchk[j].min;
                    }
                    else if (nextBreakLvl.attchk[j].name == "level")
                    {
                        nextBall.level = nextBreakLvl.attchk[j].min;
                    }
                }
            }
            result.nextData = nextBall;
        }
        for (int i = 0; i < chooseList.Count; i++)
        {
            cfg_general_nobility_break temp = chooseList[i];
            if (temp != null)
            {
                nob_break_ball ball = new nob_break_ball();
                ball.id = temp.id;
                ball.exp_add = temp.exp_add;
                if (temp.att.Count > 0)
                {
                    ball.attStr = SystemManager.database.GetLanguagePark("att_mod_name", temp.att[0].ToVariant().StrKeys[0]);
                    ball.eachAttValue = temp.att[0].ToVariant()._arr[0]._int32;
                }

                ball.lvl = (uint)temp.lvl;
                ball.rate = temp.rate;
                ball.nobtp = (uint)temp.nobtp;
                ball.att_all_val = temp.att_all_val;
                ball.exp_max = temp.exp_max;
                if (temp.cost.Count > 0)
                {
                    ball.cost_gold = temp.cost[0].gold;
                    ball.cost_item = temp.cost[0].itm.data[0].id;
                    ball.cost_item_cnt = temp.cost[0].itm.data[0].cnt;
                }
                // The player's exp is matched by nobtp; a type with no server entry keeps exp 0.
                for (int j = 0; j < info.Count; j++)
                {
                    if (info[j].nobtp == ball.nobtp)
                    {
                        ball.exp = info[j].exp;
                        break;
                    }
                }

                if (ball.exp >= 0)
                {
                    if (isAllMax)
                        ball.needShowAttValue = ball.att_all_val;
                    else
                    ball.needShowAttValue = ball.att_all_val- (ball.exp_max / ball.exp_add * ball.eachAttValue) + (int)(ball.exp  / ball.exp_add) * ball.eachAttValue;
                }
                if(temp.attchk.Count>0)
                {
                    int count = temp.attchk.Count;
                    for (int j = 0; j < count; j++)
                    {
                        if (temp.attchk[j].name== "noblv")
                        {
                            ball.noblv =temp.attchk[j].min;
                        }
                        else if(temp.attchk[j].name == "level")
                        {
                            ball.level = temp.attchk[j].min;
                        }
                    }
                }
                infoList.Add(ball);
            }
            result.curBalls = infoList;
        }
        return result;
    }

    private void SetFiveBallsPrefab(BreakShowData data, bool isMax)
    {
        int index = 0;
        List<nob_break_ball> balls= data.curBalls;
        if (balls == null && balls.Count != 5) return;

        // The returned count of full balls is used as the index of the next ball to level, so
        // balls are expected to fill in order: balls 0 and 1 full gives index 2, and all five full
        // gives 5.
        index = SetFiveBalldesAndGetIndex(data.curBalls, isMax);
        curselectTp = index;

        // Five full balls means no ball is left to level, so the break-through view replaces the
        // level-up view.
        bool upGradeShow = index >=5 ? true : false;
        UpGradeObj.SetActive(false);
        UpLvlObj.SetActive(false);
        // The max label is the default; each branch that offers an action hides it again.
        GradeMaxObj.SetActive(true);
        FirstCanBreaklabl.text = string.Empty;
        if (upGradeShow)
        {
            if (GameDataManager.playerFunData.Nobility_break_lvl == 0)
            {
                FirstCanBreaklabl.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_4");
            }
            canUpGrede = CanUpGrade(data.nextData);
            UpGradeGreyBtn.SetActive(!canUpGrede);
            GradeMaxObj.SetActive(false);
            setBtnState(upGradeShow);
        }
        else
        {
            if (GameDataManager.playerFunData.Nobility_break_lvl == 0)
            {
                FirstCanBreaklabl.text = SystemManager.database.GetLanguagePark("nobility_break", "jiesuo_3");
            }
            if (isMax == false)
            {
                // Both arguments are the same list entry, so its own cost and its own level gate
                // are checked.
                canUplvl = CanUplvl(balls[curselectTp], data.curBalls[curselectTp]);
                UpLvlGreyBtn.SetActive(!canUplvl);
                GradeMaxObj.SetActive(false);
                setBtnState(upGradeShow);
                setSelectEff(curselectTp,true);
            }
            else
            {
                // When fully maxed, the selection highlight is cleared and the max label stays
                // shown.
                setSelectEff(curselectTp, false);
            }
        }
    }

    /// <summary>
    /// The break-through and level-up blocks are mutually exclusive.
    /// </summary>
    void setBtnState(bool upGrade)
    {
        UpGradeObj.gameObject.SetActive(upGrade);
        UpLvlObj.gameObject.SetActive(!upGrade);
    }

    /// <summary>
    /// Requires enough gold, enough of the cost item and a player level at or above the ball's
    /// "level" gate; the cost labels are refreshed even when the check fails.
    /// </summary>
    bool CanUplvl(nob_break_ball curData,nob_break_ball nextData)
    {
        bool result = false;
        if(curData!=null)
        {
            int needGold = curData.cost_gold;
            int needItem = curData.cost_item;
            int needCount = curData.cost_item_cnt;
            int hasCnt= PlayerManager.bagPacks.GetItemCount(needItem);
            int rate = curData.rate;
            result = PlayerManager.characterInfo.gold >= needGold && hasCnt >= needCount && PlayerManager.characterInfo.level >= nextData.level;
            SetUplvl(needItem, needCount, hasCnt, needGold, rate, nextData.level);
        }
        return result;
    }

    /// <summary>
    /// Requires enough nobility points, enough break item and the "level" gate from the next stage;
    /// returns false with labels untouched when nextData is null.
    /// </summary>
    bool CanUpGrade(nob_break_ball nextData)
    {
        bool result = false;
        if (nextData != null)
        {
            int needPt = nextData.break_cost_nobpt;
            int needItem = nextData.break_cost_item;
            int hasPt = (int)PlayerManager.characterInfo.nobpt;
            int hasItem = PlayerManager.bagPacks.GetItemCount(nextData.break_cost_item);
            int needItemCnt = nextData.break_cost_item_cnt;
            int maxLvl = nextData.level;
            // The level check compares against nextData.level, the same requirement that is
            // displayed below.
            result = hasPt >= needPt && hasItem >= needItemCnt && PlayerManager.characterInfo.level >= maxLvl;
            SetGradept(needPt, needItem, hasPt, hasItem, needItemCnt, nextData.level);
        }
        return result;
    }

    /// <summary>
    /// Each "have/need" pair is coloured red when short and green otherwise. needTpid is
    /// overwritten here, so the shop button buys whichever item was shown last.
    /// </summary>
    private void SetGradept(int pt,int item, int selfPt,int selfitem,int itemcnt,int needlvl)
    {
        string ptColor = selfPt < pt ? "[ff0000]" : "[2c7400]";
        string itemColor = selfitem < itemcnt ? "[ff0000]" : "[2c7400]";
        needTpid = (uint)item;
        UpGradeNeedPt.text = SystemManager.database.GetLanguagePark("wuxunpanel", "wuxunlab4");
        UpGradeNeedPt.transform.GetChild(0).GetComponent<UILabel>().text = ptColor + selfPt + "/" + pt;
        UpGradeNeedSoul.text = itemColor + selfitem + "/" + itemcnt;
        UpGradeNeedItem.text = SystemManager.database.GetLanguagePark("itemname", item.ToString());
        if (PlayerManager.characterInfo.level < needlvl)
        {
            // The level requirement line appears only while the player is below it.
            UpGradeNeedLvlLab.text = "[ff0000]" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("singlelvl", "levelstr"), new string[]{needlvl.ToString()});
        }
        else
        {
            UpGradeNeedLvlLab.text = string.Empty;
        }
    }

    private void SetUplvl( int tpid, int cnt, int hasCount,int gold, int rate,int needlvl)
    {
        needTpid = (uint)tpid;
        UplvlNeedItem.text = SystemManager.database.GetLanguagePark("itemname", tpid.ToString());

        string itemColor = hasCount < cnt ? "[ff0000]" : "[2c7400]";
        string goldColor = PlayerManager.characterInfo.gold < gold ? "[ff0000]" : "[2c7400]";
        UplvlNeedItemCount.text = itemColor + hasCount + "/" + cnt;
        UplvlNeedGold.text = goldColor + PlayerManager.characterInfo.gold + "/" + gold;
        // The rate is always coloured red, whatever its value.
        UplvlNeedRate.text =  "[ff0000]" + rate + "%";
        if (PlayerManager.characterInfo.level< needlvl)
        {
            UpLvlNeedLvlLab.text = "[ff0000]" + DebugTrace.Printf(SystemManager.database.GetLanguagePark("singlelvl", "levelstr"), new string[] { needlvl.ToString()});
        }
        else
        {
            UpLvlNeedLvlLab.text = string.Empty;
        }
    }

    private int SetFiveBalldesAndGetIndex(List<nob_break_ball> balls,bool max)
    {
        int curIndex = 0;
        int curExpCount = 0;
        for (int i = 0; i < balls.Count; i++)
        {
            // A ball counts as full once exp reaches exp_max, which lights its effect outside the
            // max state.
            bool needhighlight = balls[i].exp >= balls[i].exp_max;
            bool haseExp = balls[i].exp  != 0;
            if (haseExp) curExpCount++;
            if (max)
            {
                // In the max state every icon and effect is lit regardless of exp.
                setFiveIcon(i, true);
                setFiveIconEfff(i,true);
            }
            else
            {
                setFiveIcon(i, haseExp);
                setFiveIconEfff(i, needhighlight);
            }
            if (needhighlight)
            {
                curIndex++;
            }
            setFiveLable(i, balls[i].attStr + balls[i].needShowAttValue + "/" + balls[i].att_all_val);
        }
        if (max)
        {
            setBg(curExpCount <= 0 ? true : false);
        }
        else
        {
            setBg(curExpCount > 0 ? true : false);
        }
        return curIndex;
    }

    void setBg(bool show)
    {

    }

    /// <summary>
    /// Index guards below let the prefab wire fewer than five slots without throwing.
    /// </summary>
    void setFiveLable(int index, string lab)
    {
        if (index <= AttLab.Length - 1)
        {
            AttLab[index].text = lab;
        }
    }

    void setFiveIcon(int index,bool isshow)
    {
        if (index <= BrightAttBG.Length - 1)
        {
            BrightAttBG[index].gameObject.SetActive(isshow);
        }
    }

    void setFiveIconEfff(int index, bool isshow)
    {
        if (index <= AttEff.Length   - 1)
        {
            AttEff[index].gameObject.SetActive(isshow);
        }
    }

    /// <summary>
    /// Lights at most one selection effect and turns all others off; an index past the array leaves
    /// every effect unchanged.
    /// </summary>
    void setSelectEff(int index, bool isshow)
    {
        if(index <= SelectEff.Length-1)
        {
            for (int i = 0; i < SelectEff.Length; i++)
            {
                if(index == i)
                {
                    SelectEff[i].gameObject.SetActive(isshow);
                }
                else
                {
                    SelectEff[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void OnClickAddUplvlItem()
    {
        TempShop buydata = new TempShop();
        buydata.buyType = "shop";
        buydata.npcid = 0;
        buydata.usegold = false;
        buydata.gift_cid = -1;
        buydata.cnt = 1;
        buydata.buydata = null;
        buydata.tpid = needTpid;
        buydata.mktp = 1;
        // After a purchase the cost view is rebuilt through the panel's DelayAction so the new
        // item count is reflected.
        buydata.buyCallback = () => {
            GUIManager.WuxunPanel.DelayAction(4, () => {
                SetCondition();
            });
        };
        UIToolTipManager.Instance.ShowShopSecondPad(true, buydata);
        // The 3D model is hidden while the shop pad is open; needShowModel is public so other code
        // can see that it should be restored.
        GUIManager.WuxunPanel.modelParent.gameObject.SetActive(false);
        needShowModel = true;
    }

    public void OnClickUplvl()
    {
        if (canUplvl)
        { 
            // The ball position is sent one-based, e.g. selected index 2 sends 3.
            GameDataManager.playerFunData.GetCurNobilityInfo(2, curselectTp+1);
        }
    }

    public void OnClickBroken()
    {

        if(canUpGrede)
        {
            GameDataManager.playerFunData.GetCurNobilityInfo(3, 0);
        }
    }

    public void OnClickWanaUpGrade()
    {
        upGrade.Set(true);
        Skill.Set(false);
        Preview.Set(false);
    }
    
    public void SetCurSkill()
    {
        Variant curSkills = new Variant();

        int skilllvl = (int)PlayerManager.characterInfo.noblv + (int)GameDataManager.playerFunData.Nobility_break_lvl;
        // E.g. noblv 40 with break level 0 gives 40, so the stage 1 preview (flag true) is
        // requested; break level 1 gives 41 and requests the player's actual stage.
        if(skilllvl< 41)
        {
            curSkills = CfgDatabase.svrGeneralConfig.Get_BrokenNob_info(1, (uint)PlayerManager.characterInfo.carr,true);
        }
        else
        {
            curSkills = CfgDatabase.svrGeneralConfig.Get_BrokenNob_info(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr,false);
        }
        TaitanSkill.SetSkills(curSkills);
    }

    /// <summary>
    /// Keyed 0..n-1 in config list order; index k is the model/skill entry for break stage k + 1.
    /// </summary>
    private Dictionary<int, cfg_general_nobility_skill> TaitanDatas;
    /// <summary>
    /// Keyed by stage index; each value holds that stage's five ball rows.
    /// </summary>
    private Dictionary<int, List<cfg_general_nobility_break>> TaitanFiveDatas;
    PreviewItem[] PreviewItems;
    /// <summary>
    /// Rebuilds both lookup tables for a career. If the skill list is null, TaitanDatas is left
    /// empty and TaitanFiveDatas keeps its previous value.
    /// </summary>
    public void GetTaitanModels(uint carr)
    {
        TaitanDatas = new Dictionary<int, cfg_general_nobility_skill>();
        List<cfg_general_nobility_skill> taitanskilllist = CfgDatabase.svrGeneralConfig.GetBrokenNobilitySkillListByCarr(carr);
        if (taitanskilllist == null) 
            return;

        int i= 0 ;
        for (i = 0; i < taitanskilllist.Count; i++)
        {
            TaitanDatas.Add(i, taitanskilllist[i]);
        }

        TaitanFiveDatas = new Dictionary<int, List<cfg_general_nobility_break>>();
        cfg_general_nobility_break_dict allTaitanFiveDatas = CfgDatabase.svrGeneralConfig.GetBrokenNobilityBreak();
        // Only whole groups are made: 12 rows give 12 / 5 = 2 groups covering rows 0-9, and rows
        // 10-11 are not used.
        for(int j=0;j< allTaitanFiveDatas.Count/5;j++)
        {
            List<cfg_general_nobility_break> modeFiveDatas = new List<cfg_general_nobility_break>();
            for(int k=0;k<5;k++)
            {
                int index = j * 5 + k;
                if(allTaitanFiveDatas.Count > index)
                {
                    modeFiveDatas.Add(allTaitanFiveDatas.ValueList[index]);
                }
                
            }
            TaitanFiveDatas.Add(j, modeFiveDatas);
        }
    }

   

    public void InitTaitanPage()
    {
        // Runs once per component; preview items beyond the number of stages are hidden for good.
        if (_firstInitTaitanData)
        {
            if (TaitanDatas != null)
            {
                for (int i = 0; i < PreviewItems.Length; i++)
                {
                    if (i >= TaitanDatas.Count)
                    {
                        PreviewItems[i].gameObject.SetActive(false);
                    }
                }
            }
            _firstInitTaitanData = false;
        }
       
    }

    

    private void SetTaitanPage(Dictionary<int, cfg_general_nobility_skill> data)
    {
        for (int i = 0; i < TaitanDatas.Count; i++)
        {
            
            // Each preview item gets its stage entry, its position, the player's current break
            // level and the break level that entry needs.
            PreviewItems[i].SetData(data[i], i, GameDataManager.playerFunData.Nobility_break_lvl, data[i].nobbreaklvl, true);
            if (i == 0)
            {
                // The first entry is always selected after a refresh.
                PreviewItems[i].GetComponent<UIToggle>().Set(true);
            }
            else
            {
                PreviewItems[i].GetComponent<UIToggle>().Set(false);
            }
        }
    }

    public string GetCurTaitanIcon()
    {
        // Break level 1 maps to key 0; break level 0 gives -1, which is never a key, so an empty
        // icon is returned.
        int lvlIndex = (int)GameDataManager.playerFunData.Nobility_break_lvl - 1;
        if (TaitanDatas.ContainsKey(lvlIndex))
        {
            return TaitanDatas[lvlIndex].icon;
        }
        else
        {
            return string.Empty;
        }
    }

    public void SetRoleName()
    {
        // The colour always follows noblv - 1, even when the name below is taken from a
        // break-raised level.
        string nobColor = CfgDatabase.clientGeneralConfig.getNobilityColor((int)PlayerManager.characterInfo.camp, (int)PlayerManager.characterInfo.noblv - 1);
        string nobName = string.Empty;
        // Past the cap the title advances five levels per break: noblv 40 with break level 2 uses
        // the level 50 name.
        if(PlayerManager.characterInfo.noblv == 40 && GameDataManager.playerFunData.Nobility_break_lvl > 0)
        {
            nobName = UIUtility.GetWuXunNameByLvl((int)PlayerManager.characterInfo.noblv + (int)GameDataManager.playerFunData.Nobility_break_lvl * 5, PlayerManager.characterInfo.camp);
        }
        else
        {
            nobName = UIUtility.GetWuXunNameByLvl((int)PlayerManager.characterInfo.noblv, PlayerManager.characterInfo.camp);
        }
        // Falls back to a generic caption when no title exists for the level.
        if (!nobName.IsNullOrEmpty())
        {
            lvlname.text = nobColor + nobName;
        }
        else
        {
            lvlname.text = SystemManager.database.GetLanguagePark("lan_panel", "wuxun1");
        }
    }
    /// <summary>
    /// Editor-only helper that wires the ball arrays from AttParent's first five children (child 0
    /// icon, 1 label, 2 effect, 3 selection). The arrays must already hold at least five slots.
    /// </summary>
    [ContextMenu("initPrefab")]
    public void initPrefab()
    {
        if (AttParent == null)
        {
            Debug.LogError("Error! AttParent is None");
            return;
        }
        for (int i = 0; i < 5; i++)
        {
            BrightAttBG[i] = AttParent.GetChild(i).GetChild(0).gameObject;
            AttEff[i] = AttParent.GetChild(i).GetChild(2).gameObject;
            AttLab[i] = AttParent.GetChild(i).GetChild(1).GetComponent<UILabel>();
            SelectEff[i] = AttParent.GetChild(i).GetChild(3).gameObject;
        }
        // Fixed child paths tie this to the prefab layout; reordering children breaks the wiring.
        brightBg = transform.GetChild(1).GetChild(2).GetChild(0).GetChild(1).GetComponent<UITexture>();
        BrokenPreview = transform.GetChild(1).GetChild(0).gameObject;
        BrokenSkill = transform.GetChild(1).GetChild(1).gameObject;
        BrokenupGrade = transform.GetChild(1).GetChild(2).gameObject;
    }

    public void OnClickRule()
    {
        string tips = SystemManager.database.GetLanguagePark("nobility_break", "tips_1");
        UIToolTipManager.Instance.ShowHelpTip(tips);
    }

    /// <summary>
    /// Red-dot check: loads config on the first call, then runs the full SetCondition, which also
    /// updates the visible labels, and reports whether either action is affordable.
    /// </summary>
    public bool CheckRed()
    {
        if(firstCheck)
        {
            GetTaitanModels((uint)PlayerManager.characterInfo.carr);
            firstCheck = false;
        }
        SetCondition();
        return canUplvl || canUpGrede;
    }
}

/// <summary>
/// Per-ball view model filled by getSelfBallAtt from one config row and the player's exp; the
/// break_cost fields are filled only on nextData.
/// </summary>
public class nob_break_ball
{
    public uint lvl;
    public uint exp;
    public uint nobtp;

    public int id;
    public int rate;
    public int att_all_val;
    public int noblv;
    public int level;
    public int cost_gold;
    public int cost_item;
    public int cost_item_cnt;

    public int break_cost_nobpt;
    public int break_cost_item;
    public int break_cost_item_cnt;

    public string attStr;
    public int eachAttValue;
    /// <summary>
    /// Value shown on the ball label; see the worked example in getSelfBallAtt.
    /// </summary>
    public int needShowAttValue;
    public int exp_add;
    public int exp_max;
    public int nob_break_max_lvl;

}

/// <summary>
/// Result of getSelfBallAtt; nextData is replaced by null there when the player is at the final
/// stage.
/// </summary>
public class BreakShowData
{
    public bool isMax;
    public List<nob_break_ball> curBalls = new List<nob_break_ball>();
    public nob_break_ball nextData = new nob_break_ball();
}
