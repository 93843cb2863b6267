/*
 * Describes one atlas by id, name and path, plus a flag for unloading it when closed.
 */
using System;
using UnityEngine;

[Serializable]
public class AtlasCtrlConfig {
    [ColumnMapping("编号")]
    public int id;

    [ColumnMapping("图集名称")]
    public string atlasName;

    [ColumnMapping("图集路径")]
    public string atlasPath;

    [ColumnMapping("是否卸载")]
    public int unloadWhenClosed;

    /// <summary>
    /// Only the stored value 1 reads as true; 0, 2 or any other number reads false.
    /// </summary>
    public bool Unload {
        get { return unloadWhenClosed == 1; }
    }
}
