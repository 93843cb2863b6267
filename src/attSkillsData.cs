/*
 * Pairs one skill book with a list of child skills.
 */
using System.Collections.Generic;

public class attSkillsData {
    public skillbooks bookskill;

    public List<skillsInfo> ChildSkills;
}
