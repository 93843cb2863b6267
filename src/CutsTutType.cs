/// <summary>
/// The kinds of a cutscene's tutorial tips.
/// </summary>
public enum CutsTutType
{
}
