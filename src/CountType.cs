/// <summary>
/// How an item's count is shown, as GuiBagItem.SetItemNum's second value (the amount needed):
/// New shows the count alone, with no amount needed.
/// </summary>
public static class CountType
{
    public const int New = 0;
}
