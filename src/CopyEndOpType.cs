/// <summary>
/// What the copy's end screen offers.
/// </summary>
public enum CopyEndOpType
{
    NextArea,
    PvpFail,
}
