// Stands in for the game's server: the fights on its maps. The monsters of a map stand where the map table's "mons"
// put them (tiles), with the fight values of settings.combat.monsters; they fall to the skills of the skill table, drop
// what their row says, strike back at the role that hit them, and come back after their respawn time. The classes'
// attack and defence (settings.combat.carr) grow with the level, whose experience the level table (carr_lvl) gives;
// the worn pieces (World.Character.cs) and the clan skills add to them.
// Places are in hundredths of a tile, as the messages carry them. Every method is called under the lock of the World.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace ServerStandIn
{
    public partial class Settings
    {
        public CombatSettings combat;

        public class CombatSettings
        {
            /// <summary>Each class's attack and defence at level 1, and what a level adds to them and to hp and mp.</summary>
            public Dictionary<string, CarrConf> carr;
            /// <summary>Each monster's fight values, by its id in the monster table.</summary>
            public Dictionary<string, MonsterConf> monsters;
            /// <summary>Milliseconds between two blows of a monster, and how far (tiles) it follows the role it fights.</summary>
            public uint strikeMs;
            public uint chase;
        }

        public class CarrConf
        {
            public uint atk;
            public uint def;
            public uint lvl_atk;
            public uint lvl_def;
            public uint lvl_hp;
            public uint lvl_mp;
        }

        public class MonsterConf
        {
            public uint level;
            public uint hp;
            public uint atk;
            public uint def;
            public uint exp;
            public uint speed;
            /// <summary>Seconds from its death to its return.</summary>
            public uint respawn;
            public List<Stack> drops;
        }
    }

    public class Monster
    {
        public uint iid;
        public uint mid;
        public uint map;
        public uint x;
        public uint y;
        public uint hp;
        public Settings.MonsterConf conf;
        /// <summary>The role it fights (null: none), and when it strikes next and comes back (milliseconds).</summary>
        public Role target;
        public long strikeAt;
        public long respawnAt;
        /// <summary>The damage that each role dealt it since it came back (a boss's damage ranking).</summary>
        public Dictionary<Role, uint> dealt = new Dictionary<Role, uint>();
    }

    public class Drop
    {
        public uint dpid;
        public uint map;
        public uint tpid;
        public uint cnt;
        /// <summary>Tiles.</summary>
        public uint x;
        public uint y;
    }

    /// <summary>
    /// What the skill table says of one skill: its class (0: any), the level it needs, its cost, its cooldown and the
    /// damage of its first level.
    /// </summary>
    public class SkillConf
    {
        public uint carr;
        /// <summary>Its kind (skill_type): a love skill (World.LOVE_SKILL) is no class's.</summary>
        public uint type;
        public uint plv;
        public int mp;
        public uint cd;
        public uint dmgMin;
        public uint dmgMax;
    }

    /// <summary>
    /// A state of the skill table (skils state) that a usable item puts on the role (items uitem state): its parameter,
    /// how long it lasts (the item's state_tm, in tenths of a second), how often its timer acts (interval, milliseconds;
    /// 0: once, as it begins) and what each act restores (its dd's hp and mp, less their damage).
    /// </summary>
    public class StateConf
    {
        public uint id;
        public uint par;
        public long lastsMs;
        public long intervalMs;
        public int hp;
        public int mp;
    }

    public partial class World
    {
        /// <summary>The target is not there, dead, or the skill is not the role's.</summary>
        public const int ERR_NO_TARGET = -1;
        /// <summary>The drop is gone (ItemData.pick_dropitem_res), or the bag cannot hold it.</summary>
        public const int ERR_DROP_GONE = -822;
        public const int ERR_DROP_FULL = -824;

        Dictionary<uint, List<Monster>> _monsters;
        /// <summary>Each map's portals (the map table's portals): the map each leads to, its tile and the tile it puts the role on there.</summary>
        readonly Dictionary<uint, List<uint[]>> _portals = new Dictionary<uint, List<uint[]>>();
        Dictionary<uint, SkillConf> _skills;
        Dictionary<uint, Dictionary<uint, long>> _levelExp;
        /// <summary>The states that a usable item puts on the role (items uitem state), with their timers in the skill table.</summary>
        Dictionary<uint, List<StateConf>> _itemStates;
        readonly List<Drop> _drops = new List<Drop>();
        uint _nextDpid;

        public static long NowMs()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        void LoadCombat()
        {
            if (_monsters != null)
                return;
            _monsters = new Dictionary<uint, List<Monster>>();
            using (JsonDocument doc = ReadTable("maps"))
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    List<Monster> list = new List<Monster>();
                    JsonElement mons;
                    if (p.Value.TryGetProperty("mons", out mons))
                    {
                        foreach (JsonElement m in mons.EnumerateArray())
                        {
                            Monster mon = new Monster();
                            mon.mid = Number(m, "mid", 0);
                            mon.conf = settings.combat.monsters[mon.mid.ToString()];
                            mon.map = uint.Parse(p.Name);
                            mon.x = Number(m, "x", 0) * 100;
                            mon.y = Number(m, "y", 0) * 100;
                            mon.iid = NewIid();
                            mon.hp = mon.conf.hp;
                            list.Add(mon);
                        }
                    }
                    _monsters[uint.Parse(p.Name)] = list;
                    JsonElement portals;
                    if (p.Value.TryGetProperty("portals", out portals))
                        _portals[uint.Parse(p.Name)] = portals.EnumerateArray().Select(l => new uint[] { Number(l, "goto_pos", 0), Number(l, "x", 0), Number(l, "y", 0), Number(l, "to_x", 0), Number(l, "to_y", 0) }).ToList();
                }
            }
            _skills = new Dictionary<uint, SkillConf>();
            using (JsonDocument doc = ReadTable("skils"))
            {
                foreach (JsonProperty p in doc.RootElement.GetProperty("skill").EnumerateObject())
                {
                    SkillConf s = new SkillConf();
                    s.carr = Number(p.Value, "carr_id", 0);
                    s.type = Number(p.Value, "skill_type", 0);
                    JsonElement lv = p.Value.GetProperty("lv").GetProperty("1");
                    s.plv = Number(lv, "plv", 0);
                    s.mp = (int)Number(lv, "mp_c", 0);
                    s.cd = Number(lv, "cd", 0);
                    JsonElement tres;
                    if (lv.TryGetProperty("tres", out tres))
                    {
                        s.dmgMin = Number(tres[0], "dmg_min", 0);
                        s.dmgMax = Number(tres[0], "dmg_max", s.dmgMin);
                    }
                    _skills[uint.Parse(p.Name)] = s;
                }
            }
            _itemStates = new Dictionary<uint, List<StateConf>>();
            using (JsonDocument skills = ReadTable("skils"))
            using (JsonDocument items = ReadTable("items"))
            {
                foreach (JsonProperty p in items.RootElement.GetProperty("uitem").EnumerateObject())
                {
                    JsonElement states;
                    if (!p.Value.TryGetProperty("state", out states))
                        continue;
                    List<StateConf> list = new List<StateConf>();
                    foreach (JsonElement st in states.EnumerateArray())
                    {
                        JsonElement timer = skills.RootElement.GetProperty("state").GetProperty(Number(st, "tar_state", 0).ToString()).GetProperty("timer");
                        StateConf conf = new StateConf { id = Number(st, "tar_state", 0), par = Number(st, "state_par", 0),
                            lastsMs = Number(st, "state_tm", 0) * 100L, intervalMs = Number(timer, "interval", 0) };
                        foreach (JsonElement dd in timer.GetProperty("dd").EnumerateArray())
                        {
                            JsonElement v;
                            conf.hp -= dd.TryGetProperty("hp_dmg", out v) ? v.GetInt32() : 0;
                            conf.mp -= dd.TryGetProperty("mp_dmg", out v) ? v.GetInt32() : 0;
                        }
                        list.Add(conf);
                    }
                    _itemStates[uint.Parse(p.Name)] = list;
                }
            }
            _levelExp = new Dictionary<uint, Dictionary<uint, long>>();
            using (JsonDocument doc = ReadTable("carr_lvl"))
            {
                foreach (JsonProperty c in doc.RootElement.EnumerateObject())
                    _levelExp[uint.Parse(c.Name)] = c.Value.EnumerateObject().ToDictionary(l => uint.Parse(l.Name), l => l.Value.GetProperty("exp").GetInt64());
            }
        }

        /// <summary>
        /// The monsters of a map, dead ones too (they come back).
        /// </summary>
        public List<Monster> Monsters(uint map)
        {
            LoadCombat();
            List<Monster> list;
            return _monsters.TryGetValue(map, out list) ? list : new List<Monster>();
        }

        /// <summary>
        /// The map that a portal of this map leads to when the place (hundredths of a tile) is on it, as the client's
        /// MapManager.get_map_link finds one (within one tile each way); 0 off every portal.
        /// </summary>
        public uint PortalAt(uint map, uint x, uint y)
        {
            LoadCombat();
            List<uint[]> portals;
            if (!_portals.TryGetValue(map, out portals))
                return 0;
            uint[] link = portals.FirstOrDefault(l => Math.Abs((long)l[1] - x / 100) < 2 && Math.Abs((long)l[2] - y / 100) < 2);
            return link == null ? 0 : link[0];
        }

        /// <summary>
        /// The map that a portal on the way from one place to another leads to (a joystick's walk between two of its moves,
        /// which the client sends at most every 0.3 s: the portal may lie between them); 0 for none.
        /// </summary>
        public uint PortalOnWay(uint map, uint x0, uint y0, uint x1, uint y1)
        {
            long steps = Math.Max(Math.Abs((long)x1 - x0), Math.Abs((long)y1 - y0)) / 50 + 1;
            for (long i = 1; i <= steps; i++)
            {
                uint portal = PortalAt(map, (uint)(x0 + ((long)x1 - x0) * i / steps), (uint)(y0 + ((long)y1 - y0) * i / steps));
                if (portal != 0)
                    return portal;
            }
            return 0;
        }

        /// <summary>
        /// Where (hundredths of a tile) a role coming from a map arrives on the map that it goes to: the arrival point of the
        /// portal that leads there (beside the portal back), else the new role's place.
        /// </summary>
        public uint[] Arrival(uint from, uint to)
        {
            LoadCombat();
            List<uint[]> portals;
            uint[] link = _portals.TryGetValue(from, out portals) ? portals.FirstOrDefault(l => l[0] == to && l[3] > 0) : null;
            return link == null ? new[] { settings.newRole.x, settings.newRole.y } : new[] { link[3] * 100, link[4] * 100 };
        }

        /// <summary>
        /// The revive item that a revive in place takes: the client's general table's "live" feature (the death tip's
        /// "Revive here" looks for it in the bag); 0 for none.
        /// </summary>
        public uint ReviveItem()
        {
            XElement live = XDocument.Load(ClientTable("general.xml")).Root.Elements("features")
                .FirstOrDefault(f => (string)f.Attribute("type") == "live");
            return live == null ? 0 : uint.Parse(((string)live.Attribute("tpid")).Split(',')[0]);
        }

        /// <summary>
        /// The states that the item puts on the role as it is used (none: null).
        /// </summary>
        public List<StateConf> ItemStates(uint tpid)
        {
            LoadCombat();
            List<StateConf> states;
            return _itemStates.TryGetValue(tpid, out states) ? states : null;
        }

        public Monster MonsterOf(uint map, uint iid)
        {
            return Monsters(map).FirstOrDefault(m => m.iid == iid);
        }

        public Dictionary<uint, SkillConf> Skills()
        {
            LoadCombat();
            return _skills;
        }

        public SkillConf Skill(uint sid)
        {
            SkillConf s;
            return Skills().TryGetValue(sid, out s) ? s : null;
        }

        /// <summary>
        /// The experience that a level of the class needs to reach the next (0: the table has no next level).
        /// </summary>
        public long LevelExp(uint carr, uint level)
        {
            LoadCombat();
            Dictionary<uint, long> levels;
            long exp;
            return _levelExp.TryGetValue(carr, out levels) && levels.TryGetValue(level, out exp) ? exp : 0;
        }

        Settings.CarrConf Carr(Role role)
        {
            return settings.combat.carr[role.carr.ToString()];
        }

        public uint Attack(Role role)
        {
            return Carr(role).atk + Carr(role).lvl_atk * (role.level - 1) + ClanSkillAttribute(role, "atk_in_add") + EquipmentAttribute(role, "atk")
                + LoveSkillAttribute(role, "atk_in_add") + MarriageAttribute(role, "atk_in_add")
                + CharacterAttribute(role, "atk_in_add", "atk");
        }

        public uint Defence(Role role)
        {
            return Carr(role).def + Carr(role).lvl_def * (role.level - 1) + ClanSkillAttribute(role, "def_in_add") + EquipmentAttribute(role, "def")
                + MarriageAttribute(role, "def_in_add") + CharacterAttribute(role, "def_in_add", "def");
        }

        /// <summary>The role's fighting power, as its attribute page and the power ranking show it: attack and defence.</summary>
        public uint Power(Role role)
        {
            return Attack(role) + Defence(role);
        }

        public uint MaxHp(Role role)
        {
            return settings.newRole.hp + Carr(role).lvl_hp * (role.level - 1) + LoveSkillAttribute(role, "hp_in_add") + MarriageAttribute(role, "hp_in_add")
                + CharacterAttribute(role, "hp_in_add", "hp");
        }

        public uint MaxMp(Role role)
        {
            return settings.newRole.mp + Carr(role).lvl_mp * (role.level - 1);
        }

        /// <summary>
        /// A blow's damage: what the skill's row deals (a roll between its least and most), plus the attack, less the
        /// defence; at least 1.
        /// </summary>
        public static uint Damage(SkillConf skill, uint attack, uint defence, Random roll)
        {
            long dmg = (skill == null ? 0 : roll.Next((int)skill.dmgMin, (int)Math.Max(skill.dmgMin, skill.dmgMax) + 1)) + (long)attack - defence;
            return (uint)Math.Max(1, dmg);
        }

        /// <summary>
        /// What the dead monster drops, each at its place (in tiles), as its row says.
        /// </summary>
        public List<Drop> DropsOf(Monster mon)
        {
            List<Drop> drops = new List<Drop>();
            foreach (Settings.Stack s in mon.conf.drops ?? new List<Settings.Stack>())
            {
                Drop d = new Drop();
                _nextDpid = _nextDpid % 1023 + 1;
                d.dpid = _nextDpid;
                d.map = mon.map;
                d.tpid = s.tpid;
                d.cnt = s.cnt;
                d.x = mon.x / 100;
                d.y = mon.y / 100;
                _drops.Add(d);
                drops.Add(d);
            }
            return drops;
        }

        /// <summary>
        /// Picks a drop of the map into the role's bag: the stack that took it, or a result code in res.
        /// </summary>
        public BagItem Pick(Role role, uint dpid, out int res)
        {
            Drop d = _drops.FirstOrDefault(x => x.map == role.map && x.dpid == dpid);
            BagItem item = d == null ? null : AddItem(role, d.tpid, d.cnt);
            res = d == null ? ERR_DROP_GONE : item == null ? ERR_DROP_FULL : OK;
            if (item != null)
                _drops.Remove(d);
            return item;
        }
    }
}
