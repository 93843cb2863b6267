/*
 * Runs the in-battle skill bar: six slot containers (basic attack at index 0, skills at 1 to 5),
 * an anger button and a flying icon that animates new skills into their slots. Skill ids reach a
 * slot through AddSkill, FlyNewSkill, SetNormalSkil or SetBookSkillBar, each routed by the skill
 * template's skillPos to ChangeSkill, which sets the id, the lock state and the icon. LockSkill
 * and InitialSkillLock decide each slot's Locked, ReadyToUnlock or Unlocked state from player
 * level, learned skills and book config; showArr, built by getBookSkillForBkid, is shared with the
 * lock-click and tooltip handlers. Awake wires button events so presses call the skill manager's
 * UseSkill with the slot's current id, and OnDestroy unwires the same set.
 */
using UnityEngine;
using Mogo.Util;
using System;
using System.Collections.Generic;

public class PlayerSkillUseController : MonoBehaviour
{

    /// <summary>
    /// Link-type codes for quickbar entries; GetQuickBarArr tags every entry it builds with
    /// TYPE_NORMAL_SKILL, whatever the slot.
    /// </summary>
    protected static uint TYPE_NORMAL_SKILL = 1;
    protected static uint TYPE_BOOK_SKILL = 2;
    protected static uint TYPE_CLOAK_SKILL = 3;
    protected static uint TYPE_FLY_SKILL = 4;
    protected static uint TYPE_ITEM = 5;

    public UnityEngine.GameObject switchTargetBtn;
    /// <summary>
    /// Gate for slot 4 in AddSkill: the first skill with skillPos 4 is placed and the flag turns
    /// false, so later skillPos 4 skills passed to AddSkill are dropped until something sets it
    /// back to true.
    /// </summary>
    public bool isSetCloak = true;

    public SkillBtnContainer skillbutton0;
    public SkillBtnContainer skillbutton1;
    public SkillBtnContainer skillbutton2;
    public SkillBtnContainer skillbutton3;
    public SkillBtnContainer skillbutton4;
    public SkillBtnContainer skillbutton5;
    public SkillBtnContainer angrybutton;
    public GameObject AngryFullAnim;
    public GameObject AngryNum;
    public UISprite TitanContinue;
    public SkillBtnContainer FlySKillbtn;

    public List<SkillCoolDownCom> skills;

    /// <summary>
    /// Reused buffer returned by GetQuickBarArr; every call clears and refills this same list
    /// object.
    /// </summary>
    private List<msg_quickbar> tempquickBar = new List<msg_quickbar>();
    /// <summary>
    /// Book skill rows built by getBookSkillForBkid, one per general-config row; handlers match a
    /// row to a slot when row idx equals the slot's skillPos minus 1, so skillPos 1 matches idx 0.
    /// </summary>
    private List<skillsInfo> showArr = new List<skillsInfo>();

    /// <summary>
    /// True while the pad uses the Titan layout; InitialTaitanSkillLock does nothing unless this is
    /// set.
    /// </summary>
    private bool _isCurSkillPadTaitanMode = false;

    /// <summary>
    /// InitialAngrySKill shows the locked anger button only when cur_mission_id is strictly greater
    /// than this, so mission 327 shows it and 326 does not.
    /// </summary>
    static private readonly uint AngrySkillShowMisId = 326;//设定怒气条开启 开始节点
    #region 技能栏显示控制
    /// <summary>
    /// Re-applies the level and learn rules of LockSkill to slots 1 to 3; LockSkill also rebinds
    /// each slot's lock-overlay click through InitialLockClick.
    /// </summary>
    public void RefreshAllSkillBtn()
    {
        //基础技能无锁定属性
        LockSkill(skillbutton1);
        LockSkill(skillbutton2);
        LockSkill(skillbutton3);

    }

    #region 技能面板按钮数据相关方法
    /// <summary>
    /// 根据index获取对应技能栏对象
    /// </summary>
    /// <param name="index">0,基础,1,左,2,上,3,右,4特殊,5关闭战斗</param>
    /// <returns></returns>
    public SkillBtnContainer GetSkillBtnByIndex(int index)
    {
        // Index 0 to 5 maps to the six slot fields; any other index, including one meant for the
        // anger or fly button, yields null.
        switch (index)
        {
            case 0:
                return skillbutton0;
            case 1:
                return skillbutton1;
            case 2:
                return skillbutton2;
            case 3:
                return skillbutton3;
            case 4:
                return skillbutton4;
            case 5:
                return skillbutton5;
            default:
                return null;
        }
    }

    /// <summary>
    /// 根据按钮栏下标获取按钮栏中绑定的技能id
    /// </summary>
    /// <param name="index">0-5</param>
    /// <returns></returns>
    public int GetSkillBtnSkidByIndex(int index)
    {
        // An index outside 0 to 5 and an empty slot both return 0, so callers cannot tell the two
        // cases apart.
        SkillBtnContainer sc = GetSkillBtnByIndex(index);
        if (sc != null)
        {
            return sc.skillId;
        }

        return 0;
    }


    /// <summary>
    /// 根据按钮栏的下标判断对应的技能类型
    /// </summary>
    /// <param name="index">0-5</param>
    /// <returns></returns>
    public int GetSkillBtnCdGroupByIndex(int index)
    {
        // Returns -1 when the slot is empty, the index is invalid, the database is not ready or no
        // template exists; for example index 7 gives null, then 0, then -1.
        int skillid = GetSkillBtnSkidByIndex(index);
        if (skillid != 0 && SystemManager.database != null)
        {
            SkillTemplate template = SystemManager.database.GetSkill(skillid);
            
            if (template != null)
            {
                return template.cdgroup;
            }
        }

        return -1;
    }

