/*
 * Maps a numeric bind point id to its English name.
 */
using UnityEngine;
using System;

[Serializable]
public class BindPoint {
    [ColumnMapping("绑定点ID")]
    public int id;
    [ColumnMapping("英文")]
    public string name;
}
