/// <summary>
/// Numbers of the festival panel's activities, as Pad_FestivalActive counts its contents (1-based,
/// the tab index plus one): the login gifts are the first tab (its time goes to Conetnt1GoalTime
/// and its badge to redTable[0]), the shop activity is the tenth (Conetnt10GoalTime, shown by
/// Content7_TimeLabel next to InitContent7's items).
/// </summary>
public static class ActiveData
{
    public const int ACT_NORMAL_LoginActivitys = 1;
    public const int ACT_SHOP = 10;
}
