/*
 * Parses the mission table by registering renames and shared members, then running the base parse.
 * SetFieldValueEx adapts goal data to fields typed as List<cfg_mission_goal>. A single goal
 * becomes a one-item list, and a goal dictionary is flattened into a list of its values. Every
 * other case goes to the base setter.
 */
using System;
using System.Collections.Generic;

using Cross;
using System.Reflection;

/// <summary>
/// 任务配置表解析.
/// </summary>
public class ParseVariantGeneDataMission : ParseVariantGeneData
{
	public ParseVariantGeneDataMission ()
		: base ("mission")
	{

	}

	public override void SetFieldValueEx (object inst, string propName, object value, string instClassName)
	{
		// 兼容旧数据
		FieldInfo fi = inst.GetType ().GetField (propName);
		if (null != fi) {
			Type fieldType = fi.FieldType;
			// Wraps a single goal; for example, one cfg_mission_goal becomes a list of length 1.
			if (fieldType == typeof(List<cfg_mission_goal>) && value.GetType () == typeof(cfg_mission_goal)) {
				List<cfg_mission_goal> goalList = new List<cfg_mission_goal> ();
				goalList.Add (value as cfg_mission_goal);
				SetFieldValue (inst, propName, goalList);
			} else if (fieldType == typeof(List<cfg_mission_goal>) && value.GetType () == typeof(cfg_mission_goal_dict)) {
				List<cfg_mission_goal> goalList = new List<cfg_mission_goal> ();
				// Copies the dictionary's values in ValueList order; for example, a dict holding 3
				// goals yields a list of those 3.
				goalList.AddRange ((value as cfg_mission_goal_dict).ValueList);
				SetFieldValue (inst, propName, goalList);
			} else {
				base.SetFieldValueEx (inst, propName, value, instClassName);
			}
		} else {
			// If no public field has this name, the base setter handles the assignment.
			base.SetFieldValueEx (inst, propName, value, instClassName);
		}
	}

	/// <summary>
	/// 解析任务配置表.
	/// </summary>
	/// <param name="v">V.</param>
	public override void ParseAll (Variant v)
	{
		AddClassRename ("dmis", "goal", "dmis_goal");
		AddClassRename ("rmisarry", "rmis", "arry_rmis");
		// 为解析列表添加通用类型
		AddPublicClassMember ("mission", "camp");
		AddPublicClassMember ("mission", "awards");
		AddPublicClassMember ("camp", "awards");
		AddPublicClassMember ("qual_grp", "awards");
		AddPublicClassMember ("mlineawd", "awards");

		AddAttchkClassName ("attchk");
		// Twelve goal kinds under dmis_goal all map to dmis_goal_sub, so they share one class.
		AddClassRename ("dmis_goal", "lvlent", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "finmistp", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "oltm", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "eqpfg", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "killmon", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "killbossmon", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "addyb", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "lvlfin", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "lvlkp", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "lvlwin", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "costbndyb", "dmis_goal_sub");
		AddClassRename ("dmis_goal", "answer_question", "dmis_goal_sub");
		base.ParseAll (v);
	}
}
