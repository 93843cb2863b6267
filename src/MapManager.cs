/*
 * Keeps the walkability grid of the current map and answers path and map-route queries against it.
 * _initCollide unpacks tile flags from _mapInfo.gridData into dictionaries keyed by (y << 16) | (x
 * & 0xFFFF), and server block zones are turned into cells in another dictionary keyed the same
 * way. IsWalkAble reads both, and the A* search in _findPath reads them too, using a binary heap
 * over pooled MapNode objects. GetSmoothPath then thins a path with straight-line visibility
 * tests. Routes between maps come from a depth-tracking DFS over the server map links plus
 * temporary links. The rest of the class applies server add/remove messages, indexes cross points
 * per map and tears map objects down on a map change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;
using Cross;
using NetSocket;
using UnityEngine;
using XLua;

[Hotfix]
public class MapManager : MonoBehaviour
{
	/// <summary>
	/// Rectangle of blocked cells in grid units, keyed by id. _calcBlockZoneInfo marks x from left
	/// up to right-1 and y from top up to bottom-1, so right and bottom are exclusive; left=2,
	/// right=4, top=0, bottom=1 marks (2,0) and (3,0).
	/// </summary>
	public class BlockZone
	{
		public int id;

		public int top;

		public int bottom;

		public int left;

		public int right;
	}

	/// <summary>
	/// Temporary link as stored in _tmpLinks, with ctm in seconds taken from the server millisecond
	/// clock in AddTempLinks.
	/// </summary>
	public class linkData
	{
		public LinkInfo data;

		public uint ctm;
	}

	/// <summary>
	/// Grid size, tile size, tile data, links and NPCs of the current map; most queries check it
	/// for null and return a default.
	/// </summary>
	public mapInfo _mapInfo;

	public uint currentId;

	public uint currentGpid;

	/// <summary>
	/// Collision per tile: 1 blocks movement (bit 0 of the tile flags), 0 does not. Tiles with no
	/// entry count as free.
	/// </summary>
	private Dictionary<int, int> _CollideInfoEx;

	/// <summary>
	/// Cover per tile: 0 or 2, bit 1 of the tile flags.
	/// </summary>
	private Dictionary<int, int> _CoverInfoEx;

	/// <summary>
	/// Cells covered by at least one block zone, value 1; rebuilt whole from _BlockZones on every
	/// change.
	/// </summary>
	private Dictionary<int, int> _BlockZoneInfo;

	/// <summary>
	/// Active block zones by id; adding a zone whose id is already present replaces the old one.
	/// </summary>
	private Dictionary<int, BlockZone> _BlockZones;

	/// <summary>
	/// Temporary links on the current map. get_map_link, GetAllLinks and the map-route DFS read
	/// them alongside the static links.
	/// </summary>
	private List<linkData> _tmpLinks;

	/// <summary>
	/// Pool of search nodes handed out by getNode, so that a search does not allocate one node per
	/// opened tile.
	/// </summary>
	private List<MapNode> cacheNode;

	private static MapManager _instance;

	public static MapManager Instance
	{
		[Hotfix]
		get
		{
			return _instance;
		}
	}

	/// <summary>
	/// Tiles opened by the last _findPath whose x is a key in the cross-point index; cleared when
	/// each search starts.
	/// </summary>
	private List<Point> _crossPointArr;

	/// <summary>
	/// Two-level int-keyed index for the current map, st_x to st_y to cross-point config; null when
	/// the map has none.
	/// </summary>
	private Variant _crossPointObj;

	public int _change_map_id;

	protected Variant _clientMapObj;

	public bool SkillMonsterTrigger;

	private List<uint> hidepetsmapids;

	/// <summary>
	/// Open list of the A* search, kept as a binary heap by push_priority_queue and
	/// pop_priority_queue.
	/// </summary>
	private List<MapNode> Open_Grids;

	/// <summary>
	/// Open nodes by packed tile key, used to find and relax a tile that is already open.
	/// </summary>
	private Dictionary<int, MapNode> Open_Grids_map;

	/// <summary>
	/// Closed tiles plus blocked neighbours, by packed tile key; any key present here is skipped.
	/// </summary>
	private Dictionary<int, int> Grids_hex_mark;

	/// <summary>
	/// Next free slot in cacheNode for the running search.
	/// </summary>
	private int index;

	/// <summary>
	/// Map id to DFS depth, 1 for the start map and 0 for not reached.
	/// </summary>
	private Dictionary<uint, int> visited;

	protected List<NetSocket.Request.s2c_add_npcs> _waitAddMapTempObjs;

	/// <summary>
	/// Temporary links whose scene effect has already been requested, matched by x and y.
	/// </summary>
	private List<linkData> _addLinkData;

	protected bool _isInitCrossPoint;

	/// <summary>
	/// Cross-point configs, map id to config id to Variant; built once on first use.
	/// </summary>
	protected Dictionary<int, Dictionary<int, Variant>> _mapCrossPoint;

	[Hotfix]
	public MapManager()
	{
		_CollideInfoEx = new Dictionary<int, int>(25000);
		_CoverInfoEx = new Dictionary<int, int>(25000);
		_BlockZoneInfo = new Dictionary<int, int>(25000);
		_BlockZones = new Dictionary<int, BlockZone>(25000);
		_tmpLinks = new List<linkData>();
		cacheNode = new List<MapNode>();
		_crossPointArr = new List<Point>(1000);
		Open_Grids = new List<MapNode>(5000);
		Open_Grids_map = new Dictionary<int, MapNode>(5000);
		Grids_hex_mark = new Dictionary<int, int>(5000);
		_waitAddMapTempObjs = new List<NetSocket.Request.s2c_add_npcs>();
		_addLinkData = new List<linkData>(6);
	}

	[Hotfix]
	private void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// Returns pool slot count after Dispos(). The first call fills 6000 nodes; a count past the
	/// end adds 200 and retries. For example, count 6100 grows the pool to 6200 and then returns
	/// slot 6100.
	/// </summary>
	[Hotfix]
	private MapNode getNode(int count)
	{
		if (cacheNode.Count == 0)
		{
			for (int i = 0; i < 6000; i++)
			{
				cacheNode.Add(new MapNode());
			}
		}
		if (count >= cacheNode.Count)
		{
			for (int j = 0; j < 200; j++)
			{
				cacheNode.Add(new MapNode());
			}
			return getNode(count);
		}
		return cacheNode[count].Dispos();
	}

	/// <summary>
	/// Thins the path in place. For each node i it scans k from the far end downward, and at the
	/// first k with a clear line to node i it removes every node strictly between them. When k
	/// reaches i+1 or i, nothing is removed. Example: five nodes with a clear line from node 4 to
	/// node 0 become nodes 0 and 4. Lists of two or fewer nodes come back unchanged.
	/// </summary>
	[Hotfix]
	public List<MapNode> GetSmoothPath(List<MapNode> path_ary)
	{
		if (path_ary == null || path_ary.Count <= 2)
		{
			return path_ary;
		}
		int count = path_ary.Count;
		for (int i = 0; i <= count - 2; i++)
		{
			MapNode n = path_ary[i];
			for (int k = count - 1; k >= 0; k--)
			{
				if (floydCrossAble(path_ary[k], n))
				{
					for (int j = k - 1; j > i; j--)
					{
						path_ary.RemoveRange(j, 1);
					}
					count = path_ary.Count;
					break;
				}
			}
		}
		return path_ary;
	}

	/// <summary>
	/// Tests every cell of the corridor except the first and last entries, which are the two
	/// endpoints, so the endpoints themselves are never checked for walkability.
	/// </summary>
	[Hotfix]
	private bool floydCrossAble(MapNode n1, MapNode n2)
	{
		List<Point> list = bresenhamNodes(new Point(n1.x, n1.y), new Point(n2.x, n2.y));
		for (int i = list.Count - 2; i > 0; i--)
		{
			if (!IsWalkAble(list[i].x, list[i].y))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Walks along the longer axis one cell at a time, adding slope to the other axis at each step.
	/// At each step it adds both the floor and the ceiling cell, or the cells on both sides when y
	/// lands exactly on an integer and slope is not zero, giving a corridor wider than one cell.
	/// Example: (0,0) to (3,1) gives slope 1/3 and the list (0,0),(1,0),(1,1),(2,0),(2,1),(3,1).
	/// Cells may repeat.
	/// </summary>
	[Hotfix]
	private List<Point> bresenhamNodes(Point p1, Point p2)
	{
		// For a steep line the axes are swapped so the loop always steps along x; points are
		// swapped back as they are stored.
		bool steep = Math.Abs(p2.y - p1.y) > Math.Abs(p2.x - p1.x);
		if (steep)
		{
			int swap = p1.x;
			p1.x = p1.y;
			p1.y = swap;
			swap = p2.x;
			p2.x = p2.y;
			p2.y = swap;
		}
		int stepX = ((p2.x > p1.x) ? 1 : ((p2.x < p1.x) ? (-1) : 0));
		// Because the major axis is x after the swap, the divisor is zero only when both points
		// are the same, and then the loop below does not run.
		float slope = (p2.y - p1.y) / (float)Math.Abs(p2.x - p1.x);
		List<Point> list = new List<Point>();
		float curX = p1.x + (float)stepX;
		float curY = p1.y + slope;
		if (steep)
		{
			list.Add(new Point(p1.y, p1.x));
		}
		else
		{
			list.Add(new Point(p1.x, p1.y));
		}
		// On an exact diagonal it also adds each endpoint's vertical neighbour toward the other
		// endpoint.
		if (Math.Abs(p1.x - p2.x) == Math.Abs(p1.y - p2.y))
		{
			if (p1.x < p2.x && p1.y < p2.y)
			{
				list.Add(new Point(p1.x, p1.y + 1));
				list.Add(new Point(p2.x, p2.y - 1));
			}
			else if (p1.x > p2.x && p1.y > p2.y)
			{
				list.Add(new Point(p1.x, p1.y - 1));
				list.Add(new Point(p2.x, p2.y + 1));
			}
			else if (p1.x < p2.x && p1.y > p2.y)
			{
				list.Add(new Point(p1.x, p1.y - 1));
				list.Add(new Point(p2.x, p2.y + 1));
			}
			else if (p1.x > p2.x && p1.y < p2.y)
			{
				list.Add(new Point(p1.x, p1.y + 1));
				list.Add(new Point(p2.x, p2.y - 1));
			}
		}
		while (curX != p2.x)
		{
			int floorY = (int)Math.Floor(curY);
			int ceilY = (int)Math.Ceiling(curY);
			if (steep)
			{
				list.Add(new Point(floorY, (int)curX));
			}
			else
			{
				list.Add(new Point((int)curX, floorY));
			}
			if (floorY != ceilY)
			{
				if (steep)
				{
					list.Add(new Point(ceilY, (int)curX));
				}
				else
				{
					list.Add(new Point((int)curX, ceilY));
				}
			}
			else if (slope != 0f)
			{
				if (steep)
				{
					list.Add(new Point(ceilY + 1, (int)curX));
					list.Add(new Point(ceilY - 1, (int)curX));
				}
				else
				{
					list.Add(new Point((int)curX, ceilY + 1));
					list.Add(new Point((int)curX, ceilY - 1));
				}
			}
			curX += stepX;
			curY += slope;
		}
		if (steep)
		{
			list.Add(new Point(p2.y, p2.x));
		}
		else
		{
			list.Add(new Point(p2.x, p2.y));
		}
		return list;
	}

	/// <summary>
	/// Map ids 788 and 62 always count. Ids 63, 66, 67, 795 and 69 count unless a PlayerPrefs entry
	/// keyed by sid, a tag and cid holds that cid. With forName true every flag reads false, so
	/// those maps count whatever is stored.
	/// </summary>
	[Hotfix]
	private bool isCurmapCutSceneMap(bool forName = false)
	{
		string clanKey = SystemManager.sid + "clanCutScene" + PlayerManager.characterInfo.cid;
		bool clanPlayed = !forName && PlayerPrefs.HasKey(clanKey) && PlayerPrefs.GetInt(clanKey) == (int)PlayerManager.characterInfo.cid;
		string cloakKey = SystemManager.sid + "cloakCutScene" + PlayerManager.characterInfo.cid;
		bool cloakPlayed = !forName && PlayerPrefs.HasKey(cloakKey) && PlayerPrefs.GetInt(cloakKey) == (int)PlayerManager.characterInfo.cid;
		string forceKey = SystemManager.sid + "forceCutScene" + PlayerManager.characterInfo.cid;
		bool forcePlayed = !forName && PlayerPrefs.HasKey(forceKey) && PlayerPrefs.GetInt(forceKey) == (int)PlayerManager.characterInfo.cid;
		string bwlKey = SystemManager.sid + "bwlCutScene" + PlayerManager.characterInfo.cid;
		bool bwlPlayed = !forName && PlayerPrefs.HasKey(bwlKey) && PlayerPrefs.GetInt(bwlKey) == (int)PlayerManager.characterInfo.cid;
		string wuxunKey = SystemManager.sid + "wuxunben" + PlayerManager.characterInfo.cid;
		bool wuxunPlayed = !forName && PlayerPrefs.HasKey(wuxunKey) && PlayerPrefs.GetInt(wuxunKey) == (int)PlayerManager.characterInfo.cid;
		return currentId == 788 || currentId == 62 || (currentId == 63 && !cloakPlayed) || (currentId == 66 && !forcePlayed) || (currentId == 67 && !clanPlayed) || (currentId == 795 && !bwlPlayed) || (currentId == 69 && !wuxunPlayed);
	}

	[Hotfix]
	public bool IsCurmapCutSceneMap(bool forName = false)
	{
		// Also true while the cutscene manager reports a cutscene playing.
		return isCurmapCutSceneMap(forName) || (GameManager.Cutscenemgr != null && GameManager.Cutscenemgr.CutscenePlaying());
	}

	/// <summary>
	/// Same id set as isCurmapCutSceneMap, without the PlayerPrefs checks.
	/// </summary>
	[Hotfix]
	public bool isCurmapIDCutSceneMap(uint id)
	{
		return id == 788 || id == 62 || id == 63 || id == 66 || id == 67 || id == 795 || id == 69;
	}

	/// <summary>
	/// Only on the map equal to the "forcewarmapid" setting: camp counts from 1 into the "campdir"
	/// list, so camp 2 returns entry 1. Every other case returns -1.
	/// </summary>
	[Hotfix]
	public int GetCurMapDir(int camp)
	{
		if (currentId == CfgDatabase.clientGeneralConfig.GetCommonConfInt("forcewarmapid"))
		{
			List<int> commonConfIntList = CfgDatabase.clientGeneralConfig.GetCommonConfIntList("campdir");
			if (commonConfIntList != null && commonConfIntList.Count > camp - 1)
			{
				return commonConfIntList[camp - 1];
			}
		}
		return -1;
	}

	[Hotfix]
	public bool isClanWarid(uint mapid)
	{
		return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("clanwarId", (int)mapid);
	}

	[Hotfix]
	public bool CloseWuxunMap()
	{
		return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("closeOtherWuxunMapid", (int)currentId);
	}

	[Hotfix]
	public bool AutoCheckFps(uint mapId)
	{
		return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("autoCheckFpsMapId", (int)mapId);
	}

	[Hotfix]
	public bool MapHidePets(uint mapId)
	{
		return CfgDatabase.clientGeneralConfig.HasCommonConfIntValue("hidepetmaps", (int)mapId);
	}

	[Hotfix]
	public bool IsCurMapHidePets()
	{
		return MapHidePets(currentId);
	}

	/// <summary>
	/// Records the new ids only; map data and collision are left as they are.
	/// </summary>
	[Hotfix]
	public void OnChangeMap(NetSocket.Request.s2c_ret_map_change msg)
	{
		currentId = msg.mapid;
		currentGpid = msg.gpid;
		PlayerManager.characterInfo.map_id = msg.mapid;
	}

	[Hotfix]
	public ushort getTileSize()
	{
		ushort result = 0;
		if (_mapInfo != null)
		{
			result = _mapInfo.param.tile_size;
		}
		return result;
	}

	/// <summary>
	/// Pixel centre of a tile. With tile_size 32, grid (3,2) gives (112,80).
	/// </summary>
	[Hotfix]
	public Point getPPosByGPos(int gridX, int gridY)
	{
		if (_mapInfo != null)
		{
			return new Point(gridX * _mapInfo.param.tile_size + _mapInfo.param.tile_size / 2, gridY * _mapInfo.param.tile_size + _mapInfo.param.tile_size / 2);
		}
		return new Point(0f, 0f);
	}

	/// <summary>
	/// Needs _mapInfo. Integer division, so pixel (112,80) with tile_size 32 gives (3,2).
	/// </summary>
	[Hotfix]
	public Point getGPosByPPos(int pixelX, int pixelY)
	{
		return new Point(pixelX / _mapInfo.param.tile_size, pixelY / _mapInfo.param.tile_size);
	}

	/// <summary>
	/// The heap root at index 0 is the node _OpenGrids_compfunc ranks first: lowest F, then lowest
	/// H. The root is parked in the last slot and the hole at the top is sifted down along better
	/// children. The old last value is then reinserted with _push_heap, and Pop takes the parked
	/// root off the end. Ordering works only when T is MapNode, since elements are cast to it.
	/// </summary>
	[Hotfix]
	public static T pop_priority_queue<T>(List<T> queue)
	{
		int last = queue.Count - 1;
		if (last > 0)
		{
			int hole = 0;
			int child = 2 * hole + 2;
			T val = queue[last];
			queue[last] = queue[0];
			while (child < last)
			{
				// Chooses the left child unless the right one ranks strictly ahead.
				if (_OpenGrids_compfunc(queue[child] as MapNode, queue[child - 1] as MapNode))
				{
					child--;
				}
				queue[hole] = queue[child];
				hole = child;
				child = 2 * child + 2;
			}
			// Here the left child is last-1 and the right slot holds the parked root, so only the
			// left child moves up.
			if (child == last)
			{
				queue[hole] = queue[last - 1];
				hole = last - 1;
			}
			_push_heap(queue, hole, val);
		}
		return queue.Pop();
	}

	/// <summary>
	/// Appends, then sifts the new value up from the end.
	/// </summary>
	[Hotfix]
	public static void push_priority_queue<T>(List<T> queue, T val)
	{
		queue.Push(val);
		int last = queue.Count - 1;
		if (last <= 0)
		{
			return;
		}
		_push_heap(queue, last, val);
	}

	[Hotfix]
	private static void _push_heap<T>(List<T> queue, int hole, T val)
	{
		// Moves each parent down while it does not rank ahead of val; on an exact F and H tie val
		// rises above its parent.
		for (int parent = (hole - 1) / 2; 0 < hole && _OpenGrids_compfunc(queue[parent] as MapNode, val as MapNode); hole = parent, parent = (hole - 1) / 2)
		{
			queue[hole] = queue[parent];
		}
		queue[hole] = val;
	}

	/// <summary>
	/// Returns null when no map is loaded; otherwise searches with the current map's cross-point
	/// index.
	/// </summary>
	[Hotfix]
	public List<MapNode> findPath(Point start, Point end, List<MapNode> cachePath = null)
	{
		if (_mapInfo != null)
		{
			return _findPath(start, end, _crossPointObj, cachePath);
		}
		return null;
	}

	/// <summary>
	/// A* over eight neighbours. A straight step costs 1 and a diagonal costs 2, plus 1 when the
	/// step turns from the parent's direction; H is the Manhattan distance to end. The search ends
	/// as soon as end is first opened, not when it is popped. The returned path runs from end back
	/// to start, start included. Start itself is not tested for walkability.
	/// </summary>
	[Hotfix]
	public List<MapNode> _findPath(Point start, Point end, Variant crossPointObj, List<MapNode> cachePath = null)
	{
		index = 0;
		Open_Grids.Clear();
		Open_Grids_map.Clear();
		Grids_hex_mark.Clear();
		_crossPointArr.Clear();
		// An unwalkable end is replaced by the first walkable cell on the line toward start; null
		// when there is none.
		if (!IsWalkAble(end.x, end.y))
		{
			end = _getWalkabelEnd(start, end);
			if (end == null)
			{
				return null;
			}
		}
		if (start.x == end.x && start.y == end.y)
		{
			return new List<MapNode>();
		}
		uint width = _mapInfo.param.width;
		uint height = _mapInfo.param.height;
		MapNode startNode = new MapNode();
		startNode.x = start.x;
		startNode.y = start.y;
		startNode.parent = null;
		startNode.G = 0u;
		startNode.H = 0u;
		startNode.F = 0u;
		startNode.isCorner = false;
		startNode.tile_idx = 0u;
		Open_Grids.Add(startNode);
		MapNode endNode = null;
		int dy = 0;
		int dx = 0;
		while (Open_Grids.Count > 0)
		{
			MapNode current = pop_priority_queue(Open_Grids);
			// Open, closed and collision keys pack a tile as (y << 16) | (x & 0xFFFF), so x is
			// distinct below 65536. Example: x=3, y=2 gives 131075.
			int currentKey = (current.y << 16) | (current.x & 0xFFFF);
			// Marks the popped tile as closed. Blocked neighbours share this dictionary, so a
			// later visit to either is skipped.
			if (Grids_hex_mark.ContainsKey(currentKey))
			{
				Grids_hex_mark[currentKey] = 1;
			}
			else
			{
				Grids_hex_mark.Add(currentKey, 1);
			}
			dy = 0;
			while (dy < 3)
			{
				// dy and dx run 0 to 2, covering rows and columns one either side; the tile itself
				// is already closed and is skipped.
				int y = current.y + dy - 1;
				if (y >= 0 && y < height)
				{
					int rowKey = y << 16;
					dx = 0;
					while (dx < 3)
					{
						int x = current.x + dx - 1;
						if (x >= 0 && x < width)
						{
							int tileKey = rowKey | (x & 0xFFFF);
							if (Grids_hex_mark.ContainsKey(tileKey))
							{
								dx++;
								continue;
							}
							if ((_CollideInfoEx.ContainsKey(tileKey) && _CollideInfoEx[tileKey] == 1) || (_BlockZoneInfo.ContainsKey(tileKey) && _BlockZoneInfo[tileKey] > 0))
							{
								Grids_hex_mark.Add(tileKey, 1);
							}
							else
							{
								// Example: G=4, a diagonal step after a straight one costs 4+2+1 =
								// 7.
								uint costG = current.G + 1;
								bool isCorner = false;
								if (current.x != x && current.y != y)
								{
									costG = current.G + 2;
									isCorner = true;
								}
								if (current.parent != null)
								{
									int lastDirection = getDirection(current.parent.x, current.parent.y, current.x, current.y);
									int nextDirection = getDirection(current.x, current.y, x, y);
									if (lastDirection != nextDirection)
									{
										costG++;
									}
								}
								uint costH = (uint)(Math.Abs(y - end.y) + Math.Abs(x - end.x));
								uint costF = costG + costH;
								// Relaxes an open tile when the new F is lower, or F is equal and
								// H is lower.
								if (Open_Grids_map.ContainsKey(tileKey))
								{
									MapNode openNode = Open_Grids_map[tileKey];
									if (costF < openNode.F || (costF == openNode.F && costH < openNode.H))
									{
										openNode.F = costF;
										openNode.H = costH;
										openNode.G = costG;
										openNode.parent = current;
										openNode.isCorner = isCorner;
										openNode.tile_idx = (uint)tileKey;
									}
								}
								else
								{
									// Search nodes come from the shared pool by a running index
									// that is reset to 0 at the start of every search.
									MapNode newNode = getNode(index);
									index++;
									newNode.x = x;
									newNode.y = y;
									newNode.parent = current;
									newNode.G = costG;
									newNode.H = costH;
									newNode.F = costF;
									newNode.isCorner = isCorner;
									newNode.tile_idx = (uint)tileKey;
									Open_Grids_map.Add(tileKey, newNode);
									push_priority_queue(Open_Grids, Open_Grids_map[tileKey]);
									// Only the column x is tested against the index, so any tile
									// in a cross-point column is recorded whatever its y.
									if (crossPointObj != null && crossPointObj.ContainsKey(x))
									{
										_crossPointArr.Add(new Point(x, y));
									}
									// The break leaves the dx loop; the checks on endNode then
									// leave the dy and open-list loops.
									if (x == end.x && y == end.y)
									{
										endNode = Open_Grids_map[tileKey];
										break;
									}
								}
							}
						}
						dx++;
					}
					if (endNode != null)
					{
						break;
					}
				}
				dy++;
			}
			if (endNode != null)
			{
				break;
			}
		}
		if (endNode == null)
		{
			return null;
		}
		// Copies x, y, isCorner and parent into new nodes, from end to start.
		if (cachePath == null)
		{
			List<MapNode> list = new List<MapNode>();
			while (endNode != null)
			{
				MapNode pathNode = new MapNode();
				pathNode.x = endNode.x;
				pathNode.y = endNode.y;
				pathNode.parent = endNode.parent;
				pathNode.isCorner = endNode.isCorner;
				list.Add(pathNode);
				endNode = endNode.parent;
			}
			index = 0;
			return list;
		}
		// The caller's list is cleared and filled the same way, and that same list is returned.
		cachePath.Clear();
		while (endNode != null)
		{
			MapNode cachedNode = new MapNode();
			cachedNode.x = endNode.x;
			cachedNode.y = endNode.y;
			cachedNode.parent = endNode.parent;
			cachedNode.isCorner = endNode.isCorner;
			cachePath.Add(cachedNode);
			endNode = endNode.parent;
		}
		return cachePath;
	}

	/// <summary>
	/// False when g1 ranks ahead of g2 (lower F, or equal F with lower H); true otherwise,
	/// including full ties. Example: g1 F=5 H=3 and g2 F=5 H=4 gives false.
	/// </summary>
	[Hotfix]
	private static bool _OpenGrids_compfunc(MapNode g1, MapNode g2)
	{
		if (g1.F < g2.F)
		{
			return false;
		}
		if (g1.F == g2.F && g1.H < g2.H)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reads gridData row by row at j*width+i. The flag bits are the tile value shifted right by
	/// 12: bit 0 feeds collision and bit 1 feeds cover. Example: value 12293 shifts to 3, giving
	/// collision 1 and cover 2. Indexes past the end of gridData get no entry and so stay walkable.
	/// </summary>
	[Hotfix]
	public void _initCollide()
	{
		if (_mapInfo == null)
		{
			return;
		}
		_CollideInfoEx.Clear();
		_CoverInfoEx.Clear();
		for (int i = 0; i < _mapInfo.param.width; i++)
		{
			for (int j = 0; j < _mapInfo.param.height; j++)
			{
				int tileIndex = (int)(j * _mapInfo.param.width + i);
				int tileId = _get_tile_id(tileIndex);
				if (tileId >= 0)
				{
					int flags = tileId >> 12;
					_CollideInfoEx.Add((j << 16) | (i & 0xFFFF), flags & 1);
					_CoverInfoEx.Add((j << 16) | (i & 0xFFFF), flags & 2);
				}
			}
		}
	}

	/// <summary>
	/// -1 for any index outside gridData; _initCollide skips such tiles.
	/// </summary>
	[Hotfix]
	private int _get_tile_id(int idx)
	{
		List<ushort> gridData = _mapInfo.gridData;
		if (idx >= gridData.Count || idx < 0)
		{
			return -1;
		}
		return gridData[idx];
	}

	/// <summary>
	/// False with no map, outside width and height, on a collision value of 1, or inside any block
	/// zone.
	/// </summary>
	[Hotfix]
	public bool IsWalkAble(int x, int y, bool turn = false)
	{
		if (_mapInfo == null)
		{
			return false;
		}
		if (x < 0 || x >= _mapInfo.param.width || y < 0 || y >= _mapInfo.param.height)
		{
			return false;
		}
		if (_CollideInfoEx.ContainsKey((y << 16) | (x & 0xFFFF)))
		{
			int collide = _CollideInfoEx[(y << 16) | (x & 0xFFFF)];
			if (collide == 1)
			{
				return false;
			}
		}
		if (_BlockZoneInfo.ContainsKey((y << 16) | (x & 0xFFFF)) && _BlockZoneInfo[(y << 16) | (x & 0xFFFF)] > 0)
		{
			return false;
		}
		return true;
	}

	[Hotfix]
	public Point _getWalkabelEnd(Point start, Point end)
	{
		// This walks from end toward start and returns the first walkable cell. If none is found,
		// it returns null.
		int dx = start.x - end.x;
		int dy = start.y - end.y;
		// Step runs 0 to distance-1, so end is tried first and start never is. Example: end (10,0)
		// and start (0,0) try (10,0), (9,0) and so on down to (1,0). When start equals end,
		// distance is 0 and null comes back.
		int distance = Math.Max(Math.Abs(dx), Math.Abs(dy));
		Point point = null;
		for (uint step = 0u; step < distance; step++)
		{
			int x = (int)(end.x + dx * step / distance);
			int y = (int)(end.y + dy * step / distance);
			if (IsWalkAble(x, y))
			{
				point = new Point(x, y);
				break;
			}
		}
		return point;
	}

	/// <summary>
	/// Rebuilds the cell set from all zones; overlapping zones mark a cell once, and a zone with
	/// left &gt;= right or top &gt;= bottom marks nothing.
	/// </summary>
	[Hotfix]
	private void _calcBlockZoneInfo()
	{
		_BlockZoneInfo.Clear();
		Dictionary<int, BlockZone>.Enumerator enumerator = _BlockZones.GetEnumerator();
		while (enumerator.MoveNext())
		{
			BlockZone value = enumerator.Current.Value;
			for (int i = value.left; i < value.right; i++)
			{
				for (int j = value.top; j < value.bottom; j++)
				{
					if (!_BlockZoneInfo.ContainsKey((j << 16) | (i & 0xFFFF)))
					{
						_BlockZoneInfo.Add((j << 16) | (i & 0xFFFF), 1);
					}
				}
			}
		}
	}

	/// <summary>
	/// Each zone is stored by id, replacing any with the same id, then the cell set is rebuilt once
	/// for the whole batch.
	/// </summary>
	[Hotfix]
	public void addBlockZone(List<BlockZone> data)
	{
		for (int i = 0; i < data.Count; i++)
		{
			_BlockZones[data[i].id] = data[i];
		}
		_calcBlockZoneInfo();
	}

	/// <summary>
	/// Zones are matched by id alone; unknown ids are ignored. The cell set is rebuilt once
	/// afterwards.
	/// </summary>
	[Hotfix]
	public void rmvBlockZone(List<BlockZone> data)
	{
		for (int i = 0; i < data.Count; i++)
		{
			BlockZone blockZone = data[i];
			if (_BlockZones.ContainsKey(blockZone.id))
			{
				_BlockZones.Remove(blockZone.id);
			}
		}
		_calcBlockZoneInfo();
	}

	[Hotfix]
	public void clearBlockZone()
	{
		_BlockZones.Clear();
		_calcBlockZoneInfo();
	}

	/// <summary>
	/// Returns (height/tile_size - x, width/tile_size - y) with integer division of the map sizes.
	/// Example: height 640, tile_size 32, x 3 gives 17. Without a map the input comes back
	/// unchanged.
	/// </summary>
	[Hotfix]
	public Point getServerPos(float x, float y)
	{
		if (_mapInfo != null)
		{
			return new Point(_mapInfo.param.height / _mapInfo.param.tile_size - x, _mapInfo.param.width / _mapInfo.param.tile_size - y);
		}
		return new Point(x, y);
	}

	/// <summary>
	/// Distinct codes for the eight step directions; _findPath only compares them for equality.
	/// dx=0 with dy=0 falls in the first branch and gives 4.
	/// </summary>
	[Hotfix]
	private int getDirection(int fx, int fy, int tx, int ty)
	{
		int dx = tx - fx;
		int dy = ty - fy;
		int result = 0;
		if (dy == 0)
		{
			result = ((dx > 0) ? 1 : 4);
		}
		else if (dx == 0)
		{
			result = ((dy > 0) ? 2 : 8);
		}
		else if (dx > 0 && dy > 0)
		{
			result = 16;
		}
		else if (dx > 0 && dy < 0)
		{
			result = 128;
		}
		else if (dx < 0 && dy > 0)
		{
			result = 32;
		}
		else if (dx < 0 && dy < 0)
		{
			result = 64;
		}
		return result;
	}

	/// <summary>
	/// Resets every configured map's parent to 0 and its depth to 0 before the search, so results
	/// from an earlier route do not leak in.
	/// </summary>
	[Hotfix]
	private void DFSTraverse(uint start_map_id, uint dest_map_id)
	{
		if (visited == null)
		{
			visited = new Dictionary<uint, int>();
		}
		Dictionary<ushort, mapsInfo>.Enumerator enumerator = LoadConfigManager.svrMapConfig.simpleMapConfig.GetEnumerator();
		while (enumerator.MoveNext())
		{
			enumerator.Current.Value.parent = 0u;
			if (visited.ContainsKey(enumerator.Current.Key))
			{
				visited[enumerator.Current.Key] = 0;
			}
			else
			{
				visited.Add(enumerator.Current.Key, 0);
			}
		}
		DFS(start_map_id, dest_map_id, 1u);
	}

	/// <summary>
	/// Records depth and parent, and stops at the destination. A linked map is entered again
	/// whenever it is reached with a smaller depth, so each map ends with its fewest hops from the
	/// start, and parent gives a shortest route. Parent 0 marks the start or an unreached map.
	/// </summary>
	[Hotfix]
	private void DFS(uint start_map_id, uint dest_map_id, uint length, uint parent_id = 0u)
	{
		visited[start_map_id] = (int)length;
		mapsInfo mapConfig = LoadConfigManager.svrMapConfig.simpleMapConfig[(ushort)start_map_id];
		mapConfig.parent = parent_id;
		if (start_map_id == dest_map_id)
		{
			return;
		}
		List<ushort> links = new List<ushort>(mapConfig.links);
		// Temporary portals on the current map add the destination as a link to a copy of the
		// config list used for this search only.
		if (start_map_id == currentId)
		{
			for (int i = 0; i < _tmpLinks.Count; i++)
			{
				if (dest_map_id == _tmpLinks[i].data.goto_pos)
				{
					links.Add((ushort)dest_map_id);
				}
			}
		}
		// Depth 1 on the start map keeps cycles back to it from re-entering.
		for (int j = 0; j < links.Count; j++)
		{
			uint linkedMapId = links[j];
			if (visited[linkedMapId] == 0 || visited[linkedMapId] > length + 1)
			{
				DFS(linkedMapId, dest_map_id, length + 1, start_map_id);
			}
		}
	}

	/// <summary>
	/// Returns the first link within one tile on both axes, static links before temporary ones.
	/// Example: a link at (10,10) matches (11,9) but not (12,10).
	/// </summary>
	[Hotfix]
	public LinkInfo get_map_link(int grid_x, int grid_y)
	{
		if (_mapInfo == null)
		{
			return null;
		}
		int i = 0;
		int count = _mapInfo.Link.Count;
		if (count > 0)
		{
			i = 0;
			while (i < count)
			{
				if (Math.Abs(_mapInfo.Link[i].x - grid_x) < 2 && Math.Abs(_mapInfo.Link[i].y - grid_y) < 2)
				{
					return _mapInfo.Link[i];
				}
				i++;
			}
		}
		count = _tmpLinks.Count;
		if (count > 0)
		{
			i = 0;
			while (i < count)
			{
				if (Math.Abs(_tmpLinks[i].data.x - grid_x) < 2 && Math.Abs(_tmpLinks[i].data.y - grid_y) < 2)
				{
					return _tmpLinks[i].data;
				}
				i++;
			}
		}
		return null;
	}

	/// <summary>
	/// New list each call: static links first, then temporary ones.
	/// </summary>
	[Hotfix]
	public List<LinkInfo> GetAllLinks()
	{
		List<LinkInfo> list = new List<LinkInfo>();
		int i = 0;
		if (_mapInfo != null && _mapInfo.Link.Count > 0)
		{
			i = 0;
			while (i < _mapInfo.Link.Count)
			{
				list.Add(_mapInfo.Link[i]);
				i++;
			}
		}
		i = 0;
		while (i < _tmpLinks.Count)
		{
			list.Add(_tmpLinks[i].data);
			i++;
		}
		return list;
	}

	[Hotfix]
	public void AddMapsTempObj(NetSocket.Request.s2c_add_npcs msg)
	{
		addMapsTempObjImpl(msg);
	}

	/// <summary>
	/// Applies the message parts in order. A bzadd holding one zone with every field 0 only sets
	/// SkillMonsterTrigger and returns at once, so bzrmv, triggers and map stats in that message
	/// are not applied.
	/// </summary>
	[Hotfix]
	protected void addMapsTempObjImpl(NetSocket.Request.s2c_add_npcs data)
	{
		if (data.npcs != null)
		{
			AddTempNpcs(data.npcs);
		}
		if (data.links != null)
		{
			AddTempLinks(data.links);
		}
		if (data.blockzone > 0)
		{
			if (data.bzadd != null)
			{
				if (data.bzadd.Count == 1 && data.bzadd[0].id == 0 && data.bzadd[0].left == 0 && data.bzadd[0].right == 0 && data.bzadd[0].top == 0 && data.bzadd[0].bottom == 0)
				{
					SkillMonsterTrigger = true;
					return;
				}
				addBlockZone(data.bzadd);
			}
			if (data.bzrmv != null)
			{
				rmvBlockZone(data.bzrmv);
			}
		}
		if (data.tmtrigs != null)
		{
			GameDataManager.levelData.SetTmtrigArr(data.tmtrigs);
		}
		if (data.kmtrigs != null)
		{
			GameDataManager.levelData.SetKillMonTrigs(data.kmtrigs);
		}
		if (data.km_mid > 0)
		{
			GameDataManager.levelData.OnKillTrigMon(data.km_mid);
		}
		if (data.mapstatadd != null)
		{
			AddMapstat(data.mapstatadd);
		}
		if (data.mapstatrmv != null)
		{
			RemoveMapstat(data.mapstatrmv);
		}
	}

	[Hotfix]
	public void AddMapstat(List<mapstatadd> addData)
	{
	}

	[Hotfix]
	public void RemoveMapstat(List<mapstatrmv> rmvData)
	{
	}

	/// <summary>
	/// ctm comes from the local app timer; positions are cut to ushort.
	/// </summary>
	[Hotfix]
	public void AddTempNpcs(List<NpcsInfo> npcDatas)
	{
		int timer = APP.Instance.timer.getTimer();
		for (int i = 0; i < npcDatas.Count; i++)
		{
			NpcsInfo npcsInfo = npcDatas[i];
			Map_npcInfo map_npcInfo = new Map_npcInfo();
			map_npcInfo.nid = npcsInfo.npc_id;
			map_npcInfo.nr = npcsInfo.nr;
			map_npcInfo.x = (ushort)npcsInfo.npc_x;
			map_npcInfo.y = (ushort)npcsInfo.npc_y;
			map_npcInfo.ctm = timer;
			NpcManager.Instance.AddNPC(map_npcInfo);
		}
	}

	/// <summary>
	/// Links are appended without a duplicate check and stay usable for routing. Their effect
	/// starts only when no map change is in progress.
	/// </summary>
	[Hotfix]
	public void AddTempLinks(List<LinkInfo> linkDatas)
	{
		uint now = (uint)Connection.cur_server_ms_tm / 1000u;
		for (int i = 0; i < linkDatas.Count; i++)
		{
			linkData linkData = new linkData();
			linkData.data = linkDatas[i];
			linkData.ctm = now;
			_tmpLinks.Add(linkData);
		}
		if (!SystemManager.IsChangingMap)
		{
			StartCoroutine(AddTempLinkEffect());
		}
	}

	/// <summary>
	/// Requests the "delivery" effect only for temporary links whose x and y are not in
	/// _addLinkData yet, so repeated calls do not spawn a second effect at the same place.
	/// </summary>
	[Hotfix]
	public IEnumerator AddTempLinkEffect()
	{
		string deliveryEffect = CfgDatabase.clientGeneralConfig.GetCommonConf("delivery");
		List<Vector2> positions = new List<Vector2>();
		List<int> gotoIds = new List<int>();
		for (int i = 0; i < _tmpLinks.Count; i++)
		{
			bool alreadyAdded = false;
			for (int j = 0; j < _addLinkData.Count; j++)
			{
				if (_tmpLinks[i].data.x == _addLinkData[j].data.x && _tmpLinks[i].data.y == _addLinkData[j].data.y)
				{
					alreadyAdded = true;
					break;
				}
			}
			if (!alreadyAdded)
			{
				Vector2 position = new Vector2(_tmpLinks[i].data.x, _tmpLinks[i].data.y);
				positions.Add(position);
				gotoIds.Add(_tmpLinks[i].data.goto_pos);
				_addLinkData.Add(_tmpLinks[i]);
			}
		}
		if (positions.Count != 0)
		{
			yield return StartCoroutine(GameManager.terrainWorldManager.AddSceneParticle(deliveryEffect, positions, gotoIds, true));
		}
	}

	/// <summary>
	/// Searches the static NPC list only and returns the first nid match.
	/// </summary>
	[Hotfix]
	public Map_npcInfo get_NPC(int npcid)
	{
		if (_mapInfo != null)
		{
			for (int i = 0; i < _mapInfo.Npc.Count; i++)
			{
				if (npcid == _mapInfo.Npc[i].nid)
				{
					return _mapInfo.Npc[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Returns map ids from dest back to the current map, dest first. If dest is not reached its
	/// parent stays 0 and the list holds dest alone.
	/// </summary>
	[Hotfix]
	public List<uint> get_map_path(uint dest_map_id)
	{
		List<uint> list = new List<uint>();
		if (currentId == dest_map_id)
		{
			list.Add(dest_map_id);
			return list;
		}
		DFSTraverse(currentId, dest_map_id);
		uint mapId = dest_map_id;
		while (true)
		{
			list.Add(mapId);
			mapsInfo mapConfig = null;
			if (LoadConfigManager.svrMapConfig.simpleMapConfig.ContainsKey((ushort)mapId))
			{
				mapConfig = LoadConfigManager.svrMapConfig.simpleMapConfig[(ushort)mapId];
			}
			if (mapConfig == null || mapConfig.parent == 0)
			{
				break;
			}
			mapId = mapConfig.parent;
		}
		return list;
	}

	/// <summary>
	/// nr 1 to 8 picks one of eight offsets at distance range; any other nr keeps grid. If that
	/// cell is blocked, up to maxCount random neighbours within one tile of grid are tried. When
	/// all fail, the blocked candidate is returned.
	/// </summary>
	[Hotfix]
	public Point FindCanMoveGridPosNearBy(Point grid, int nr, int range = 1, int maxCount = 4)
	{
		Point result = grid;
		if (_mapInfo != null)
		{
			if (nr == 1)
			{
				result = new Point(grid.x + range, grid.y + range);
			}
			else if (nr == 2)
			{
				result = new Point(grid.x + range, grid.y);
			}
			else if (nr == 3)
			{
				result = new Point(grid.x + range, grid.y - range);
			}
			else if (nr == 4)
			{
				result = new Point(grid.x, grid.y - range);
			}
			else if (nr == 5)
			{
				result = new Point(grid.x - range, grid.y - range);
			}
			else if (nr == 6)
			{
				result = new Point(grid.x - range, grid.y);
			}
			else if (nr == 7)
			{
				result = new Point(grid.x - range, grid.y + range);
			}
			else if (nr == 8)
			{
				result = new Point(grid.x, grid.y + range);
			}
			if (!IsWalkAble(result.x, result.y))
			{
				int tries = maxCount;
				while (tries > 0)
				{
					// Random.Range with integer bounds excludes the upper one, so offsets are -1,
					// 0 or 1. Draws that land on grid itself do not count toward tries.
					float offsetX = UnityEngine.Random.Range(-1, 2);
					int x = (int)(grid.x + offsetX);
					float offsetY = UnityEngine.Random.Range(-1, 2);
					int y = (int)(grid.y + offsetY);
					if (x == grid.x && y == grid.y)
					{
						continue;
					}
					if (IsWalkAble(x, y))
					{
						result.x = x;
						result.y = y;
						break;
					}
					tries--;
				}
			}
		}
		return result;
	}

	[Hotfix]
	public List<Map_npcInfo> getNpcs()
	{
		if (_mapInfo != null)
		{
			return _mapInfo.Npc;
		}
		return null;
	}

	/// <summary>
	/// Builds the per-map index once from the cross-collision config; later calls return at once.
	/// </summary>
	[Hotfix]
	protected void _initMapCrossPoint()
	{
		if (_isInitCrossPoint)
		{
			return;
		}
		_isInitCrossPoint = true;
		_mapCrossPoint = new Dictionary<int, Dictionary<int, Variant>>();
		cfg_general_cross_collision_dict crossCollisionConf = CfgDatabase.svrGeneralConfig.GetCrossCollisionConf();
		if (crossCollisionConf != null)
		{
			using (List<cfg_general_cross_collision>.Enumerator enumerator = crossCollisionConf.ValueList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					cfg_general_cross_collision current = enumerator.Current;
					if (!_mapCrossPoint.ContainsKey(current.map))
					{
						_mapCrossPoint.Add(current.map, new Dictionary<int, Variant>());
					}
					_mapCrossPoint[current.map].Add(current.id, cfg_root_base.ObjToVariant(current));
				}
			}
		}
	}

	/// <summary>
	/// Match when both axes differ by less than range, so range 1 needs the exact tile and range 2
	/// allows one tile off.
	/// </summary>
	[Hotfix]
	public Variant GetMapCrossPoint(int grid_x, int grid_y)
	{
		_initMapCrossPoint();
		int range = 2;
		if (!PlayController.Instance.components.locomotor.isRocker)
		{
			range = 1;
		}
		if (_mapCrossPoint.ContainsKey((int)currentId))
		{
			Dictionary<int, Variant> dictionary = _mapCrossPoint[(int)currentId];
			using (Dictionary<int, Variant>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Variant value = enumerator.Current.Value;
					if (Math.Abs(value["st_x"]._int - grid_x) < range && Math.Abs(value["st_y"]._int - grid_y) < range)
					{
						return value;
					}
				}
			}
		}
		return null;
	}

	[Hotfix]
	public List<Vector2> GetCrossPointsPos()
	{
		_initMapCrossPoint();
		List<Vector2> list = new List<Vector2>();
		if (_mapCrossPoint.ContainsKey((int)currentId))
		{
			Dictionary<int, Variant> dictionary = _mapCrossPoint[(int)currentId];
			using (Dictionary<int, Variant>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Variant value = enumerator.Current.Value;
					list.Add(new Vector2(value["st_x"]._int, value["st_y"]._int));
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the live list, which the next _findPath clears and refills.
	/// </summary>
	[Hotfix]
	public List<Point> GetPathPoint()
	{
		return _crossPointArr;
	}

	/// <summary>
	/// onFin runs synchronously before the first yield.
	/// </summary>
	[Hotfix]
	public IEnumerator onMapChangeBegin(uint newMapID, uint iid, Action onFin)
	{
		onFin();
		yield return null;
	}

	/// <summary>
	/// Removes objects with ChangeScene false, so NPCs, camera effects and delivery effects stay.
	/// Map bundles and caches are then released with true, and a collection is run last.
	/// </summary>
	[Hotfix]
	public void CleanMapResAndGc()
	{
		if (GameManager.audioManager != null)
		{
			GameManager.audioManager.DestroyMusic();
		}
		RemoveMapObject(currentId, false);
		CleanMapRelRes(true);
		UtilityTools.GarbageCollect();
	}

	[Hotfix]
	public void RemoveMapObject(uint currentmapId, bool ChangeScene = true)
	{
		if (ChangeScene)
		{
			GameManager.terrainWorldManager.RemoveCameraEff(currentmapId);
			DirParticleShow.Instance.DestroyDir();
			GameManager.terrainWorldManager.RemoveAllDelivery();
		}
		PlayerManager.Instance.RemoveSelectRoot();
		PlayerManager.Instance.ClearAllDelayAction();
		DestroyAllControllers(ChangeScene);
	}

	/// <summary>
	/// Does nothing when ChangeScene is false.
	/// </summary>
	[Hotfix]
	public void CleanMapRelRes(bool ChangeScene)
	{
		if (ChangeScene)
		{
			AssetBundleManagerNew.ReleaseMapRelevantBundle();
			GameManager.Instance.ClearMapReliedCaches();
			GameManager.audioManager.ClearMapRelPersistAudio();
		}
	}

	/// <summary>
	/// NPCs are disposed only on a scene change; players, monsters and boss graves always are.
	/// </summary>
	[Hotfix]
	public void DestroyAllControllers(bool ChangeScene = true)
	{
		RemotePlayerManager.Instance.Dispose();
		MonsterManager.Instance.Dispose();
		BossGraveManager.Instance.RemoveAllBossGraves();
		if (ChangeScene)
		{
			NpcManager.Instance.Dispose();
		}
	}

	/// <summary>
	/// Fills the st_x to st_y index that _findPath reads. Cross points are also appended to
	/// _crossPointArr, which the next search clears.
	/// </summary>
	[Hotfix]
	public void _onPrepareMapConfFin(NetSocket.Request.s2c_ret_map_change data)
	{
		currentId = data.mapid;
		_initMapCrossPoint();
		_crossPointObj = null;
		if (_mapCrossPoint.ContainsKey((int)currentId))
		{
			Dictionary<int, Variant> dictionary = _mapCrossPoint[(int)currentId];
			_crossPointObj = new Variant();
			if (!_crossPointObj.isIntkeyDct)
			{
				_crossPointObj.setToIntkeyDct();
			}
			_crossPointObj.setToIntkeyDct();
			using (Dictionary<int, Variant>.Enumerator enumerator = dictionary.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Variant value = enumerator.Current.Value;
					_crossPointArr.Add((Point)value);
					if (!_crossPointObj.ContainsKey(value["st_x"]._int))
					{
						_crossPointObj[value["st_x"]._int] = new Variant();
						if (!_crossPointObj[value["st_x"]._int].isIntkeyDct)
						{
							_crossPointObj[value["st_x"]._int].setToIntkeyDct();
						}
					}
					_crossPointObj[value["st_x"]._int][value["st_y"]._int] = value;
				}
			}
		}
	}

	/// <summary>
	/// Drops temporary links and their effect records so the next map starts without them; block
	/// zones are left as they are.
	/// </summary>
	[Hotfix]
	public void _clearCurMap()
	{
		_tmpLinks.Clear();
		if (GameManager.terrainWorldManager != null)
		{
			GameManager.terrainWorldManager.RemoveTempLinks();
		}
		_addLinkData.Clear();
	}
}
