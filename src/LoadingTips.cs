/// <summary>
/// A tip string with an id and the minimum and maximum level bounds it is tagged with.
/// </summary>
[System.Serializable]
public class LoadingTips
{
    [ColumnMapping(new []{"ID"})]
    public int id;

    [ColumnMapping(new []{"最大等级"})]
    public int maxlevel;

    [ColumnMapping(new []{"最小等级"})]
    public int minlevel;

    [ColumnMapping(new []{"随机出现的内容"})]
    public string str;
}
