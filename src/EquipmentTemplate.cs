/// <summary>
/// Adds equipment-only data to the shared item fields: evolution plans and costs, job and level
/// limits, attack, defence and requirement stats, attribute slots with excellent and extend
/// variants, and repair and strengthen settings. Its one behaviour is isEquipent returning true.
/// Several header names repeat ones used in BaseItemTemplate or elsewhere in this class, so two
/// fields can carry the same header name.
/// </summary>
[System.Serializable]
public class EquipmentTemplate : BaseItemTemplate
{
    /// <summary>
    /// Ordinary evolution takes a plan id and a gem count. The excellent path below takes a plan id
    /// plus a material id and a material count.
    /// </summary>
    [ColumnMapping(new[] { "进化图纸ID" })]
    public int EvolutionPlanId;

    [ColumnMapping(new[] { "进化需要宝石数量" })]
    public int EvolutionNeedGemCount;

    [ColumnMapping(new[] { "卓越进化图纸ID" })]
    public int ExcellentEvolutionPlanId;

    [ColumnMapping(new[] { "卓越进化需要材料ID" })]
    public int ExcellentEvolutionNeedItemId;

    [ColumnMapping(new[] { "卓越进化需要材料数量" })]
    public int ExcellentEvolutionNeedItemCount;
    
    [ColumnMapping(new[] { "是否双手"})]
    public int IsDoubleHanded;

    [ColumnMapping(new[] { "T几" })]
    public int Tlevel;

    [ColumnMapping(new[] { "进化为物品", "下级物品ID" })]
    public int EvolutionEquipmentId;

    [ColumnMapping(new[] { "套装ID" })]
    public int SuitId;

    
    
    [ColumnMapping(new[] { "是否神兵"})]
    public int IsLegend;


    /// <summary>
    /// These job fields map to different headers than the base UseableClassifyType1 and
    /// UseableClassifyType2, so both sets exist side by side on an equipment item.
    /// </summary>
    [ColumnMapping(new[] { "可用职业类ID1" })]
    public int UseableJobClassifyType1;


    [ColumnMapping(new[] { "可用职业类ID2" })]
    public int UseableJobClassifyType2;


    [ColumnMapping(new[] { "可用职业ID1" })]
    public int JobCanUse1;

    [ColumnMapping(new[] { "可用职业ID2" })]
    public int JobCanUse2;

    [ColumnMapping(new[] { "可用职业ID3" })]
    public int JobCanUse3;

    /// <summary>
    /// Separate from the base ItemUseNeedLevel, which maps to another header.
    /// </summary>
    [ColumnMapping(new[] { "等级要求" })]
    public int NeedLevel;


    [ColumnMapping(new[] { "游戏使用时间" })]
    public int BeyondRepair;

    [ColumnMapping(new[] { "基础战斗分数" })]
    public int BaseFightScore;

    [ColumnMapping(new[] { "攻击力" })]
    public int Attack;

    /// <summary>
    /// Base attributes come as id and value pairs. ExcellentBaseAttribute1Value and
    /// ExcellentBaseAttribute2Value further down hold the matching excellent values.
    /// </summary>
    [ColumnMapping(new[] { "基础属性1属性类型ID" })]
    public int BaseAttribute1Id;

    [ColumnMapping(new[] { "基础属性1值" })]
    public int BaseAttribute1Value;

    [ColumnMapping(new[] { "基础属性2属性类型ID" })]
    public int BaseAttribute2Id;

    [ColumnMapping(new[] { "基础属性2值" })]
    public int BaseAttribute2Value;

    [ColumnMapping(new[] { "杖魔攻上升" })]
    public int UpMagicAttack;

    [ColumnMapping(new[] { "攻击速度" })]
    public int AttackSpeed;

    [ColumnMapping(new[] { "装备固定技能ID" })]
    public int FixedSkillId;

    [ColumnMapping(new[] { "固定技能获取概率" })]
    public int RateGetSkill;

    /// <summary>
    /// Shares its header name with the third name listed on the base skillId.
    /// </summary>
    [ColumnMapping(new[] { "装备对应默认技能ID" })]
    public int DefaultSkillId;

    /// <summary>
    /// Shares its header name with the first name listed on the base note.
    /// </summary>
    [ColumnMapping(new[] { "装备说明" })]
    public string Description;

    [ColumnMapping(new[] { "使用音效ID" })]
    public int AudioId;

    [ColumnMapping(new[] { "栏位ID" })]
    public int columnID;

    [ColumnMapping(new[] { "栏位ID2" })]
    public int columnID2;

    /// <summary>
    /// Six excellent attribute slots, each an id field followed by its value field, numbered the
    /// same in the field name and the header.
    /// </summary>
    [ColumnMapping(new[] { "卓越属性1ID" })]
    public int ExcellentAttribute1Id;

    [ColumnMapping(new[] { "卓越属性1值" })]
    public int ExcellentAttribute1Value;

    [ColumnMapping(new[] { "卓越属性2ID" })]
    public int ExcellentAttribute2Id;

    [ColumnMapping(new[] { "卓越属性2值" })]
    public int ExcellentAttribute2Value;

    [ColumnMapping(new[] { "卓越属性3ID" })]
    public int ExcellentAttribute3Id;

    [ColumnMapping(new[] { "卓越属性3值" })]
    public int ExcellentAttribute3Value;

    [ColumnMapping(new[] { "卓越属性4ID" })]
    public int ExcellentAttribute4Id;

    [ColumnMapping(new[] { "卓越属性4值" })]
    public int ExcellentAttribute4Value;

