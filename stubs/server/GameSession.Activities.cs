// Stands in for the game's server: the activities' requests (the Taiji board, c2s_ply_msg tp 48), answered from the
// role's state and the shipped tables.
using System.Collections.Generic;
using Cross;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnActivities(Iclient_requst req, ref bool handled)
        {
            c2s_ply_msg m = req as c2s_ply_msg;
            if (m == null || m.tp != 48)
                return;
            handled = true;
            OnTaiji(m.subtp);
        }

        /// <summary>
        /// The Taiji board (s2c_ply_msg tp 48): 1 the role's board, square and rolls left; 2 a roll (the step and the
        /// awarded squares, the awards as a bag change); 3 the rolls added today (none are bought here).
        /// </summary>
        void OnTaiji(uint subtp)
        {
            s2c_ply_msg res = new s2c_ply_msg();
            res.tp = 48;
            res.subtp = subtp;
            World.TaijiBoard board = _world.Taiji(_role);
            if (subtp == 1)
            {
                res.lvl = (int)board.lvl;
                res.pos = board.pos;
                res.tcnt = board.tcnt;
            }
            else if (subtp == 2)
            {
                List<BagItem> awards = new List<BagItem>();
                res.chessawd = new List<uint>();
                res.step = _world.RollTaiji(_role, res.chessawd, awards);
                if (res.step == 0)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                if (awards.Count > 0)
                {
                    s2c_item_change change = new s2c_item_change();
                    change.add = awards.ConvertAll(a => (EquipInfo)Info(a, new EquipInfo()));
                    Send(change);
                }
            }
            Send(res);
        }
    }
}
