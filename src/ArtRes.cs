/*
 * Pairs a material name with a texture name and an integer flag marking whether it may be deleted.
 */
using System;
using UnityEngine;

[Serializable]
public class ArtRes {
    [ColumnMapping("材质名")]
    public string matName;

    [ColumnMapping("贴图名")]
    public string texName;

    [ColumnMapping("可以删除")]
    public int canDel;
}
