/*
 * Abstract base for model rows, giving each subclass a model type, id, texture and UI bundle
 * names, and right and left bind point names.
 */
using System;

[Serializable]
public abstract class BaseModelTemplate {
    [ColumnMapping("模型类别")]
    public string modelType;

    [ColumnMapping("模型ID")]
    public int id;

    /// <summary>
    /// Tagged with two header strings rather than one.
    /// </summary>
    [ColumnMapping("贴图文件名称", "模型贴图名")]
    public string bundlelName;

    /// <summary>
    ///  模型部件的ui的部件，目前只有宠物和装备用到.
    /// </summary>
    [ColumnMapping("界面贴图文件名称")]
    public string uiBundleName;

    [ColumnMapping("绑定点")]
    public string bindPoint;

    [ColumnMapping("左手绑定点")]
    public string leftBindPoint;
}
