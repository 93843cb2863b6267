/// <summary>
/// One graphic level's settings row (SystemSetting.csv): the quality level, how many particle
/// effects are shown and at which detail.
/// </summary>
[System.Serializable]
public class SystemSettingConfig
{
    [ColumnMapping(new []{"GraphicLevel"})]
    public int GraphicLevel;

    [ColumnMapping(new []{"QualityLevel"})]
    public int QualityLevel;

    [ColumnMapping(new []{"ShowParticleLevel"})]
    public int ShowParticleLevel;

    [ColumnMapping(new []{"MaxParticleShowNum"})]
    public int MaxParticleShowNum;
}
