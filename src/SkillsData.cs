using System.Collections.Generic;

/// <summary>
/// The skill tables as the client loads them: the skills by id and their effects by resource id.
/// </summary>
public class SkillsData
{
    public Dictionary<int, SkillTemplate> skills = new Dictionary<int, SkillTemplate>();
    public Dictionary<int, Skill> effects = new Dictionary<int, Skill>();
}
