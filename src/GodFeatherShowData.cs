/*
 * Builds a read-only snapshot for the feather refinement screen by merging the player's wing
 * message with the per-grade config dictionary. The constructor derives everything in a fixed
 * order: learn state, grade and level, the next step, max and upgrade flags, then attributes,
 * power, checks and costs. The checks and cost lists depend on IsUpGrade, so they are computed
 * last. The cost helpers also write Gold and InsteadYbNum as side effects. GetCanUpLevel later
 * reads the stored check list.
 */
using System.Collections.Generic;

/// <summary>
/// 圣羽洗练显示数据
/// </summary>
public class GodFeatherShowData
{
    /// <summary>
    /// Level within the current grade, used as the key into that grade's line_lvl dictionary.
    /// </summary>
    public int CurLvl { get; set; }
    /// <summary>
    /// 探究阶数
    /// </summary>
    public int CurGrade { get; private set; }
    /// <summary>
    /// 模型ID
    /// </summary>
    public int Avatarid { get; private set; }
    /// <summary>
    /// 最大探究数
    /// </summary>
    public int MaxStarts { get; private set; }
    /// <summary>
    /// 当前探究数
    /// </summary>
    public int CurStartsCount { get; private set; }
    /// <summary>
    /// 需要总经验
    /// </summary>
    public int NeedMaxExp { get; private set; }
    /// <summary>
    /// 当前经验
    /// </summary>
    public int CurExp { get; private set; }
    /// <summary>
    /// 当前战力
    /// </summary>
    public int ComptValue { get; private set; }
    /// <summary>
    /// 当前幸运度
    /// </summary>
    public uint Curlucky { get; private set; }
    /// <summary>
    /// 条件检查字段
    /// </summary>
    public List<WingAttchk> Attchk { get; private set; }
    /// <summary>
    /// 需要材料
    /// </summary>
    public Dictionary<uint, int> CostItems { get; private set; }
    /// <summary>
    /// 替代优铂数
    /// </summary>
    public int InsteadYbNum { get; private set; }
    /// <summary>
    /// 需要金币
    /// </summary>
    public int Gold { get; private set; }
    /// <summary>
    /// 是否自动使用优铂替代材料
    /// </summary>
    public bool InsteadOfYb { get; private set; }
    /// <summary>
    /// 所有的阶数外形
    /// </summary>
    public List<int> AllAvaid { get; private set; }
    /// <summary>
    /// 是否装备
    /// </summary>
    public bool IsWearing { get; private set; }
    /// <summary>
    /// 装备的ID
    /// </summary>
    public uint Wearid { get; private set; }
    /// <summary>
    /// 是否进阶
    /// </summary>
    public bool IsUpGrade { get; private set; }
    /// <summary>
    /// 升级道具魔力碎片
    /// </summary>
    public int MagicBpt { get; private set; }
    /// <summary>
    /// 属性相关
    /// </summary>
    public List<AttData> Atts { get; private set; }
    /// <summary>
    /// 是否已经激活
    /// </summary>
    public bool IsLearn { get; private set; }
    /// <summary>
    /// 是否满级满经验
    /// </summary>
    public bool IsMax { get; private set; }
    /// <summary>
    /// 当前阶数外形下标
    /// </summary>
    public int AvaidlimitIndex { get; private set; }

