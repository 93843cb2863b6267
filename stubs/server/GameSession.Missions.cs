// Stands in for the game's server: the missions. A role's taken missions (their kill counts) and how far each mission
// line has come, kept beside the role; the rules (what may be taken, when a goal is met, the awards) from the
// server's mission table (mis.cxml): each mission's line, the mission before it (accept.premis) and the role's level
// that it asks (accept.attchk), its goal's monsters
// (goal[0].kilmon) and client goal (goal[0].clientgoal: the client's general.xml clientgoal, whose goals of type rmis
// are met once the role has handed in a repeatable kind's missions so often today), quiz goal (goal[0].qa.qamis: the
// quiz's round, met once answered through) and its awards (awards.award[0]: exp, gld, itm); the repeatable kinds (mis.cxml rmis): a kind gives its
// first mission until the day's count (dalycnt) is handed in; a clan kind (type 3) only to a role in a clan (its state sent again as the role's clan begins or ends). The dungeons (copies), by the level table
// (level.cxml): a copy made for the role at a difficulty its level allows, while its share of entries (general.cxml
// level_share: dailyrep) has some left (or one is bought once none is: buycnt, vipbuycnt, at the level's price,
// canbuy_enter_lvl_conf) and the bag holds the items that an entry takes (cost: expenditm, taken as the
// role enters); time bought in it (add_time); entered, the role goes to the copy's map (its monsters are the map's, as the
// fights show them); once it has killed as many as the map holds, the copy is won and its win awards given, and its
// time kept as the role's best at that difficulty (the role's records: c2s_get_lvl_cnt_info); leaving brings the role
// back where it stood, and the copy closes. A difficulty won may be swept (c2s_ply_msg tp 38) for its win awards while
// entries are left (or bought). The cross-server boss level is checked in to (c2s_check_in_lvl) for a copy as any other; each
// cross-server boss's (settings.crossBosses) last death is news (c2s_bsserver_msg tp 3): its killer and who struck it,
// the most damage first. The tower (level.cxml lvlmis: floors in chapters, each a level, each after the one before it
// (prelvlmis)): the role climbs it a floor at a time, each won as a copy; a chapter's floors won may be swept (its free
// sweeps a day: settings.towerSweeps; more bought with ingots, general.cxml buy_lvlmis_reset_cnt: a row a buy, each its
// price and the VIP level it asks) for their win awards, which the role then collects.
// The quiz: its questions and right answers are the client's question tables (DataBase/QuestionsA.csv,
// QuestionsB.csv, read with the game's own parser); two rounds of twenty answers, the second
// timed; a right answer gives the question's exp. The world bosses (settings.worldBosses: each boss's map): when each
// comes back, from its monster on that map, and who killed each last. The solo bosses (settings.soloBosses: each
// boss's copy): standing until the role wins (or sweeps) its copy that day.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Linq;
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
        /// <summary>Its accept row, whose checks (attchk) the role must pass.</summary>
        public JsonElement accept;
        public bool repeatable;
        /// <summary>The repeatable kind (mis.cxml rmis) that gives it, 0 for none.</summary>
        public uint rmis;
        /// <summary>The monsters to kill: tpid and how many.</summary>
        public List<KeyValuePair<uint, uint>> kills = new List<KeyValuePair<uint, uint>>();
        /// <summary>Its client goal (general.xml clientgoal), 0 for none.</summary>
        public uint clientgoal;
        /// <summary>Its quiz goal (goal qa): the quiz's round to answer through (1 the first, 2 the timed), 0 for none.</summary>
        public uint qamis;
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
        /// <summary>The entries into copies, by their share of entries.</summary>
        public readonly Dictionary<uint, uint> entries = new Dictionary<uint, uint>();
        /// <summary>The entries bought today, by their share of entries.</summary>
        public readonly Dictionary<uint, uint> bought = new Dictionary<uint, uint>();
        /// <summary>The copy made for the role, or null.</summary>
        public RoleLevel level;
        /// <summary>The quiz's answers of its two rounds, and when its timed round ends (0: not begun).</summary>
        public readonly List<msg_answer_list>[] answers = { new List<msg_answer_list>(), new List<msg_answer_list>() };
        public uint quizEnd;
        /// <summary>Whether the quiz's award was taken.</summary>
        public bool quizAwarded;
        /// <summary>The solo bosses' copies (levels) won today.</summary>
        public readonly HashSet<uint> soloWon = new HashSet<uint>();
        /// <summary>The missions of each repeatable kind handed in today.</summary>
        public readonly Dictionary<uint, uint> rmisDone = new Dictionary<uint, uint>();
        /// <summary>The day of the day's counts (World.DayTurned): the entries, the quiz, the solo bosses won, the missions handed in.</summary>
        public uint day;
        /// <summary>The copies won: by level, each difficulty's best time (seconds from entry to win).</summary>
        public readonly Dictionary<uint, Dictionary<uint, uint>> best = new Dictionary<uint, Dictionary<uint, uint>>();
        /// <summary>The tower: the last floor won (0: none), the sweeps made and bought today, and a sweep's awards not yet collected.</summary>
        public uint towerFloor;
        public uint towerSweeps;
        public uint towerBought;
        public s2c_ply_msg towerAward;
    }

    /// <summary>
    /// A floor of the tower (level.cxml lvlmis): its chapter and place in it (idx), its level and difficulty, and the
    /// floor before it (0 for the first).
    /// </summary>
    public class TowerFloor
    {
        public uint id;
        public uint chapter;
        public uint idx;
        public uint ltpid;
        public uint diff;
        public uint prelvlmis;
    }

    /// <summary>
    /// A copy made for a role: its level and difficulty, the row of that difficulty, whether the role is in it and has
    /// won it, its kills there, and where the role stood before it.
    /// </summary>
    public class RoleLevel
    {
        public uint llid;
        public uint ltpid;
        public uint diff;
        public uint tm;
        public uint share;
        public JsonElement row;
        public bool entered;
        public bool won;
        public uint kills;
        /// <summary>When the role entered it.</summary>
        public uint joined;
        /// <summary>The seconds of time bought in it.</summary>
        public uint added;
        public uint map;
        public uint x;
        public uint y;
    }

    public partial class Settings
    {
        /// <summary>The world bosses: each monster's map.</summary>
        public Dictionary<uint, uint> worldBosses = new Dictionary<uint, uint>();
        /// <summary>The solo bosses: each monster's copy (its level).</summary>
        public Dictionary<uint, uint> soloBosses = new Dictionary<uint, uint>();
        /// <summary>The cross-server bosses (the monsters of the cross-server boss level's map).</summary>
        public List<uint> crossBosses = new List<uint>();
        /// <summary>The tower's free sweeps a day.</summary>
        public uint towerSweeps;
    }

    public partial class GameSession
    {
        static readonly ConditionalWeakTable<Role, RoleMissions> RoleMissionsTable = new ConditionalWeakTable<Role, RoleMissions>();
        static readonly ConditionalWeakTable<World, Dictionary<uint, MissionConf>> MissionTables = new ConditionalWeakTable<World, Dictionary<uint, MissionConf>>();

        RoleMissions Missions
        {
            get { return MissionsOf(_role); }
        }

        /// <summary>
        /// A role's missions, its day's counts begun anew once the day has turned (a test prepares a role's so, e.g. its
        /// quiz's rounds answered earlier that day).
        /// </summary>
        public static RoleMissions MissionsOf(Role role)
        {
            RoleMissions mine = RoleMissionsTable.GetValue(role, r => new RoleMissions());
            if (World.DayTurned(ref mine.day))
            {
                mine.entries.Clear();
                mine.bought.Clear();
                mine.answers[0].Clear();
                mine.answers[1].Clear();
                (mine.quizEnd, mine.quizAwarded) = (0, false);
                mine.soloWon.Clear();
                mine.rmisDone.Clear();
                (mine.towerSweeps, mine.towerBought) = (0, 0);
            }
            return mine;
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
                    m.rmis = Number(p.Value, "rmis");
                    m.accept = First(p.Value, "accept").Clone();
                    m.premis = Number(m.accept, "premis");
                    m.clientgoal = Number(First(p.Value, "goal"), "clientgoal");
                    m.qamis = Number(First(First(p.Value, "goal"), "qa"), "qamis");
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
                case c2s_create_lvl m when m.rank < 0:
                    OnCreateLevel(m);
                    break;
                case c2s_enter_lvl m when m.tp == 1:
                    OnEnterLevel(m);
                    break;
                case c2s_leave_lvl _:
                    OnLeaveLevel();
                    break;
                case c2s_lvl m when m.tp == 11:
                    OnBuyEntries(m);
                    break;
                case c2s_ply_msg m when m.tp == 57:
                    OnQuiz(m);
                    break;
                case c2s_get_wrdboss_respawntm _:
                    OnBossTimes();
                    break;
                case c2s_ply_msg m when m.tp == 76 && m.subtp == 1:
                    OnSoloBosses();
                    break;
                case c2s_ply_msg m when m.tp == 38 && m.subtp == 1:
                    OnSweep(m);
                    break;
                case c2s_ply_msg m when m.tp == 30:
                    OnTower(m);
                    break;
                case c2s_ply_msg m when m.tp == 44 && m.subtp == 1:
                    OnBuyTime(m);
                    break;
                case c2s_check_in_lvl m when m.arenaid == -9999999 && m.ltpid > 0:
                    OnCheckIn(m);
                    break;
                case c2s_bsserver_msg m when m.tp == 3:
                    Send(CrossBossNews(m.mid));
                    break;
                case c2s_get_associate_lvls _:
                    Send(OpenLevels());
                    break;
                case c2s_get_lvl_cnt_info _:
                    Send(Records(Missions.best.Keys));
                    break;
                case c2s_rmis m when m.tp == 1:
                    Send(RepeatableState(m.id));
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
        /// A taken mission's record: its kills so far, and what is left to do (cntleft, 0 once its goal is met): the kills,
        /// the repeatable missions that its client goal still asks today, and the answers that its quiz round still asks.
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
            foreach (KeyValuePair<uint, uint> g in ClientGoal(MissionTable[misid].clientgoal))
                mis.cntleft += g.Value - System.Math.Min(g.Value, Missions.rmisDone.GetValueOrDefault(g.Key));
            uint qamis = MissionTable[misid].qamis;
            if (qamis > 0)
                mis.cntleft += (uint)System.Math.Max(0, QUIZ_ROUND - Missions.answers[qamis - 1].Count);
            return mis;
        }

        /// <summary>
        /// A client goal's goals of a repeatable kind (the client's general.xml clientgoal, type rmis): each kind (par) and
        /// how many of its missions (cnt).
        /// </summary>
        List<KeyValuePair<uint, uint>> ClientGoal(uint id)
        {
            if (id == 0)
                return new List<KeyValuePair<uint, uint>>();
            return XDocument.Load(_world.ClientTable("general.xml")).Root.Elements("clientgoal").Elements("goal")
                .Where(g => (string)g.Attribute("id") == id.ToString()).Elements("mis").Where(m => (string)m.Attribute("type") == "rmis")
                .Select(m => new KeyValuePair<uint, uint>((uint)m.Attribute("par"), (uint)m.Attribute("cnt"))).ToList();
        }

        /// <summary>
        /// For each line asked, the last mission handed in (0: none yet); with it, the tower's state (which no request
        /// asks for).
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
            Send(TowerState());
        }

        /// <summary>
        /// A mission of the table that is not taken, not handed in (unless it repeats), whose mission before is handed
        /// in and whose level checks the role passes.
        /// </summary>
        public int AcceptMission(uint misid)
        {
            MissionConf conf;
            RoleMissions mine = Missions;
            if (!MissionTable.TryGetValue(misid, out conf) || mine.taken.ContainsKey(misid) || (mine.done.Contains(misid) && !conf.repeatable)
                || !LevelAllows(conf.accept))
                return World.ERR_REFUSED;
            if (conf.premis > 0 && !mine.done.Contains(conf.premis))
                return World.ERR_REFUSED;
            if (conf.rmis > 0 && RepeatableState(conf.rmis).misid != misid)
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
            uint rmis = MissionTable.ContainsKey(m.misid) ? MissionTable[m.misid].rmis : 0;
            if (res.res == World.OK && rmis > 0)
                Send(RepeatableState(rmis));
        }

        /// <summary>
        /// A kill counts for each taken mission whose goal has that monster and still needs it; in a copy, for each
        /// teammate in the same copy too (its map's monsters are the team's).
        /// </summary>
        partial void OnKilled(uint mid)
        {
            LevelKill();
            Team team = _world.TeamOf(_role.cid);
            if (team != null && Missions.level != null)
                foreach (GameSession mate in _server.Others(this, o => team.members.Contains(o.Role.cid) && o.Missions.level?.ltpid == Missions.level.ltpid))
                    mate.LevelKill();
            BossKilled(mid);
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
        /// (gold and items in one bag change, then the exp); a repeatable kind's mission counts for the client goals of
        /// the missions taken (each sent again).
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
            GiveAwards(conf.gold, conf.items, conf.exp);
            res.res = World.OK;
            Send(res);
            if (conf.rmis > 0)
            {
                uint count;
                mine.rmisDone.TryGetValue(conf.rmis, out count);
                mine.rmisDone[conf.rmis] = count + 1;
                Send(RepeatableState(conf.rmis));
                foreach (uint taken in mine.taken.Keys.Where(t => ClientGoal(MissionTable[t].clientgoal).Any(g => g.Key == conf.rmis)))
                    Send(new s2c_mis_data_modify { mis = Taken(taken) });
            }
        }

        /// <summary>
        /// Awards: the gold and items in one bag change, then the exp.
        /// </summary>
        void GiveAwards(uint gold, List<KeyValuePair<uint, uint>> items, uint exp)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            _role.gold += gold;
            foreach (KeyValuePair<uint, uint> i in items)
                _world.AddItem(_role, i.Key, i.Value);
            s2c_item_change change = BagChange(counts);
            change.gold = (int)gold;
            Send(change);
            AddExp(exp);
        }

        /// <summary>
        /// The repeatable kinds of the mission table (mis.cxml rmis), as join_world is followed by their states.
        /// </summary>
        public IEnumerable<s2c_rmis_res> RepeatableStates()
        {
            return Kinds(type => type != CLAN_RMIS || _world.ClanOf(_role) != null).Select(RepeatableState).ToList();
        }

        /// <summary>
        /// The repeatable kinds of the mission table (mis.cxml rmis) whose type passes the check.
        /// </summary>
        List<uint> Kinds(System.Func<uint, bool> type)
        {
            using (JsonDocument doc = Table("mis"))
                return doc.RootElement.TryGetProperty("rmis", out JsonElement kinds)
                    ? kinds.EnumerateObject().Where(k => type(Number(k.Value, "type"))).Select(k => uint.Parse(k.Name)).ToList() : new List<uint>();
        }

        /// <summary>
        /// The clan kinds' states (mis.cxml rmis type 3) to the role as its clan membership begins or ends (once it ends,
        /// none is given), so that the missions screen's clan tab follows.
        /// </summary>
        public void SendClanKinds()
        {
            foreach (uint kind in Kinds(type => type == CLAN_RMIS))
                Post(RepeatableState(kind));
        }

        /// <summary>The repeatable kind of a clan's members (mis.cxml rmis type).</summary>
        const uint CLAN_RMIS = 3;

        /// <summary>
        /// A repeatable kind's state for the role: its first mission while the day's count (dalycnt) is not done
        /// (0 once it is, for a kind not in the table, or for a clan kind to a role in no clan), the missions handed in
        /// today and its quality.
        /// </summary>
        s2c_rmis_res RepeatableState(uint rmis)
        {
            s2c_rmis_res res = new s2c_rmis_res { rmis = rmis, qual = _world.TaskQuality(_role, rmis) };
            Missions.rmisDone.TryGetValue(rmis, out res.fincnt);
            using (JsonDocument doc = Table("mis"))
            {
                JsonElement kinds, kind;
                if (doc.RootElement.TryGetProperty("rmis", out kinds) && kinds.TryGetProperty(rmis.ToString(), out kind) && res.fincnt < Number(kind, "dalycnt")
                    && (Number(kind, "type") != CLAN_RMIS || _world.ClanOf(_role) != null))
                    res.misid = Number(First(kind, "mis"), "id");
            }
            return res;
        }

        /// <summary>
        /// The solo bosses (settings.soloBosses), each standing (cd 0) until the role wins its copy today, then back
        /// at the day's end.
        /// </summary>
        void OnSoloBosses()
        {
            uint back = World.NextDay();
            Send(new s2c_ply_msg { tp = 76, subtp = 1, selfboss = _world.settings.soloBosses.Select(b => new msg_selfboss { mid = b.Key, cd = Missions.soloWon.Contains(b.Value) ? back : 0 }).ToList() });
        }

        static int s_lastLlid;

        /// <summary>
        /// A copy of the level table at a difficulty whose level check the role passes, while its share of entries
        /// has some left (else NewLevel's refusal); it is made for the role, which then enters it. A role in a copy leaves that
        /// one: the new copy returns it where it entered the old.
        /// </summary>
        void OnCreateLevel(c2s_create_lvl m)
        {
            RoleLevel level = MakeLevel(m.ltpid, m.diff_lvl, m.buy_enter_lvl != null && m.buy_enter_lvl._bool ? m.cost_tp : 0);
            if (level != null)
                Send(new s2c_create_lvl_res { llid = level.llid });
        }

        /// <summary>
        /// A check-in to a level that is no arena's (the cross-server boss level, EnterBossFunction): its copy is made
        /// for the role as c2s_create_lvl makes one, and the answer carries its llid, which the role then enters.
        /// </summary>
        void OnCheckIn(c2s_check_in_lvl m)
        {
            RoleLevel level = MakeLevel(m.ltpid, 1);
            if (level != null)
                Send(new s2c_check_in_lvl_res { llid = (int)level.llid });
        }

        /// <summary>
        /// The role's new copy of a level at a difficulty (null, with the error sent, when NewLevel refuses it), its entry
        /// bought in a money (buyTp) once the free ones are gone; a role in a copy leaves that one: the new copy returns it
        /// where it entered the old.
        /// </summary>
        RoleLevel MakeLevel(uint ltpid, uint diff, int buyTp = 0)
        {
            RoleLevel level = NewLevel(ltpid, diff, buyTp);
            if (level == null)
                return null;
            if (Missions.level != null && Missions.level.entered)
                (level.map, level.x, level.y) = (Missions.level.map, Missions.level.x, Missions.level.y);
            return Missions.level = level;
        }

        /// <summary>
        /// A new copy (its llid) of the level table's level at a difficulty: its row, time and share of entries; null, with
        /// the error sent, for a level that the table hasn't, or one whose level check the role fails (ERR_LEVEL_CHECK) or
        /// whose share has no entries left (-410: unless one is bought, BuyEntry), or whose entry items the bag lacks (-6); a
        /// tower floor counts no entries, but only the floor after the role's last is open.
        /// </summary>
        RoleLevel NewLevel(uint ltpid, uint diff, int buyTp = 0)
        {
            RoleLevel level = new RoleLevel { ltpid = ltpid, diff = diff };
            level.row = LevelRow(ltpid, diff, out level.tm);
            if (level.row.ValueKind != JsonValueKind.Object)
            {
                Send(new s2c_lvl_err_msg { res = World.ERR_REFUSED });
                return null;
            }
            level.share = ShareOf(level.row);
            TowerFloor floor = TowerFloors().Find(f => f.ltpid == ltpid);
            bool allowed = LevelAllows(level.row);
            bool buy = floor == null && EntriesLeft(level.share) == 0 && buyTp > 0 && BuysLeft(level.share) > 0;
            if (!allowed || (floor == null ? EntriesLeft(level.share) == 0 && !buy : floor.prelvlmis != Missions.towerFloor))
            {
                Send(new s2c_lvl_err_msg { res = allowed ? -410 : World.ERR_LEVEL_CHECK });
                return null;
            }
            if (EntryItems(level.row).Any(i => World.HeldCount(_role, i.Key) < i.Value))
            {
                Send(new s2c_lvl_err_msg { res = World.ERR_NO_ITEMS });
                return null;
            }
            if (buy && !BuyEntry(ltpid, buyTp))
                return null;
            level.llid = (uint)(System.Threading.Interlocked.Increment(ref s_lastLlid) % 16383 + 1);
            return level;
        }

        /// <summary>
        /// Whether the role passes a row's level checks (attchk "level": its min, and its max where it has one).
        /// </summary>
        bool LevelAllows(JsonElement row)
        {
            return Each(row, "attchk").All(c => c.GetProperty("name").GetString() != "level"
                || (_role.level >= Number(c, "min") && (Number(c, "max") == 0 || _role.level <= Number(c, "max"))));
        }

        /// <summary>
        /// The entries left of a share today: its dailyrep and those bought less those made.
        /// </summary>
        uint EntriesLeft(uint share)
        {
            uint daily = ShareNumber(share, "dailyrep") + Missions.bought.GetValueOrDefault(share), used;
            Missions.entries.TryGetValue(share, out used);
            return daily > used ? daily - used : 0;
        }

        /// <summary>A number of a share's row (general.cxml level_share): dailyrep, buycnt or vipbuycnt.</summary>
        uint ShareNumber(uint share, string key)
        {
            using (JsonDocument doc = Table("general"))
            {
                JsonElement shares, row;
                return doc.RootElement.TryGetProperty("level_share", out shares) && shares.TryGetProperty(share.ToString(), out row) ? Number(row, key) : 0;
            }
        }

        /// <summary>The buys of a share left today: its buycnt (and vipbuycnt for a VIP) less those made.</summary>
        uint BuysLeft(uint share)
        {
            uint allowed = ShareNumber(share, "buycnt") + (_world.Vip(_role) > 0 ? ShareNumber(share, "vipbuycnt") : 0);
            return allowed > Missions.bought.GetValueOrDefault(share) ? allowed - Missions.bought.GetValueOrDefault(share) : 0;
        }

        /// <summary>Entries bought (c2s_lvl tp 11: the level, the count), or the refusal.</summary>
        void OnBuyEntries(c2s_lvl m)
        {
            int res = BuyEntries(m.ltpid, m.buy_lvl_cnt);
            if (res != 0)
                Error(res);
        }

        /// <summary>
        /// n entries of a level's share bought (c2s_lvl tp 11, or an entry that buys its own), while the share has buys
        /// left, each at the level's price (level.cxml canbuy_enter_lvl_conf): its sell plan's (general.cxml
        /// level_sell_plan) price for the buys made today, in bound ingots, none sold past the plan's end; else, in the
        /// money that the client chose (buyTp 1: costyb, in ingots; 2: costbndyb, in bound ingots). The price is taken (a bag
        /// change) and the share goes out with its entries and buys. 0, or the refusal: no such buy (-1), too few bound
        /// ingots (-5) or ingots (-1001).
        /// </summary>
        int BuyEntries(uint ltpid, uint n, int buyTp = 1)
        {
            uint tm, share = ShareOf(LevelRow(ltpid, 1, out tm)), bought = Missions.bought.GetValueOrDefault(share), cost = 0;
            JsonElement conf = default(JsonElement), plans, row;
            List<uint> plan = null;
            using (JsonDocument doc = Table("level"))
                if (doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out row))
                    conf = First(row, "canbuy_enter_lvl_conf").Clone();
            using (JsonDocument doc = Table("general"))
                if (Number(conf, "level_sell_plan_id") > 0 && doc.RootElement.TryGetProperty("level_sell_plan", out plans) && plans.TryGetProperty(Number(conf, "level_sell_plan_id").ToString(), out row))
                    plan = Each(row, "plan").Select(p => Number(p, "costbndyb")).ToList();
            bool bound = plan != null || buyTp == 2;
            if (conf.ValueKind != JsonValueKind.Object || share == 0 || n == 0 || buyTp > 2 || n > BuysLeft(share) || (plan != null && bought + n > plan.Count))
                return World.ERR_REFUSED;
            for (int i = 0; i < n; i++)
                cost += plan != null ? plan[(int)bought + i] : Number(conf, bound ? "costbndyb" : "costyb");
            if (cost == 0)
                return World.ERR_REFUSED;
            if (cost > (bound ? _role.bndyb : _role.yb))
                return bound ? World.ERR_NO_BNDYB : World.ERR_NO_YB;
            if (bound)
                _role.bndyb -= cost;
            else
                _role.yb -= cost;
            Missions.bought[share] = bought + n;
            Send(bound ? new s2c_item_change { bndyb = -(int)cost } : new s2c_item_change { yb = -(int)cost });
            Send(new s2c_self_attchange { lvlshare = Share(share) });
            return 0;
        }

        /// <summary>
        /// n entries of the share used (a copy entered, or swept n times).
        /// </summary>
        void UseEntries(uint share, uint n)
        {
            Missions.entries[share] = Missions.entries.GetValueOrDefault(share) + n;
        }

        /// <summary>
        /// An entry of a level's share bought for its copy (BuyEntries) in the money that the client chose (buyTp); false,
        /// with the error sent, when it is refused.
        /// </summary>
        bool BuyEntry(uint ltpid, int buyTp)
        {
            int res = BuyEntries(ltpid, 1, buyTp);
            if (res != 0)
                Send(new s2c_lvl_err_msg { res = res });
            return res == 0;
        }

        /// <summary>
        /// A share of entries as the client counts it: the entries left, the buys left and those made (costbuycnt).
        /// </summary>
        msg_lvlshare Share(uint tp)
        {
            return new msg_lvlshare { tp = tp, cntleft = EntriesLeft(tp), buycnt = BuysLeft(tp), costbuycnt = (int)Missions.bought.GetValueOrDefault(tp) };
        }

        /// <summary>
        /// The role's shares of entries (each of general's level_share, with the entries left), as join_world carries them.
        /// </summary>
        List<msg_lvlshare> LevelShares()
        {
            using (JsonDocument doc = Table("general"))
                return doc.RootElement.GetProperty("level_share").EnumerateObject().Select(row => Share(uint.Parse(row.Name))).ToList();
        }

        /// <summary>
        /// The role goes into the copy made for it: an entry of its share is used and its entry items taken (a bag change),
        /// the copy's times and kills go out (s2c_enter_lvl_res) once the role is on the copy's map (the map change clears
        /// the screens).
        /// </summary>
        void OnEnterLevel(c2s_enter_lvl m)
        {
            RoleLevel level = Missions.level;
            if (level == null || level.llid != m.llid || level.entered)
            {
                Send(new s2c_lvl_err_msg { res = World.ERR_REFUSED });
                return;
            }
            level.entered = true;
            if (level.share > 0)
            {
                UseEntries(level.share, 1);
                Send(new s2c_self_attchange { lvlshare = Share(level.share) });
            }
            if (EntryItems(level.row).Count > 0)
            {
                Dictionary<uint, uint> counts = World.Counts(_role);
                foreach (KeyValuePair<uint, uint> i in EntryItems(level.row))
                    _world.TakeKind(_role, i.Key, i.Value, new List<BagItem>());
                Send(BagChange(counts));
            }
            if (level.map == 0)
                (level.map, level.x, level.y) = (_role.map, _role.x, _role.y);
            uint now = level.joined = World.Now();
            MoveTo(Number(First(level.row, "map"), "id"), _world.settings.newRole.x, _world.settings.newRole.y);
            Send(new s2c_enter_lvl_res { ltpid = level.ltpid, llid = level.llid, diff_lvl = level.diff, end_tm = now + level.tm * 60, jointm = now });
        }

        /// <summary>
        /// A kill of the role in its copy, told to it (s2c_lvl_km: the copy's guide counts it): once it has killed as many
        /// as the copy's map holds, the copy is won (s2c_lvl_fin, closing in a minute) and its win awards given.
        /// </summary>
        void LevelKill()
        {
            RoleLevel level = Missions.level;
            if (level == null || !level.entered || level.won)
                return;
            Send(new s2c_lvl_km());
            if (++level.kills < _world.Monsters(_role.map).Count)
                return;
            level.won = true;
            Missions.soloWon.Add(level.ltpid);
            Send(new s2c_lvl_fin { real_win = true, close_tm = World.Now() + 60 });
            JsonElement award = First(level.row, "win_awd");
            GiveAwards(Number(award, "gld"), Items(award, 1), Number(award, "exp"));
            Dictionary<uint, uint> best;
            if (!Missions.best.TryGetValue(level.ltpid, out best))
                Missions.best[level.ltpid] = best = new Dictionary<uint, uint>();
            uint time = World.Now() - level.joined, was;
            best[level.diff] = best.TryGetValue(level.diff, out was) ? System.Math.Min(was, time) : time;
            ScorePetPoints(level.row, time);
            Send(Records(new[] { level.ltpid }));
            TowerFloor floor = TowerFloors().Find(f => f.ltpid == level.ltpid);
            if (floor != null && floor.prelvlmis == Missions.towerFloor)
            {
                Missions.towerFloor = floor.id;
                s2c_get_lvlmis_res state = TowerState();
                Send(new s2c_ply_msg { tp = 30, subtp = 2, chapter = state.chapter, idx = state.idx, is_enter = true, reset_cnt = (uint)state.reset_cnt });
            }
        }

        /// <summary>
        /// An award's items (itm: id, cnt), so many times over.
        /// </summary>
        static List<KeyValuePair<uint, uint>> Items(JsonElement award, uint times)
        {
            return Each(award, "itm").Select(i => new KeyValuePair<uint, uint>(Number(i, "id"), Number(i, "cnt") * times)).ToList();
        }

        /// <summary>
        /// The role's records in these levels (the best time of each difficulty won), as s2c_get_lvl_info_res gives them.
        /// </summary>
        s2c_get_lvl_info_res Records(IEnumerable<uint> ltpids)
        {
            return new s2c_get_lvl_info_res { lvls = ltpids.Select(l => new msg_lvls_info { ltpid = l,
                diff_besttm = Missions.best[l].Select(d => new msg_diff_besttm { diff_lvl = d.Key, besttm = d.Value }).ToList() }).ToList() };
        }

        /// <summary>
        /// A level's difficulty row (level.cxml lvl.N.diff_lvl.D), undefined for none, and the level's minutes.
        /// </summary>
        JsonElement LevelRow(uint ltpid, uint diff, out uint tm)
        {
            tm = 0;
            using (JsonDocument doc = Table("level"))
            {
                JsonElement conf, row;
                if (!doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out conf)
                    || !conf.TryGetProperty("diff_lvl", out row) || !row.TryGetProperty(diff.ToString(), out row))
                    return default(JsonElement);
                tm = Number(conf, "tm");
                return row.Clone();
            }
        }

        /// <summary>The items that an entry of a difficulty row takes (cost: expenditm tpid, cnt).</summary>
        static List<KeyValuePair<uint, uint>> EntryItems(JsonElement row)
        {
            return Each(First(row, "cost"), "expenditm").Select(i => new KeyValuePair<uint, uint>(Number(i, "tpid"), Number(i, "cnt"))).ToList();
        }

        /// <summary>The share of entries that a difficulty row costs (cost_ch).</summary>
        static uint ShareOf(JsonElement row)
        {
            return Number(First(First(First(row, "cost_ch"), "cost"), "share"), "tp");
        }

        /// <summary>
        /// A solo level's sweep (c2s_ply_msg tp 38 subtp 1): a difficulty that the role has won before, swept as many
        /// times as its share has entries and buys left (-410 otherwise); the sweeps past the entries left are bought
        /// first, at the level's price in ingots that the sweep's question names (BuyEntries: costyb; its refusal sent).
        /// Each uses an entry and gives the win awards (into the bag), which the reply lists with the entries and buys
        /// left. A sweep wins the copy for the day.
        /// </summary>
        void OnSweep(c2s_ply_msg m)
        {
            uint tm;
            JsonElement row = LevelRow(m.ltpid, m.diff_lvl, out tm);
            Dictionary<uint, uint> won;
            if (row.ValueKind != JsonValueKind.Object || m.fin_cnt == 0 || !Missions.best.TryGetValue(m.ltpid, out won) || !won.ContainsKey(m.diff_lvl))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            uint share = ShareOf(row), left = EntriesLeft(share);
            if (left + BuysLeft(share) < m.fin_cnt)
            {
                Error(-410);
                return;
            }
            int res = m.fin_cnt > left ? BuyEntries(m.ltpid, m.fin_cnt - left) : 0;
            if (res != 0)
            {
                Error(res);
                return;
            }
            UseEntries(share, m.fin_cnt);
            Missions.soloWon.Add(m.ltpid);
            JsonElement award = First(row, "win_awd");
            List<KeyValuePair<uint, uint>> items = Items(award, m.fin_cnt);
            uint gold = Number(award, "gld") * m.fin_cnt, exp = Number(award, "exp") * m.fin_cnt;
            GiveAwards(gold, items, exp);
            Send(new s2c_ply_msg { tp = 38, subtp = 1, gold = gold, exp = (int)exp, fin_cnt = m.fin_cnt,
                itms = items.Select(i => new msg_itm { id = i.Key, cnt = i.Value }).ToList(), ltpid = m.ltpid, diff_lvl = m.diff_lvl, cntleft = EntriesLeft(share),
                buy_cnt = BuysLeft(share) });
        }

        /// <summary>
        /// The tower's floors (level.cxml lvlmis).
        /// </summary>
        List<TowerFloor> TowerFloors()
        {
            using (JsonDocument doc = Table("level"))
                return doc.RootElement.TryGetProperty("lvlmis", out JsonElement rows) ? rows.EnumerateObject().Select(r => new TowerFloor { id = uint.Parse(r.Name),
                    chapter = Number(r.Value, "chapter"), idx = Number(r.Value, "idx"), ltpid = Number(r.Value, "tpid"), diff = Number(r.Value, "lvlmis_diff"),
                    prelvlmis = Number(r.Value, "prelvlmis") }).ToList() : new List<TowerFloor>();
        }

        /// <summary>
        /// The role's tower: the chapter and place (idx) of the last floor won, whether one was (a role that won none is
        /// at the first chapter's start), the sweeps left today (the free ones and those bought, less those made) and those
        /// still to buy (the table's rows less those bought).
        /// </summary>
        s2c_get_lvlmis_res TowerState()
        {
            RoleMissions mine = Missions;
            TowerFloor last = TowerFloors().Find(f => f.id == mine.towerFloor);
            uint had = _world.settings.towerSweeps + mine.towerBought;
            return new s2c_get_lvlmis_res { chapter = last?.chapter ?? 1, idx = last?.idx ?? 0, maxidx = last?.idx ?? 0, is_enter = last != null,
                reset_cnt = (int)(had > mine.towerSweeps ? had - mine.towerSweeps : 0), can_buy_reset_cnt = TowerBuys().Count - (int)mine.towerBought,
                misline = new List<s2c_get_lvlmis_res.mislineC>() };
        }

        /// <summary>
        /// The tower's sweeps to buy a day (general.cxml buy_lvlmis_reset_cnt), in the order bought: each one's VIP level
        /// asked (chk_vip) and price in ingots (cost_yb).
        /// </summary>
        List<(uint vip, uint yb)> TowerBuys()
        {
            using (JsonDocument doc = Table("general"))
                return doc.RootElement.TryGetProperty("buy_lvlmis_reset_cnt", out JsonElement rows)
                    ? rows.EnumerateArray().Select(r => (Number(r, "chk_vip"), Number(r, "cost_yb"))).ToList() : new List<(uint, uint)>();
        }

        /// <summary>
        /// The tower's requests (c2s_ply_msg tp 30): 3 a chapter swept, while a sweep is left today and the last one's awards
        /// are collected: the awards of its floors that the role has won (each its win awards), kept until collected (the
        /// reply lists them with the tower's state);
        /// 4 the sweep's awards collected (into the bag; the reply, tp 38 subtp 3, lists the items); 1 a sweep bought with
        /// ingots: the day's next row to buy (TowerBuys) for a role of its VIP level with its price, paid (a bag change),
        /// and the sweeps left and to buy in reply (tp 30 subtp 1). Any other, or a buy without a row left or the ingots,
        /// is refused.
        /// </summary>
        void OnTower(c2s_ply_msg m)
        {
            RoleMissions mine = Missions;
            s2c_get_lvlmis_res state = TowerState();
            List<TowerFloor> floors = TowerFloors();
            HashSet<uint> won = new HashSet<uint>();
            for (TowerFloor f = floors.Find(x => x.id == mine.towerFloor); f != null && won.Add(f.id); f = floors.Find(x => x.id == f.prelvlmis))
            {
            }
            List<TowerFloor> swept = floors.FindAll(f => f.chapter == m.chapter && won.Contains(f.id));
            if (m.subtp == 3 && swept.Count > 0 && state.reset_cnt > 0 && mine.towerAward == null)
            {
                mine.towerSweeps++;
                s2c_ply_msg award = new s2c_ply_msg { tp = 30, subtp = 3, reset_cnt = (uint)state.reset_cnt - 1, idx = state.idx, chapter = state.chapter, exp = 0 };
                List<KeyValuePair<uint, uint>> items = new List<KeyValuePair<uint, uint>>();
                foreach (TowerFloor f in swept)
                {
                    uint tm;
                    JsonElement win = First(LevelRow(f.ltpid, f.diff, out tm), "win_awd");
                    award.gold += Number(win, "gld");
                    award.exp += (int)Number(win, "exp");
                    items.AddRange(Items(win, 1));
                }
                award.itms = items.GroupBy(i => i.Key).Select(g => new msg_itm { id = g.Key, cnt = (uint)g.Sum(i => i.Value) }).ToList();
                mine.towerAward = award;
                Send(award);
            }
            else if (m.subtp == 1 && state.can_buy_reset_cnt > 0 && TowerBuys()[(int)mine.towerBought] is var buy
                && _world.Vip(_role) >= buy.vip && _role.yb >= buy.yb)
            {
                _role.yb -= buy.yb;
                mine.towerBought++;
                Send(new s2c_item_change { yb = -(int)buy.yb });
                Send(new s2c_ply_msg { tp = 30, subtp = 1, reset_cnt = (uint)state.reset_cnt + 1, can_buy_reset_cnt = (uint)state.can_buy_reset_cnt - 1 });
            }
            else if (m.subtp == 4 && mine.towerAward != null)
            {
                s2c_ply_msg award = mine.towerAward;
                mine.towerAward = null;
                GiveAwards(award.gold, award.itms.Select(i => new KeyValuePair<uint, uint>(i.id, i.cnt)).ToList(), (uint)award.exp);
                Send(new s2c_ply_msg { tp = 38, subtp = 3, itms = award.itms });
            }
            else
                Error(World.ERR_REFUSED);
        }

        /// <summary>
        /// The role leaves its copy (s2c_leave_lvl) for the place where it stood before; the copy closes with it
        /// (s2c_close_lvl_res).
        /// </summary>
        void OnLeaveLevel()
        {
            RoleLevel level = Missions.level;
            Missions.level = null;
            if (level == null || !level.entered)
                return;
            Send(new s2c_leave_lvl());
            Send(new s2c_close_lvl_res { llid = level.llid });
            MoveTo(level.map, level.x, level.y);
        }

        /// <summary>
        /// The copies open to the role (c2s_get_associate_lvls): the one it is in.
        /// </summary>
        s2c_get_associate_lvls_res OpenLevels()
        {
            RoleLevel level = Missions.level;
            s2c_get_associate_lvls_res res = new s2c_get_associate_lvls_res();
            if (level != null && level.entered)
                res.lvls.Add(new msg_lvls { llid = level.llid, ltpid = level.ltpid, diff_lvl = level.diff, end_tm = level.joined + level.tm * 60 + level.added });
            return res;
        }

        /// <summary>
        /// Time bought in the role's copy (c2s_ply_msg tp 44 subtp 1): its level's add_time row of that id (level.cxml),
        /// so many times over, for the row's ingots (a bag change, flag 8): the copy ends that much later (s2c_ply_msg tp
        /// 44). Refused outside a copy, for a row that the level hasn't, or without the ingots.
        /// </summary>
        void OnBuyTime(c2s_ply_msg m)
        {
            RoleLevel level = Missions.level;
            uint cost = 0, seconds = 0;
            if (level != null && level.entered)
                using (JsonDocument doc = Table("level"))
                    foreach (JsonElement row in Each(doc.RootElement.GetProperty("lvl").GetProperty(level.ltpid.ToString()), "add_time"))
                        if (Number(row, "id") == m.add_time_id)
                            (cost, seconds) = (Number(row, "costyb") * m.buy_cnt, Number(row, "time_s") * m.buy_cnt);
            if (seconds == 0 || _role.yb < cost)
            {
                Error(seconds == 0 ? World.ERR_REFUSED : World.ERR_NO_YB);
                return;
            }
            _role.yb -= cost;
            level.added += seconds;
            Send(new s2c_item_change { yb = -(int)cost, flag = 8 });
            Send(new s2c_ply_msg { tp = 44, subtp = 1, llid = level.llid, ltpid = level.ltpid, add_time_s = seconds });
        }

        /// <summary>The answers of a quiz round; the seconds of its timed round.</summary>
        const int QUIZ_ROUND = 20;
        const uint QUIZ_SECONDS = 600;

        static Questions[] s_questions;

        /// <summary>
        /// The quiz's questions: both of the client's tables.
        /// </summary>
        Questions[] QuizQuestions()
        {
            if (s_questions == null)
            {
                s_questions = new[] { "QuestionsA", "QuestionsB" }
                    .SelectMany(n => CsvImporter.Parser<Questions>(System.IO.File.ReadAllBytes(_world.ClientTable(n + ".csv")))).ToArray();
            }
            return s_questions;
        }

        /// <summary>
        /// The quiz: 1 its state (also sent as the role enters the world), 2 a round begun (the timed one once the
        /// first is done: its clock starts), 3 an answer, 4 the award.
        /// </summary>
        void OnQuiz(c2s_ply_msg m)
        {
            RoleMissions mine = Missions;
            if (m.subtp == 1)
                Send(QuizState());
            else if (m.subtp == 2)
            {
                if (m.answertype == 2 && mine.quizEnd == 0 && mine.answers[0].Count == QUIZ_ROUND)
                    mine.quizEnd = World.Now() + QUIZ_SECONDS;
                Send(new s2c_ply_msg { tp = 57, subtp = 2, start_tm = QuizLeft() });
            }
            else if (m.subtp == 3)
                OnAnswer(m);
            else if (m.subtp == 4)
                OnQuizAward();
            else
                Error(World.ERR_REFUSED);
        }

        int QuizLeft()
        {
            uint now = World.Now();
            return Missions.quizEnd > now ? (int)(Missions.quizEnd - now) : 0;
        }

        s2c_ply_msg QuizState()
        {
            return new s2c_ply_msg { tp = 57, subtp = 1, answer_list = Missions.answers[0], sec_answer_list = Missions.answers[1], start_tm = QuizLeft(), awd_flag = Missions.quizAwarded ? 1u : 0u };
        }

        /// <summary>
        /// An answer to a question of the tables, in a round not full (the timed one while its clock runs): right (flag 1)
        /// when it is the question's answer, which gives its exp; wrong (flag 0) otherwise. A question answered before may
        /// come again: the quiz screen keeps out only the questions it asked itself (Pad_QA.readyanswer), so after a new
        /// login it may ask one answered earlier that day. It counts for each taken mission whose quiz goal is that round
        /// (its record sent again).
        /// </summary>
        void OnAnswer(c2s_ply_msg m)
        {
            List<msg_answer_list> round = Missions.answers[m.answertype == 2 ? 1 : 0];
            Questions q = QuizQuestions().FirstOrDefault(x => x.id == m.id);
            if (q == null || round.Count >= QUIZ_ROUND || (m.answertype == 2 && QuizLeft() == 0))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            bool right = q.answer.Trim() == m.flag.ToString();
            msg_answer_list answer = new msg_answer_list { id = m.id, flag = right ? 1u : 0u, exp = right ? int.Parse(q.exp) : 0 };
            round.Add(answer);
            Send(new s2c_ply_msg { tp = 57, subtp = 3, answertype = m.answertype, id = answer.id, flag = answer.flag, exp = answer.exp });
            if (right)
                AddExp(answer.exp);
            foreach (uint taken in Missions.taken.Keys.Where(t => MissionTable[t].qamis == (m.answertype == 2 ? 2 : 1)))
                Send(new s2c_mis_data_modify { mis = Taken(taken) });
        }
    
        /// <summary>The world bosses' killers (by boss), and how often they changed; what this session was last sent.</summary>
        static readonly ConditionalWeakTable<World, Dictionary<uint, msg_k_boss>> BossKillers = new ConditionalWeakTable<World, Dictionary<uint, msg_k_boss>>();
        static int s_killersChanged;
        int _killersSent = -1;

        /// <summary>
        /// The world bosses' times: for each, a spawn with no life carrying when it comes back (0: it stands on its
        /// map); then their killers, when they changed since this session was last told.
        /// </summary>
        void OnBossTimes()
        {
            foreach (KeyValuePair<uint, uint> boss in _world.settings.worldBosses)
            {
                Monster mon = _world.Monsters(boss.Value).FirstOrDefault(m => m.mid == boss.Key);
                uint back = mon != null && mon.hp == 0 ? (uint)(mon.respawnAt / 1000) : 0;
                Send(new s2c_monster_spawn { mid = boss.Key, respawntm = back });
            }
            if (_killersSent == s_killersChanged)
                return;
            _killersSent = s_killersChanged;
            Send(new s2c_ply_msg { tp = 33, subtp = 2, k_boss = new Dictionary<uint, msg_k_boss>(BossKillers.GetOrCreateValue(_world)) });
        }

        /// <summary>
        /// A world boss killed by the role: the role is its killer.
        /// </summary>
        void BossKilled(uint mid)
        {
            if (!_world.settings.worldBosses.ContainsKey(mid))
                return;
            BossKillers.GetOrCreateValue(_world)[mid] = new msg_k_boss { monid = mid, cid = _role.cid, name = _role.name };
            System.Threading.Interlocked.Increment(ref s_killersChanged);
        }
    
        /// <summary>
        /// A cross-server boss's fight: the damage dealt by each role in its life so far, and the news of its last death
        /// (its killer, and those who struck it, the most damage first).
        /// </summary>
        public class CrossBossFight
        {
            public readonly Dictionary<uint, msg_ply_fun_list> dealt = new Dictionary<uint, msg_ply_fun_list>();
            public s2c_bsserver_msg_res last;
        }

        static readonly ConditionalWeakTable<World, Dictionary<uint, CrossBossFight>> CrossBossFights = new ConditionalWeakTable<World, Dictionary<uint, CrossBossFight>>();

        /// <summary>
        /// A blow at a cross-server boss counts for the role in the boss's fight; the blow that fells it makes the fight
        /// its last death's news, and the next life's fight begins anew.
        /// </summary>
        partial void OnStruck(Monster mon, uint dmg)
        {
            if (!_world.settings.crossBosses.Contains(mon.mid))
                return;
            Dictionary<uint, CrossBossFight> fights = CrossBossFights.GetOrCreateValue(_world);
            CrossBossFight fight;
            if (!fights.TryGetValue(mon.mid, out fight))
                fights[mon.mid] = fight = new CrossBossFight();
            msg_ply_fun_list mine;
            if (!fight.dealt.TryGetValue(_role.cid, out mine))
                fight.dealt[_role.cid] = mine = new msg_ply_fun_list { cid = _role.cid, name = _role.name };
            mine.dmg += dmg;
            if (mon.hp > 0)
                return;
            fight.last = new s2c_bsserver_msg_res { tp = 3, monid = mon.mid, klcid = _role.cid, klname = _role.name,
                dmglist = fight.dealt.Values.OrderByDescending(d => d.dmg).Take(15).ToList() };
            fight.dealt.Clear();
        }

        /// <summary>
        /// A cross-server boss's news (c2s_bsserver_msg tp 3): its last death's, or none (no killer, nobody struck it).
        /// </summary>
        s2c_bsserver_msg_res CrossBossNews(uint mid)
        {
            CrossBossFight fight;
            if (CrossBossFights.GetOrCreateValue(_world).TryGetValue(mid, out fight) && fight.last != null)
                return fight.last;
            return new s2c_bsserver_msg_res { tp = 3, monid = mid, klname = string.Empty, dmglist = new List<msg_ply_fun_list>() };
        }

        /// <summary>
        /// The quiz's award, once: when its timed round has ended (all answered, or its clock run out) with three
        /// fifths of a round right, its items go to the bag: one of each item of the client's general.xml
        /// fushiextra_award, the award row that the quiz screen shows; refused otherwise.
        /// </summary>
        void OnQuizAward()
        {
            RoleMissions mine = Missions;
            List<msg_answer_list> timed = mine.answers[1];
            bool ended = timed.Count == QUIZ_ROUND || (mine.quizEnd > 0 && QuizLeft() == 0);
            s2c_ply_msg res = new s2c_ply_msg { tp = 57, subtp = 4, res = World.ERR_REFUSED };
            if (ended && !mine.quizAwarded && timed.Count(a => a.flag == 1) * 5 >= QUIZ_ROUND * 3)
            {
                mine.quizAwarded = true;
                string award = XDocument.Load(_world.ClientTable("general.xml")).Root.Element("common").Elements("cfg")
                    .Where(c => (string)c.Attribute("id") == "fushiextra_award").Select(c => (string)c.Attribute("val")).Single();
                GiveAwards(0, award.Split(',').Select(id => new KeyValuePair<uint, uint>(uint.Parse(id), 1)).ToList(), 0);
                res.res = World.OK;
            }
            Send(res);
        }
    }
}
