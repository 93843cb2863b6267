// Stands in for the game's server: the missions. A role's taken missions (their kill counts) and how far each mission
// line has come, kept beside the role; the rules (what may be taken, when a goal is met, the awards) from the
// server's mission table (mis.cxml): each mission's line, the mission before it (accept.premis), its goal's monsters
// (goal[0].kilmon) and its awards (awards.award[0]: exp, gld, itm).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using NetSocket.Request;

namespace ServerStandIn
{
    /// <summary>
    /// One mission of the table, as the server's rules read it.
    /// </summary>
    public class MissionConf
    {
        public uint id;
        public int line;
        public uint premis;
        public bool repeatable;
        /// <summary>The monsters to kill: tpid and how many.</summary>
        public List<KeyValuePair<uint, uint>> kills = new List<KeyValuePair<uint, uint>>();
        public uint exp;
        public uint gold;
        /// <summary>The items given: tpid and how many.</summary>
        public List<KeyValuePair<uint, uint>> items = new List<KeyValuePair<uint, uint>>();
    }

    /// <summary>
    /// A role's missions: the taken ones with their kill counts (by monster), the handed-in ones, and the last
    /// mission handed in of each line.
    /// </summary>
    public class RoleMissions
    {
        public readonly Dictionary<uint, Dictionary<uint, uint>> taken = new Dictionary<uint, Dictionary<uint, uint>>();
        public readonly HashSet<uint> done = new HashSet<uint>();
        public readonly Dictionary<int, uint> lines = new Dictionary<int, uint>();
    }

    public partial class GameSession
    {
        static readonly ConditionalWeakTable<Role, RoleMissions> RoleMissionsTable = new ConditionalWeakTable<Role, RoleMissions>();
        static readonly ConditionalWeakTable<World, Dictionary<uint, MissionConf>> MissionTables = new ConditionalWeakTable<World, Dictionary<uint, MissionConf>>();

        RoleMissions Missions
        {
            get { return RoleMissionsTable.GetValue(_role, r => new RoleMissions()); }
        }

        Dictionary<uint, MissionConf> MissionTable
        {
            get { return MissionTables.GetValue(_world, LoadMissions); }
        }

        static uint Number(JsonElement e, string key)
        {
            JsonElement v;
            return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) ? v.GetUInt32() : 0;
        }

        static JsonElement First(JsonElement e, string key)
        {
            JsonElement v;
            if (e.ValueKind != JsonValueKind.Object || !e.TryGetProperty(key, out v))
                return default(JsonElement);
            return v.ValueKind == JsonValueKind.Array ? (v.GetArrayLength() > 0 ? v[0] : default(JsonElement)) : v;
        }

        static IEnumerable<JsonElement> Each(JsonElement e, string key)
        {
            JsonElement v;
            if (e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.Array)
                return v.EnumerateArray();
            return Enumerable.Empty<JsonElement>();
        }

        static Dictionary<uint, MissionConf> LoadMissions(World world)
        {
            Dictionary<uint, MissionConf> table = new Dictionary<uint, MissionConf>();
            using (JsonDocument doc = JsonDocument.Parse(System.IO.File.ReadAllBytes(world.TablePath("mis"))))
            {
                foreach (JsonProperty p in doc.RootElement.GetProperty("mission").EnumerateObject())
                {
                    MissionConf m = new MissionConf();
                    m.id = uint.Parse(p.Name);
                    m.line = (int)Number(p.Value, "misline");
                    m.repeatable = Number(p.Value, "rep") > 0;
                    m.premis = Number(First(p.Value, "accept"), "premis");
                    foreach (JsonElement k in Each(First(p.Value, "goal"), "kilmon"))
                        m.kills.Add(new KeyValuePair<uint, uint>(Number(k, "monid"), Number(k, "cnt")));
                    JsonElement award = First(First(p.Value, "awards"), "award");
                    m.exp = Number(award, "exp");
                    m.gold = Number(award, "gld");
                    foreach (JsonElement i in Each(award, "itm"))
                        m.items.Add(new KeyValuePair<uint, uint>(Number(i, "id"), Number(i, "cnt")));
                    table[m.id] = m;
                }
            }
            return table;
        }

