/// <summary>
/// Where a timed item is.
/// </summary>
public enum ItemPos
{
    bag,
}
