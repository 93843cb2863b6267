/// <summary>
/// Experience row for one level: a level range string, plus needed and accumulated experience
/// stored as floats.
/// </summary>
[System.Serializable]
public  class LevelExperienceData
{
    [ColumnMapping(new []{"等级"})]
    public int Level;

    [ColumnMapping(new []{"级别空间"})]
    public string LevelRang;

    [ColumnMapping(new []{"所需经验"})]
    public float NeedExp;

    [ColumnMapping(new []{"累计经验"})]
    public float TotalExp;
}
