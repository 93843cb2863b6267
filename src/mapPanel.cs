/*
 * Drives a map window with a minimap of the current scene, a list of world maps, an auto-play
 * (trusteeship) list and a line picker. ShowPad opens the window and rebuilds the minimap through
 * OnChangeMap only when the current map id differs from _selectId, then shows the tab chosen by
 * type. OnChangeMap loads the map texture, sets Scale and lays out marker sprites under
 * minimapPanel. Every marker maps world x and z to minimap x and y times Scale, and Update plus
 * the UpdateMonsterPos and UpdateRemoterPos callbacks keep markers moving. The line picker
 * requests line data, builds its rows from the first reply and sends the chosen index when closed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class mapPanel : PadBase
{
    public UITexture bg;

    public UITexture reelUp;

    public UITexture reelupDown;

    public GuiBagItem templateBg;

    /// <summary>
    /// Update returns early while this is null; OnChangeMap destroys it when switching maps.
    /// </summary>
    private GameObject _miniMap;

    public GameObject minimapPanel;

    public mapLine linetemplate;

    public GameObject lineparent;

    public GameObject itemCont;

    /// <summary>
    /// Monster and remote-player icons keyed by the id given to UpdateMonsterPos and
    /// UpdateRemoterPos. Both share this one dictionary, so an id keeps the icon kind it was first
    /// created with. OnChangeMap clears it, and the icons go with the minimapPanel children it
    /// destroys.
    /// </summary>
    private Dictionary<int, UISprite> mList;

    private List<mapLine> mMapList;

    /// <summary>
    /// Minimap units per world unit: 450 divided by the map width. For example, a width of 900
    /// gives 0.5, so a world point at x 300, z 120 sits at (150, 60). It keeps its previous value
    /// when the map info is missing.
    /// </summary>
    private float Scale;

    public UILabel _mapName;

    public UILabel _mapPos;

    /// <summary>
    /// Id of the map the minimap was last built for. ShowPad compares it with the current map id to
    /// skip rebuilding, and the position callbacks only move icons while it equals the current map.
    /// </summary>
    private uint _selectId;

    private UISprite player;

    public GuiBagItem[] awardItems;

    public UIScrollBar scrollBar;

    public UIPanel nChoseLine;

    public template_choseline template_chose;

    public GameObject ChoselineParent;

    /// <summary>
    /// Set by the first line_info_res, so rows are built once and later replies only refresh their
    /// busy values.
    /// </summary>
    private bool hasInit;

    /// <summary>
    /// Zero-based line index sent by OnClickReqLine; template_choseline rows write it when toggled
    /// on.
    /// </summary>
    public uint choseIndex;

    public UILabel line;

    public UILabel[] alllabs;

    /// <summary>
    /// ShowPad turns on world[type], and OnDisable turns off entries 0 and 1.
    /// </summary>
    public UIToggle[] world;

    public WorldTrusteeshipCtr[] WorldTrusteeshipChild;

    public GameObject worldMapGo;

    public GameObject worldTrusteeshipGo;

    public UIGrid grid;

    /// <summary>
    /// Reply that built the line rows; while it is null, getLinCount reports 0 lines.
    /// </summary>
    private NetSocket.Request.s2c_line_info_res _lineData;

    public UITexture MapPic;

    /// <summary>
    /// Player marker created by _intNpcPos; UpdatePlayerPos does nothing until it exists.
    /// </summary>
    private UISprite mapPlayer;

    public mapPanel()
        : base()
    {
        this.mList = new Dictionary<int, UISprite>();
        this.mMapList = new List<mapLine>();
    }

    private void Awake()
    {
        // Label i reads key mappanellab plus i, so alllabs[2] gets mappanellab2, and array order
        // must match the language keys.
        for (int i = 0; i < this.alllabs.Length; i++)
        {
            this.alllabs[i].text = SystemManager.database.GetLanguagePark("mappanel", "mappanellab" + i);
        }
    }

    /// <summary>
    /// Editor context-menu action that empties itemCont and rebuilds 20 award slots spaced 85
    /// apart.
    /// </summary>
    [ContextMenu("creatckbag")]
    public void creatckbag()
    {
        this.awardItems = null;
        NGUITools.DestroyChildren(this.itemCont.transform);
        if (this.awardItems == null || awardItems.Length == 0)
        {
            this.awardItems = this.CreateGuiBagItems(this.itemCont.transform, 20, 85f);
        }
    }

    /// <summary>
    /// Clones templateBg column times under tf in one row, spaced width apart from local x 0; with
    /// 20 and 85 the slots sit at x 0, 85, up to 1615. Each clone runs Maincreat before its icon is
    /// cleared with an empty name. The clones' GuiBagItem components are returned in position
    /// order.
    /// </summary>
    public GuiBagItem[] CreateGuiBagItems(Transform tf, int column, float width)
    {
        GuiBagItem[] guiBagItemArray = new GuiBagItem[column];
        Vector3 bgPos = Vector3.zero;
        for (int i = 0; i < column; i++)
        {
            GameObject bgObject = UnityEngine.Object.Instantiate(this.templateBg.gameObject);
            bgObject.transform.parent = tf;
            bgPos.x = width * i;
            bgObject.transform.localPosition = bgPos;
            bgObject.transform.localScale = Vector3.one;
            bgObject.transform.GetComponent<GuiBagItem>().Maincreat();
            bgObject.transform.GetComponent<GuiBagItem>().SetIcon(string.Empty);
            guiBagItemArray[i] = bgObject.transform.GetComponent<GuiBagItem>();
        }
        return guiBagItemArray;
    }

    public void SetLine(uint line_num)
    {
        this.line.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("newpanel", "curline"), new string[] { (line_num + 1).ToString() });
    }

    /// <summary>
    /// The world-map list is built once here from the player's camp at that moment; ShowPad does
    /// not rebuild it.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        this._initMapList();
    }

    private void _setBGTexeutre(Texture2D txt)
    {
        // A null load result leaves the previous background in place.
        if (txt != null)
        {
            this.bg.mainTexture = txt;
        }
    }

    /// <summary>
    /// Shows the picker and sends a line info request; line_info_res builds or refreshes the rows
    /// from a reply.
    /// </summary>
    public void OnClickChoseLine()
    {
        this.nChoseLine.gameObject.SetActive(true);
        this.requestLineData();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickChoseLine", 1);
    }

    public uint getLinCount()
    {
        if (this._lineData == null)
        {
            return 0;
        }
        return this._lineData.nor_line;
    }

    public void line_info_res(NetSocket.Request.s2c_line_info_res msg)
    {
        // First reply: one row per nor_line, each given its index and the line_busy value at the
        // same position; the UITable repositions once all rows exist.
        if (!this.hasInit)
        {
            this._lineData = msg;
            for (int i = 0; i < msg.nor_line; i++)
            {
                template_choseline templateChoseline = UnityEngine.Object.Instantiate(this.template_chose);
                templateChoseline.transform.parent = this.ChoselineParent.transform;
                templateChoseline.transform.localScale = Vector3.one;
                templateChoseline.index = i;
                templateChoseline.busy = msg.line_busy[i];
                templateChoseline.gameObject.SetActive(true);
                templateChoseline.UpdateState();
            }
            this.ChoselineParent.GetComponent<UITable>().repositionNow = true;
            this.hasInit = true;
            return;
        }
        // Later replies match line_busy to rows by their order among ChoselineParent's children;
        // nor_line of these replies is not read.
        template_choseline[] componentsInChildren = this.ChoselineParent.GetComponentsInChildren<template_choseline>();
        for (int j = 0; j < componentsInChildren.Length; j++)
        {
            componentsInChildren[j].busy = msg.line_busy[j];
            componentsInChildren[j].UpdateState();
        }
    }

    private void requestLineData()
    {
        NetSocket.Request.c2s_get_line_info _c2s_get_line_info = new NetSocket.Request.c2s_get_line_info();
        NetworkManager.ClientHandle.Send(_c2s_get_line_info);
    }

    /// <summary>
    /// Closing the picker also commits the choice, because OnClickReqLine sends choseIndex and
    /// hides the panel. The click sound therefore plays twice on this path.
    /// </summary>
    public void OnClickCloseLine()
    {
        this.OnClickReqLine();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickCloseLine", 1);
    }

    public void OnClickReqLine()
    {
        // choseIndex keeps its last value if no row was toggled on this time.
        NetSocket.Request.c2s_change_line _c2sChangeLine = new NetSocket.Request.c2s_change_line();
        _c2sChangeLine.idx = this.choseIndex;
        NetworkManager.ClientHandle.Send(_c2sChangeLine);
        this.nChoseLine.gameObject.SetActive(false);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickReqLine", 1);
    }

    /// <summary>
    /// Type 0 shows the world-map tab and any other value shows the trusteeship tab. world[type] is
    /// then turned on, so type must be a valid index into world.
    /// </summary>
    public override void ShowPad(bool isShow, int type)
    {
        base.ShowPad(isShow);
        if (isShow)
        {
            // Rebuilds only after the player has moved to another map since the last build;
            // otherwise only the player marker moves.
            if (MapManager.Instance.currentId != this._selectId)
            {
                this._selectId = MapManager.Instance.currentId;
                this._mapName.text = SystemManager.database.GetLanguagePark("newpanel", "cur") + SystemManager.database.GetLanguagePark("mapName", this._selectId.ToString());
                UILabel _mapPo = this._mapPos;
                // Builds text like (12.3,45.6) from the ready controller's x and z at one decimal;
                // the two trailing slots stay null, which string.Concat treats as empty.
                object[] x = new object[] { "(", null, null, null, null, null, null };
                Vector3 position = PlayController.Instance.GetReadyBc().CacheTrans.position;
                x[1] = position.x.ToString("F1");
                x[2] = ",";
                x[3] = PlayController.Instance.GetReadyBc().CacheTrans.position.z.ToString("F1");
                x[4] = ")";
                _mapPo.text = string.Concat(x);
                this.OnChangeMap(MapManager.Instance.currentId);
                for (int i = 0; i < this.mMapList.Count; i++)
                {
                    UnityEngine.Object.Destroy(this.mMapList[i].gameObject);
                }
                this.mMapList.Clear();
            }
            this.UpdatePlayerPos();
            // The scroll position returns to the start each time the window opens.
            this.scrollBar.value = 0f;
            this.scrollBar.ForceUpdate();
            if (type == 0)
            {
                this.worldTrusteeshipGo.SetActive(false);
                this.worldMapGo.SetActive(true);
            }
            else
            {
                this.worldTrusteeshipGo.SetActive(true);
                this.worldMapGo.SetActive(false);
                this._setWorldDropInfo();
            }
            this.world[type].Set(true);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Textures load by key here and are unloaded under the same keys in OnDisable, so the two
        // key lists must stay in step.
        LuaHelper.LoadTexture("bg1", new Action<Texture2D>(this._setBGTexeutre));
        // One texture serves both reel ends.
        LuaHelper.LoadTexture("juanzhoubian", new Action<Texture2D>((Texture2D txt) =>
        {
            if (txt != null)
            {
                this.reelUp.mainTexture = txt;
            }
            this.reelupDown.mainTexture = txt;
        }));
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Clearing both tab toggles means the next ShowPad starts from no selected tab.
        this.world[0].Set(false);
        this.world[1].Set(false);
        LuaHelper.UnloadObject("bg1", false);
        LuaHelper.UnloadObject("juanzhoubian", false);
    }

    public void OnClickLeft()
    {
        // Each click moves the bar by a fifth of its range, so five clicks cross it from 0 to 1.
        this.scrollBar.value = this.scrollBar.value + -0.2f;
        this.scrollBar.ForceUpdate();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnCLickRight()
    {
        this.scrollBar.value = this.scrollBar.value + 0.2f;
        this.scrollBar.ForceUpdate();
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
    }

    public void OnClickAutoGame()
    {
        // The recommendation is for the map the minimap shows, not necessarily the one the player
        // stands on.
        PlayController.Instance.components.aiMgr.RecommendAuto((int)this._selectId);
        GameManager.audioManager.PlayPeristSoundWithName("jm_ty_1", "jm_ty_1", false, true);
        PlatformSdkManager.Instance.SDKEventPoint("Click_" + base.name + "_OnClickAutoGame", 1);
    }

    public void OnClickClose()
    {
        this.ShowPad(false);
    }

    private void Update()
    {
        // Skips the frame unless the controller, its main object and _miniMap all exist.
        if (!(PlayController.Instance != null) || !(PlayController.Instance.MainObject != null) || !(this._miniMap != null))
        {
            return;
        }
        // Refreshes only while the player runs, attacks or jumps, so the label holds the last
        // position reached while moving.
        if (!(PlayController.Instance.ObState == ObjectState.Run || PlayController.Instance.ObState == ObjectState.Attack || PlayController.Instance.ObState == ObjectState.Jump))
        {
            return;
        }
        this.UpdatePlayerPos();
        UILabel position = this._mapPos;
        object[] x = new object[] { "(", null, null, null, null, null, null };
        // Reads the controller's own transform, while ShowPad reads the ready controller's cached
        // transform.
        x[1] = PlayController.Instance.transform.position.x.ToString("F1");
        x[2] = ",";
        x[3] = PlayController.Instance.transform.position.z.ToString("F1");
        x[4] = ")";
        position.text = string.Concat(x);
    }

    /// <summary>
    /// Frees the small texture (file name plus _s) of the map in _selectId unless MiniMap still
    /// shows that map. It then switches _selectId to mapid, destroys all minimap markers and loads
    /// the new texture, which OnloadMap puts into MapPic when the load calls back.
    /// </summary>
    public void OnChangeMap(uint mapid)
    {
        MapInfoConfig mapInfo = SystemManager.database.GetMapInfo((int)this._selectId);
        if ((mapInfo == null ? false : MiniMap.instance.getMapid() != mapInfo.id))
        {
            LuaHelper.UnloadObject(mapInfo.fileName + "_s", false);
        }
        this._selectId = mapid;
        this.mList.Clear();
        NGUITools.DestroyChildren(this.minimapPanel.transform);
        if (this._miniMap)
        {
            UnityEngine.Object.Destroy(this._miniMap);
        }
        MapInfoConfig mapInfo1 = SystemManager.database.GetMapInfo((int)mapid);
        LuaHelper.LoadTexture(mapInfo1.fileName + "_s", new Action<Texture2D>(this.OnloadMap));
        MapInfoConfig mapInfoConfig = SystemManager.database.GetMapInfo((int)mapid);
        if (mapInfoConfig != null)
        {
            this.Scale = 450f / mapInfoConfig.Width;
        }
        // NPC, player and link markers come from the live scene, so they are placed only for the
        // map the player is on; spawn markers and award items come from config and are set for any
        // map.
        if (mapid == MapManager.Instance.currentId)
        {
            this._intNpcPos();
            this._initMapLink();
        }
        this._initRecommend_kill();
        this._initMapItem();
    }

    private void OnloadMap(Texture2D t)
    {
        this.MapPic.mainTexture = t;
    }

    /// <summary>
    /// Editor-only click-to-move. The hit point in the map's local space is divided by Scale to get
    /// world coordinates; for example, local (150, 60) at Scale 0.5 gives (300, 120). That point
    /// must be walkable before the AI is stopped and a move action is queued.
    /// </summary>
    private void OnClickMap(GameObject go)
    {
        if (!Application.isEditor)
        {
            return;
        }
        Vector3 hitPoint = go.transform.InverseTransformPoint(UICamera.lastHit.point) / this.Scale;
        if (!MapManager.Instance.IsWalkAble((int)hitPoint.x, (int)hitPoint.y, false))
        {
            return;
        }
        PlayController.Instance.components.aiMgr.stop();
        Cross.Variant moveParams = APP.createGroup(new object[] { "x", hitPoint.x, "y", hitPoint.y, "showmount", true });
        AIActMoveTo aIActMoveTo = new AIActMoveTo(moveParams);
        PlayController.Instance.components.aiMgr.doAct(aIActMoveTo);
    }

    private void _initRecommend_kill()
    {
        // Two config lookups: the map's entry gives a randpos id, and that gives the spawn
        // positions; a missing entry at either step leaves no markers.
        cfg_client_general_map autoGameConfByMapid = CfgDatabase.clientGeneralConfig.getAutoGameConfByMapid((int)this._selectId);
        if (autoGameConfByMapid == null)
        {
            return;
        }
        cfg_client_general_auto randPosConfById = CfgDatabase.clientGeneralConfig.getRandPosConfById(autoGameConfByMapid.randpos);
        if (randPosConfById == null)
        {
            return;
        }
        List<cfg_client_general_pos> pos = randPosConfById.pos;
        for (int i = 0; i < pos.Count; i++)
        {
            cfg_client_general_pos cfgClientGeneralPo = pos[i];
            Point monsterIcon = new Point(cfgClientGeneralPo.x, cfgClientGeneralPo.y);
            UISprite monsterSprite = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.MonsterIcon);
            monsterSprite.transform.parent = this.minimapPanel.transform;
            // Spawn markers are half size and stay out of mList, so position callbacks never move
            // them; the next OnChangeMap removes them.
            monsterSprite.transform.localScale = Vector3.one * 0.5f;
            monsterSprite.transform.localPosition = new Vector3(monsterIcon.x, monsterIcon.y, 0f) * this.Scale;
        }
    }

    private void _initMapLink()
    {
        // Reads the links of MapManager's current map rather than _selectId, which is why
        // OnChangeMap calls this only for the current map.
        for (int i = 0; i < MapManager.Instance._mapInfo.Link.Count; i++)
        {
            LinkInfo linkInfo = MapManager.Instance._mapInfo.Link[i];
            UISprite linkIcon = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.LinkIcon);
            linkIcon.transform.parent = this.minimapPanel.transform;
            linkIcon.transform.localScale = Vector3.one * 0.5f;
            linkIcon.transform.localPosition = new Vector3(linkInfo.x, linkInfo.y, 0f) * this.Scale;
        }
    }

    private void UpdatePlayerPos()
    {
        if (this.mapPlayer != null)
        {
            Transform transforms = this.mapPlayer.transform;
            Vector3 position = PlayController.Instance.transform.position;
            // World x and z become minimap x and y, the same mapping every marker uses.
            transforms.localPosition = (new Vector3(position.x, PlayController.Instance.transform.position.z, 0f)) * this.Scale;
        }
    }

    private void _intNpcPos()
    {
        // Walks every tracked controller. NPCs get full-size icons at their world x and z, and a
        // major character gets the player icon, which becomes mapPlayer; with several, the last
        // one visited is kept.
        using (Dictionary<uint, BaseController>.Enumerator i = PlayerManager.Instance.Recipients.GetEnumerator())
        {
            while (i.MoveNext())
            {
                BaseController value = i.Current.Value;
                if (value.ObType == ObjectType.Npc)
                {
                    UISprite npcIcon = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.NpcIcon);
                    npcIcon.transform.parent = this.minimapPanel.transform;
                    npcIcon.transform.localScale = Vector3.one;
                    npcIcon.transform.localPosition = new Vector3(value.MainObject.transform.position.x, value.MainObject.transform.position.z, 0f) * this.Scale;
                }
                if (value.ObType == ObjectType.MajorCharacter)
                {
                    UISprite playIcon = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.PlayIcon);
                    playIcon.transform.parent = this.minimapPanel.transform;
                    playIcon.transform.localScale = Vector3.one;
                    playIcon.transform.localPosition = new Vector3(value.MainObject.transform.position.x, value.MainObject.transform.position.z, 0f) * this.Scale;
                    this.mapPlayer = playIcon;
                }
            }
        }
    }

    public void UpdateMonsterPos(int id, Vector3 pos)
    {
        // Ignored while the minimap shows another map. The first call for an id creates a
        // half-size icon, and later calls only move it.
        if (this._selectId == MapManager.Instance.currentId)
        {
            if (!this.mList.ContainsKey(id))
            {
                UISprite monsterIcon = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.MonsterIcon);
                monsterIcon.transform.parent = this.minimapPanel.transform;
                monsterIcon.transform.localScale = Vector3.one * 0.5f;
                this.mList.Add(id, monsterIcon);
            }
            // Placed within minimapPanel, as the other markers are.
            this.mList[id].transform.localPosition = (new Vector3(pos.x, pos.z, 0f)) * this.Scale;
        }
    }

    public void UpdateRemoterPos(int id, Vector3 pos)
    {
        // Same flow as UpdateMonsterPos with the remote icon; an id already holding a monster icon
        // moves that icon instead.
        if (this._selectId == MapManager.Instance.currentId)
        {
            if (!this.mList.ContainsKey(id))
            {
                UISprite remoteIcon = UnityEngine.Object.Instantiate<UISprite>(MiniMap.instance.RemoteIcon);
                remoteIcon.transform.parent = this.minimapPanel.transform;
                remoteIcon.transform.localScale = Vector3.one * 0.5f;
                this.mList.Add(id, remoteIcon);
            }
            this.mList[id].transform.localPosition = (new Vector3(pos.x, pos.z, 0f)) * this.Scale;
        }
    }

    private string getColorForCamp(int id)
    {
        if (id == 0)
        {
            return "fff004";
        }
        if (id == 1)
        {
            return "44e3f6";
        }
        if (id == 2)
        {
            return "f90808";
        }
        return "e5d273";
    }

    public void _initMapItem()
    {
        // Slot i shows drop item i and slots past the list's end are hidden. With no entry, or an
        // entry whose id differs, nothing changes, so the slots keep the previous map's awards.
        cfg_client_general_map worldmapDropItem = CfgDatabase.clientGeneralConfig.getWorldmapDropItem((int)this._selectId);
        if (worldmapDropItem != null && worldmapDropItem.id == _selectId)
        {
            for (int i = 0; i < awardItems.Length; i++)
            {
                if (i >= worldmapDropItem.item.Count)
                {
                    this.awardItems[i].SetActive(false);
                }
                else
                {
                    this.awardItems[i].SetActive(true);
                    this.awardItems[i].ShowAwdInfo(cfg_root_base.ObjToVariant(worldmapDropItem.item[i], string.Empty, false), false);
                }
            }
        }
    }

    public void _initMapList()
    {
        // One row per world map for the player's camp, cloned from linetemplate under lineparent;
        // each row keeps its index and config variant.
        List<Cross.Variant> worldMapByCamp = CfgDatabase.clientGeneralConfig.getWorldMapByCamp((int)PlayerManager.characterInfo.camp, true, true);
        if (worldMapByCamp == null)
        {
            return;
        }
        for (int i = 0; i < worldMapByCamp.Count; i++)
        {
            GameObject lineObject = NGUITools.AddChild(this.lineparent.gameObject, this.linetemplate.gameObject);
            mapLine mapLineItem = lineObject.GetComponent<mapLine>();
            mapLineItem.index = i;
            mapLineItem._data = worldMapByCamp[i];
            mapLineItem.btnlabel.text = SystemManager.database.GetLanguagePark("mappanel", "mappanelbtnlab");
            mapLineItem.name.text = SystemManager.database.GetLanguagePark("mapName", (string)worldMapByCamp[i]["mapid"]);
            // Even rows get alpha 0.4 and odd rows 0.2, striping the list.
            if (i % 2 == 0)
            {
                mapLineItem.background.alpha = 0.4f;
            }
            else
            {
                mapLineItem.background.alpha = 0.2f;
            }
            if (worldMapByCamp[i].ContainsKey("group"))
            {
                // Group values 0, 1 and 2 pick a camp sprite; any other value sets an empty sprite
                // name.
                string campSprite = string.Empty;
                if ((int)worldMapByCamp[i]["group"] == 0)
                {
                    campSprite = "中立";
                }
                else if ((int)worldMapByCamp[i]["group"] == 1)
                {
                    campSprite = "正";
                }
                else if ((int)worldMapByCamp[i]["group"] == 2)
                {
                    campSprite = "邪";
                }
                mapLineItem.camp.spriteName = campSprite;
            }
            else
            {
                mapLineItem.noGroup.text = SystemManager.database.GetLanguagePark("mapGroup", "noGroup");
            }
            // With carrlvl, the level text is the transfer label followed by the level text, set
            // only when lvl is also present; otherwise the row keeps its template text. Without
            // carrlvl, only the level text is shown.
            if (worldMapByCamp[i].ContainsKey("carrlvl"))
            {
                if (worldMapByCamp[i].ContainsKey("lvl"))
                {
                    string[] levelParts = new string[] { SystemManager.database.GetLanguagePark("transfer", string.Concat("transfar_", (string)worldMapByCamp[i]["carrlvl"])), DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { (string)worldMapByCamp[i]["lvl"] }) };
                    mapLineItem.level.text = string.Concat(levelParts);
                }
            }
            else
            {
                mapLineItem.level.text = DebugTrace.Printf(SystemManager.database.GetLanguagePark("ui_text", "fatallvl"), new string[] { (string)worldMapByCamp[i]["lvl"] });
            }
            NGUITools.SetActive(mapLineItem.gameObject, true);
        }
        // One reposition after every row has been added.
        this.lineparent.transform.GetComponent<UITable>().repositionNow = true;
    }

    /// <summary>
    /// Acts only for a toggle turning on in group 25 and picks the tab by the toggle's name,
    /// matching ShowPad's two type branches.
    /// </summary>
    public void LeftOptionValueChanged()
    {
        if (!UIToggle.current.value)
        {
            return;
        }
        if (UIToggle.current.group != 25)
        {
            return;
        }
        if (UIToggle.current.name == "worldMap")
        {
            this.worldTrusteeshipGo.SetActive(false);
            this.worldMapGo.SetActive(true);
        }
        else if (UIToggle.current.name == "worldGuaJi")
        {
            this.worldTrusteeshipGo.SetActive(true);
            this.worldMapGo.SetActive(false);
            this._setWorldDropInfo();
        }
    }

    protected void _setWorldDropInfo()
    {
        this.InitTrusteeshipContent();
    }

    private void InitTrusteeshipContent()
    {
        // Every slot is hidden first, then slot j is filled from the j-th world drop entry for the
        // player's camp, so slots past the entry count stay hidden. The grid is enabled only after
        // the slots are set.
        for (int i = 0; i < WorldTrusteeshipChild.Length; i++)
        {
            this.WorldTrusteeshipChild[i].gameObject.SetActive(false);
        }
        List<cfg_client_general_worldDrop> wDropConf = CfgDatabase.clientGeneralConfig.GetWorldDropConf((int)PlayerManager.characterInfo.camp);
        for (int j = 0; j < wDropConf.Count; j++)
        {
            cfg_client_general_worldDrop item = wDropConf[j];
            string mapName = SystemManager.database.GetLanguagePark("mapName", item.mapid.ToString());
            this.WorldTrusteeshipChild[j].InitTrusteeship(j, item.tpid, item.mapid, mapName, (uint)item.x, (uint)item.y, item.lvl);
        }
        this.grid.enabled = true;
    }
}
