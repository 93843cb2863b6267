using UnityEngine;
using System;
using LitJson;

//开放系统数据
[Serializable]
public class OpenSystemData
{
    /// <summary>
    /// 开放等级
    /// </summary>
    [ColumnMappingAttribute("等级")]
    public int OpenLevel;
    /// <summary>
    /// 开放任务ID
    /// </summary>
	 [ColumnMappingAttribute("任务ID")]
	 public int OpenTaskID1;
	
	 [ColumnMappingAttribute("任务ID1")]
	 public int OpenTaskID2;
	
	 /// <summary>
	 /// Camp-dependent view over the two task ID columns. The rule is the same as in the guide
	 /// data: camp 2 reads OpenTaskID2, and everything else reads OpenTaskID1.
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
		// Writing sets both columns at once, so a later read returns this value whatever the camp.
		set{
			this.OpenTaskID1 = value;
			this.OpenTaskID2 = value;
			
		}
		
    }
    /// <summary>
    /// 开放服天数
    /// </summary>
    [ColumnMappingAttribute("开服天数")]
    public int ServerDay;
    /// <summary>
    /// 开放功能名称
    /// </summary>
    [ColumnMappingAttribute("开启功能")]
    public string OpenName;
    /// <summary>
    /// 预告开放等级
    /// </summary>
    [ColumnMappingAttribute("预告等级")]
    public int AdLevel;

    /// <summary>
    /// 预告内容
    /// </summary>
    [ColumnMappingAttribute("预告内容")]
    public string AdContent;

    /// <summary>
    /// 开放说明
    /// </summary>
    [ColumnMappingAttribute("解锁条件")]
    public string LockCondition;

    /// <summary>
    /// 功能简介
    /// </summary>
    [ColumnMappingAttribute("功能简介")]
    public string Introduce;

    /// <summary>
    /// 转职等级
    /// </summary>
    [ColumnMappingAttribute("转职等级")]
    public int OpenCarrlvl;
}
