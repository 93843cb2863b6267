using System;

/// <summary>
/// One entry of a skill's need_skill_lvl list (renamed from the lv member need_skill_lvl when the
/// skill table is parsed).
/// </summary>
[Serializable]
public class cfg_skill_need_skill_lvl_list
{
	public cfg_skill_need_skill_lvl_list()
	{
	}
}
