/// <summary>
/// The day's spending, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class day_consume_cumulate
{
}
