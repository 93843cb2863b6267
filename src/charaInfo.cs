/*
 * Plain data holder for a character's sex, clothing and weapon ids, two flags and name.
 */
using UnityEngine;
using XLua;

public class charaInfo
{
    public uint sex;
    public int carr;
    public uint clothid;
    public int weapoinid;
    public bool educloth;
    public bool eduweapon;
    public string Name;
}
