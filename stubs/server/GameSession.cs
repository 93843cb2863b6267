// Stands in for the game's server: one client's TCP connection. It splits what comes in into the frames that the
// game's Protocol_base headers make, reads each request with the game's own message classes (Package and
// MessageHandler for type packages, the BitsArray readbyte of the c2s classes for rpc packages) and answers with the
// writebyte of the s2c classes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using Cross;
using NetSocket;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        /// <summary>The heartbeat signal: the client sends it with 0 and gets it back with the server's time.</summary>
        const uint SGN_HEARTBEAT = 1;
        /// <summary>The signal that asks for the server's resource versions (MsgManager.Requie_ServerVer).</summary>
        const uint SGN_ASK_VER = 16;

        readonly GameServerStandIn _server;
        readonly World _world;
        readonly Socket _socket;
        readonly object _sendLock = new object();

        Account _account;
        int _sid;
        Role _role;
        uint _iid;
        uint _pendingMap;
        /// <summary>When the role last arrived on a map (World.NowMs), 0 before a map change, and where it left the map before.</summary>
        long _arrivedAt;
        uint _leftX, _leftY;

        public GameSession(GameServerStandIn server, Socket socket)
        {
            _server = server;
            _world = server.world;
            _socket = socket;
        }

        public void Close()
        {
            try
            {
                _socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            _socket.Close();
        }

        public async Task Run()
        {
            byte[] buf = new byte[64 * 1024];
            int count = 0;
            try
            {
                while (true)
                {
                    if (count == buf.Length)
                        Array.Resize(ref buf, buf.Length * 2);
                    int n = await _socket.ReceiveAsync(new ArraySegment<byte>(buf, count, buf.Length - count), SocketFlags.None);
                    if (n == 0)
                        break;
                    count += n;
                    int used = Split(buf, count);
                    Buffer.BlockCopy(buf, used, buf, 0, count - used);
                    count -= used;
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception e)
            {
                _server.Log("session: " + e);
            }
            lock (_world)
                LeaveWorld();
            Close();
        }

        void Send(Iclient_requst msg)
        {
            byte[] frame = msg.writebyte();
            lock (_sendLock)
                _socket.Send(frame);
        }

        /// <summary>
        /// Handles each whole frame at the start of buf, split by the game's own Connection, and returns the number
        /// of bytes they took.
        /// </summary>
        int Split(byte[] buf, int count)
        {
            return Connection.SplitFrames(buf, count, (first, body) =>
            {
                int kind = first & 0xC0;
                lock (_world)
                {
                    if (kind == 0x00)
                        OnSignal(first & 0x3Fu, BitConverter.ToUInt32(body, 0));
                    else if (kind == 0x40)
                        OnRpc(body);
                    else
                        OnType(Package.ins.unpack_type_package(body));
                }
            });
        }

        void OnSignal(uint cmd, uint arg)
        {
            if (cmd == SGN_HEARTBEAT)
            {
                MsgStream ms = new MsgStream();
                ms.WriteByte((int)Protocol_base._make_sgn_pkg_header(SGN_HEARTBEAT));
                ms.WriteBytes(World.Now());
                lock (_sendLock)
                    _socket.Send(ms.OutByte());
            }
            else if (cmd == SGN_ASK_VER)
                OnAskVersion();
            else
                _server.Log("tcp: signal " + cmd + " not answered");
        }

        void OnType(Dictionary<uint, Variant> dict)
        {
            foreach (KeyValuePair<uint, Variant> kv in dict)
            {
                Iclient_requst req = MessageHandler.Handler(kv.Value, kv.Key, message_define.C2S_TYPE_BASE_ID);
                bool handled = false;
                OnTypeRequest(req, ref handled);
                if (!handled)
                    handled = _role != null && OnArea(req);
                if (!handled)
                    _server.Log("tcp: type request " + (kv.Key + message_define.C2S_TYPE_BASE_ID) + " not answered");
            }
        }

        /// <summary>
        /// Login, roles and world count (GameSession.Roles.cs); leaves handled false for any other request.
        /// </summary>
        partial void OnTypeRequest(Iclient_requst req, ref bool handled);

        partial void OnAskVersion();

        /// <summary>
        /// Each area's requests, in its own file (GameSession.AREA.cs); c2s_ply_msg goes to the area of its tp. Each
        /// sets handled for what it answers.
        /// </summary>
        partial void OnCombat(Iclient_requst req, ref bool handled);
        partial void OnEquipment(Iclient_requst req, ref bool handled);
        partial void OnCharacter(Iclient_requst req, ref bool handled);
        partial void OnSocial(Iclient_requst req, ref bool handled);
        partial void OnTeams(Iclient_requst req, ref bool handled);
        partial void OnCommerce(Iclient_requst req, ref bool handled);
        partial void OnMissions(Iclient_requst req, ref bool handled);
        partial void OnActivities(Iclient_requst req, ref bool handled);

        /// <summary>
        /// A monster of tpid mid that this session's role killed (the combat area calls it), for the areas that count
        /// kills (the missions area implements it).
        /// </summary>
        partial void OnKilled(uint mid);

        /// <summary>The same kill, for the activities that count kills (the activities area implements it).</summary>
        partial void OnActivityKill(uint mid);

        /// <summary>A blow of this session's role at a monster (the combat area calls it), for the areas that keep who
        /// dealt what (the missions area implements it).</summary>
        partial void OnStruck(Monster mon, uint dmg);

        /// <summary>
        /// After the map change into a map has gone out (the combat area shows the map's monsters).
        /// </summary>
        partial void OnEnteredMap();

        bool OnArea(Iclient_requst req)
        {
            bool handled = false;
            OnCombat(req, ref handled);
            if (!handled)
                OnEquipment(req, ref handled);
            if (!handled)
                OnCharacter(req, ref handled);
            if (!handled)
                OnSocial(req, ref handled);
            if (!handled)
                OnTeams(req, ref handled);
            if (!handled)
                OnCommerce(req, ref handled);
            if (!handled)
                OnMissions(req, ref handled);
            if (!handled)
                OnActivities(req, ref handled);
            return handled;
        }

        void OnRpc(byte[] data)
        {
            BitsArray bits = new BitsArray();
            byte[] rest = new byte[data.Length - 1];
            Buffer.BlockCopy(data, 1, rest, 0, rest.Length);
            bits.set_byte_ary(rest);
            Iclient_requst req = MessageHandler.Handler(bits, data[0], message_define.C2S_RPC_BASE_ID);
            if (_role == null)
            {
                _server.Log("tcp: rpc " + (data[0] + message_define.C2S_RPC_BASE_ID) + " before a role is in the world");
                return;
            }
            switch (req)
            {
                case c2s_get_items m:
                    OnGetItems(m);
                    break;
                case c2s_sell_item m:
                    OnSell(m);
                    break;
                case c2s_use_uitem m:
                    OnUse(m);
                    break;
                case c2s_split_item m:
                    OnSplit(m);
                    break;
                case c2s_sort_pkg m:
                    OnSort(m);
                    break;
                case c2s_delete_item m:
                    OnDelete(m);
                    break;
                case c2s_begin_change_map m:
                    OnBeginChangeMap(m);
                    break;
                case c2s_end_change_map m:
                    OnEndChangeMap();
                    break;
                case c2s_get_ract m when m.tp == 0:
                    OnFirstActivityTimes();
                    break;
                case c2s_get_player_show_info m:
                    OnShowInfo(m);
                    break;
                case c2s_move m:
                    // The others on the map see it move; the areas (combat) keep the role's place.
                    OnMove(m);
                    OnArea(req);
                    break;
                case c2s_stop m:
                    OnStop(m);
                    OnArea(req);
                    break;
                default:
                    if (!OnArea(req))
                        _server.Log("tcp: rpc " + (data[0] + message_define.C2S_RPC_BASE_ID) + " not answered");
                    break;
            }
        }

        // ---- the world ----

        /// <summary>
        /// The role enters the map it is on, with a new instance id.
        /// </summary>
        s2c_ret_map_change MapChange()
        {
            _iid = _world.NewIid();
            s2c_ret_map_change msg = new s2c_ret_map_change();
            msg.mapid = _role.map;
            msg.iid = _iid;
            msg.x = _role.x;
            msg.y = _role.y;
            msg.speed = _world.settings.newRole.speed;
            msg.maxHp = _world.settings.newRole.hp;
            msg.maxMp = _world.settings.newRole.mp;
            return msg;
        }

        /// <summary>
        /// A map that this one links to, or 0 for the way back to the start map.
        /// </summary>
        void OnBeginChangeMap(c2s_begin_change_map m)
        {
            uint to = m.gto == 0 ? _world.settings.newRole.map : m.gto;
            s2c_begin_change_map_res res = new s2c_begin_change_map_res();
            res.res = _world.MapExists(to) && (m.gto == 0 || _world.MapLinked(_role.map, to)) ? World.OK : World.ERR_REFUSED;
            _pendingMap = res.res == World.OK ? to : 0;
            Send(res);
        }

        void OnEndChangeMap()
        {
            if (_pendingMap == 0)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            uint to = _pendingMap;
            _pendingMap = 0;
            uint[] at = _world.Arrival(_role.map, to);
            MoveTo(to, at[0], at[1]);
        }

        /// <summary>
        /// The role goes to that place of a map: the others of its map see it go, it enters the map.
        /// </summary>
        void MoveTo(uint map, uint x, uint y)
        {
            LeaveMap();
            _leftX = _role.x;
            _leftY = _role.y;
            _role.map = map;
            _role.x = x;
            _role.y = y;
            _arrivedAt = World.NowMs();
            Send(MapChange());
            EnterMap();
            OnEnteredMap();
        }

        void Error(int res)
        {
            s2c_err_msg msg = new s2c_err_msg();
            msg.res = res;
            Send(msg);
        }

        // ---- the bag ----

        ItemInfo Info(BagItem item, ItemInfo info)
        {
            info.stn = _world.Stones(item)?.ConvertAll(Stone);
            info.id = item.id;
            info.tpid = item.tpid;
            info.cnt = item.cnt;
            info.bnd = item.bnd;
            info.index = item.index;
            info.flvl = item.flvl;
            if (item.flvlExp > 0)
                info.flvl_exp = (int)item.flvlExp;
            if (_world.Item(item.tpid)?.equip == true)
                info.addition_att = new AdditionAttInfo { att_id = item.attId, att_lvl = item.attLvl };
            info.fh = item.fh;
            info.aw = (int)item.aw;
            info.t_lvl = item.tLvl;
            return info;
        }

        /// <summary>
        /// The bag change since counts (World.Counts) were taken of the role's bag (the session's own when none is
        /// given): a new stack as added, a stack whose count changed as its new count (modcnts), one that is gone as
        /// removed.
        /// </summary>
        s2c_item_change BagChange(Dictionary<uint, uint> counts, Role role = null)
        {
            List<BagItem> bag = (role ?? _role).bag;
            s2c_item_change change = new s2c_item_change();
            change.add = bag.Where(i => !counts.ContainsKey(i.id)).Select(i => (EquipInfo)Info(i, new EquipInfo())).ToList();
            change.modcnts = bag.Where(i => counts.ContainsKey(i.id) && counts[i.id] != i.cnt)
                .Select(i => new modcnts { id = i.id, cnt = i.cnt }).ToList();
            change.rmvids = counts.Keys.Where(id => bag.All(i => i.id != id)).ToList();
            return change;
        }

        /// <summary>
        /// The stacks new or changed since counts were taken, as a purchase's answer lists them.
        /// </summary>
        List<EquipInfo> Changed(Dictionary<uint, uint> counts)
        {
            return _role.bag.Where(i => !counts.ContainsKey(i.id) || counts[i.id] != i.cnt)
                .Select(i => (EquipInfo)Info(i, new EquipInfo())).ToList();
        }

        /// <summary>
        /// sold 0 is the bag: its stacks (from begin_idx to end_idx when asked), items and worn pieces apart; 3 the
        /// temporary store; 2 the warehouse (GameSession.Character.cs). Each says whether the warehouse is open (prepo).
        /// </summary>
        void OnGetItems(c2s_get_items m)
        {
            s2c_get_items_res res = new s2c_get_items_res();
            res.sold = m.sold;
            res.info = new itemInfo();
            res.info.itm = new List<ItemInfo>();
            res.info.eqp = new List<EquipInfo>();
            if (m.sold == 0)
            {
                res.info.maxi = (uint)_world.settings.bagSize;
                foreach (BagItem item in _role.bag)
                {
                    if (m.begin_idx > -1 && (item.index < m.begin_idx || item.index >= m.end_idx))
                        continue;
                    ItemConf conf = _world.Item(item.tpid);
                    if (conf != null && conf.equip)
                        res.info.eqp.Add((EquipInfo)Info(item, new EquipInfo()));
                    else
                        res.info.itm.Add(Info(item, new ItemInfo()));
                }
                res.info.begin_idx = (uint)Math.Max(m.begin_idx, 0);
            }
            else if (m.sold == 3)
            {
                foreach (BagItem item in _world.TempStore(_role))
                    res.info.itm.Add(Info(item, new ItemInfo()));
            }
            else if (m.sold == 2)
                WarehouseItems(res.info);
            res.prepo = Prepo();
            res.info.total_cnt = (uint)(res.info.itm.Count + res.info.eqp.Count);
            Send(res);
        }

        /// <summary>
        /// The server's first activity time (c2s_get_ract tp 0): when it opened, from which the client counts its days
        /// (the open-system table's server-day conditions) and checks which features are open.
        /// </summary>
        void OnFirstActivityTimes()
        {
            s2c_get_ract_res res = new s2c_get_ract_res();
            res.firstracttm = (int)_world.opened;
            Send(res);
        }

        /// <summary>
        /// The whole stack goes for its price; the bag change carries the stack that is gone and the money earned.
        /// </summary>
        void OnSell(c2s_sell_item m)
        {
            long earn = _world.Sell(_role, m.id);
            s2c_sell_item_res res = new s2c_sell_item_res();
            if (earn < 0)
            {
                res.res = (int)earn;
                Send(res);
                return;
            }
            s2c_item_change change = new s2c_item_change();
            change.rmvids = new List<uint> { m.id };
            change.gold = (int)earn;
            Send(change);
            res.res = World.OK;
            res.id = m.id;
            res.earn = (uint)earn;
            Send(res);
        }

        /// <summary>
        /// Uses one of the stack, or batch of them; the bag change carries the count left, or the stack that is gone; then
        /// what a card used changed (GameSession.Commerce).
        /// </summary>
        void OnUse(c2s_use_uitem m)
        {
            uint tpid = _world.Find(_role, m.id)?.tpid ?? 0;
            long left = _world.Use(_role, m.id, m.batch > 0 ? (uint)m.batch : 1);
            s2c_use_uitem_res res = new s2c_use_uitem_res();
            if (left < 0)
            {
                res.res = (int)left;
                Send(res);
                return;
            }
            s2c_item_change change = new s2c_item_change();
            if (left == 0)
                change.rmvids = new List<uint> { m.id };
            else
                change.modcnts = new List<modcnts> { new modcnts { id = m.id, cnt = (uint)left } };
            Send(change);
            OnUsed(tpid, m.batch > 0 ? (uint)m.batch : 1);
            res.res = World.OK;
            Send(res);
            OnCardUsed(tpid);
            OnChosenPack(tpid, m.idx);
            OnWarehouseKey(tpid);
        }

        void OnSplit(c2s_split_item m)
        {
            BagItem from, to;
            s2c_split_item_res res = new s2c_split_item_res();
            res.res = _world.Split(_role, m.id, m.spcnt, out from, out to);
            if (res.res == World.OK)
            {
                res.frm = new s2c_split_item_res.frmC { id = from.id, cnt = from.cnt };
                res.to = new s2c_split_item_res.toC { id = to.id, cnt = to.cnt };
            }
            Send(res);
        }

        /// <summary>
        /// tp 0 sorts the bag and sends the stacks merged (their new counts, those gone) and every stack's new slot;
        /// tp 2 the warehouse (GameSession.Character.cs), tp 3 the temporary store (GameSession.Commerce.cs).
        /// </summary>
        void OnSort(c2s_sort_pkg m)
        {
            s2c_item_change change = new s2c_item_change();
            List<itmidx> idx = new List<itmidx>();
            if (m.tp == 0)
            {
                Dictionary<uint, uint> counts = World.Counts(_role);
                _world.Sort(_role);
                change = BagChange(counts);
                foreach (BagItem item in _role.bag)
                    idx.Add(new itmidx { itemid = (int)item.id, itemidx = item.index });
                change.pkgitmidx = idx;
            }
            else if (m.tp == 3)
            {
                change.tp = 3;
                TempStoreSort(idx);
                change.temprepoitmidx = idx;
            }
            else
            {
                WarehouseSort(idx);
                change.repoitmidx = idx;
            }
            Send(change);
        }

        void OnDelete(c2s_delete_item m)
        {
            s2c_delete_item_res res = new s2c_delete_item_res();
            res.res = _world.Delete(_role, m.id) ? World.OK : World.ERR_REFUSED;
            res.id = m.id;
            Send(res);
        }
    }
}
