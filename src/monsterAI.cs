/*
 * Holds one monster AI rule row: priority, up to four condition slots of condition type, parameter
 * type and value, a target, chance, interval range, action, script, talk text, skill, a follow-on
 * AI with delay, and an all-conditions flag. AiConditionInfo holds a single condition as an enum
 * pair and an int, and the untagged condition_ array holds such entries.
 */
using System;
using UnityEngine;
using XLua;

[System.Serializable]
public class MonsterAI
{
	[ColumnMappingAttribute("AI的ID")]
	public int id;                              //唯一ID
	[ColumnMappingAttribute("AI名称")]
	public string ainame;               //ai命名
	[ColumnMappingAttribute("AI优先级")]
	public int priorityId;                      //AI优先级
	/// <summary>
	/// Each slot is three ints spread over separate columns, numbered 1 to 4.
	/// </summary>
	[ColumnMappingAttribute("条件1")]
	public int conditionId1;               //条件1-满足类型
	[ColumnMappingAttribute("参数1")]
	public int paramType1;                 //参数1-类型
	[ColumnMappingAttribute("参数1值")]
	public int paramValue1;                //参数1-值
	[ColumnMappingAttribute("条件2")]
	public int conditionId2;               //条件2-满足类型
	[ColumnMappingAttribute("参数2")]
	public int paramType2;                 //参数2-类型
	[ColumnMappingAttribute("参数2值")]
	public int paramValue2;                //参数2-值
	[ColumnMappingAttribute("条件3")]
	public int conditionId3;               //条件3-满足类型
	[ColumnMappingAttribute("参数3")]
	public int paramType3;                 //参数3-类型
	[ColumnMappingAttribute("参数3值")]
	public int paramValue3;                //参数3-值
	[ColumnMappingAttribute("条件4")]
	public int conditionId4;               //条件4-满足类型
	[ColumnMappingAttribute("参数4")]
	public int paramType4;                 //参数4-类型
	[ColumnMappingAttribute("参数4值")]
	public int paramValue4;                //参数4-值
	[ColumnMappingAttribute("执行对象")]
	public int TargetTypeId;                    //执行对象
	[ColumnMappingAttribute("执行概率")]
	public int ActionRate;                      //执行概率
	/// <summary>
	/// The interval is given as a min and max pair of ints.
	/// </summary>
	[ColumnMappingAttribute("间隔时间MIN")]
	public int ActionIntervalMin;                  //间隔时间
	[ColumnMappingAttribute("间隔时间MAX")]
	public int ActionIntervalMax;                  //间隔时间
	[ColumnMappingAttribute("行为ID")]
	public int ActionType;                      //行为类型
	[ColumnMappingAttribute("触发脚本ID")]
	public int triggerScriptId;  				//触发脚本ID
	[ColumnMappingAttribute("输出文字")]
	public string talkContent;
	[ColumnMappingAttribute("调用技能ID")]
	public int TriggerSkillId;         //调用技能ID
	/// <summary>
	/// NextAiId and NextAiDelayTime together name the follow-on rule and its delay.
	/// </summary>
	[ColumnMappingAttribute("下一AI")]
	public int NextAiId;         //下一AI;
	[ColumnMappingAttribute("执行下一AI间隔时间")]
	public int NextAiDelayTime; // 执行下一AI间隔时间
	[ColumnMappingAttribute("满足所有条件")]
	public int AllConditions;         //满足所有条件则执行
	//内部数据
	public AiConditionInfo[] condition_;
}
public class AiConditionInfo
{
	public eAiConditionType type_;
	public eMonsterAiParam param1_;
	public int param2_;
	/// <summary>
	/// The parameterless constructor is private, so outside code must pass all three values.
	/// </summary>
	private AiConditionInfo(){
	}
	/// <summary>
	/// Stores the condition type, its enum parameter and the int value unchanged.
	/// </summary>
	public AiConditionInfo(eAiConditionType type,eMonsterAiParam param1,int param2){
		type_=type;
		param1_=param1;
		param2_=param2;
	}
}
