// Stands in for the game's server: one role's fights (World.Combat.cs keeps the monsters and drops). Entering a map
// shows its monsters; a cast hits its target monster with the damage of the skill's row and the two sides' values; a
// kill gives experience (and levels, by the level table), drops, and the kill to the areas that count kills; a monster
// that was hit strikes back on the session's clock until the role dies; the respawn brings the role back full, in
// place for a revive item, else in its town; a potion used puts its states on the role (sent again as it enters the
// world), whose timers restore hp and mana while they last, and which come off as they end or it dies. The skill list
// is the class's rows of the skill table; moves keep the role's place, and a joystick's step onto a portal of the map table takes the role to
// the portal's map, at the portal's arrival point; the PK state is kept as asked; the stand-in is one line (line 0),
// which a line change keeps; a boss's damage ranking is the damage that each role dealt it. What happens to a monster
// (its hp, its drops, its return) goes to every role on the map, and a picked drop goes from their ground.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        /// <summary>How often (milliseconds) the monsters of the role's map act.</summary>
        const int COMBAT_TICK_MS = 250;
        /// <summary>The stand-in's lines: one, line 0.</summary>
        const uint LINES = 1;

        /// <summary>The states on each role (World.StateConf) while they last, kept as long as the role.</summary>
        static readonly ConditionalWeakTable<Role, List<StateOn>> s_states = new ConditionalWeakTable<Role, List<StateOn>>();

        /// <summary>A state on a role: from when to when it lasts, and when its timer acts next (milliseconds).</summary>
        class StateOn
        {
            public StateConf conf;
            public long start;
            public long end;
            public long nextAct;
        }

        static List<StateOn> StatesOf(Role role)
        {
            return s_states.GetValue(role, r => new List<StateOn>());
        }

        readonly Random _roll = new Random();
        Timer _combatClock;
        Role _fighter;
        uint _hp;
        uint _mp;

        partial void OnCombat(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_get_skill_info _:
                    OnSkillInfo();
                    break;
                case c2s_get_conf _:
                    OnQuickbar();
                    break;
                case c2s_cast_target_skill m:
                    OnCast(m.sid, m.to_iid);
                    break;
                case c2s_cast_self_skill m:
                    OnCast(m.sid, m.to_iid);
                    break;
                case c2s_set_pk_state m when m.tp == 1:
                    _role.pkState = m.pk_state;
                    Send(new s2c_pk_state_change { pk_state = (int)m.pk_state });
                    break;
                case c2s_pick_dpitem m:
                    OnPick(m.id);
                    break;
                case c2s_respawn m:
                    OnRespawn(m.type == 1);
                    break;
                case c2s_ply_msg m when m.tp == 47:
                    OnBossDamage(m.monid);
                    break;
                case c2s_get_line_info _:
                    // How busy the one line is: the roles online on it (at most 127).
                    Send(new s2c_line_info_res { nor_line = LINES, line_busy = new List<uint> { (uint)Math.Min(127, _server.Others(null).Count) } });
                    break;
                case c2s_change_line m when m.idx < LINES:
                    // The role stays on the line asked for, free to change again (no wait).
                    Send(new s2c_line_change { line = m.idx });
                    break;
                case c2s_change_line _:
                    Error(World.ERR_REFUSED);
                    break;
                case c2s_move m:
                    // A joystick's step onto a portal, on its way from the last move, takes the role to the portal's map
                    // (the client asks for it only on the paths that it walks itself: AIActCrossMapMove).
                    Walk(m.frm_x, m.frm_y, m.to_x, m.to_y, m.is_rocker);
                    break;
                case c2s_stop m:
                    // The joystick let go: the role stops where it stands, which may be past the last move.
                    Walk(m.x, m.y, m.x, m.y, true);
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// The role walks on from (frm) to (to); on a joystick's walk, a portal on its way from the last place takes it to
        /// the portal's map. A walk from about where the role left its last map, not from where it arrived, that comes within
        /// a second of the change, was sent on the map left before the client had the change (the client's first moves on
        /// the new map, sent at most every 0.3 s, start where the role walked on to, which at the tests' pace is some tiles
        /// on: they are taken).
        /// </summary>
        void Walk(uint frmX, uint frmY, uint toX, uint toY, bool rocker)
        {
            if (World.NowMs() - _arrivedAt < 1000 && Math.Max(Math.Abs((long)frmX - _role.x), Math.Abs((long)frmY - _role.y)) > 100
                && Math.Max(Math.Abs((long)frmX - _leftX), Math.Abs((long)frmY - _leftY)) <= 300)
                return;
            uint portal = rocker ? _world.PortalOnWay(_role.map, _role.x, _role.y, toX, toY) : 0;
            _role.x = toX;
            _role.y = toY;
            if (_world.MapExists(portal))
            {
                _pendingMap = portal;
                OnEndChangeMap();
            }
        }

        /// <summary>
        /// After each map change: a role is full as it enters the world, and the map's monsters show (those dead whose
        /// time came while no role was there are back as it enters); the clock that
        /// moves them runs from the first entry.
        /// </summary>
        partial void OnEnteredMap()
        {
            if (_fighter != _role)
            {
                _fighter = _role;
                _hp = _world.MaxHp(_role);
                _mp = _world.MaxMp(_role);
                // The client starts at peace: the PK state that the role kept.
                if (_role.pkState != 0)
                    Send(new s2c_pk_state_change { pk_state = (int)_role.pkState });
            }
            if (_combatClock == null)
                _combatClock = new Timer(_ => CombatTick(), null, COMBAT_TICK_MS, COMBAT_TICK_MS);
            foreach (Monster mon in _world.Monsters(_role.map).Where(m => m.hp == 0 && World.NowMs() >= m.respawnAt))
                mon.hp = mon.conf.hp;
            s2c_monster_enter_zone zone = new s2c_monster_enter_zone();
            zone.monsters = _world.Monsters(_role.map).Select(Info).ToList();
            if (zone.monsters.Count > 0)
                Send(zone);
        }

        static MonsterInfo Info(Monster m)
        {
            MonsterInfo info = new MonsterInfo();
            info.mid = m.mid;
            info.iid = m.iid;
            info.level = m.conf.level;
            info.x = m.x;
            info.y = m.y;
            info._speed = m.conf.speed;
            info.isdie = m.hp == 0;
            info.hp = (int)m.hp;
            info.max_hp = (int)m.conf.hp;
            return info;
        }

        /// <summary>
        /// The skills of the role's class that its level has reached, and the love skills, each at its level
        /// (GameSession.Character.cs); not the rage skills, which only the nobility table names.
        /// </summary>
        void OnSkillInfo()
        {
            s2c_get_skill_info_res res = new s2c_get_skill_info_res();
            res.skills = new List<skillsInfo>();
            foreach (KeyValuePair<uint, SkillConf> s in _world.Skills())
            {
                if ((s.Value.type == World.LOVE_SKILL || s.Value.carr == _role.carr) && s.Value.plv <= _role.level)
                    res.skills.Add(new skillsInfo { skid = s.Key, sklvl = SkillLevel(s.Key), islearn = true });
            }
            res.books = Books();
            Send(res);
        }

        /// <summary>
        /// The skill bar: the class's skills that the role has (of its level and learned, as the skill list gives them)
        /// in the order of their ids, the first (the normal attack) on its button (place 49), the others after it.
        /// </summary>
        void OnQuickbar()
        {
            s2c_get_conf_res res = new s2c_get_conf_res();
            res.quickbar = new List<msg_quickbar>();
            foreach (uint sid in _world.Skills().Where(s => s.Value.carr == _role.carr && s.Value.plv <= _role.level && SkillLevel(s.Key) > 0).Select(s => s.Key).OrderBy(s => s))
                res.quickbar.Add(new msg_quickbar { pos = 49 + (uint)res.quickbar.Count, linktp = 1, id = sid });
            Send(res);
        }

        /// <summary>
        /// A cast of one of the role's skills at a monster of its map: the answer with its cost and cooldown, then the
        /// monster's hp change; at 0 it dies. A cast at nothing, or at a monster that is dead or gone, hits nothing.
        /// The dead, and a skill that is not the role's or costs more mana than it has, are refused.
        /// </summary>
        void OnCast(uint sid, uint toIid)
        {
            SkillConf skill = _world.Skill(sid);
            Monster mon = _world.MonsterOf(_role.map, toIid);
            s2c_cast_skill_res res = new s2c_cast_skill_res();
            bool refused = _hp == 0 || skill == null || (skill.carr != 0 && skill.carr != _role.carr) || skill.plv > _role.level || skill.mp > _mp;
            res.res = refused ? World.ERR_NO_TARGET : World.OK;
            res.sid = sid;
            if (!refused)
            {
                _mp -= (uint)skill.mp;
                res.mp_c = skill.mp;
                res.cdtm = skill.cd;
            }
            Send(res);
            if (refused || mon == null || mon.hp == 0)
                return;
            uint dmg = Math.Min(mon.hp, World.Damage(skill, _world.Attack(_role), mon.conf.def, _roll));
            mon.hp -= dmg;
            mon.dealt[_role] = (mon.dealt.TryGetValue(_role, out uint dealt) ? dealt : 0) + dmg;
            OnStruck(mon, dmg);
            if (mon.target == null)
            {
                mon.target = _role;
                mon.strikeAt = World.NowMs() + _world.settings.combat.strikeMs;
            }
            ToMap(HpChange(mon.iid, -(int)dmg, mon.hp == 0, _iid, sid));
            if (mon.hp == 0)
                OnMonsterDied(mon);
        }

        /// <summary>
        /// A boss's damage ranking (c2s_ply_msg tp 47, of the monster's iid): the damage that each role dealt the monster of
        /// the role's map since it came back, the most first (at most 31, as the answer counts them); none for a monster that
        /// is not there.
        /// </summary>
        void OnBossDamage(uint iid)
        {
            Monster mon = _world.MonsterOf(_role.map, iid);
            Send(new s2c_ply_msg { tp = 47, result = mon != null, ply_fun_list = mon == null ? new List<msg_ply_fun_list>()
                : mon.dealt.OrderByDescending(d => d.Value).Take(31)
                    .Select(d => new msg_ply_fun_list { cid = d.Key.cid, name = d.Key.name, dmg = d.Value }).ToList() });
        }

        /// <summary>
        /// A change of the map's monsters (hp, drops, respawns): to this role and to the others on its map.
        /// </summary>
        void ToMap(Iclient_requst msg)
        {
            Send(msg);
            foreach (GameSession other in _server.OnMap(_role.map, this))
                other.Post(msg);
        }

        static s2c_attchange HpChange(uint iid, int add, bool die, uint from, uint sid)
        {
            s2c_attchange change = new s2c_attchange();
            change.iid = iid;
            change.hpchange = new msg_hpchange { hpadd = add, die = die, frm_iid = from, sid = sid };
            return change;
        }

        /// <summary>
        /// The kill: its experience, its drops on the ground, the kill to the areas that count them; it comes back
        /// after its respawn time.
        /// </summary>
        void OnMonsterDied(Monster mon)
        {
            mon.target = null;
            mon.respawnAt = World.NowMs() + mon.conf.respawn * 1000L;
            foreach (Drop d in _world.DropsOf(mon))
            {
                s2c_item_droped drop = new s2c_item_droped();
                drop.dpid = d.dpid;
                drop.left_tm = 60;
                drop.x = d.x;
                drop.y = d.y;
                drop.itm = new ItemInfo { id = d.tpid, cnt = d.cnt };
                ToMap(drop);
            }
            AddExp(mon.conf.exp);
            OnKilled(mon.mid);
            OnActivityKill(mon.mid);
        }

        /// <summary>
        /// Experience for the role: each level's need (the level table) that it fills is a level up, shown with the
        /// new maxima, hp and mp full; what is left over is the new level's experience. A level the table lacks ends
        /// the rise.
        /// </summary>
        void AddExp(long exp)
        {
            long have = _role.exp + exp;
            uint level = _role.level;
            long need;
            while ((need = _world.LevelExp(_role.carr, level)) > 0 && have >= need && _world.LevelExp(_role.carr, level + 1) > 0)
            {
                have -= need;
                level++;
            }
            _role.exp = (uint)have;
            if (level == _role.level)
            {
                Send(new s2c_mod_exp { mod_exp = (int)exp });
                return;
            }
            _role.level = level;
            int healed = (int)(_world.MaxHp(_role) - _hp);
            _hp = _world.MaxHp(_role);
            _mp = _world.MaxMp(_role);
            s2c_lvl_up up = new s2c_lvl_up();
            up.iid = _iid;
            up.level = level;
            up.mod_exp = (int)exp;
            up.pinfo = new pinfo { exp = _role.exp, max_hp = _hp, max_mp = _mp };
            Send(up);
            Send(HpChange(_iid, healed, false, 0, 0));
            SendAttributes();
            _server.Log("tcp: " + _role.name + " reached level " + level);
        }

        /// <summary>
        /// A drop of the role's map into its bag: the stack's new count or the bag's new stack, then the answer. The others
        /// on the map are told that the drop is gone (the answer's -822, by which their client takes it off the ground).
        /// </summary>
        void OnPick(uint dpid)
        {
            int res;
            Dictionary<uint, uint> counts = World.Counts(_role);
            BagItem item = _world.Pick(_role, dpid, out res);
            if (item != null)
            {
                Send(BagChange(counts));
                s2c_pick_dpitem_res gone = new s2c_pick_dpitem_res { res = World.ERR_DROP_GONE, id = dpid };
                foreach (GameSession other in _server.OnMap(_role.map, this))
                    other.Post(gone);
            }
            Send(new s2c_pick_dpitem_res { res = res, id = dpid });
        }

        /// <summary>
        /// The dead role comes back with hp and mp full: where it fell for one revive item (the death tip's "Revive here";
        /// refused without one), else back in its town (the new role's map and place, a map change from another map).
        /// </summary>
        void OnRespawn(bool inPlace)
        {
            BagItem revive = _role.bag.FirstOrDefault(i => i.tpid == _world.ReviveItem());
            if (_hp > 0 || (inPlace && revive == null))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (inPlace)
            {
                _world.Use(_role, revive.id, 1);
                Send(UsedOne(revive));
            }
            _hp = _world.MaxHp(_role);
            _mp = _world.MaxMp(_role);
            Settings.NewRole town = _world.settings.newRole;
            if (!inPlace && _role.map == town.map)
            {
                _role.x = town.x;
                _role.y = town.y;
            }
            Send(new s2c_player_respawn { iid = _iid, hp = _hp, mp = _mp, x = _role.x, y = _role.y });
            if (!inPlace && _role.map != town.map)
                MoveTo(town.map, town.x, town.y);
        }

        /// <summary>
        /// What using count of an item does besides using it up: a potion puts its states on the living role (once for a
        /// count used at once; a state that it has begins again), whose timers act at once.
        /// </summary>
        void OnUsed(uint tpid, uint count)
        {
            List<StateConf> states = _world.ItemStates(tpid);
            if (states == null || _hp == 0)
                return;
            long now = World.NowMs();
            List<StateOn> on = StatesOf(_role);
            on.RemoveAll(s => states.Any(c => c.id == s.conf.id));
            List<StateOn> added = states.Select(c => new StateOn { conf = c, start = now, end = now + c.lastsMs, nextAct = now }).ToList();
            on.AddRange(added);
            Send(new s2c_add_state { iid = _iid, states = added.Select(StatePar).ToList() });
            ActStates(now);
        }

        /// <summary>
        /// The role's states at this time: each whose timer is due acts (its hp and mp restored, at most to the full, which
        /// the player is shown), and those that have ended come off.
        /// </summary>
        void ActStates(long now)
        {
            List<StateOn> on = StatesOf(_role);
            long hp = _hp, mp = _mp;
            foreach (StateOn s in on.Where(s => s.nextAct <= now && s.nextAct < s.end))
            {
                hp += s.conf.hp;
                mp += s.conf.mp;
                s.nextAct = s.conf.intervalMs > 0 ? s.nextAct + s.conf.intervalMs : s.end;
            }
            hp = Math.Min(_world.MaxHp(_role), hp);
            mp = Math.Min(_world.MaxMp(_role), mp);
            if (hp > _hp)
                Send(HpChange(_iid, (int)(hp - _hp), false, 0, 0));
            if (mp > _mp)
                Send(new s2c_self_attchange { mpadd = (int)(mp - _mp) });
            _hp = (uint)hp;
            _mp = (uint)mp;
            List<uint> ended = on.Where(s => s.end <= now).Select(s => s.conf.id).ToList();
            if (ended.Count == 0)
                return;
            on.RemoveAll(s => s.end <= now);
            Send(new s2c_rmv_state { iid = _iid, ids = ended });
        }

        /// <summary>
        /// The states on the role that still last as it enters the world (null: none); those that ended while it was away
        /// are gone.
        /// </summary>
        msg_states LastingStates(Role role)
        {
            List<StateOn> on = StatesOf(role);
            on.RemoveAll(s => s.end <= World.NowMs());
            return on.Count == 0 ? null : new msg_states { state_par = on.Select(StatePar).ToList() };
        }

        /// <summary>A state as the messages carry it: its times are the low 32 bits of the milliseconds, as the client's clock sends them.</summary>
        static msg_state_par StatePar(StateOn s)
        {
            return new msg_state_par { id = s.conf.id, par = (int)s.conf.par, start_tm = (int)s.start, end_tm = (int)s.end };
        }

        /// <summary>
        /// The session's clock, while the role is online through it (not once its connection closed or another entry
        /// took the role, whose states that entry's clock acts on): the dead monsters of the role's map whose time has
        /// come are back; each monster that fights the role strikes it, while it is near, until it dies.
        /// </summary>
        void CombatTick()
        {
            try
            {
                lock (_world)
                {
                    if (_role == null || _server.Online(_role.cid) != this)
                        return;
                    long now = World.NowMs();
                    if (_hp > 0)
                        ActStates(now);
                    foreach (Monster mon in _world.Monsters(_role.map))
                    {
                        if (mon.hp == 0 && now >= mon.respawnAt)
                        {
                            mon.hp = mon.conf.hp;
                            mon.dealt.Clear();
                            ToMap(new s2c_monster_spawn { mid = mon.mid, iid = mon.iid, hp = mon.hp, max_hp = mon.hp, x = mon.x, y = mon.y, speed = mon.conf.speed });
                        }
                        if (mon.target == _role && now >= mon.strikeAt && mon.hp > 0)
                            Strike(mon, now);
                    }
                }
            }
            catch (Exception e) when (e is System.Net.Sockets.SocketException || e is ObjectDisposedException)
            {
                _combatClock.Dispose();
            }
        }

        void Strike(Monster mon, long now)
        {
            long dx = (long)_role.x - mon.x, dy = (long)_role.y - mon.y;
            if (_hp == 0 || dx * dx + dy * dy > (long)_world.settings.combat.chase * _world.settings.combat.chase * 10000)
            {
                mon.target = null;
                return;
            }
            mon.strikeAt = now + _world.settings.combat.strikeMs;
            uint dmg = Math.Min(_hp, World.Damage(null, mon.conf.atk, _world.Defence(_role), _roll));
            _hp -= dmg;
            Send(new s2c_attack { start_tm = (uint)now, frm_iid = mon.iid, to_iid = _iid });
            Send(HpChange(_iid, -(int)dmg, _hp == 0, mon.iid, 0));
            if (_hp == 0)
            {
                // Its states end with it, as the client takes them off at its death (BaseController.OnDeath: RemoveAllState).
                StatesOf(_role).Clear();
                _server.Log("tcp: " + _role.name + " was killed by monster " + mon.mid);
            }
        }
    }
}
