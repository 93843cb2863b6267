/*
 * Parses skill config with wrappers turned off and registers renames for the lv sub-classes.
 * Undeclared members of cfg_skill_att are stored as ints through AddAtt.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ParseVariantGeneDataSkill : ParseVariantGeneData
{
	public ParseVariantGeneDataSkill() : base("skill") { }

	public override void SetFieldValueEx(object inst, string propName, object value, string instClassName)
	{
        // Such members skip every base rule; a cfg_int is unwrapped and anything else goes through
        // ToInt.
        if (inst.GetType() == typeof(cfg_skill_att) && !HasField(inst, propName))
        {
			if (value is cfg_int)
			{
				value = (value as cfg_int).data;
			}
			else
			{ 
				value = ToInt(value);
			}

			Invoke(inst, "AddAtt", new object[] { propName, value });
            return;
        }

		base.SetFieldValueEx(inst, propName, value, instClassName);
	}

	public override void ParseAll(Cross.Variant v)
	{
		// Cleared before the check below, so the public-member block never runs and scalars parse
		// as plain types.
		UseWrapper = false;
		AddClassRename("clanskill", "lv", "clanskill_lv");

		AddClassRename("lv", "tres", "lv_tres");
		AddClassRename("lv", "sres", "lv_sres");

        AddClassRename("lv", "jump", "lv_jump");

		if (UseWrapper)
		{ 
			AddPublicClassMember("lv", "tres");
			AddPublicClassMember("lv", "att");
			AddPublicClassMember("clanskill_lv", "att");
		}

		AddClassRename("lv", "need_skill_lvl", "need_skill_lvl_list");
		AddClassMemberRename("lv", "List<cfg_skill_need_skill_lvl_list>", "need_skill_lvl", "need_skill_lvl_list");

		base.ParseAll(v);
	}
}