        partial void OnMissions(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_get_mis_line_state m:
                    OnLineState(m);
                    break;
                case c2s_accept_mis m:
                    OnAcceptMission(m);
                    break;
                case c2s_comit_mis m:
                    OnCommitMission(m);
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// The taken missions as join_world carries them.
        /// </summary>
        List<misacept> TakenMissions()
        {
            return Missions.taken.Keys.Select(Taken).ToList();
        }

        /// <summary>
        /// A taken mission's record: its kills so far, and what is left to kill (cntleft, 0 once its goal is met).
        /// </summary>
        misacept Taken(uint misid)
        {
            Dictionary<uint, uint> killed = Missions.taken[misid];
            misacept mis = new misacept();
            mis.misid = misid;
            mis.km = new List<km>();
            foreach (KeyValuePair<uint, uint> k in MissionTable[misid].kills)
            {
                uint cnt = killed[k.Key];
                mis.km.Add(new km { monid = k.Key, cnt = cnt });
                mis.cntleft += k.Value - cnt;
            }
            return mis;
        }

        /// <summary>
        /// For each line asked, the last mission handed in (0: none yet).
        /// </summary>
        void OnLineState(c2s_get_mis_line_state m)
        {
            s2c_get_mis_line_state_res res = new s2c_get_mis_line_state_res();
            res.misline = new List<uint>();
            foreach (uint line in m.lineids ?? new List<uint>())
            {
                uint last;
                res.misline.Add(Missions.lines.TryGetValue((int)line, out last) ? last : 0);
            }
            Send(res);
        }

        /// <summary>
        /// A mission of the table that is not taken, not handed in (unless it repeats), and whose mission before is
        /// handed in.
        /// </summary>
        public int AcceptMission(uint misid)
        {
            MissionConf conf;
            RoleMissions mine = Missions;
            if (!MissionTable.TryGetValue(misid, out conf) || mine.taken.ContainsKey(misid) || (mine.done.Contains(misid) && !conf.repeatable))
                return World.ERR_REFUSED;
            if (conf.premis > 0 && !mine.done.Contains(conf.premis))
                return World.ERR_REFUSED;
            mine.taken[misid] = conf.kills.ToDictionary(k => k.Key, k => 0u);
            return World.OK;
        }

        void OnAcceptMission(c2s_accept_mis m)
        {
            s2c_accept_mis_res res = new s2c_accept_mis_res();
            res.res = AcceptMission(m.misid);
            if (res.res == World.OK)
                res.mis = Taken(m.misid);
            Send(res);
        }

        /// <summary>
        /// A kill counts for each taken mission whose goal has that monster and still needs it.
        /// </summary>
        partial void OnKilled(uint mid)
        {
            foreach (KeyValuePair<uint, Dictionary<uint, uint>> t in Missions.taken)
            {
                KeyValuePair<uint, uint> need = MissionTable[t.Key].kills.FirstOrDefault(k => k.Key == mid);
                if (need.Key != mid || t.Value[mid] >= need.Value)
                    continue;
                t.Value[mid]++;
                Send(new s2c_mis_data_modify { mis = Taken(t.Key) });
            }
        }

        /// <summary>
        /// A taken mission whose goal is met: it is handed in, its line comes that far, and its awards are given
        /// (gold and items in one bag change, then the exp).
        /// </summary>
        void OnCommitMission(c2s_comit_mis m)
        {
            s2c_comit_mis_res res = new s2c_comit_mis_res();
            res.misid = m.misid;
            RoleMissions mine = Missions;
            if (!mine.taken.ContainsKey(m.misid) || Taken(m.misid).cntleft > 0)
            {
                res.res = World.ERR_REFUSED;
                Send(res);
                return;
            }
            MissionConf conf = MissionTable[m.misid];
            mine.taken.Remove(m.misid);
            mine.done.Add(m.misid);
            uint last;
            if (!mine.lines.TryGetValue(conf.line, out last) || last < m.misid)
                mine.lines[conf.line] = m.misid;
            s2c_item_change change = new s2c_item_change();
            change.gold = (int)conf.gold;
            _role.gold += conf.gold;
            change.add = new List<EquipInfo>();
            foreach (KeyValuePair<uint, uint> i in conf.items)
            {
                BagItem item = _world.AddItem(_role, i.Key, i.Value);
                if (item != null)
                    change.add.Add((EquipInfo)Info(item, new EquipInfo()));
            }
            Send(change);
            AddExp(conf.exp);
            res.res = World.OK;
            Send(res);
        }
    }
}
