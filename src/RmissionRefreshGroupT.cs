/// <summary>
/// The groups the repeatable missions are refreshed by.
/// </summary>
public enum RmissionRefreshGroupT
{
    HT_TASK = 2,
}
