/*
 * Holds a list of cfg_client_general_skill entries, which starts empty rather than null.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_defaultNSkill
{
    public List<cfg_client_general_skill> skill;
    public cfg_client_general_defaultNSkill()
    {
        skill = new List<cfg_client_general_skill>();
    }
}
