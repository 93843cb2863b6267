/*
 * Keeps a scrolling minimap in the UI around the player. OnChangeMap unloads the old map's
 * texture, swaps mapId, clears the map's children and asks for the new texture, and LoadMiniMap
 * sets the scale and places link icons. Every frame, Update moves the map texture against the
 * player's world position so the player stays at the panel origin. Other code calls UpdatePos,
 * RemoveIcon and UpdateNpcState to keep one icon per object id in mList, parented under the map so
 * the icons move with it.
 */
using System.Collections.Generic;
using UnityEngine;

public class MiniMap : MonoBehaviour
{
    public GameObject minimapPanel;
    public UISprite PlayIcon;
    public UISprite RemoteIcon;
    public UISprite NpcIcon;
    public UISprite LinkIcon;
    public UISprite MonsterIcon;
    public UISprite bossIcon;
    public UILabel mapName;
    public UILabel mapPos;

    /// <summary>
    /// Set in Awake, so if more than one MiniMap wakes, the last one wins.
    /// </summary>
    static MiniMap _instance;     //单例

    /// <summary>
    /// Minimap pixels per world unit; it stays zero until a texture has loaded.
    /// </summary>
    float Scale;
    public UITexture map;
    uint mapId;
    /// <summary>
    /// Object id to its icon; link icons are not stored here.
    /// </summary>
    Dictionary<int, UISprite> mList = new Dictionary<int, UISprite>();
    string pos = string.Empty;
	
	public uint getMapid()
	{
		return mapId;
	}

    public static MiniMap instance
    {
        get
        {
            return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
    }

    /// <summary>
    /// 点击地图
    /// </summary>
    public void OnClickMiniMap()
    {
        GUIManager.MapPanel.ShowPad(true, 0);
    }

    /// <summary>
    /// Callback handed to LuaHelper.LoadTexture; a null texture leaves scale, name and links
    /// unchanged.
    /// </summary>
    void LoadMiniMap(Texture2D t)
    {
        map.mainTexture = t;
        if (t!=null)
        {
            MapInfoConfig mapConfig = SystemManager.database.GetMapInfo((int)mapId);

            mapName.text = mapConfig.name;
			
			// For example, size 256 and Width 512 give Scale 0.5. A player at x=100, z=40 then
			// puts the map at (-50, -20), which brings the player's spot to the panel origin.
			Scale = mapConfig.size * 1.0f / mapConfig.Width;
            map.width = mapConfig.size;
            map.height = mapConfig.size;
            map.transform.localPosition = new Vector3(-PlayController.Instance.GetReadyBc().CacheTrans.position.x * Scale, -PlayController.Instance.GetReadyBc().CacheTrans.position.z * Scale, 0);

            _initMapLink();
        }
    }

    public void OnChangeMap(uint mapid)
    {
        // This reads the old mapId before it is overwritten, so the previous map's texture can be
        // unloaded.
        MapInfoConfig mapConfig = SystemManager.database.GetMapInfo((int)mapId);//小地图索引
        if (mapConfig != null)
        {
            LuaHelper.UnloadObject(mapConfig.fileName + "_s", true);
        }
            

        mapId = mapid;
        // This only forgets the icons; DestroyChildren below removes their objects, along with the
        // old link icons.
        mList.Clear();
        MapInfoConfig config = SystemManager.database.GetMapInfo((int)mapId);
        if (config == null) return;

        NGUITools.DestroyChildren(map.transform);
        LuaHelper.LoadTexture(config.fileName + "_s", LoadMiniMap);

        mapPos.text = (int)PlayController.Instance.GetReadyBc().CacheTrans.position.x + "," + (int)PlayController.Instance.GetReadyBc().CacheTrans.position.z;

    }

    void Update()
    {
        if (PlayController.Instance != null && PlayController.Instance.MainObject != null)
        {
            if (map != null)
            {
                // The map only scrolls in these states, so other kinds of movement do not update
                // it or the coordinate label.
                if (PlayController.Instance.ObState == ObjectState.Run ||
                    PlayController.Instance.ObState == ObjectState.Attack||
                    PlayController.Instance.ObState == ObjectState.Jump)
                {
                    map.transform.localPosition = new Vector3(-PlayController.Instance.GetReadyBc().CacheTrans.position.x * Scale, -PlayController.Instance.GetReadyBc().CacheTrans.position.z * Scale, 0);
                    pos = string.Format("{0},{1}",
                        UIUtility.get00to100((uint)PlayController.Instance.GetReadyBc().CacheTrans.position.x),
                        UIUtility.get00to100((uint)PlayController.Instance.GetReadyBc().CacheTrans.position.z));
                    mapPos.text = pos;
                }
            }
        }
    }

    void _initMapLink()
    {
        if (MapManager.Instance._mapInfo != null)
        {
            for (int i = 0; i < MapManager.Instance._mapInfo.Link.Count; i++)
            {
                LinkInfo li = MapManager.Instance._mapInfo.Link[i];

                // Link icons are shown at half size, and their x,y map coordinates are scaled like
                // world positions.
                UISprite icon = Instantiate(LinkIcon);

                icon.transform.parent = map.transform;
                icon.transform.localScale = Vector3.one * 0.5f;
                icon.transform.localPosition = new Vector3(li.x, li.y, 0) * Scale;
            }
        }


    }

    public void UpdatePos(int id, ObjectType type, Vector3 pos)
    {
        if (map != null)
        {
            // An icon is made once per id. Monster and remote positions go to the large map panel
            // only here, on first sight.
            if (!mList.ContainsKey(id))
            {
                UISprite icon = null;

                if (type == ObjectType.MajorCharacter)
                {
                    icon = Instantiate(PlayIcon);
                }
                else if (type == ObjectType.Monster)
				{
                    if (GUIManager.MapPanel.IsShow())
                    {
                        GUIManager.MapPanel.UpdateMonsterPos(id, pos);
                    }
                   
                    icon = Instantiate(MonsterIcon);
				}
                else if (type == ObjectType.RemoteCharacter)
                {
                    if (GUIManager.MapPanel.IsShow())
                    {
                        GUIManager.MapPanel.UpdateRemoterPos(id, pos);
                    }
                    icon = Instantiate(RemoteIcon);
                }
                else if (type == ObjectType.Npc)
                    icon = Instantiate(NpcIcon);
                else if (type == ObjectType.Boss)
                    icon = Instantiate(bossIcon);
 
                // Types with no branch get no icon, so the position update below is also skipped
                // for them.
                if (icon != null)
                {
                    icon.name = id.ToString();
                    icon.transform.parent = map.transform;
                    icon.transform.localScale = Vector3.one;
                    mList.Add(id, icon);
                }
            }

            if (mList.ContainsKey(id))
            {
                mList[id].transform.localPosition = new Vector3(pos.x * Scale, pos.z * Scale, 0);
            }
        }
    }

    public void RemoveIcon(int id)
    {
        if (mList.ContainsKey(id))
        {
            // The null check covers icons whose objects were already destroyed, such as by
            // DestroyChildren.
            if (mList[id] != null)
                Destroy(mList[id].gameObject);
            mList.Remove(id);
        }
    }

    public void UpdateNpcState(Map_npcInfo npc, int type)
    {
        if (mList.ContainsKey(npc.nid))
        {
            // Only npcs that already have an icon change. Any type other than 1 or 3 falls to the
            // last sprite.
            if (type == 1)//主线
                mList[npc.nid].spriteName = "感叹号";
            else if (type == 3)//支线
                mList[npc.nid].spriteName = "问号";
            else//移除，改图
                mList[npc.nid].spriteName = "副盟主";
        }

    }

}
