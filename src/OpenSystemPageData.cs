using UnityEngine;
using System;
using LitJson;

//开放系统数据
[Serializable]
public class OpenSystemPageData
{
    /// <summary>
    /// 系统类型
    /// </summary>
    [ColumnMappingAttribute("系统类型")]
    public int SystemType;
    /// <summary>
    /// 分页Index
    /// </summary>
    [ColumnMappingAttribute("分页index")]
    public int SystemPage;
    /// <summary>
    /// 开放等级
    /// </summary>
    [ColumnMappingAttribute("开放等级")]
    public int OpenLevel;

    /// <summary>
    /// 开放转职等级
    /// </summary>
    [ColumnMappingAttribute("开放转职等级")]
    public int OpenCarrlvl;
}
