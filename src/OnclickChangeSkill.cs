/// <summary>
/// Called with the skill chosen in the skill change panel (SkillChangeController).
/// </summary>
public delegate void OnclickChangeSkill(int skillid);
