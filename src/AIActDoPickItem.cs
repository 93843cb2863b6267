/*
 * Walks the controlled unit to a drop and picks it up once it stands on the drop's position; a
 * drop id of zero ends the act without doing anything.
 */
using UnityEngine;
using Cross;

public class AIActDoPickItem : BaseMultiActAI
{
    protected bool _hasPickItem;
    protected Variant _itemGPos;
    protected uint _dpid;
    public AIActDoPickItem(Cross.Variant par) : base()
    {
        _itemGPos = new Variant();
        _par = par;
        _itemGPos["x"] = _par["x"];
        _itemGPos["y"] = _par["y"];


    }

    public override void active()
    {

        _dpid = _par["dpid"];
    }

    public override bool _onProcess()
    {
        if (_dpid > 0)
        {			
			AIActMoveTo act;

			Vector3 posy = PlayController.Instance.GetReadyBc().CacheTrans.position;
			Point pos = new Point(posy.x, PlayController.Instance.GetReadyBc().CacheTrans.position.z);

			// The pick fires only when the position equals the stored x and y exactly; until then
			// a move act to the drop is pushed.
			if (pos.x != (int)_itemGPos["x"] || pos.y != (int)_itemGPos["y"]) {
				act = new AIActMoveTo (_itemGPos);
				pushSubAct (act);

			} else {
                PlayController.Instance.components.aiMgr.PickDropItm((uint)(_par["dpid"]));
				return true;
			}	
			return false;
        }
        return true;
    }
}
