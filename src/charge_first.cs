/// <summary>
/// The first charge, as a hotfix delegate returns it; no code reads its fields.
/// </summary>
public class charge_first
{
}