    /// <summary>
    /// 获取当前技能栏产生item的列表
    /// </summary>
    /// <returns></returns>
    public List<msg_quickbar> GetQuickBarArr()
    {
        // Each non-empty slot adds one entry whose pos is 49 plus the slot index (slot 0 gives 49,
        // slot 5 gives 54); empty slots are skipped, so the list can hold fewer than six entries
        // and positions can have gaps.
        tempquickBar.Clear();
        if (skillbutton0.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton0.skillId;
            data.pos = 49;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        if (skillbutton1.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton1.skillId;
            data.pos = 50;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        if (skillbutton2.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton2.skillId;
            data.pos = 51;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        if (skillbutton3.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton3.skillId;
            data.pos = 52;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        if (skillbutton4.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton4.skillId;
            data.pos = 53;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        if (skillbutton5.skillId != 0)
        {
            msg_quickbar data = new msg_quickbar();
            data.id = (uint)skillbutton5.skillId;
            data.pos = 54;
            data.linktp = TYPE_NORMAL_SKILL;
            tempquickBar.Add(data);
        }

        return tempquickBar;
    }

    #endregion

    #region 初阶技能
    /// <summary>
    /// Rebuilds showArr for one book: one entry per general-config row, filled with the skill level
    /// of the book-level skill that has the same idx, or marked not learned with level 0. If either
    /// config is missing, it returns with showArr left empty.
    /// </summary>
    protected void getBookSkillForBkid(skillbooks bkdata)
    {
        showArr.Clear();
        cfg_skill_skill_book bkCfg = CfgDatabase.svrSkillConfig.get_book_conf((int)bkdata.bkid);
        List<cfg_client_general_id> generaldata = CfgDatabase.clientGeneralConfig.GetBookSkillForIndex((int)bkdata.bkid);
        if (bkCfg == null || generaldata == null)
        {//客户端数据都没有准备好
            return;
        }

        skillsInfo data;
        // bk_lvl is used directly as the list index, so the caller must pass a level that exists
        // as an index; InitialSkillLock passes 1.
        cfg_skill_bk_lvl curlvl = bkCfg.bk_lvl[(int)bkdata.bk_lvl];
        List<cfg_skill_bk_skill> showSkills = curlvl.bk_skill;

        // The inner loop breaks after the first match and the not-found branch runs only without
        // one, so each general row adds exactly one entry and showArr.Count equals
        // generaldata.Count.
        for (int i = 0; i < generaldata.Count; i++)
        {
            bool found = false;
            data = new skillsInfo();
            data.skid = (uint)generaldata[i].skid;
            data.idx = generaldata[i].idx;
            // With no skills at this book level, every row falls through to the not-learned
            // branch.
            if (showSkills != null)
            {
                for (int j = 0; j < showSkills.Count; j++)
                {
                    cfg_skill_bk_skill subcfg = showSkills[j];
                    if (subcfg.idx == data.idx)
                    {
                        found = true;
                        data.idx = subcfg.idx;
                        data.sklvl = (uint)subcfg.sklvl;
                        data.bkid = bkdata.bkid;
                        data.bk_lvl = bkdata.bk_lvl;
                        showArr.Add(data);
                        break;
                    }
                }
            }

            //技能中没有找到已经学会的技能
            if (!found)
            {
                data.islearn = false;
                data.sklvl = 0;
                data.bkid = bkdata.bkid;
                data.bk_lvl = bkdata.bk_lvl;
                showArr.Add(data);

            }

        }
    }


    /// <summary>
    /// Chooses the config list by camp (0 or 1 use one key, 2 the other) and reads element carr
    /// minus 1, so carr 1 reads the first element; carr must be from 1 to the list length. Any
    /// other camp or a missing list yields 0, which makes InitialSkillLock skip book setup.
    /// </summary>
    private uint isCutscenelvlLearnSkill(int carr, uint camp)
    {

        if (camp == 1 || camp == 0)
        {
            List<int> id = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("zcarrbookskillid");

            if (id != null)
            {
                return (uint)id[carr - 1];
            }

        }

        else if (camp == 2)
        {

            List<int> id = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("xcarrbookskillid");
            if (id != null)
            {
                return (uint)id[carr - 1];
            }
        }
        return 0;
    }

    #region 泰坦技能


    public bool IsCurSkillPadTaitanMode
    {
        get { return _isCurSkillPadTaitanMode; }
    }

    /// <summary>
    /// Moves slots 1 to 3 to the Titan or normal coordinates, hides or shows slots 4, 5 and the
    /// anger button, then runs the lock setup for that mode.
    /// </summary>
    public void ChangeSkillPadMode(bool toTaitan)
    {
        if (toTaitan)
        {
            // Set before InitialTaitanSkillLock runs, because that method returns at once unless
            // the flag is true.
            _isCurSkillPadTaitanMode = true;
            #region 调整技能按钮位置
            skillbutton1.skillGo.transform.localPosition = taitanSkill1pos;
            skillbutton2.skillGo.transform.localPosition = taitanSkill2pos;
            skillbutton3.skillGo.transform.localPosition = taitanSkill3pos;
            #endregion
            skillbutton4.skillGo.SetActive(false);
            skillbutton5.skillGo.SetActive(false);
            angrybutton.skillGo.SetActive(false);

            InitialTaitanSkillLock();
        }
        else
        {
            _isCurSkillPadTaitanMode = false;

            #region 调整技能按钮位置
            skillbutton1.skillGo.transform.localPosition = normalSkill1pos;
            skillbutton2.skillGo.transform.localPosition = normalSkill2pos;
            skillbutton3.skillGo.transform.localPosition = normalSkill3pos;
            #endregion

            skillbutton4.skillGo.SetActive(true);
            skillbutton5.skillGo.SetActive(true);
            angrybutton.skillGo.SetActive(true);

            InitialSkillLock();
        }
    }

    /// <summary>
    /// For each skill in the nobility list for panel 5 (by noblv and carr), this finds its slot by
    /// template skillPos, clears the lock click, loads the icon and then, for every slot except 0,
    /// shows the position's lock text and marks it Locked with skillId 0.
    /// </summary>
    private void InitialTaitanSkillLock()
    {
        if (!_isCurSkillPadTaitanMode)
            return;

        //现在没有枚举编号，只能使用字符串key
        CurSkills = CfgDatabase.svrGeneralConfig.GetNobilitySkillListByPanel(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr, 5);
        for (int i = 0; i < CurSkills.Count; i++)
        {
            // Each list entry is read through its "skill_id" key; CurSkills keeps the last fetched
            // list.
            int skillId = (int)CurSkills[i]["skill_id"];

            SkillTemplate sc = SystemManager.database.GetSkill(skillId);
            if (sc == null)
                continue;

            // A skillPos outside 0 to 5 gives no container; it is logged and skipped.
            SkillBtnContainer skill = GetSkillBtnByIndex(sc.skillPos);

            if (skill == null)
            {
                Debug.LogError("no such skillid taitan skillpos" + skillId + "  " + sc.skillPos);
                continue;
            }

            // Removes the handler InitialLockClick may have installed, so clicking a Titan slot's
            // lock shows no tooltip or panel.
            UIEventListener.Get(skill.skillLock).onClick = null;

            #region 初始化泰坦技能

            string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(skillId);
            if (string.IsNullOrEmpty(iconname))
            {
                Debug.LogError("GetSkillIconName  = " + skill.skillId + iconname);
                continue;
            }

            if (GUIManager.Instance != null)
            {
                GUIManager.Instance._LoadTexture(iconname, skill.skillicon);
            }

            #endregion

            #region 设置技能解锁状态
            // Slot 0 is never locked here; slots 4 and 5 get empty text since GetLockTxt only
            // covers 1 to 3. A zero skillId means the slot's button calls UseSkill with 0.
            if (null != skill.locklable && 0 != skill.skillPos)
            {
                skill.locklable.text = GetLockTxt(skill.skillPos);
                skill.locklable.gameObject.SetActive(true);
                if (skill.canunlockAnimation != null)
                {
                    skill.canunlockAnimation.gameObject.SetActive(false);
                }
                skill.lockbg.gameObject.SetActive(true);
                if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                {
                    skill.skillLock.SetActive(true);
                }

                skill.skillbtnState = SKillBtnState.Locked;

                skill.skillId = 0;

            }

            #endregion
        }
    }

    /// <summary>
    /// Positions 1 to 3 each have their own language entry; any other position returns an empty
    /// string.
    /// </summary>
    string GetLockTxt(int pos)
    {
        string str = string.Empty;
        switch (pos)
        {
            case 1:
                str = SystemManager.database.GetLanguagePark("taitan", "skillopen_1");
                break;
            case 2:
                str = SystemManager.database.GetLanguagePark("taitan", "skillopen_2");
                break;
            case 3:
                str = SystemManager.database.GetLanguagePark("taitan", "skillopen_3");
                break;
        }
        return str;
    }
    #endregion
    /// <summary>
    /// Local positions for slots 1 to 3 in Titan mode; ChangeSkillPadMode restores the normal set
    /// below when leaving it.
    /// </summary>
    Vector3 taitanSkill1pos = new Vector3(-196, 56, 0);
    Vector3 taitanSkill2pos = new Vector3(-177, 164, 0);
    Vector3 taitanSkill3pos = new Vector3(-78, 229, 0);

    Vector3 normalSkill1pos = new Vector3(-200.8f, 51f, 0);
    Vector3 normalSkill2pos = new Vector3(-202.7f, 138.7f, 0);
    Vector3 normalSkill3pos = new Vector3(-144f, 217f, 0);

    private Cross.Variant CurSkills;

    /// <summary>
    /// 初始化技能锁状态
    /// </summary>
    public void InitialSkillLock()
    {
        #region 初始化锁
        //剧情解锁技能
        uint bookID = isCutscenelvlLearnSkill(PlayerManager.characterInfo.carr, PlayerManager.characterInfo.camp);
        // A zero book id skips the book rows and lock-click setup, but the anger button setup
        // below still runs.
        if (bookID != 0)
        {
            skillbooks data = new skillbooks();
            data.bkid = bookID;
            data.bk_lvl = 1;
            // showArr must be filled before the click handlers and the row matching below read it.
            getBookSkillForBkid(data);
            InitialLockClick(skillbutton1);
            InitialLockClick(skillbutton2);
            InitialLockClick(skillbutton3);
            // Each row whose idx equals a slot's skillPos minus 1 calls InitialLockSkillBtn, which
            // re-locks all five slots and re-runs the anger setup, so that work repeats once per
            // matching row.
            for (int i = 0; i < showArr.Count; i++)
            {
                if (showArr[i].idx == skillbutton1.skillPos - 1)
                {
                    InitialLockSkillBtn(skillbutton1, (int)showArr[i].skid);
                }
                if (showArr[i].idx == skillbutton2.skillPos - 1)
                {
                    InitialLockSkillBtn(skillbutton2, (int)showArr[i].skid);
                }
                if (showArr[i].idx == skillbutton3.skillPos - 1)
                {
                    InitialLockSkillBtn(skillbutton3, (int)showArr[i].skid);
                }
            }
        }
        #endregion

        #region 武勋 即 怒气条

        //开启武勋系统
        InitialAngrySKill();

        #endregion
    }

    /// <summary>
    /// Replaces the lock overlay's click handler. At level 30 or more, slot 3 in Locked or
    /// ReadyToUnlock opens the skill panel page 2 and stops; slot 3 otherwise does nothing. Other
    /// slots show a tooltip for each showArr row with idx equal to skillPos minus 1. showArr is
    /// read at click time, so rebuilding it changes what later clicks show.
    /// </summary>
    private void InitialLockClick(SkillBtnContainer skill)
    {//技能面板技能点击
        UIEventListener.Get(skill.skillLock).onClick = (GameObject obj) =>
        {
            if (PlayerManager.characterInfo.level >= 30 && skill.skillPos == 3)
            {
                if ((skill.skillbtnState == SKillBtnState.Locked || skill.skillbtnState == SKillBtnState.ReadyToUnlock))
                {
                    if (GUIManager.SkillPanel != null)
                    {
                        GUIManager.SkillPanel.OpenShowPad(true, 2);
                    }

                    return;
                }
            }

            if (skill.skillPos != 3)
            {
                for (int i = 0; i < showArr.Count; i++)
                {
                    if (showArr[i].idx == skill.skillPos - 1)
                    {
                        ShowSkillInfo(showArr[i]);
                    }
                }
            }

        };
    }

    /// <summary>
    /// Returns the first showArr row matching the slot's skillPos minus 1, or null when none
    /// matches.
    /// </summary>
    public skillsInfo getSkillInfo(SkillBtnContainer skill)
    {
        for (int i = 0; i < showArr.Count; i++)
        {
            if (showArr[i].idx == skill.skillPos - 1)
            {
                return showArr[i];
            }
        }
        return null;
    }


    private void ShowSkillInfo(skillsInfo curdata)
    {

        UIToolTipManager.Instance.ShowPad(true, curdata);
    }

    /// <summary>
    /// Places a skill by its template skillPos: 1 to 5 go through ChangeSkill, while a missing
    /// template, position 0 or a position above 5 do nothing. isAdd is passed on as ChangeSkill's
    /// isfromadd flag, which picks the unlock path.
    /// </summary>
    public void AddSkill(int skillid, int type = 0, bool isAdd = false)
    {
        SkillTemplate skill = SystemManager.database.GetSkill(skillid);

        if (skill == null)
        {
            return;
        }

        if (skill.skillPos == 0)
        { //返回技能位置不存在的problem
            return;
        }

        switch (skill.skillPos)
        {
            case 1:
                ChangeSkill(skillbutton1, skill.skillID, isAdd);
                break;
            case 2:
                ChangeSkill(skillbutton2, skill.skillID, isAdd);
                break;
            case 3:
                ChangeSkill(skillbutton3, skill.skillID, isAdd);
                break;
            case 4:
                // Example: two skills with skillPos 4 in a row; the first fills slot 4 and clears
                // isSetCloak, the second is ignored.
                if (isSetCloak)
                {
                    ChangeSkill(skillbutton4, skill.skillID, isAdd);
                    isSetCloak = false;
                }
                break;
            case 5:
                ChangeSkill(skillbutton5, skill.skillID, isAdd);
                break;
        }

    }

    /// <summary>
    /// 技能栏删除技能（这边数据信息移除已经在玩家身上执行）
    /// </summary>
    /// <param name="skillid"></param>
    public void RemoveSkill(uint skillid)
    {
        // Clears a slot only if it still holds exactly this id, then reloads the book-row lock
        // icons for slots 1 to 3 from showArr, and each match re-locks all slots.
        SkillTemplate skill = SystemManager.database.GetSkill((int)skillid);
        if (skill == null) { return; }
        if (skill.skillPos == 0) { return; }
        switch (skill.skillPos)
        {
            case 1:
                // The int skillId and uint skillid are compared after both are widened to long, so
                // a negative skillId never matches.
                if (skillbutton1.skillId == skillid) { removesingleSkill(skillbutton1); }
                break;
            case 2:
                if (skillbutton2.skillId == skillid) { removesingleSkill(skillbutton2); }
                break;
            case 3:
                if (skillbutton3.skillId == skillid) { removesingleSkill(skillbutton3); }
                break;
            case 4:
                if (skillbutton4.skillId == skillid) { removeSpeSkill(skillbutton4); }
                break;
            case 5:
                if (skillbutton5.skillId == skillid) { removeSpeSkill(skillbutton5); }
                break;
        }

        for (int i = 0; i < showArr.Count; i++)
        {
            if (showArr[i].idx == skillbutton1.skillPos - 1)
            {
                InitialLockSkillBtn(skillbutton1, (int)showArr[i].skid);
            }
            if (showArr[i].idx == skillbutton2.skillPos - 1)
            {
                InitialLockSkillBtn(skillbutton2, (int)showArr[i].skid);
            }
            if (showArr[i].idx == skillbutton3.skillPos - 1)
            {
                InitialLockSkillBtn(skillbutton3, (int)showArr[i].skid);
            }
        }
    }

    //第一、二、三个按钮的删除部分
    private void removesingleSkill(SkillBtnContainer skillbtn)
    {
        // Blanks the icon and id, then LockSkill re-derives the locked state and text from the
        // level rules.
        if (skillbtn.skillicon != null)
        {
            skillbtn.skillicon.spriteName = string.Empty;
        }
        skillbtn.skillId = 0;
        LockSkill(skillbtn);
    }

    //第四、五个按钮的删除部分
    private void removeSpeSkill(SkillBtnContainer skillbtn)
    {
        if (PlayerManager.Instance == null)
        {
            skillbtn.skillId = 0;
            LockSkill(skillbtn);
        }
        // Looks up the config of the slot's current skill; if the player still has skills of the
        // same skill_type, the first is placed through AddSkill, otherwise the slot is blanked and
        // locked. For slot 4 the replacement is only placed while isSetCloak is true.
        cfg_skill_skill data = CfgDatabase.svrSkillConfig.get_skill_conf(skillbtn.skillId);
        if (data != null)
        {
            List<skillsInfo> ss = PlayerManager.Instance.GetCurrentTypeSkil((uint)data.skill_type);
            if (ss == null || ss.Count == 0)
            {
                if (skillbtn.skillicon != null)
                {
                    skillbtn.skillicon.enabled = false;
                    skillbtn.skillicon.spriteName = string.Empty;
                }
                skillbtn.skillId = 0;
                LockSkill(skillbtn);
            }
            else
            {
                if (skillbtn.skillicon != null)
                {
                    skillbtn.skillicon.spriteName = string.Empty;
                }
                // The id is zeroed first so ChangeSkill's same-id check cannot reject the
                // replacement.
                skillbtn.skillId = 0;
                AddSkill((int)ss[0].skid);
            }
        }

        // The change-skill panel is closed after either outcome.
        if (SkillChangeController.Instance != null)
        {
            SkillChangeController.Instance.CloseChangeSkillPanel();
        }
    }
    #region 技能取代
    //新技能，可能是替换，可能是放在空的技能位置上，也可能是不能替换掉的飞到星星栏
    public void FlyNewSkill(uint skillid)
    {
        // Sends a new skill to its slot. If the fly icon is idle, the icon appears at double scale
        // and, when the one-shot timer fires, shrinks to 0.1 over 1.2 and moves to the slot over
        // 1.3; the slot is filled when the move ends. If a flight is already running, the skill is
        // placed at once.
        SkillTemplate skill = SystemManager.database.GetSkill((int)skillid);
        if (skill == null) { return; }
        if (skill.skillPos == 0) { return; }//技能位置不存在                                 
                                            //被替换的技能位置
        SkillBtnContainer targetBtnContainer = null;
        switch (skill.skillPos)
        {
            case 1:
                targetBtnContainer = skillbutton1;
                break;
            case 2:
                targetBtnContainer = skillbutton2;
                break;
            case 3:
                targetBtnContainer = skillbutton3;
                break;
            case 4:
                targetBtnContainer = skillbutton4;
                break;
            case 5:
                targetBtnContainer = skillbutton5;
                break;
        }

        if (targetBtnContainer == null)
        {
            UnityEngine.Debug.LogError("targetBtnContainer is null");
            return;
        }
        //飞到星星
        if (!FlySKillbtn.isFlying)
        {
            // Marking the target as flying makes ChangeSkill ignore other writes to this slot
            // during the animation.
            targetBtnContainer.isFlying = true;
            FlySKillbtn.skillId = (int)skillid;
            FlySKillbtn.isFlying = true;
            InitialSkillBtn(FlySKillbtn);
            FlySKillbtn.skillGo.transform.localScale = Vector3.one * 2;
            FlySKillbtn.skillGo.SetActive(true);
            // One-shot timer: 1000 delay and zero interval, so the tween starts once.
            FrameTimerHeap.AddTimer(1000, 0, () =>
            {

                TweenScale.Begin(FlySKillbtn.skillGo, 1.2f, Vector3.one * 0.1f);
                //快过去
                TweenPosition tweenPos = TweenPosition.Begin(FlySKillbtn.skillGo, 1.3f, targetBtnContainer.skillGo.transform.localPosition);
                // A fresh onFinished list drops finish handlers from earlier flights, since
                // TweenPosition.Begin reuses the component on the same object.
                tweenPos.onFinished = new List<EventDelegate>();
                EventDelegate onfinished = new EventDelegate(() =>
                {
                    //复位   
                    FlySKillbtn.skillGo.SetActive(false);

                    // Scale and position are reset so the next flight starts from the same state.
                    FlySKillbtn.skillGo.transform.localScale = Vector3.one * 2;

                    FlySKillbtn.skillGo.transform.localPosition = flyInitialPos;

                    FlySKillbtn.isFlying = false;

                    // Both flags are cleared before ChangeSkill; otherwise its flying check would
                    // discard this final write.
                    targetBtnContainer.isFlying = false;

                    ChangeSkill(targetBtnContainer, (int)skillid, true);

                    if (PlayerManager.Instance != null)
                    {
                        // The quickbar is saved only after the slot really changed.
                        PlayerManager.Instance.SaveQuickbar();
                    }
                });

                tweenPos.SetOnFinished(onfinished);
            });
        }
        else
        {
            // ChangeSkill still returns early if this target slot is the one waiting on a running
            // flight.
            ChangeSkill(targetBtnContainer, (int)skillid, true);
        }
    }

    Vector3 flyInitialPos = new Vector3(-568, 320, 0);

    /// <summary>
    /// 战斗当中的技能设置
    /// </summary>
    /// <param name="skillcontainer">技能容器</param>
    /// <param name="skillid">技能id</param>
    /// <param name="isfromadd">是否是构造函数新添加的</param>
    private void ChangeSkill(SkillBtnContainer skillcontainer, int skillid, bool isfromadd)
    {
        // Writes are skipped while the slot is mid-flight or already holds this id; the same-id
        // return also skips the icon refresh.
        if (skillcontainer.isFlying)
        {
            return;
        }
        if (skillcontainer.skillId == skillid)
        {
            return;
        }
        if (skillcontainer.skillicon != null)
        {
            if (!skillcontainer.skillicon.enabled)
            {
                skillcontainer.skillicon.enabled = true;
            }
        }
        // Added skills move a Locked slot to ReadyToUnlock and leave other states as they are;
        // skills gained during battle unlock the slot at once.
        if (isfromadd)
        {
            switch (skillcontainer.skillbtnState)
            {
                case SKillBtnState.Locked:
                    EnterReadyTolock(skillcontainer);
                    break;
                case SKillBtnState.ReadyToUnlock:
                    //当于解锁当前锁定状态的技能
                    //需要战斗结束，重新开启
                    break;
                case SKillBtnState.Unlocked:
                    //是可用状态，不用修改
                    break;
            }
        }
        else
        {//非构造，战斗当中的主动技能获得
            UnlockSkill(skillcontainer);
        }

        // The unlock animation is hidden whichever branch ran above.
        StopSkUnloadAnim(skillcontainer);

        skillcontainer.skillId = skillid;

        // fromAdd lets InitialSkillBtn auto-cast a light skill placed in slot 5.
        InitialSkillBtn(skillcontainer, isfromadd);

        // Slot 4's lock label text is cleared whenever a skill lands there.
        if (skillcontainer.skillPos == 4)
        {
            skillcontainer.locklable.text = string.Empty;
        }
    }

    #endregion

    #region 技能替换
    /// <summary>
    /// Skills are placed in list order, so a later entry with the same skillPos replaces an earlier
    /// one, except slot 4, which only takes the first while isSetCloak holds.
    /// </summary>
    public void SetBookSkillBar(List<skillsInfo> skills, bool isFromAdd)
    {
        for (int i = 0; i < skills.Count; i++)
        {
            AddSkill((int)skills[i].skid, 0, isFromAdd);
        }
    }
    public void SetNormalSkil(int skillid, int skilllvl)
    {
        // Slot 0 has no lock state (CheckUnlocked treats index 0 as unlocked), so this only shows
        // the button, stores the id and loads its icon.
        if (!skillbutton0.skillGo.activeSelf)
        {
            skillbutton0.skillGo.SetActive(true);
        }
        skillbutton0.skillId = skillid;

        InitialSkillBtn(skillbutton0);
    }


    /// <summary>
    /// 初始化武勋技能
    /// </summary>
    public void InitialAngrySKill()
    {
        //是否开启武勋功能
        bool isOpenWuXun = UIUtility.GetOpenFlagByName("武勋系统");
        // The open flag comes from the named feature switch and is forced off when noblv is 0 or
        // less; the rage skill id comes from the broken-nobility config when the Titan is broken,
        // otherwise from the noblv and carr config.
        bool isOpenRage = false;
        if (null != PlayerManager.characterInfo)
        {
            // Left false when characterInfo is null; otherwise true only after mission
            // AngrySkillShowMisId.
            isOpenRage = PlayerManager.characterInfo.cur_mission_id > AngrySkillShowMisId;
        }

        #region 判断是不是需要强制关闭武勋系统
        if (PlayerManager.characterInfo.noblv <= 0)
        {
            isOpenWuXun = false;
        }
        #endregion

        uint skillid = 0;
        if(GameDataManager.playerFunData.TaitanIsBroken())
        {
            skillid = CfgDatabase.svrGeneralConfig.GetBreakNobilityRageByPinfo(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr);
        }
        else
        {
            skillid = CfgDatabase.svrGeneralConfig.GetNobilityRageByPinfo(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr);
        }

        // Closed path: shows the rage skill icon under a lock with its label, marks the button
        // Locked with id 0, removes its click handler, and keeps it visible only past the mission
        // gate.
        if (!isOpenWuXun)
        {
            InitialLockSkillBtnIcon(angrybutton, (int)skillid);
            angrybutton.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "47zengsong");
            angrybutton.locklable.gameObject.SetActive(true);
            angrybutton.lockbg.gameObject.SetActive(true);

            // The full-anger effect is hidden only when the anger number object is active.
            if (AngryNum.activeSelf)
            {
                AngryFullAnim.SetActive(false);
            }

            if (null != angrybutton.skillLock && false == angrybutton.skillLock.activeSelf)
            {
                angrybutton.skillLock.SetActive(true);
            }

            angrybutton.skillbtnState = SKillBtnState.Locked;

            angrybutton.skillId = 0;

            UIEventListener.Get(angrybutton.skillbtn.gameObject).onClick = null;

            if (isOpenRage)
            {
                if (!angrybutton.skillGo.activeSelf)
                {
                    angrybutton.skillGo.SetActive(true);
                }
            }
            else
            {
                if (angrybutton.skillGo.activeSelf)
                {
                    angrybutton.skillGo.SetActive(false);
                }
            }

            // Returning here keeps the unlocked setup below from running for a closed button.
            return;
        }

        if (!angrybutton.skillGo.activeSelf)
        {
            angrybutton.skillGo.SetActive(true);
        }

        // Open path: unlocked with the rage skill id, its icon also shown on the Titan duration
        // sprite, lock overlay hidden and the anger number shown.
        angrybutton.skillbtnState = SKillBtnState.Unlocked;
        angrybutton.skillId = (int)skillid;
        InitialSkillBtn(angrybutton);
        InitTaitanContinueIcon((int)skillid);
        angrybutton.lockbg.gameObject.SetActive(true);
        angrybutton.skillLock.SetActive(false);
        if (!AngryNum.activeSelf)
        {
            AngryNum.SetActive(true);
        }
        // The click handler recomputes the rage skill at click time, so nobility changes after
        // setup are used; inside the level whose Curltpid string equals the "span3" config value,
        // it shows a tip instead of casting.
        UIEventListener.Get(angrybutton.skillbtn.gameObject).onClick = (obj) =>
          {
              if (GameDataManager.levelData.in_level)
              {
                  if(GameDataManager.levelData.Curltpid.ToString() == CfgDatabase.clientGeneralConfig.GetCommonConf("span3"))
                  {
                      UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("activitypanel", "NotTaitan"), PopTipMsgType.SYSMSG_TYPE_MIDMSG, 0, false);
                      return;
                  }
               }

                uint skill = 0;
                if (GameDataManager.playerFunData.TaitanIsBroken())
                {
                    skill = CfgDatabase.svrGeneralConfig.GetBreakNobilityRageByPinfoNoCache(GameDataManager.playerFunData.Nobility_break_lvl, (uint)PlayerManager.characterInfo.carr);
                }
                else
                {
                    skill = CfgDatabase.svrGeneralConfig.GetNobilityRageByPinfo(PlayerManager.characterInfo.noblv, (uint)PlayerManager.characterInfo.carr);
                }

                PlayController.Instance.components.skillmgr.UseSpecificSkill((int)skill);           
          };

        // The full state starts at 2000 anger: 2000 shows the full effect, 1999 shows the cooldown
        // label instead.
        if (PlayerManager.characterInfo.agry >= 2000)
        {
            UpdateAngryBtnState(true);
        }
        else
        {
            UpdateAngryBtnState(false);
        }
    }


    /// <summary>
    /// Loads only the icon for skId into the container's sprite; state and id are left alone, and a
    /// missing icon name is logged and skipped.
    /// </summary>
    private void InitialLockSkillBtnIcon(SkillBtnContainer container, int skId)
    {
        string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(skId);
        if (string.IsNullOrEmpty(iconname))
        {
            Debug.LogError("GetSkillIconName  = " + container.skillId + iconname);
            return;
        }

        if (GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconname, container.skillicon);
        }
    }

    /// <summary>
    /// The icon goes into the sprite on TitanContinue's first child, not TitanContinue itself.
    /// </summary>
    private void InitTaitanContinueIcon(int skId)
    {
        string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(skId);
        if (string.IsNullOrEmpty(iconname))
        {
            Debug.LogError("GetSkillIconName  = " + iconname);
            return;
        }

        if (GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconname,TitanContinue.transform.GetChild(0).GetComponent<UISprite>());
        }
    }
    #endregion
    #endregion

    #region 泰坦技能

    #region 怒气条数值带转

    /// <summary>
    /// 显示泰坦CD
    /// </summary>
    public void StarTaitanTimer()
    {
        // Total time is the parsed config interval plus the per-carr value for that class's skill;
        // float.Parse throws on a non-numeric value, and carr outside 1 to 4 adds nothing. For
        // example, interval 10 plus 5 gives 15.
        TransCd = float.Parse(CfgDatabase.svrGeneralConfig.get_game_general_data("interval_rage_buf_tm"));

        float _durationTime = 0;

        switch (PlayerManager.characterInfo.carr)
        {
            case 1:
                _durationTime = GameDataManager.skillData.GetQiSkillBySkillid(603u);  //正道
                break;
            case 2:
                _durationTime = GameDataManager.skillData.GetQiSkillBySkillid(653u);  //邪道
                break;
            case 3:
                _durationTime = GameDataManager.skillData.GetQiSkillBySkillid(703u);  //妖道
                break;
            case 4:
                _durationTime = GameDataManager.skillData.GetQiSkillBySkillid(753u);  //魔道
                break;
        }

        TransCd += _durationTime;

        // ContinueTime keeps the starting total as the denominator for the fill ratio.
        ContinueTime = TransCd;

        TitanContinue.gameObject.SetActive(true);

        // The handle is stored so CloseTaiTanCDIcon and OnDestroy can stop the repeating
        // one-second tick.
        _timerHandle = APP.Instance.timer.doLoop(1000, TaitanTranCD, true);
    }

    /// <summary>
    /// 关闭泰坦化倒计时
    /// </summary>
    public void CloseTaiTanCDIcon()
    {
        APP.Instance.timer.clearTimer(_timerHandle);

        TitanContinue.gameObject.SetActive(false);
    }

    private object _timerHandle;

    private float TransCd;

    private float ContinueTime;

    void TaitanTranCD()
    {
        // Each tick counts down by one while at least 2 remains and sets fill to remaining over
        // total; starting at 15, ticks give 14/15 down to 1/15, and the fifteenth tick closes the
        // icon.
        if (TransCd >= 2)
        {
            TransCd--;

            if (!TitanContinue.gameObject.activeInHierarchy)
            {
                TitanContinue.gameObject.SetActive(true);
            }

            TitanContinue.fillAmount = TransCd / ContinueTime;
        }
        else
        {
            CloseTaiTanCDIcon();
        }
    }
    #endregion
    #endregion

    #region 怒气条

    /// <summary>
    /// 设置怒气条动画状态
    /// </summary>
    /// <param name="isFull"></param>
    public void UpdateAngryBtnState(bool isFull)
    {
        //只有在技能按钮解锁的情况下，才能进行
        if (angrybutton.skillbtnState != SKillBtnState.Unlocked)
        {
            return;
        }

        // Reached only for an unlocked anger button; full hides the label and plays the full
        // effect, not full shows the cooldown text and stops the effect.
        if (!AngryNum.activeSelf)
        {
            AngryNum.SetActive(true);
        }

        if (isFull)
        {
            if (angrybutton.locklable.gameObject.activeSelf)
            {
                angrybutton.locklable.gameObject.SetActive(false);
            }

            AngryFullAnim.SetActive(true);
        }
        else
        {
            if (!angrybutton.locklable.gameObject.activeSelf)
            {
                angrybutton.locklable.gameObject.SetActive(true);
            }

            angrybutton.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "weilengque");

            if (AngryFullAnim.activeSelf)
            {
                AngryFullAnim.SetActive(false);
            }
        }
    }
    #endregion

