/// <summary>
/// What is asked of the seven-day targets.
/// </summary>
public enum SevenTargetSubType
{
    GET_AWARD = 2,
}
