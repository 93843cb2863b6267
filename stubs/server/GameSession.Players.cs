// Stands in for the game's server: the roles online and what each sees of the others. A role in the world is in the
// server's registry (GameServerStandIn.Online, by cid and by name), through which an answer reaches another role's
// session (Post). The roles on one map see each other: when one enters a map, the enter message
// (s2c_player_enter_zone) goes both ways, and the client asks for the show info of the cids it learnt
// (c2s_get_player_show_info: s2c_player_show_info); moves and stops go to the others on the map, and the leave
// (s2c_sprite_leave_zone) when a role goes (map change, another role, disconnect).
using System.Collections.Generic;
using System.Net.Sockets;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        /// <summary>The role in the world, or null.</summary>
        public Role Role { get { return _role; } }

        /// <summary>
        /// Sends msg to this session's client from another session's answer, as thread-safe as Send; a client that is
        /// gone gets nothing.
        /// </summary>
        public void Post(Iclient_requst msg)
        {
            try
            {
                Send(msg);
            }
            catch (SocketException)
            {
            }
            catch (System.ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// What the others on the map see of this role entering it.
        /// </summary>
        RemotePlayerEnter Enter()
        {
            RemotePlayerEnter p = new RemotePlayerEnter();
            p.iid = _iid;
            p.cid = _role.cid;
            p.x = _role.x;
            p.y = _role.y;
            p.speed = (uint)_world.settings.newRole.speed;
            p.hp = (uint)_world.settings.newRole.hp;
            p.max_hp = p.hp;
            p.rev = _role.last;
            return p;
        }

        /// <summary>
        /// What the others' clients show of this role: its name, class, sex, level, camp and what it wears.
        /// </summary>
        RemotePlayerInfo Show()
        {
            RemotePlayerInfo info = new RemotePlayerInfo();
            BaseAttrInfo attr = info;
            info.iid = _iid;
            info.cid = _role.cid;
            info.name = _role.name;
            info.carr = _role.carr;
            attr.carr = (int)_role.carr;
            info.carrlvl = _role.carrlvl;
            attr.carrlvl = (int)_role.carrlvl;
            info.sex = _role.sex;
            attr.sex = _role.sex;
            info.level = _role.level;
            attr.level = _role.level;
            info.camp = _role.camp;
            attr.camp = _role.camp;
            attr.hp = attr.max_hp = (int)_world.settings.newRole.hp;
            attr.mp = attr.max_mp = (int)_world.settings.newRole.mp;
            info.rev = _role.last;
            info.eqp = new List<EquipInfo>();
            foreach (BagItem worn in _role.equip)
                info.eqp.Add((EquipInfo)Info(worn, new EquipInfo()));
            return info;
        }

        /// <summary>
        /// The role is online and on its map: the others there learn of it, and it of them.
        /// </summary>
        void EnterMap()
        {
            _server.SetOnline(this, _role, true);
            s2c_player_enter_zone me = new s2c_player_enter_zone { pary = new List<RemotePlayerEnter> { Enter() } };
            s2c_player_enter_zone them = new s2c_player_enter_zone { pary = new List<RemotePlayerEnter>() };
            foreach (GameSession other in _server.OnMap(_role.map, this))
            {
                other.Post(me);
                them.pary.Add(other.Enter());
            }
            if (them.pary.Count > 0)
                Send(them);
        }

        /// <summary>
        /// The others on the role's map see it go.
        /// </summary>
        void LeaveMap()
        {
            if (_role == null || _server.Online(_role.cid) != this)
                return;
            s2c_sprite_leave_zone leave = new s2c_sprite_leave_zone { iidary = new List<uint> { _iid } };
            foreach (GameSession other in _server.OnMap(_role.map, this))
                other.Post(leave);
        }

        /// <summary>
        /// The role leaves the world (another role chosen, or the client gone).
        /// </summary>
        void LeaveWorld()
        {
            if (_role == null)
                return;
            LeaveMap();
            LeaveTeamAndTrade();
            _server.SetOnline(this, _role, false);
            _world.LoggedOut(_role, World.Now());
        }

        /// <summary>
        /// The show info of the roles online among the cids asked for.
        /// </summary>
        void OnShowInfo(c2s_get_player_show_info m)
        {
            s2c_player_show_info res = new s2c_player_show_info { pary = new List<RemotePlayerInfo>() };
            foreach (uint cid in m.cidary)
            {
                GameSession other = _server.Online(cid);
                if (other != null)
                    res.pary.Add(other.Show());
            }
            Send(res);
        }

        /// <summary>
        /// A move goes to the others on the map, with this role's iid.
        /// </summary>
        void OnMove(c2s_move m)
        {
            s2c_move move = new s2c_move { start_tm = m.start_tm, iid = _iid, frm_x = m.frm_x, frm_y = m.frm_y, to_x = m.to_x, to_y = m.to_y, is_rocker = m.is_rocker };
            foreach (GameSession other in _server.OnMap(_role.map, this))
                other.Post(move);
        }

        /// <summary>
        /// The others on the map see the role stop there (the areas keep its place: GameSession.Combat.cs).
        /// </summary>
        void OnStop(c2s_stop m)
        {
            s2c_stop stop = new s2c_stop { tm = m.tm, iid = _iid, x = m.x, y = m.y, face = m.face };
            foreach (GameSession other in _server.OnMap(_role.map, this))
                other.Post(stop);
        }
    }
}
