/// <summary>
/// The spending of a period, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class time_consume_cumulate
{
}
