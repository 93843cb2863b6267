/// <summary>
/// The trade limits, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class trade_limit_info
{
}
