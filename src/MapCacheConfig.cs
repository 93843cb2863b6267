/*
 * Cache entry for a map: cache type, resource id and count, and an instantiation flag.
 */
using UnityEngine;

[System.Serializable]
public class MapCacheConfig
{

    [ColumnMapping(new[] { "MapID" })]
    public int mapid;

    [ColumnMapping(new[] { "缓存类型" })]
    public int cacheType;

    [ColumnMapping(new[] { "资源id" })]
    public int resId;

    [ColumnMapping(new[] { "资源数量" })]
    public int cacheNum;

    [ColumnMapping(new[] { "是否实例化" })]
    public int _isForIns;
    /// <summary>
    /// True only when the raw flag is exactly 1; 0, 2 or -1 all give false.
    /// </summary>
    public bool IsForIns
    {
        get { return _isForIns == 1; }
    }
}
