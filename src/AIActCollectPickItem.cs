/*
 * 
 * 拾取采集物品
 * 
 */

using UnityEngine;
using Cross;

public class AIActCollectPickItem : BaseMultiActAI
{
	protected bool _hasPickItem;
	/// <summary>
	/// Move target built from par's x, y and mid with showmount set, handed to AIActMoveTo while
	/// the player is off the item.
	/// </summary>
	protected Variant _itemGPos;
	/// <summary>
	/// Item id from par "itmid"; zero makes _onProcess finish at once without collecting.
	/// </summary>
	protected uint _itmid;

	protected int mid;
	protected float time;

	public AIActCollectPickItem(Variant par)
	{
		_itemGPos = new Variant ();
		_par = par;
		_itemGPos ["x"] = _par ["x"];
		_itemGPos ["y"] = _par ["y"];
		_itemGPos ["mid"] = _par ["mid"];
		_itemGPos ["showmount"] = true;
	}


	public override void active ()
	{
		_itmid = (uint)_par ["itmid"];
		mid = _par ["mid"];
		// Config time divided by 1000 for the collect bar, e.g. 3000 gives 3.0.
		time = CfgDatabase.clientGeneralConfig.GetCollectMonTm (mid) / 1000f;
	}

	public override bool _onProcess ()
	{
		if (_itmid > 0)
		{
			//check if the player is near the item.
			Point curPos = new Point (PlayController.Instance.GetReadyBc ().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
			// The player must stand exactly on the item's x and y; otherwise a move is pushed and
			// false keeps the act running so the check repeats.
			if (curPos.x != (int)_itemGPos ["x"] || curPos.y != (int)_itemGPos ["y"])
			{
				AIActMoveTo moveAI = new AIActMoveTo (_itemGPos);
				pushSubAct (moveAI);
				return false;
			} 
			else
			{
				
				// Starting the bar ends the act (returns true); the collect itself happens in this
				// callback once the bar completes.
				GUIManager.MainGUIPanel.SetCollectBar(time, () => {
					// In guide mode 3 with no treasure count left, an error tip is shown and
					// nothing is collected.
					if (GUIManager.CopyGuidePanel._treasureGuide.count <= 0 && GUIManager.CopyGuidePanel._curMode == 3)
					{
						UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("ServerErrorCode", "-254"), PopTipMsgType.SYSMSG_TYPE_MIDMSG);
						return;
					}
                    curPos = new Point(PlayController.Instance.GetReadyBc().CacheTrans.position.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);
                    // Position is checked again because the player may have moved while the bar
                    // ran.
                    if (curPos.x == (int)_itemGPos["x"] && curPos.y == (int)_itemGPos["y"] && PlayController.Instance.IsValid())
                    {
                        // The box-death animation and effect play only if a monster controller
                        // with this id exists; collectItem is sent either way.
                        if (MonsterManager.Instance != null && MonsterManager.Instance.MonsterControllers.ContainsKey(_itmid))
                        {
                            var bc = MonsterManager.Instance.MonsterControllers[_itmid];
                            bc.IsBoxdie = true;
                            if (bc.AnimState != null)
                            {
                                bc.AnimState.SetAction((int)ANIM_ACTION.Boxdie);
                            }

                            bc.PlayDieEffect(bc.modelId);
                        }
                        GameDataManager.levelData.collectItem(_itmid);
                    }
                    else
                    {
                        // Player left the spot or is not valid, so only a tip is shown.
                        UIToolTipManager.Instance.ShowPopTipMessage(SystemManager.database.GetLanguagePark("pick", "pick1"), PopTipMsgType.SYSMSG_TYPE_CENTER3);
                    }
                });

				return true;

			}
		}
		return true;
	}

}
