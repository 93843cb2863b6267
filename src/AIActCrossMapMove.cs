/*
 * 
 * 跨地图
 * 
 */

using Cross;
using System.Collections.Generic;

public class AIActCrossMapMove : BaseMultiActAI
{
	/// <summary>
	/// Map ids from get_map_path, taken with Pop; the first must be the current map, each later one
	/// is the next map to enter.
	/// </summary>
	protected List<uint> _Path;

	/// <summary>
	/// Set when the path does not start at the current map; _onProcess then finishes at once.
	/// </summary>
	protected bool _cantReachMap = false;
	/// <summary>
	/// Map being travelled to; 0 means no map change is pending.
	/// </summary>
	protected uint _curGotoMapid = 0;
	/// <summary>
	/// Set in _checkEnviroment from the NPC's map or from par "mpid".
	/// </summary>
	protected uint _finalMapId;
	//目标数据 npcid 或者 mpid，x,y
	public Variant _par;

	public AIActCrossMapMove(Variant par)
	{
		_par = par;
        if (_par.ContainsKey("npcid"))
        {
            // When the NPC is on another map, the player is not in a level, the NPC's map is not a
            // level map and a mission id is given, a "transnpc_<npcid>_misid_<misid>" link is
            // triggered.
            if (MapManager.Instance.currentId != LoadConfigManager.svrMapConfig.get_npc_map_id((uint)_par["npcid"]))
            {
                if (!GameDataManager.levelData.in_level)
                {
                    uint trueMid = LoadConfigManager.svrMapConfig.get_npc_map_id((uint)_par["npcid"]);
                    if (!CfgDatabase.svrLevelConfig.is_level_map(trueMid))
                    {
                        if (par.ContainsKey("misid"))
                        {
                            UrlTrigger.Linkfun("transnpc_" + (string)_par["npcid"] + "_misid_" + (string)_par["misid"]);
                        }
                    }
                }
            }
        }
        
        if(MapManager.Instance.currentId != _finalMapId)
        {
            // With a stop monster and mission id, if "mpid" is neither the current map nor a level
            // map and no level is active, the mission is handed to the task panel.
            if (_par.ContainsKey("stop") && _par["stop"].ContainsKey("monid"))
            {
                if (_par.ContainsKey("misid"))
                {
                    if (MapManager.Instance.currentId != (uint)_par["mpid"] && !GameDataManager.levelData.in_level && !CfgDatabase.svrLevelConfig.is_level_map((uint)_par["mpid"]))
                        GUIManager.TaskPanel.Gotomis((uint)_par["misid"]);
                }
            }
        }
    }


	public override bool _onProcess()
    {
        // Checks run in order: stop monster, unreachable map, pending map change, final-map
        // approach, then choosing the next link.
        Variant stopVar = null;
        if (_par.ContainsKey("stop"))
        {
            stopVar = _par["stop"];
        }
        if (stopVar != null)
        {
            //在寻路过程中，会遇到怪物，打断移动，执行杀怪任务。，怪物消失，gm任务不会监听。这里监听
            if(stopVar.ContainsKey("monid"))
            {
                Point player_gpos = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
                // A positive id means a matching monster was found near the player (range argument
                // 2); movement stops and the act ends so the kill can take over.
                uint dest = PlayController.Instance.components.aiMgr.getTargetMonster((uint)stopVar["monid"], player_gpos, 2);
                if (dest > 0)
                {
                    PlayController.Instance.components.locomotor.Stop();
                    //目标怪物已经出现
                    return true;
                }
            }
        }

        if (_cantReachMap)
		{
			return true;
		}
        Point gpos = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x,
                               PlayController.Instance.GetReadyBc().CacheTrans.position.z);
		// After heading to a link, asks for the next map once standing on it, and keeps waiting
		// until the map changes to that map.
		if (_curGotoMapid > 0 && _curGotoMapid != MapManager.Instance.currentId)
		{
			// The change is requested only while standing on a link that leads to the pending map;
			// otherwise the act just waits.
			LinkInfo link = MapManager.Instance.get_map_link(gpos.x, gpos.y);
			if (link != null && link.goto_pos == _curGotoMapid)
				MsgManager.instance.reqChangeMap(_curGotoMapid);
			return false;
		}
		if (MapManager.Instance.currentId == _finalMapId)
		{
			if (_par.ContainsKey("npcid"))
			{
				//gotoNPC;
				Map_npcInfo npcInfo = MapManager.Instance.get_NPC ((int)_par["npcid"]);
                // NPC not found on this map yet, so false makes the act retry next tick.
                if (npcInfo == null)
                {
                    return false;
                }
                // Within OPEN_NPC_DISTANCE the player turns to the NPC and the act finishes.
                if (PlayerManager.characterInfo.IsInRange(new UnityEngine.Vector3(npcInfo.x, 0, npcInfo.y), Const.OPEN_NPC_DISTANCE))
                {
                    //检查朝向
                    PlayController.Instance.LookAtTargePos(new UnityEngine.Vector2(npcInfo.x, npcInfo.y));
                    return true;
                }
                else
                {
                    Point npOb = new Point(npcInfo.x, npcInfo.y);
                    // Otherwise the move target is a walkable grid cell near the NPC, searched
                    // with the NPC's nr value.
                    npOb = MapManager.Instance.FindCanMoveGridPosNearBy(npOb, npcInfo.nr);

                    Variant targetG = APP.createGroup("x", npOb.x, "y", npOb.y, "showmount", true);

                    AIActMoveTo moveAI = new AIActMoveTo(targetG);
                    pushSubAct(moveAI);

                    return false;
                }
			}
			else
			{
				//gotoGezi;
                if (gpos.x == (int)_par["x"] && gpos.y == (int)_par["y"])
                {
                    return true;
                }
                else
                {
                    Variant targetG = APP.createGroup("x", (int)_par["x"], "y", (int)_par["y"], "showmount", true);
                    // Stop data is carried into the move target.
                    if (_par.ContainsKey("stop"))
                    {
                        targetG["stop"] = _par["stop"];
                    }
                    AIActMoveTo moveAI = new AIActMoveTo(targetG);
                    pushSubAct(moveAI);
                }
                return false;
			
			}
		}
		//获取下一个地图，进入前往下一地图的状态
		_curGotoMapid = _Path.Pop ();
		List<LinkInfo> links = MapManager.Instance.GetAllLinks ();
        // A map with no links ends the act.
        if (links == null || links.Count == 0)
            return true;
		// The first link leading to the next map becomes the move target; if none matches, no move
		// is pushed and the pending-change branch then waits with _curGotoMapid set.
		for (int i = 0; i < links.Count; i++)
		{
			LinkInfo l = links [i];
			if (l.goto_pos == _curGotoMapid)
			{
				Variant targetG = APP.createGroup ("x", l.x, "y", l.y, "showmount", true);

				AIActMoveTo moveAI = new AIActMoveTo (targetG);
				pushSubAct (moveAI);

				break;
			}
		}
		return false;
	}

	public override void _checkEnviroment ()
	{
		//检查开头。
		if (_Path == null)
		{
			if (_par.ContainsKey("npcid"))
			{
				_finalMapId = LoadConfigManager.svrMapConfig.get_npc_map_id ((uint)_par ["npcid"]);
			} 
			else
			{
				_finalMapId = _par ["mpid"];
			}
			if (_finalMapId != MapManager.Instance.currentId)
			{
				_Path = MapManager.Instance.get_map_path (_finalMapId);

				//没有路径：
				if (_Path.Pop () != MapManager.Instance.currentId)
				{
					_cantReachMap = true;
				}

			}
		}
	}
}
