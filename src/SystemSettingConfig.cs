/// <summary>
/// One graphic level's settings row (SystemSetting.csv).
/// </summary>
[System.Serializable]
public class SystemSettingConfig
{
    [ColumnMapping(new []{"GraphicLevel"})]
    public int GraphicLevel;
}
