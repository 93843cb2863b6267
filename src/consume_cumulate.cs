/// <summary>
/// The spending in all, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class consume_cumulate
{
}
