/// <summary>
/// The level details of a skill as a settlement reads them.
/// </summary>
public class SkillDetailTemplate
{
}
