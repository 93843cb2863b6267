using System;

/// <summary>
/// Level check of one skill in the skill table's skill_lvl_achk, keyed by skill id.
/// </summary>
[Serializable]
public class cfg_skill_skill_lvl_achk
{
	public cfg_skill_skill_lvl_achk()
	{
	}

	public int max_qexp_lvl;
}
