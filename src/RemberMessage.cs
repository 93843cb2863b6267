/// <summary>
/// A chat line kept to show again.
/// </summary>
public class RemberMessage
{
}
