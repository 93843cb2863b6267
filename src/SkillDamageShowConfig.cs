/// <summary>
/// How a skill's damage numbers are shown (SkillDamageShow.csv): all at once (type 0), once after
/// a delay (1), a first part then loopDamageCount equal parts (2), or up to four parts each at its
/// own delay (3). Percents are fractions of the hit's damage, delays are seconds.
/// </summary>
[System.Serializable]
public class SkillDamageShowConfig
{
    [ColumnMapping(new []{"skid"})]
    public int skid;

    [ColumnMapping(new []{"SkDamageShowType"})]
    public int SkDamageShowType;

    [ColumnMapping(new []{"loopDamageCount"})]
    public int loopDamageCount;

    [ColumnMapping(new []{"damage1Percent"})]
    public float damage1Percent;

    [ColumnMapping(new []{"damage1Delay"})]
    public float damage1Delay;

    [ColumnMapping(new []{"damage2Percent"})]
    public float damage2Percent;

    [ColumnMapping(new []{"damage2Delay"})]
    public float damage2Delay;

    [ColumnMapping(new []{"damage3Percent"})]
    public float damage3Percent;

    [ColumnMapping(new []{"damage3Delay"})]
    public float damage3Delay;

    [ColumnMapping(new []{"damage4Percent"})]
    public float damage4Percent;

    [ColumnMapping(new []{"damage4Delay"})]
    public float damage4Delay;
}