    #region 技能锁剧情相关方法

    public void LockSkill(SkillBtnContainer skill)
    {
        if (skill.locklable != null)
        {
            // Slot 1 unlocks above level 5 (level 5 stays locked, 6 unlocks). The unlocked branch
            // only changes state; the locked branch enlarges the icon, shows the lock and sets
            // skillId to 0, so the button casts nothing.
            if (skill.skillPos == 1)
            {
                if (PlayerManager.characterInfo.level > 5f)
                {
                    skill.skillbtnState = SKillBtnState.Unlocked;
                }
                else
                {
                    skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "5js");
                    skill.lockbg.gameObject.SetActive(false);
                    skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                    {
                        skill.skillLock.SetActive(true);
                    }

                    skill.skillbtnState = SKillBtnState.Locked;

                    skill.skillId = 0;
                }
            }
            // Same pattern as slot 1 with a threshold above level 10.
            if (skill.skillPos == 2)
            {
                if (PlayerManager.characterInfo.level > 10f)
                {
                    skill.skillbtnState = SKillBtnState.Unlocked;
                }
                else
                {
                    skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "10js");
                    skill.lockbg.gameObject.SetActive(false);
                    skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                    {
                        skill.skillLock.SetActive(true);
                    }

                    skill.skillbtnState = SKillBtnState.Locked;

                    skill.skillId = 0;
                }
            }
            if (skill.skillPos == 3)
            {
                // Slot 3 opens at level 30 inclusive, but only shows as usable when its current
                // skill is learned; otherwise it shows the unlockable text and animation, stays
                // Locked with id 0, and its lock click opens skill panel page 2.
                if (PlayerManager.characterInfo.level >= 30f)
                {
                    if (GameDataManager.skillData.isLearnSkill(skill.skillId))
                    {
                        skill.locklable.gameObject.SetActive(false);
                        skill.locklable.text = string.Empty;
                        skill.lockbg.gameObject.SetActive(true);
                        skill.skillicon.transform.localScale = new Vector3(1f, 1f, 1f);
                        if (skill.skillLock != null)
                        {
                            skill.skillLock.SetActive(false);
                        }

                        skill.skillbtnState = SKillBtnState.Unlocked;
                    }
                    else
                    {
                        skill.locklable.gameObject.SetActive(true);
                        skill.lockbg.gameObject.SetActive(false);
                        skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                        if (skill.locklable != null)
                        {
                            skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "kejs");
                        }
                        InitialSkUnlockAnim(skill);
                        if (skill.skillLock != null)
                        {
                            skill.skillLock.SetActive(true);
                        }

                        skill.skillbtnState = SKillBtnState.Locked;

                        skill.skillId = 0;

                        // InitialLockClick at the end of this method replaces this handler, and
                        // for a Locked slot 3 at level 30 or more it opens the same panel page.
                        if (skill.skillLock != null)
                        {
                            UIEventListener.Get(skill.skillLock).onClick = (obj) =>
                              {
                                  if (GUIManager.SkillPanel != null)
                                  {
                                      GUIManager.SkillPanel.OpenShowPad(true, 2);
                                  }
                              };
                        }
                    }
                }
                else
                {
                    skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "30js");
                    skill.lockbg.gameObject.SetActive(false);
                    skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                    {
                        skill.skillLock.SetActive(true);
                    }