    /// <summary>
    /// Every property is set only when the config holds at least one grade; otherwise all of them
    /// keep their defaults, and the list and dictionary properties stay null.
    /// </summary>
    public GodFeatherShowData(cfg_general_line_ex_dict allWingData, msg_wing_info myInfo)
    {
        // 开始洗练数据整理
        if (allWingData != null && allWingData.Count > 0)
        {
            CurLvl = (int)myInfo.line_lvl;
            CurGrade = (int)myInfo.line;
            // Counts as learned only when the level is non-negative and the grade is at least 1.
            IsLearn = CurLvl >= 0 && CurGrade >= 1 ? true : false;
            // An unlearned wing is shown with grade 1 config, so the preview reads real rows
            // instead of a missing grade.
            CurGrade = IsLearn ? CurGrade : 1;
            // Grades are expected to be keyed 1..Count without gaps, because getAllAvaid indexes
            // each key in that range.
            AllAvaid = getAllAvaid(allWingData);

            Wearid = myInfo.wear_id;
            InsteadOfYb = myInfo.auto != 0;

            Avatarid = allWingData[CurGrade].avatarid;
            CurExp = (int)myInfo.exp;
            Curlucky = myInfo.lucky;
            MaxStarts = allWingData[CurGrade].line_lvl.Count;
            // Requires the current level to have at least one cost entry, since entry 0 is read
            // directly.
            MagicBpt = allWingData[CurGrade].line_lvl[CurLvl].cost_item[0].magicbpt;
            int nextLvl, nextGrade;
            getNextLevel(allWingData, CurGrade, CurLvl, out nextLvl, out nextGrade);
            NeedMaxExp = allWingData[CurGrade].line_lvl[CurLvl].need_exp;
            // Max means there is no next step and the experience bar is exactly full.
            IsMax = CurLvl == nextLvl && CurGrade == nextGrade && NeedMaxExp == myInfo.exp && IsLearn;

            // Grade N maps to index N-1 in AllAvaid; -1 marks an unlearned wing.
            AvaidlimitIndex = IsLearn ? CurGrade - 1 : -1;
            IsWearing = myInfo.wear_id > 0 && myInfo.wear_flag > 0 && IsLearn;

            // A grade advance is pending only when the grade has no further level and experience
            // has reached the requirement.
            IsUpGrade = nextGrade > CurGrade && !allWingData[CurGrade].line_lvl.ContainsKey(CurLvl + 1) && myInfo.exp == NeedMaxExp && IsLearn;
            // At max, the shown count goes one past the level; for example, level 4 at max shows
            // 5.
            CurStartsCount = IsMax ? CurLvl + 1 : CurLvl;

            var curAtt = allWingData[CurGrade].line_lvl[CurLvl].att;
            var nextAtt = allWingData[nextGrade].line_lvl[nextLvl].att;
            // When there is no next step, nextAtt is the current row, so the differences come out
            // as zero.
            Atts = geAttDatas(curAtt, nextAtt, !IsLearn, IsMax);

            ComptValue = getEqpAddCombpt(allWingData[CurGrade].line_lvl[CurLvl].att, !IsLearn);

            // Needs IsUpGrade, which is set above, to choose between grade-level and per-level
            // data.
            Attchk = GetShowAttchk(IsUpGrade, allWingData[CurGrade], CurLvl);
            // Runs last because the cost helpers overwrite Gold and InsteadYbNum.
            CostItems = getShowNeedItems(IsUpGrade, CurLvl, allWingData[CurGrade]);
        }
    }

