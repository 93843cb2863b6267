/*
 * Holds one guide step row: opening level and task ids, guide id and step index, NPC, arrow and
 * target-control settings, method names with their panels and parameters, new-icon, collider,
 * auto-next and audio settings, and mission type and item. Flags are stored as ints and names as
 * strings, filled from the mapped columns. OpenTaskID is the only computed member and resolves the
 * opening task by the player's camp.
 */
using UnityEngine;
using System;
using LitJson;

//引导数据
[Serializable]
public class GuildData
{
    [ColumnMappingAttribute("开放等级")]
    public int OpenLevel;
	
    /// <summary>
    /// The column without a suffix fills OpenTaskID1 and the one suffixed 1 fills OpenTaskID2;
    /// OpenTaskID picks between them.
    /// </summary>
    [ColumnMappingAttribute("开放任务ID")]
    public int OpenTaskID1;

    [ColumnMappingAttribute("开放任务ID1")]
    public int OpenTaskID2;

    [ColumnMappingAttribute("任务名称")]
    public string TaskName;
	
	[ColumnMappingAttribute("检测方法")]
	public string CheckMethod;
	
	[ColumnMappingAttribute("前置方法")]
	public string BeforeMethod;
	
	[ColumnMappingAttribute("引导ID")]
	public int GuildID;
	
	[ColumnMappingAttribute("引导步骤")]
	public int GuildIndex;

    [ColumnMappingAttribute("当前引导是否结束")]
    public int GuildIsOver;

    [ColumnMappingAttribute("是否显示npc")]
    public int ShowNpc;

    [ColumnMappingAttribute("美女npc位置")]
    public float NpcPos;

    [ColumnMappingAttribute("美女npc镜像")]
    public int IsMirror;

    [ColumnMappingAttribute("引导文字")]
    public string NpcWords;
	
	[ColumnMappingAttribute("是否任意区域")]
	public int isAnyArea;
	
	[ColumnMappingAttribute("是否显示箭头")]
	public int ShowArrow;
	
	[ColumnMappingAttribute("箭头方向")]
	public int ArrowDir;
	
	[ColumnMappingAttribute("指向的控件的面板")]
	public string GuildPanel;

    [ColumnMappingAttribute("指向的控件的路径")]
    public string objPath;
	
	[ColumnMappingAttribute("需要执行方法的所在的面板")]
	public string NeedMethodPanel;

    [ColumnMappingAttribute("需要执行方法")]
    public string NeedMethod;

    [ColumnMappingAttribute("需要执行方法参数")]
    public string NeedMethodParam;
	
	[ColumnMappingAttribute("需要执行方法1的所在的面板")]
	public string NeedMethodPanel1;
	
	[ColumnMappingAttribute("需要执行方法1")]
	public string NeedMethod1;
	
	[ColumnMappingAttribute("需要执行方法1参数")]
	public string NeedMethodParam1;
	
	[ColumnMappingAttribute("开启新图标按钮")]
	public int IsNewIcon;
	
	[ColumnMappingAttribute("开启新图标名字")]
	public string NewIconName;
	
	[ColumnMappingAttribute("剔除遮挡")]
	public int NeedCollider;
	
	[ColumnMappingAttribute("自动执行下一步")]
	public int AutoRunNext;
	
	[ColumnMappingAttribute("引导语音")]
	public string AudioSource;
	
	// 任务类型
	[ColumnMappingAttribute("任务类型")]
	public int MissionType;
	
	//任务道具id
	[ColumnMappingAttribute("任务道具id")]
	public int MissionItmID;
	
	/// <summary>
	/// Camp 1 gives OpenTaskID1 and camp 2 gives OpenTaskID2; any other camp value, such as 0,
	/// falls back to OpenTaskID1.
	/// </summary>
	public int OpenTaskID{
		
		get{			
			if (PlayerManager.characterInfo.camp == 1) {
				return this.OpenTaskID1;
			}
			else if (PlayerManager.characterInfo.camp == 2) {
				return this.OpenTaskID2;
			}
			return this.OpenTaskID1;
		}
		
	}
}
