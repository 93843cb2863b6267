using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The dropped items lying on the map, by drop id, each shown by a DropItemController.
/// </summary>
public class DropItemManager : MonoBehaviour
{
    private static DropItemManager _instance;

    public static DropItemManager Instance
    {
        get { return _instance; }
    }

    public Dictionary<uint, DropItemController> _dropItems = new Dictionary<uint, DropItemController>();

    private void Awake()
    {
        _instance = this;
    }

    private void OnDestroy()
    {
        if (_instance == this)
        {
            _instance = null;
        }
    }

    /// <summary>
    /// Puts a drop on the ground at its grid point, with its name over it.
    /// </summary>
    public void Spawn(dropItem data)
    {
        RemoveDropobj(data.dpid);
        GameObject go = new GameObject("DropItem_" + data.dpid);
        go.transform.parent = transform;
        go.transform.position = TerrainWorldManager.RaycastPos(new Vector3(data.x, 20f, data.y));
        DropItemController dc = go.AddComponent<DropItemController>();
        dc.IID = data.dpid;
        dc.MainObject = go;
        dc.CacheTrans = go.transform;
        dc.dpitem = data;
        _dropItems[data.dpid] = dc;
        dc.UpdateData();
    }

    public void RemoveDropobj(uint dpid)
    {
        DropItemController dc;
        if (_dropItems.TryGetValue(dpid, out dc))
        {
            _dropItems.Remove(dpid);
            if (dc != null)
            {
                dc.RemoveDropItemFromScene();
            }
        }
    }

    public void Dispos()
    {
        List<uint> ids = new List<uint>(_dropItems.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            RemoveDropobj(ids[i]);
        }
    }
}