    private List<int> getAllAvaid(cfg_general_line_ex_dict data)
    {
        List<int> allAvaid = new List<int>();
        if (data != null)
        {
            for (int i = 1; i <= data.Count; i++)
            {
                allAvaid.Add(data[i].avatarid);
            }
        }
        return allAvaid;
    }
    /// <summary>
    /// Finds the step after (curGrade, curLvl). For example, if grade 2 has levels 0..9 and curLvl
    /// is 9, the result is grade 3 level 0 when at least 3 grades exist; otherwise it stays at
    /// grade 2 level 9.
    /// </summary>
    private void getNextLevel(cfg_general_line_ex_dict allWingData, int curGrade, int curLvl, out int nextLvl, out int nextGrade)
    {
        var curGradeData = allWingData[curGrade];
        var curLvlData = curGradeData.line_lvl;
        if (curLvlData.ContainsKey(curLvl + 1))//是否当前等级小于等级上限
        {
            nextLvl = curLvl + 1;
            nextGrade = curGrade;
        }
        else if (allWingData.Count >= (curGrade + 1))//是否进阶数大于最高阶数
        {
            nextLvl = 0;
            nextGrade = curGrade + 1;
        }
        else//获得阶数已经等级上限
        {
            nextGrade = curGrade;
            nextLvl = curLvl;
        }
    }
    /// <summary>
    /// Flattens every attribute group into parallel name, current and next lists, then turns each
    /// entry into a display row. nextAtt must have at least as many groups as curAtt, because it is
    /// indexed by the same position.
    /// </summary>
    private List<AttData> geAttDatas(List<cfg_general_att> curAtt, List<cfg_general_att> nextAtt, bool notLearn, bool isMax)
    {
        List<AttData> ads = new List<AttData>();

        //新旧属性标识列表
        List<string> attNameStrs = new List<string>();
        List<int> curAttValues = new List<int>();
        List<int> nextAttValues = new List<int>();

        //属性名,属性值
        for (int i = 0; i < curAtt.Count; i++)
        {
            var curAttDatas = curAtt[i].datas;
            var nextAttDatas = nextAtt[i].datas;
            for (int j = 0; j < curAttDatas.Count; j++)
            {
                string tempAttName = SystemManager.database.GetLanguagePark("wuxun_att_name", curAttDatas[j].tpStr);
                int tempcurAttValue = curAttDatas[j].val;
                // Starts equal to the current value, so an attribute missing from the next row
                // gives a difference of 0.
                int tempnextAttValue = curAttDatas[j].val;
                // The match is by type string; if the next row has repeated types, the last one
                // wins.
                for (int k = 0; k < nextAttDatas.Count; k++)
                {
                    if (nextAttDatas[k].tpStr == curAttDatas[j].tpStr)
                    {
                        tempnextAttValue = nextAttDatas[k].val;
                    }
                }
                attNameStrs.Add(tempAttName);
                curAttValues.Add(tempcurAttValue);
                nextAttValues.Add(tempnextAttValue);
            }
        }
        for (int i = 0; i < attNameStrs.Count; i++)
        {
            AttData attData = new AttData();
            attData.AttDesc = attNameStrs[i];
            if (notLearn)//未激活
            {
                attData.AttAdd = 0;
                // Unlearned rows show nothing owned and the full first-level value as the gain.
                attData.AttDifference = curAttValues[i];
            }
            else if (isMax)//满级
            {
                attData.AttAdd = curAttValues[i];
                attData.AttDifference = 0;
            }
            else//没满级激活状态
            {
                attData.AttAdd = curAttValues[i];
                // For example, a current value of 100 and a next value of 150 give AttAdd 100 and
                // AttDifference 50.
                attData.AttDifference = nextAttValues[i] - curAttValues[i];
            }
            ads.Add(attData);
        }
        return ads;
    }
    /// <summary>
    /// Sums the current attributes into a power value; an unlearned wing passes an empty
    /// dictionary. Dictionary.Add throws if the same type string appears in two entries.
    /// </summary>
    private int getEqpAddCombpt(List<cfg_general_att> CurAtt, bool NotLearn)
    {
        int comptValue = 0;
        Dictionary<string, int> curAttValues = new Dictionary<string, int>();

        if (!NotLearn)
        {
            for (int i = 0; i < CurAtt.Count; i++)
            {
                var curAttData = CurAtt[i].datas;
                for (int j = 0; j < curAttData.Count; j++)
                {
                    curAttValues.Add(curAttData[j].tpStr, curAttData[j].val);
                }
            }
        }
        comptValue = UIUtility.GetAttToCombpt(curAttValues, null);
        return comptValue;
    }
    /// <summary>
    /// 获取显示条件检查字段
    /// </summary>
    private List<WingAttchk> GetShowAttchk(bool isUpGrade, cfg_general_line_ex curGradeData, int curlvl)
    {
        List<WingAttchk> wingAttchks = new List<WingAttchk>();
        if (isUpGrade)
        {
            wingAttchks = getAttchk(curGradeData.attchk);
        }
        else
        {
            wingAttchks = getAttchk(curGradeData.line_lvl[curlvl].attchk);
        }
        return wingAttchks;
    }
    private List<WingAttchk> getAttchk(List<cfg_attchk_base> attchks)
    {
        List<WingAttchk> wingAttchks = new List<WingAttchk>();
        if (attchks != null)
        {
            for (int i = 0; i < attchks.Count; i++)
            {
                WingAttchk wingAttchk = new WingAttchk();
                wingAttchk.name = attchks[i].name;
                // A field counts as set only when it is above -22222, and they are tested in the
                // order equal, min, max. If none is set, condition stays null and value stays 0.
                if (attchks[i].equal > -22222)
                {
                    wingAttchk.condition = "equal";
                    wingAttchk.value = attchks[i].equal;
                }
                else if (attchks[i].min > -22222)
                {
                    wingAttchk.condition = "min";
                    wingAttchk.value = attchks[i].min;
                }
                else if (attchks[i].max > -22222)
                {
                    wingAttchk.condition = "max";
                    wingAttchk.value = attchks[i].max;
                }
                wingAttchks.Add(wingAttchk);
            }
        }
        return wingAttchks;
    }
    /// <summary>
    /// 获取圣羽培养需要物品
    /// </summary>
    private Dictionary<uint, int> getShowNeedItems(bool isUpGrade, int curlvl, cfg_general_line_ex curGradeData)
    {
        Dictionary<uint, int> costItems = new Dictionary<uint, int>();
        if (isUpGrade)
        {
            costItems = getNeedItems(curGradeData.cost);
        }
        else
        {
            costItems = getNeedItems(curGradeData.line_lvl[curlvl].cost_item);
        }
        return costItems;
    }
    /// <summary>
    /// Per-level cost reader: collects item ids and counts, and records gold and the substitute
    /// amount. Gold is overwritten only by a positive entry. InsteadYbNum is reset for each entry,
    /// so the last entry decides it: values 5 then 0 leave 0. A repeated item id makes Add throw.
    /// </summary>
    private Dictionary<uint, int> getNeedItems(List<cfg_general_line_ex_lvl_cost_item> items)
    {
        Dictionary<uint, int> costItems = new Dictionary<uint, int>();
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].itm != null)
                {
                    for (int j = 0; j < items[i].itm.Count; j++)
                    {
                        var tpData = items[i].itm[j];
                        costItems.Add((uint)tpData.id, tpData.cnt);
                    }
                }
                if (items[i].gold > 0)
                {
                    Gold = items[i].gold;
                }
                InsteadYbNum = 0;
                if (items[i].tran_yb > 0)
                {
                    InsteadYbNum = items[i].tran_yb;
                }
            }
        }
        return costItems;
    }
    /// <summary>
    /// Grade-advance cost reader: gold arrives as an ordinary item whose id equals Const.GOLD_TPID,
    /// so it is moved out of the item dictionary into Gold. Gold is reset first, so it ends at 0
    /// when no gold item is listed. Each entry's itm.data must be non-null.
    /// </summary>
    private Dictionary<uint, int> getNeedItems(List<cfg_general_cost> items)
    {
        Dictionary<uint, int> costItems = new Dictionary<uint, int>();
        Gold = 0;
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                for (int j = 0; j < items[i].itm.data.Count; j++)
                {
                    var tpData = items[i].itm.data[j];
                    if (tpData.id == Const.GOLD_TPID)
                    {
                        Gold = tpData.cnt;
                    }
                    else
                    {
                        costItems.Add((uint)tpData.id, tpData.cnt);
                    }
                }
            }
        }
        return costItems;
    }
    /// <summary>
    /// 获得显示角色等级
    /// </summary>
    public int GetCanUpLevel()
    {
        if (Attchk != null && Attchk.Count > 0)
        {
            for (int i = 0; i < Attchk.Count; i++)
            {
                if (Attchk[i].name == "level")
                {
                    return Attchk[i].value;
                }
            }
        }
        return 999;
    }
}
/// <summary>
/// One display condition: the checked name, which bound applies ("equal", "min" or "max"), and its
/// value.
/// </summary>
public class WingAttchk
{
    public string name;
    public string condition;
    public int value;
}
/// <summary>
/// One attribute row for the screen: the localized name, the amount already granted, and the change
/// the next step brings.
/// </summary>
public class AttData
{
    public string AttDesc;
    public int AttAdd;
    public int AttDifference;
}
