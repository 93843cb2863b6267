/// <summary>
/// The arrow of a guide step, set apart from the guide table (no column fills it).
/// </summary>
public class GuideArrowData
{
}
