/*
 * Extends the base model row with a hit effect file name, upper and lower flow-light values, a
 * color flag and a related equipment id.
 */
using System;

[Serializable]
public class PlayerAndEquipModel : BaseModelTemplate {
    [ColumnMapping("击中目标触发特效文件名")]
    public string hitParticleName;

    [ColumnMapping("加七流光图上")]
    public int lgUp;

    [ColumnMapping("加七流光图下")]
    public int lgDown;

    [ColumnMapping("强化是否颜色不变化")]
    public bool changeColor;

    [ColumnMapping("关联装备id")]
    public int relatedEquip;
}
