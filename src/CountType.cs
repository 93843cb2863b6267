/// <summary>
/// How an item's count is shown.
/// </summary>
public enum CountType
{
    New = 1,
}
