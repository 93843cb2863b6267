/// <summary>
/// The day's charging, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class day_charge_cumulate
{
}