    [ColumnMapping(new[] { "卓越属性5ID" })]
    public int ExcellentAttribute5Id;

    [ColumnMapping(new[] { "卓越属性5值" })]
    public int ExcellentAttribute5Value;

    [ColumnMapping(new[] { "卓越属性6ID" })]
    public int ExcellentAttribute6Id;

    [ColumnMapping(new[] { "卓越属性6值" })]
    public int ExcellentAttribute6Value;


    /// <summary>
    /// The strengthen and append bans stay plain ints with no bool wrapper, unlike the base
    /// forbidTrading.
    /// </summary>
    [ColumnMapping(new[] { "禁止强化" })]
    public int CanotStrengthen;

    [ColumnMapping(new[] { "禁止追加" })]
    public int cannotAppend;

    [ColumnMapping(new[] { "强化属性组ID" })]
    public int StrengthenTeamId;

    [ColumnMapping(new[] { "金币基本修理费用" })]
    public int baseRepairNeedMoney;

    /// <summary>
    /// Shares its header name with the third name listed on the base type.
    /// </summary>
    [ColumnMapping(new[] { "局部" })]
    public string sitePart;

    [ColumnMapping(new[] { "部件ID" })]
    public int partId;
    
    [ColumnMapping(new[] { "防御力" })]
    public int Defend;

    [ColumnMapping(new[] { "卓越初始防御力" })]
    public int ExcellentBaseDefend;

    [ColumnMapping(new[] { "基础防御率" })]
    public int BaseDefendRate;

    [ColumnMapping(new[] { "卓越初始防御率" })]
    public int ExcellentBaseDefendRate;

    [ColumnMapping(new[] { "力量" })]
    public int Power;

    [ColumnMapping(new[] { "敏捷" })]
    public int Dex;

    [ColumnMapping(new[] { "追加属性ID1" })]
    public int appendAttributeID;
    
    [ColumnMapping(new[] { "卓越基础属性1值" })]
    public int ExcellentBaseAttribute1Value;

    [ColumnMapping(new[] { "卓越杖魔攻初始" })]
    public int ExcellentUpMagicAttack;

    [ColumnMapping(new[] { "卓越基础属性2值" })]
    public int ExcellentBaseAttribute2Value;

    /// <summary>
    /// Physical and magic attack each come as a MIN and MAX pair. The excellent starting MIN and
    /// MAX for physical attack follow them.
    /// </summary>
    [ColumnMapping(new[] { "攻击力MIN" })]
    public int MinAttack;

    [ColumnMapping(new[] { "攻击力MAX" })]
    public int MaxAttack;

    [ColumnMapping(new[] { "魔法攻击力MIN" })]
    public int MinMagicAttack;

    [ColumnMapping(new[] { "魔法攻击力MAX" })]
    public int MaxMagicAttack;

    [ColumnMapping(new[] { "卓越初始攻击力MIN" })]
    public int ExcellentMinAttack;

    [ColumnMapping(new[] { "卓越初始攻击力MAX" })]
    public int ExcellentMaxAttack;
    
    [ColumnMapping(new[] { "原始耐久度" })]
    public int maxDurable;

    [ColumnMapping(new[] { "基础力量要求" })]
    public int NeedBasePower;

    [ColumnMapping(new[] { "基础敏捷要求" })]
    public int NeedBaseDex;

    [ColumnMapping(new[] { "卓越初始力量要求" })]
    public int ExcellentNeedBasePower;

    [ColumnMapping(new[] { "卓越初始敏捷要求" })]
    public int ExcellentNeedBaseDex;

    /// <summary>
    /// Six extend attribute slots, each an id paired with a chance value.
    /// </summary>
    [ColumnMapping(new[] { "扩展属性1ID" })]
    public int ExtendAttributeId1;

    [ColumnMapping(new[] { "扩展属性1产生概率" })]
    public int ExtendAttributeProb1;

    [ColumnMapping(new[] { "扩展属性2ID" })]
    public int ExtendAttributeId2;

    [ColumnMapping(new[] { "扩展属性2产生概率" })]
    public int ExtendAttributeProb2;

    [ColumnMapping(new[] { "扩展属性3ID" })]
    public int ExtendAttributeId3;

    [ColumnMapping(new[] { "扩展属性3产生概率" })]
    public int ExtendAttributeProb3;

    [ColumnMapping(new[] { "扩展属性4ID" })]
    public int ExtendAttributeId4;

    [ColumnMapping(new[] { "扩展属性4产生概率" })]
    public int ExtendAttributeProb4;

    [ColumnMapping(new[] { "扩展属性5ID" })]
    public int ExtendAttributeId5;

    [ColumnMapping(new[] { "扩展属性5产生概率" })]
    public int ExtendAttributeProb5;

    [ColumnMapping(new[] { "扩展属性6ID" })]
    public int ExtendAttributeId6;

    [ColumnMapping(new[] { "扩展属性6产生概率" })]
    public int ExtendAttributeProb6;

    /// <summary>
    /// Repairlimit and maxRepaires below list the identical header name.
    /// </summary>
    [ColumnMapping(new[] { "修复上限" })]
    public int Repairlimit;

    [ColumnMapping(new[] { "装备品阶" })]
    public int PinJieNum;

    [ColumnMapping(new[] { "修复上限" })]
    public int maxRepaires;

    [ColumnMapping(new[] { "装备条件" })]
    public int EquipmentCondition;
    
    [ColumnMapping(new[] { "参数1定义值" })]
    public int DefinedValues;
    
    [ColumnMapping(new[] { "材质ID" })]
    public int materialID;
    
    public override bool isEquipent
    {
        get { return true; }
    }
}
