/*
 * Serializable data holders for zone triggers, navigation points and map drop items. LuaMapMgr is
 * a component that holds the current map id, two positions and the current map's MapInfoConfig.
 */
using Mogo.Util;
using UnityEngine;
using XLua;


[System.Serializable]
public class EnterZoneTriggerInfo
{
    public int index;
    public GameObject obj;
    public Vector3 position;
    public bool isTriggered;
    public string callLuaFunctionName;
}
[System.Serializable]
public class NavPos
{
    public Vector3 position;
    /// <summary>
    /// Every new NavPos starts as not passed.
    /// </summary>
    public bool passed = false;
}

[System.Serializable]
public class MapDropItemDatas
{
    public int itemType;
    public int itemID;
    public int itemNum;
    public int AwardNum;
}
public class LuaMapMgr : MonoBehaviour
{

    private int _currMapId;
    public int currMapId
    {
        get { return _currMapId; }
        set
        {
            _currMapId = value;
        }
    }

    public Vector3 lastVec;
    public Vector3 mapInitVec;

    public  MapInfoConfig currMapInfo = null;

}
