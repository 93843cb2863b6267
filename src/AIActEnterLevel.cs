/*
 * Gets the player into a level: _checkEnviroment first walks to the level's entry NPC when one is
 * configured, then _onProcess sends one enter request, optionally behind a confirm tip naming the
 * map. The act ends once the player is in a level or onLvlErr reports a failure.
 */
using UnityEngine;
using System;
using XLua;
using Cross;

public class AIActEnterLevel : BaseMultiActAI
{
    /// <summary>
    /// -1 means the entry NPC has not been looked up yet; after lookup it holds the NPC id, which
    /// is passed with the enter request.
    /// </summary>
    protected int _npcentry;
    protected bool _reqEnterLevel;
    protected bool _enterLevelFailed;
    public AIActEnterLevel(Cross.Variant par) : base()
    {
        _npcentry = -1;
        _par = par;
    }

    public override bool _onProcess()
    {
        if (GameDataManager.levelData.in_level)
        {
            return true;
        }
        if (_enterLevelFailed)
        {
            return true;
        }
        // Only one request is sent; the flag is set when it goes out, including from the tip's
        // confirm callback.
        if (!_reqEnterLevel)
        {
                UInt32 diff = 1;
                if (_par.ContainsKey("diff"))
                {
                    diff = _par["diff"];
                }
            bool b = false;
            // With a tip, nothing is sent until the player confirms, and cancelling stops the
            // whole AI manager. Until confirmation this branch runs again on later ticks. If the
            // map has no info, no tip is shown and no request is sent.
            if (!b && _par.ContainsKey("needTip") && (bool)(_par["needTip"]))
            {
            	
                MapInfoConfig mapinfo = SystemManager.database.GetMapInfo(_par["mapid"]);
                if (mapinfo != null)
                {
                    UIToolTipManager.Instance.ToolmissonTip.ShowTips(SystemManager.database.GetLanguagePark("missontippanel", "missontiplab2") + mapinfo.name,
                    () =>
                   {
                       GameDataManager.levelData.enter_scritp(_par["ltpid"], (uint)_npcentry, (int)diff, false, 0,false,-1,0);
                       _reqEnterLevel = true;
                   },
                    () =>
                    {
                        PlayController.Instance.components.aiMgr.stop();
                    },
                    5
                    );
                }
                if (UIToolTipManager.Instance.ToolmissonTip.gameObject.activeSelf && UIToolTipManager.Instance.ToolmissonTip.CountTime == -1f)
                {                  
					UIToolTipManager.Instance.ToolmissonTip.gameObject.SetActive(false);
				}
            }
            else
            {
                    GameDataManager.levelData.enter_scritp(_par["ltpid"], (uint)_npcentry, (int)diff, false, 0, false, -1, 0);
                    _reqEnterLevel = true;
            }
        }
        return false;
    }

    public override void _checkEnviroment()
    {
        if (_npcentry < 0)
        {
            _npcentry = (int)CfgDatabase.svrNpcConfig.getLevelEntryNpc(_par["ltpid"]);
            if (_npcentry > 0)
            {
                Variant par = APP.createGroup(
                    "npcid", _npcentry
                );
                AIActCrossMapMove act = new AIActCrossMapMove(par);
                pushSubAct(act);
            }
        }
    }

    public override void onLvlErr(int errCode)
    {
        _enterLevelFailed = true;
    }
}
