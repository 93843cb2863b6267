/*
 * Holds a font color string; Index numbers seven name slots, from SelfName as 0 to Title as 6.
 */
using UnityEngine;
using System;

[System.Serializable]
public class NameColor{
    public enum Index
    {
        SelfName = 0,
        RemotePlayerName,
        TeammatePlayer,
        EnemyPlayer,
        NpcName,
        NpcTitle,
        Title,
    }

    [ColumnMapping("字体颜色")]
    public string color;
}
