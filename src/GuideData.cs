/*
 * One tutorial guide step, linked to the next step by nextId and tied to a task, trigger condition
 * and step numbers. It sets where an arrow points and its direction and text, an NPC and its
 * event, a move target, the guide image and box text, up to three panels to close, and item and
 * skill requirements.
 */
using UnityEngine;
using System;

[Serializable]
public class GuideData{
    [ColumnMapping("引导ID")]
    public int id;
    [ColumnMapping("后续ID")]
    public int nextId;
    [ColumnMapping("任务名称")]
    public string taskName;
    [ColumnMapping("任务ID")]
    public int taskId;
    [ColumnMapping("触发条件")]
    public int conditionId;
    [ColumnMapping("任务步骤")]
    public int taskStep;
    [ColumnMapping("引导步骤")]
    public int guideStep;
    [ColumnMapping("目标指向")]
    public int targetId;
    [ColumnMapping("箭头指向")]
    public int arrowId;
    [ColumnMapping("箭头方向")]
    public int arrowDir;
    [ColumnMapping("箭头文字")]
    public string arrowText;
    [ColumnMapping("npcID")]
    public int npcID;
    [ColumnMapping("npc事件ID")]
    public int npcEvenID;
    [ColumnMapping("是否跑向目标")]
    public int isGoToNpc;
    [ColumnMapping("目标类")]
    public string GoToType;
    [ColumnMapping("目标ID")]
    public int GoToId;
    [ColumnMapping("引导图片ID")]
    public string desc;
    [ColumnMapping("引导框中的文字")]
    public string text;
    [ColumnMapping("引导框按钮类型ID")]
    public int btnId;
    /// <summary>
    /// Three fixed slots, so a step can name at most three panels to close.
    /// </summary>
    [ColumnMapping("关闭界面ID1")]
    public int ClosePadId1;
    [ColumnMapping("关闭界面ID2")]
    public int ClosePadId2;
    [ColumnMapping("关闭界面ID3")]
    public int ClosePadId3;
    [ColumnMapping("物品ID")]
    public int ItemId;
	[ColumnMapping("物品数量")]
    public int ItemCount;
    [ColumnMapping("技能类")]
    public int skillClassID;
    [ColumnMapping("技能等级")]
    public int skillLevel;
    [ColumnMapping("升级技能次数")]
    public int skillUpCount;
    [ColumnMapping("战力等级")]
    public int fightLevel;

    /// <summary>
    /// Gives rectArrow a zero-size rect at the origin, while the table fields keep their default
    /// values.
    /// </summary>
    public GuideData()
    {
        rectArrow = new Rect(0, 0, 0, 0);
    }

    //不在管理器加载的额外数据
    public Rect rectArrow; 
    /// <summary>
    /// Left null by the constructor, which sets up only rectArrow.
    /// </summary>
    public GuideArrowData arrowData;
}