                    skill.skillbtnState = SKillBtnState.Locked;

                    skill.skillId = 0;
                }
            }
            // Slot 4 counts as unlocked whenever it holds an id; empty, it shows the lock sprite
            // and the icon for skill 19 with its label.
            if (skill.skillPos == 4)
            {
                if (skill.skillId > 0)
                {
                    skill.skillbtnState = SKillBtnState.Unlocked;
                }
                else
                {
                    SkbtnFourFive(skillbutton4, 19);
                    skill.skillLock.SetActive(true);
                    skill.skillLock.GetComponent<UISprite>().enabled = true;
                    skill.skillLock.GetComponent<UISprite>().spriteName = "lock";
                    skill.skillicon.enabled = true;
                    skill.skillicon.spriteName = "sk_19";
                    skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "shouchongzengsong");
                    skill.lockbg.gameObject.SetActive(false);
                    skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                    {
                        skill.skillLock.SetActive(true);
                    }

                    skill.skillbtnState = SKillBtnState.Locked;

                    skill.skillId = 0;
                }
            }
            // With bol5 set by SkillFiveLab, slot 5 shows the icon of num with the lock sprite
            // hidden; otherwise it is locked under the icon for skill 801 with id 0.
            if (skill.skillPos == 5)
            {
                if (bol5)
                {
                    if (skill.skillLock != null && skill.locklable != null)
                    {
                        skill.skillLock.SetActive(true);
                        skill.skillLock.GetComponent<UISprite>().enabled = false;
                        skill.skillLock.GetComponent<UISprite>().spriteName = string.Empty;
                        skill.skillicon.enabled = true;
                        skill.skillicon.spriteName = CfgDatabase.svrSkillConfig.GetSkillIconName(num);
                        skill.locklable.enabled = true;
                        skill.locklable.text = string.Empty;
                        skill.locklable.transform.GetChild(0).gameObject.SetActive(false);
                        skill.skillicon.transform.localScale = Vector3.one;
                    }
                }
                else
                {
                    SkbtnFourFive(skillbutton5, 801);
                    skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "tianzunzhinu");
                    skill.lockbg.gameObject.SetActive(false);
                    skill.locklable.transform.GetChild(0).gameObject.SetActive(true);
                    skill.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    if (null != skill.skillLock && false == skill.skillLock.activeSelf)
                    {
                        skill.skillLock.SetActive(true);
                    }

                    skill.skillbtnState = SKillBtnState.Locked;

                    skill.skillId = 0;
                }
            }
        }
        // Every call ends by rebinding the lock overlay click, even when locklable is null.
        InitialLockClick(skill);
    }

    /// <summary>
    /// 初始化解锁动画的播放
    /// </summary>
    /// <param name="skillbtn"></param>
    public void InitialSkUnlockAnim(SkillBtnContainer skillbtn)
    {
        // The animation object must carry a UISpriteAnimation; its sprite list is rebuilt and
        // played from the first frame.
        if (skillbtn.canunlockAnimation == null)
        {
            return;
        }
        //设置默认对象可见
        skillbtn.canunlockAnimation.gameObject.SetActive(true);
        UISpriteAnimation uibir = skillbtn.canunlockAnimation.gameObject.GetComponent<UISpriteAnimation>();
        uibir.RebuildSpriteList();

        uibir.ResetToBeginning();

        uibir.Play();
    }

    /// <summary>
    /// 停止解锁动画
    /// </summary>
    /// <param name="skillbtn"></param>
    public void StopSkUnloadAnim(SkillBtnContainer skillbtn)
    {
        if (skillbtn.canunlockAnimation == null)
        {
            return;
        }

        skillbtn.canunlockAnimation.gameObject.SetActive(false);
    }

    /// <summary>
    /// 进入可解锁状态
    /// </summary>
    /// <param name="skill"></param>
    public void EnterReadyTolock(SkillBtnContainer skill)
    {
        // Slot 3 stays under its lock with the unlockable text, animation and a panel-opening
        // click; other slots go through UnlockSkill. The state is set to ReadyToUnlock afterward
        // in both cases.
        if (skill.skillPos == 3)
        {
            if (skill.locklable != null)
            {
                skill.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "kejs");
            }
            InitialSkUnlockAnim(skill);
            if (skill.skillLock != null)
            {
                UIEventListener.Get(skill.skillLock).onClick = (obj) =>
                  {
                      if (GUIManager.SkillPanel != null)
                      {
                          GUIManager.SkillPanel.OpenShowPad(true, 2);
                      }
                  };
            }
        }
        else
        {
            UnlockSkill(skill);
        }

        skill.skillbtnState = SKillBtnState.ReadyToUnlock;

        skill.lockbg.gameObject.SetActive(true);

        skill.skillicon.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Hides the lock overlay, plays the cooldown-over effect for the slot's position, marks it
    /// Unlocked and restores normal icon scale.
    /// </summary>
    private void UnlockSkill(SkillBtnContainer skill)
    {
        if (skill != null && skill.skillLock != null)
        {
            if (skill.skillLock.activeSelf)
            {
                skill.skillLock.SetActive(false);
            }
        }

        if (null != SkillCdController.Instance)
        {
            SkillCdController.Instance.PlayCdOverEff(skill.skillPos);
        }

        skill.skillbtnState = SKillBtnState.Unlocked;

        skill.lockbg.gameObject.SetActive(true);

        skill.skillicon.transform.localScale = Vector3.one;
    }

    #endregion

    #region 技能使用相关方法

    public bool CheckUnlocked(int index)
    {
        // Index 0 is always usable; slots 1 to 5 count only when Unlocked, so ReadyToUnlock
        // reports false, as does any index outside 0 to 5.
        switch (index)
        {
            case 0:
                return true;
            case 1:
                return skillbutton1.skillbtnState == SKillBtnState.Unlocked;
            case 2:
                return skillbutton2.skillbtnState == SKillBtnState.Unlocked;
            case 3:
                return skillbutton3.skillbtnState == SKillBtnState.Unlocked;
            case 4:
                return skillbutton4.skillbtnState == SKillBtnState.Unlocked;
            case 5:
                return skillbutton5.skillbtnState == SKillBtnState.Unlocked;
            default:
                return false;
        }
    }
    #endregion


    #endregion

    public void AddAidSkill(skillsInfo skill)
    {

    }

    /// <summary>
    /// Empty or negative ids do nothing. The sprite is cleared before lookup, so a missing icon
    /// name leaves the slot blank.
    /// </summary>
    private void InitialSkillBtn(SkillBtnContainer container, bool fromAdd = false)
    {
        //是否有效的技能
        if (container.skillId <= 0)
        {
            return;
        }

        container.skillicon.spriteName = string.Empty;
        string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(container.skillId);
        if (string.IsNullOrEmpty(iconname))
        {
            Debug.LogError("GetSkillIconName  = " + container.skillId + iconname);
            return;
        }

        if (GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconname, container.skillicon);
        }

        // A light skill newly added to slot 5 is cast at once through OnButton5Down.
        if (fromAdd)
        {
            if (container.skillPos == 5 && container.skillId > 0)
            {
                if (IsLightSkill(container.skillId))
                {
                    OnButton5Down();
                }
            }
        }

        // At level 30 or more, a learned skill in slot 3 re-runs LockSkill on slot 3 so it shows
        // as unlocked.
        if (PlayerManager.characterInfo.level >= 30 && container.skillPos == 3)
        {
            if (GameDataManager.skillData.isLearnSkill(container.skillId))
            {
                LockSkill(skillbutton3);
            }
        }

        // At exactly level 30, slot 3 is re-locked or unlocked by LockSkill whichever slot was
        // initialised.
        if (PlayerManager.characterInfo.level == 30)
        {
            LockSkill(skillbutton3);
        }
    }

    /// <summary>
    /// 是否为光弹技能
    /// </summary>
    /// <returns></returns>
    public bool IsLightSkill(int skId)
    {
        // Light skills are the ids in the "lightSkill" config list; a missing list means none.
        List<int> skIdList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("lightSkill");
        return skIdList != null && skIdList.Contains(skId);
    }
    /// <summary>
    /// Loads skId's icon only into an empty slot, then re-applies LockSkill to all five slots and
    /// the anger setup.
    /// </summary>
    private void InitialLockSkillBtn(SkillBtnContainer container, int skId)
    {
        string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(skId);
        if (string.IsNullOrEmpty(iconname))
        {
            Debug.LogError("GetSkillIconName  = " + container.skillId + iconname);
            return;
        }

        if (GUIManager.Instance != null && container.skillId == 0)
        {
            GUIManager.Instance._LoadTexture(iconname, container.skillicon);
        }

        #region 初始化锁
        LockSkill(skillbutton1);
        LockSkill(skillbutton2);
        LockSkill(skillbutton3);

        LockSkill(skillbutton4);

        LockSkill(skillbutton5);
        #endregion

        #region 武勋

        //开启武勋系统
        InitialAngrySKill();
        #endregion
    }

    /// <summary>
    /// Loads the given skill's icon into the container's sprite without changing its id or state.
    /// </summary>
    private void SkbtnFourFive(SkillBtnContainer container, int skId)
    {
        string iconname = CfgDatabase.svrSkillConfig.GetSkillIconName(skId);
        if (string.IsNullOrEmpty(iconname))
        {
            Debug.LogError("GetSkillIconName  = " + container.skillId + iconname);
            return;
        }

        if (GUIManager.Instance != null)
        {
            GUIManager.Instance._LoadTexture(iconname, container.skillicon);
        }
    }

    /// <summary>
    /// Slots 1 to 3 in order, built in Awake.
    /// </summary>
    public List<SkillBtnContainer> autoFightSkilList;

    #region unity 生命周期方法
    /// <summary>
    /// Slot fields must be assigned in the inspector before Awake, since the list and listeners
    /// read them here.
    /// </summary>
    void Awake()
    {
        //按钮并联
        autoFightSkilList = new List<SkillBtnContainer>();
        autoFightSkilList.Add(skillbutton1);
        autoFightSkilList.Add(skillbutton2);
        autoFightSkilList.Add(skillbutton3);

        InitialSkillBtnsClick();
    }

    /// <summary>
    /// SkillCdController is initialised in Start, after every Awake has run.
    /// </summary>
    void Start()
    {
        if (null != SkillCdController.Instance)
        {
            SkillCdController.Instance.Initial();
        }
    }
    #endregion

    #region 按钮点击事件响应

    #region 基础按钮响应

    /// <summary>
    /// Releasing before the 0.2 deadline set on press fires one more attack, so a quick tap still
    /// attacks; the repeating timer is then stopped. Example: press at 10.0 and release at 10.1
    /// attacks on release, while release at 10.5 does not.
    /// </summary>
    private void OnButton0Up()
    {
        if (timer > Time.time)
            NormalAttack();

        if (TimerId != 0)
        {
            FrameTimerHeap.DelTimer(TimerId);
            TimerId = 0;
        }
    }

    /// <summary>
    /// Bound to slot 0's swipe: type 1 targets the next remote character, type 2 the next monster,
    /// type 0 nothing; the hold-attack timer is stopped either way.
    /// </summary>
    private void OnButton1SwipeOut(int type)
    {
        switch (type)
        {
            case 0:
                break;
            case 1:
                //左滑，切换敌方角色
                if (PlayController.Instance != null && PlayController.Instance.IsValid())
                {
                    PlayController.Instance.components.skillmgr.SwitchEnemy(ObjectType.RemoteCharacter);
                }
                break;
            case 2:
                //右滑，切换怪物
                if (PlayController.Instance != null && PlayController.Instance.IsValid())
                {
                    PlayController.Instance.components.skillmgr.SwitchEnemy(ObjectType.Monster);

                }
                break;
        }

        if (TimerId != 0)
        {
            FrameTimerHeap.DelTimer(TimerId);
            TimerId = 0;
        }
    }
    public void OnClickSwitchEnemy()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.SwitchEnemy(ObjectType.RemoteCharacter);
        }
    }
    /// <summary>
    /// timer is the tap deadline, timetick its length in seconds, and TimerId the hold-attack
    /// timer, 0 when none runs.
    /// </summary>
    float timer = 0f;
    float timetick = 0.2f;
    uint TimerId;
    /// <summary>
    /// Holding starts one repeating attack timer at 150 delay and 150 interval; the zero check
    /// keeps a second press from adding another.
    /// </summary>
    private void OnButton0Pressed()
    {
        timer = Time.time + timetick;
        if (TimerId == 0)
            TimerId = FrameTimerHeap.AddTimer(150, 150, () => NormalAttack());
    }

    private void NormalAttack()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.UseSkill(skillbutton0.skillId);
        }
    }

    #endregion

    /// <summary>
    /// Casts whatever id the slot holds; locked slots hold 0.
    /// </summary>
    private void OnButton1Down()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.UseSkill(skillbutton1.skillId);
        }
    }

    private void OnButton2Down()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.UseSkill(skillbutton2.skillId);
        }
    }
    private void OnButton3Down()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.UseSkill(skillbutton3.skillId);
        }
    }

    /// <summary>
    /// While the skillPiFengStr customisation is ready, the click goes to its panel instead of
    /// casting slot 4.
    /// </summary>
    private void OnButton4Down()
    {
        if (skillbutton4.locklable != null && skillPiFengStr.Instance != null && skillPiFengStr.Instance.IsReadyToset)
        {//自定义技能相关操作强插 
            skillPiFengStr._instance.OnClickPanel();
        }
        else
        {
            if (PlayController.Instance != null && PlayController.Instance.IsValid())
            {
                PlayController.Instance.components.skillmgr.UseSkill(skillbutton4.skillId);
            }
        }

    }

    /// <summary>
    /// Swiping slot 4 sends "showUI" with the skill's skill_type and position 4; an unknown skill
    /// does nothing.
    /// </summary>
    private void OnButton4SwipeOut(int type)
    {
        cfg_skill_skill skill = CfgDatabase.svrSkillConfig.get_skill_conf(skillbutton4.skillId);
        if (skill != null)
            PlayerManager.Instance._shortcutBtnEventBack("showUI", (uint)skill.skill_type, 4);
    }
    private void OnButton5Down()
    {
        if (PlayController.Instance != null && PlayController.Instance.IsValid())
        {
            PlayController.Instance.components.skillmgr.UseSkill(skillbutton5.skillId);
        }
    }

    /// <summary>
    /// When skId is slot 5's id, it sets bol5 and num, which LockSkill's slot 5 branch uses; a
    /// light skill starts the label view, any other clears the label. A match on slot 4 clears its
    /// label too.
    /// </summary>
    public void SkillFiveLab(int skId)
    {
        if (skId == skillbutton5.skillId)
        {
            bol5 = true;
            num = skillbutton5.skillId;
            List<int> skIdList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("lightSkill");
            if (skIdList != null && skIdList.Contains(num))
            {
                SkillLabelView(skillbutton5);

            }
            else
            {                
                skillbutton5.locklable.text = string.Empty;
            }
        }
        if (skId == skillbutton4.skillId)
        {
            skillbutton4.locklable.text = string.Empty;
        }
    }

    /// <summary>
    /// Keeps the lock object active but hides its sprite, clears the label, and stores the slot for
    /// LabelFalse, which Invoke calls after 90 seconds.
    /// </summary>
    private void SkillLabelView(SkillBtnContainer skillbtn)
    {
        if (skillbtn.skillLock != null && skillbtn.locklable != null)
        {
            skillbtn.skillLock.SetActive(true);
            skillbtn.skillLock.GetComponent<UISprite>().enabled = false;
            skillbtn.skillLock.GetComponent<UISprite>().spriteName = string.Empty;
            skillbtn.locklable.enabled = true;
            skillbtn.locklable.text = string.Empty;
            skillbtn.locklable.transform.GetChild(0).gameObject.SetActive(false);
            skillbtn.lockbg.gameObject.SetActive(true);
            skillbtn.skillicon.transform.localScale = Vector3.one;
            labelF = skillbtn;
            Invoke("LabelFalse", 90);
        }
    }
    SkillBtnContainer labelF;
    /// <summary>
    /// If any of skills 801, 802 or 803 is learned, the slot stays visually unlocked; otherwise it
    /// goes back under the lock with the 801 icon and bol5 is cleared, so later LockSkill calls
    /// take the locked branch.
    /// </summary>
    private void LabelFalse()
    {
        if (labelF != null)
        {
            if (GameDataManager.skillData.isLearnSkill(801) || GameDataManager.skillData.isLearnSkill(802) || GameDataManager.skillData.isLearnSkill(803))
            {
                labelF.skillLock.SetActive(false);
                labelF.skillLock.GetComponent<UISprite>().enabled = false;
                labelF.skillLock.GetComponent<UISprite>().spriteName = string.Empty;
                labelF.lockbg.gameObject.SetActive(true);
                labelF.skillicon.transform.localScale = Vector3.one;
                labelF.locklable.enabled = false;
                labelF.locklable.text = string.Empty;
            }
            else
            {
                labelF.skillLock.SetActive(true);
                labelF.skillLock.GetComponent<UISprite>().enabled = true;
                labelF.skillLock.GetComponent<UISprite>().spriteName = "lock";
                labelF.locklable.transform.GetChild(0).gameObject.SetActive(true);
                SkbtnFourFive(skillbutton5, 801);
                labelF.locklable.text = SystemManager.database.GetLanguagePark("ui_text", "tianzunzhinu");
                labelF.lockbg.gameObject.SetActive(false);
                labelF.skillicon.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                bol5 = false;
            }
        }
    }

    /// <summary>
    /// Same as the slot 4 swipe, with slot 5's skill_type and position 5.
    /// </summary>
    private void OnButton5SwipeOut(int type)
    {
        cfg_skill_skill skill = CfgDatabase.svrSkillConfig.get_skill_conf(skillbutton5.skillId);
        if (skill != null)
            PlayerManager.Instance._shortcutBtnEventBack("showUI", (uint)skill.skill_type, 5);
    }

    /// <summary>
    /// bol5 and num are set by SkillFiveLab and read by LockSkill for slot 5.
    /// </summary>
    bool bol5;
    int num;

    #endregion

    #region 初始化按钮触发事件
    /// <summary>
    /// Slot 0 gets press, release and swipe; slots 1 to 5 get click; slots 4 and 5 also get swipe.
    /// OnDestroy removes exactly this set.
    /// </summary>
    public void InitialSkillBtnsClick()
    {
        skillbutton0.skillbtn.OnBtnPressed.AddListener(OnButton0Pressed);

        skillbutton0.skillbtn.OnBtnUp.AddListener(OnButton0Up);

        skillbutton0.skillbtn.OnSwipeOut.AddListener(OnButton1SwipeOut);

        skillbutton1.skillbtn.OnBtnClick.AddListener(OnButton1Down);

        skillbutton2.skillbtn.OnBtnClick.AddListener(OnButton2Down);

        skillbutton3.skillbtn.OnBtnClick.AddListener(OnButton3Down);

        skillbutton4.skillbtn.OnBtnClick.AddListener(OnButton4Down);

        skillbutton4.skillbtn.OnSwipeOut.AddListener(OnButton4SwipeOut);

        skillbutton5.skillbtn.OnBtnClick.AddListener(OnButton5Down);

        skillbutton5.skillbtn.OnSwipeOut.AddListener(OnButton5SwipeOut);

        
    }
    #endregion

    #region 销毁界面的时候去除相应事件的监听
    void OnDestroy()
    {
        // Stops the Titan duration tick if one was started, so it cannot run against destroyed UI.
        if (_timerHandle != null && APP.Instance != null)
        {
            APP.Instance.timer.clearTimer(_timerHandle);
            _timerHandle = null;
        }

        skillbutton0.skillbtn.OnBtnPressed.RemoveListener(OnButton0Pressed);

        skillbutton0.skillbtn.OnBtnUp.RemoveListener(OnButton0Up);

        skillbutton0.skillbtn.OnSwipeOut.RemoveListener(OnButton1SwipeOut);

        skillbutton1.skillbtn.OnBtnClick.RemoveListener(OnButton1Down);

        skillbutton2.skillbtn.OnBtnClick.RemoveListener(OnButton2Down);

        skillbutton3.skillbtn.OnBtnClick.RemoveListener(OnButton3Down);

        skillbutton4.skillbtn.OnBtnClick.RemoveListener(OnButton4Down);

        skillbutton4.skillbtn.OnSwipeOut.RemoveListener(OnButton4SwipeOut);

        skillbutton5.skillbtn.OnBtnClick.RemoveListener(OnButton5Down);

        skillbutton5.skillbtn.OnSwipeOut.RemoveListener(OnButton5SwipeOut);
    }
    #endregion
}
