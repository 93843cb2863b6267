// Stands in for the game's server: the equipment area's requests. The role's details carry what it wears (with the
// ids that the world entry's list lacks); a piece goes between the bag and the body (World.Equipment.cs).
using System.Collections.Generic;
using System.Linq;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnEquipment(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_get_player_detail_info _:
                    Send(new s2c_player_detail_info { pinfo = new s2c_player_detail_info.pinfoC { eqp = _role.equip.Select(EquipInfo).ToList() } });
                    break;
                case c2s_change_eqp m:
                    OnChangeEquip(m);
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        static EquipInfo EquipInfo(BagItem item)
        {
            return (EquipInfo)Info(item, new EquipInfo());
        }

        /// <summary>
        /// add puts the bag's piece on (the one it replaces goes to the bag), else the worn piece goes to the bag; rmv
        /// lists the pieces taken off.
        /// </summary>
        void OnChangeEquip(c2s_change_eqp m)
        {
            List<BagItem> off = new List<BagItem>();
            s2c_change_eqp_res res = new s2c_change_eqp_res();
            res.res = m.add ? _world.Wear(_role, m.id, off) : _world.TakeOff(_role, m.id);
            if (res.res == World.OK)
            {
                res.rmv = off.Select(w => w.id).ToList();
                if (m.add)
                    res.add = EquipInfo(_role.equip.First(w => w.id == m.id));
                else
                    res.rmv.Add(m.id);
            }
            Send(res);
        }
    }
}
