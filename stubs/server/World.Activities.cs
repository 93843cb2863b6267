// Stands in for the game's server: the activities' rules (the Taiji board: its rows of general.cxml chess_game; the dice
// board of the pet outing: general.cxml richman; the seven-day goals: the server's own tables seven_target.cxml and
// seven_goal.cxml; the New Server screen's login days' gifts: the server's own table day_awd.cxml and the client
// general's loginbonus; the target activities: general.cxml awdact; the clan
// territories, the camp war's points and awards and the world-level war: level.cxml; the PvP ladder; the cross-server
// hall's arena: level.cxml arena, its queue and its fights, general.cxml arena_grade_awd and w_hexp_rnk_awd), called under
// the lock of the World.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace ServerStandIn
{
    public partial class Settings
    {
        /// <summary>
        /// The operator-run activities' windows (c2s_ply_msg tp 78): each of its subtp (1 the festival's tabs, 2 the
        /// merged-server screen's, 3 double experience, 4 more drops, 5 better odds, 8 the broadcasts), its id and its days
        /// from the server's start (day, the first, and days).
        /// </summary>
        public List<AppActConf> appActs = new List<AppActConf>();

        public class AppActConf
        {
            public uint subtp, id, day, days;
        }
    }

    public partial class World
    {
        /// <summary>A copy refused for the role's level, outside its level check (-410 is the refusal of no entries left).</summary>
        public const int ERR_LEVEL_CHECK = -411;

        /// <summary>The operator-run activities' windows of that subtp (id, start, end), from the settings' appActs.</summary>
        public List<msg_app_act> AppActs(uint subtp)
        {
            return settings.appActs.Where(a => a.subtp == subtp).Select(a => new msg_app_act { id = a.id, starttm = opened + a.day * 86400, endtm = opened + (a.day + a.days) * 86400 }).ToList();
        }

        /// <summary>A role's place on the Taiji board: its board (chess_game id), square and rolls left today.</summary>
        public class TaijiBoard
        {
            public uint lvl = 1;
            public uint pos;
            public uint tcnt;
            /// <summary>The day of its rolls (DayTurned).</summary>
            public uint day;
        }

        readonly Dictionary<uint, TaijiBoard> _taiji = new Dictionary<uint, TaijiBoard>();

        /// <summary>
        /// The role's board; a new one starts on square 0 of board 1. Each day (DayTurned) it has its board's max_time rolls.
        /// </summary>
        public TaijiBoard Taiji(Role role)
        {
            TaijiBoard board = OfRole(_taiji, role);
            if (DayTurned(ref board.day))
                using (JsonDocument doc = ReadTable("general"))
                    board.tcnt = Number(ChessGame(doc, board.lvl), "max_time", 0);
            return board;
        }

        /// <summary>
        /// The day's turn, the one rule of every count of a day (the Taiji rolls, the arena's fights of the day, its points
        /// at the day's start and its awards of the day, the ladder's challenges, the daily missions, the solo bosses won,
        /// the copies' entries, the quiz): the day is the local one, as the tables' daily times (tmchk's dtb..dte) and the
        /// client's days count it, and a count kept on an earlier day starts over. True when the day has turned since
        /// day (the day the counts were kept), which becomes today: the caller then starts its counts over.
        /// </summary>
        public static bool DayTurned(ref uint day)
        {
            if (day == Today())
                return false;
            day = Today();
            return true;
        }

        /// <summary>The day (as Today counts them) of a server time.</summary>
        public static uint Day(uint time)
        {
            return (uint)(DateTimeOffset.FromUnixTimeSeconds(time).LocalDateTime.Date - DateTime.UnixEpoch).TotalDays;
        }

        /// <summary>When the day turns next (server time, seconds): tomorrow's local midnight.</summary>
        public static uint NextDay()
        {
            return (uint)new DateTimeOffset(DateTime.Now.Date.AddDays(1)).ToUnixTimeSeconds();
        }

        /// <summary>
        /// A roll of 1..6 moves the role on (to the board's last square, steps, at most) if it has a roll left: the
        /// awards of the squares passed (their index) go into the bag. The step, or 0 for no roll left.
        /// </summary>
        public uint RollTaiji(Role role, List<uint> passed, List<BagItem> awards)
        {
            TaijiBoard board = Taiji(role);
            if (board.tcnt == 0)
                return 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement game = ChessGame(doc, board.lvl);
                uint step = (uint)_random.Next(1, 7);
                uint from = board.pos;
                board.pos = System.Math.Min(from + step, Number(game, "steps", 49));
                board.tcnt--;
                foreach (JsonElement awd in game.GetProperty("awd").EnumerateArray())
                {
                    uint index = Number(awd, "index", 0);
                    if (index <= from || index > board.pos)
                        continue;
                    passed.Add(index);
                    Award(role, awd.GetProperty("itm"), awards);
                }
                return step;
            }
        }

        /// <summary>
        /// A role's place on the dice board of the pet outing (general.cxml richman): its gate (a level of the board) and
        /// square (a step's id), the square a roll sent it to till its walk is done (0: none), the end of its roll
        /// cooldown (server time), its rolls left and bound-ingot buys made today.
        /// </summary>
        public class DiceBoard
        {
            public uint gate = 1, step = 1, movTo, nextThrow, left, bndBought;
            /// <summary>The day of its rolls and buys (DayTurned).</summary>
            public uint day;
        }

        readonly Dictionary<uint, DiceBoard> _dice = new Dictionary<uint, DiceBoard>();

        /// <summary>The role's dice board; each day (DayTurned) it has richman's free_cnt rolls and no buys.</summary>
        public DiceBoard Dice(Role role)
        {
            DiceBoard board = OfRole(_dice, role);
            if (DayTurned(ref board.day))
            {
                board.left = Richman("free_cnt");
                board.bndBought = 0;
            }
            return board;
        }

        /// <summary>A number of general.cxml richman.</summary>
        uint Richman(string key)
        {
            using (JsonDocument doc = ReadTable("general"))
                return Number(doc.RootElement.GetProperty("richman"), key, 0);
        }

        /// <summary>The steps of the board's gate (richman level), in their order.</summary>
        List<JsonElement> DiceSteps(uint gate)
        {
            using (JsonDocument doc = ReadTable("general"))
                return doc.RootElement.GetProperty("richman").GetProperty("level").GetProperty(gate.ToString()).GetProperty("step").EnumerateArray().Select(e => e.Clone()).ToList();
        }

        /// <summary>
        /// A roll of 1..6, with a roll left, no walk unfinished, the gate's end not reached and no more than richman
        /// max_tm seconds of cooldown left: the square it sends the role to (the gate's end at most), and richman add_tm
        /// seconds more cooldown. The die, or 0 when refused.
        /// </summary>
        public uint RollDice(Role role)
        {
            DiceBoard board = Dice(role);
            List<JsonElement> steps = DiceSteps(board.gate);
            uint end = steps.Where(s => Number(s, "is_end", 0) > 0).Select(s => Number(s, "id", 0)).DefaultIfEmpty((uint)steps.Count).Min();
            if (board.left == 0 || board.movTo > 0 || board.step >= end || board.nextThrow > Now() + Richman("max_tm"))
                return 0;
            uint num = (uint)_random.Next(1, 7);
            board.movTo = Math.Min(board.step + num, end);
            board.left--;
            board.nextThrow = Math.Max(board.nextThrow, Now()) + Richman("add_tm");
            return num;
        }

        /// <summary>
        /// The role's walk done: it stands on the square rolled, whose award (an award step, tp 1) goes into the bag.
        /// False with no walk to finish.
        /// </summary>
        public bool DiceWalked(Role role, List<BagItem> awards)
        {
            DiceBoard board = Dice(role);
            if (board.movTo == 0)
                return false;
            board.step = board.movTo;
            board.movTo = 0;
            JsonElement step = DiceSteps(board.gate).FirstOrDefault(s => Number(s, "id", 0) == board.step);
            if (step.ValueKind == JsonValueKind.Object && Number(step, "tp", 0) == 1 && step.TryGetProperty("awd", out JsonElement awd))
                foreach (JsonElement a in awd.EnumerateArray())
                    Award(role, a.GetProperty("itm"), awards);
            return true;
        }

        /// <summary>
        /// Rolls bought: with bound ingots (richman need_bndyb each, at most bnd_yb_cnt a day) or ingots (need_yb each).
        /// The cost, or ERR_REFUSED (none asked, past the day's bound-ingot buys, too few of the money).
        /// </summary>
        public long BuyRolls(Role role, uint cnt, bool bnd)
        {
            DiceBoard board = Dice(role);
            uint cost = cnt * Richman(bnd ? "need_bndyb" : "need_yb");
            if (cnt == 0 || cost > (bnd ? role.bndyb : role.yb) || (bnd && board.bndBought + cnt > Richman("bnd_yb_cnt")))
                return ERR_REFUSED;
            if (bnd)
            {
                role.bndyb -= cost;
                board.bndBought += cnt;
            }
            else
                role.yb -= cost;
            board.left += cnt;
            return cost;
        }

        /// <summary>
        /// Clears the roll cooldown for richman tm_clear_cost ingots a minute of it left (a minute begun counts, as the
        /// board prices it): the ingots paid, or ERR_REFUSED (no cooldown, too few ingots).
        /// </summary>
        public long ClearDiceCd(Role role)
        {
            DiceBoard board = Dice(role);
            uint cost = board.nextThrow > Now() ? (board.nextThrow - Now() + 59) / 60 * Richman("tm_clear_cost") : 0;
            if (cost == 0 || cost > role.yb)
                return ERR_REFUSED;
            role.yb -= cost;
            board.nextThrow = Now();
            return cost;
        }

        /// <summary>The award's items (id, cnt) into the bag, the stacks made added to awards.</summary>
        void Award(Role role, JsonElement items, List<BagItem> awards)
        {
            foreach (JsonElement itm in items.EnumerateArray())
            {
                BagItem item = AddItem(role, Number(itm, "id", 0), Number(itm, "cnt", 1));
                if (item != null)
                    awards.Add(item);
            }
        }

        /// <summary>Each award of an awd table (general.cxml's, by awdid) into the bag, its itm as Award takes them.</summary>
        void AwardEach(Role role, JsonElement awd, List<BagItem> awards)
        {
            foreach (JsonProperty a in awd.EnumerateObject())
                Award(role, a.Value.GetProperty("itm"), awards);
        }

        /// <summary>
        /// What a role took of its seven-day goals: the days of the login awards, the goals ("tp_equal_par"), the overall
        /// goals' stages (their counts), the gift packs bought (how many, by day and idx) and the top-up grades taken.
        /// </summary>
        public class SevenGoals
        {
            public readonly HashSet<uint> days = new HashSet<uint>();
            public readonly HashSet<string> goals = new HashSet<string>();
            public readonly HashSet<uint> stages = new HashSet<uint>();
            public readonly Dictionary<(uint day, uint idx), uint> packs = new Dictionary<(uint day, uint idx), uint>();
            public readonly HashSet<(uint day, uint idx)> grades = new HashSet<(uint day, uint idx)>();
        }

        readonly Dictionary<uint, SevenGoals> _seven = new Dictionary<uint, SevenGoals>();

        public SevenGoals Seven(Role role)
        {
            return OfRole(_seven, role);
        }

        /// <summary>The role's entry of a per-role state, made new when it has none.</summary>
        static T OfRole<T>(Dictionary<uint, T> all, Role role) where T : new()
        {
            T state;
            if (!all.TryGetValue(role.cid, out state))
                all[role.cid] = state = new T();
            return state;
        }

        /// <summary>
        /// Today's day of the seven-day goals as the game counts it: 0 on the day (local time) the role was made.
        /// </summary>
        public static uint SevenToday(Role role)
        {
            DateTime made = DateTimeOffset.FromUnixTimeSeconds(role.crtm).LocalDateTime.Date;
            return (uint)(DateTime.Now.Date - made).TotalDays;
        }

        /// <summary>
        /// A goal's progress from the role: tp 1 its level, tp 2 how many of the item par its bag holds.
        /// </summary>
        public static uint SevenProgress(Role role, uint tp, string par)
        {
            if (tp == 1)
                return role.level;
            return (uint)role.bag.Where(i => i.tpid.ToString() == par).Sum(i => i.cnt);
        }

        /// <summary>The days of the server's table seven_target.cxml (a login award and groups of goals each).</summary>
        public List<JsonElement> SevenDays()
        {
            using (JsonDocument doc = ReadTable("seven_target"))
                return doc.RootElement.EnumerateArray().Select(d => d.Clone()).ToList();
        }

        /// <summary>The last day of seven_target.cxml (the goals' end, clregtm).</summary>
        public uint SevenLastDay()
        {
            return SevenDays().Select(d => Number(d, "day", 0)).DefaultIfEmpty().Max();
        }

        /// <summary>
        /// An overall goal of the seven days (the server's table seven_goal.cxml; kind goal: its stages, ascending; ugoal:
        /// its one stage, all the goals): its id and stages (each the goals reached that it asks, its award, its day).
        /// </summary>
        public JsonElement SevenOverall(string kind)
        {
            using (JsonDocument doc = ReadTable("seven_goal"))
                return doc.RootElement.GetProperty(kind).Clone();
        }

        /// <summary>The role's goals reached of the days reached, as the client's goals screen counts them.</summary>
        public uint SevenReached(Role role)
        {
            return (uint)SevenDays().Where(d => Number(d, "day", 0) <= SevenToday(role))
                .SelectMany(d => d.GetProperty("target").EnumerateArray()).SelectMany(g => g.GetProperty("tar").EnumerateArray())
                .Count(t => SevenProgress(role, Number(t, "tp", 0), t.GetProperty("par").GetString()) >= Number(t, "equal", 0));
        }

        /// <summary>
        /// Takes an overall goal's stage (of goal or ugoal, by its count; the role's goals reached at it, once) into the
        /// bag; false when refused.
        /// </summary>
        public bool ClaimSevenStage(Role role, uint equal, List<BagItem> awards)
        {
            JsonElement stage = new[] { "goal", "ugoal" }.SelectMany(kind => SevenOverall(kind).GetProperty("stages").EnumerateArray())
                .FirstOrDefault(s => Number(s, "equal", 0) == equal);
            if (stage.ValueKind != JsonValueKind.Object || SevenReached(role) < equal || !Seven(role).stages.Add(equal))
                return false;
            Award(role, stage.GetProperty("awd"), awards);
            return true;
        }

        /// <summary>
        /// Takes a day's login award (a day reached, once) into the bag; false when refused.
        /// </summary>
        public bool ClaimSevenLogin(Role role, uint day, List<BagItem> awards)
        {
            JsonElement row = SevenDays().FirstOrDefault(d => Number(d, "day", 0) == day);
            if (row.ValueKind != JsonValueKind.Object || day > SevenToday(role) || !Seven(role).days.Add(day))
                return false;
            Award(role, row.GetProperty("login"), awards);
            return true;
        }

        readonly Dictionary<uint, HashSet<uint>> _loginDays = new Dictionary<uint, HashSet<uint>>();

        /// <summary>The days whose login gift (c2s_award tp 6) the role took.</summary>
        public List<uint> LoginDaysTaken(Role role)
        {
            return OfRole(_loginDays, role).OrderBy(d => d).ToList();
        }

        /// <summary>
        /// The login gift of a day of the New Server screen (c2s_award tp 6): on that day of the server's (1 on the day,
        /// local time, that it opened, as the client counts from its first activity time), for a role of the level of
        /// the client general's loginbonus row of the day, once; the server's own table day_awd.cxml gives the day's items
        /// (the client's parser of the general table names a day_awd, ParseVariantGeneDataGeneral, but no class of the
        /// client holds it: in general.cxml it would fail the client's parse). False when refused.
        /// </summary>
        public bool ClaimLoginDay(Role role, uint day, List<BagItem> awards)
        {
            XElement login = XDocument.Load(ClientTable("general.xml")).Root.Element("loginbonus")
                ?.Elements("login").FirstOrDefault(l => (uint)l.Attribute("id") == day);
            using (JsonDocument doc = ReadTable("day_awd"))
            {
                JsonElement row = doc.RootElement.EnumerateArray().FirstOrDefault(r => Number(r, "day", 0) == day);
                if (login == null || row.ValueKind != JsonValueKind.Object || day != Day(Now()) - Day(opened) + 1
                    || role.level < (uint)login.Attribute("level") || !OfRole(_loginDays, role).Add(day))
                    return false;
                Award(role, row.GetProperty("itm"), awards);
                return true;
            }
        }

        /// <summary>
        /// Takes a goal's award (its day reached, its progress at its count, once) into the bag; the goal's id
        /// ("tp_equal_par", par "0" when none), or null when refused.
        /// </summary>
        public string ClaimSevenGoal(Role role, uint tp, string par, uint equal, List<BagItem> awards)
        {
            foreach (JsonElement day in SevenDays())
                foreach (JsonElement group in day.GetProperty("target").EnumerateArray())
                    foreach (JsonElement tar in group.GetProperty("tar").EnumerateArray())
                    {
                        string tarPar = tar.GetProperty("par").GetString();
                        if (Number(tar, "tp", 0) != tp || Number(tar, "equal", 0) != equal || tarPar.Split('_')[0] != par)
                            continue;
                        string id = tp + "_" + equal + "_" + (par.Length == 0 ? "0" : par);
                        if (Number(day, "day", 0) > SevenToday(role) || SevenProgress(role, tp, tarPar) < equal || !Seven(role).goals.Add(id))
                            return null;
                        Award(role, tar.GetProperty("awd"), awards);
                        return id;
                    }
            return null;
        }

        /// <summary>
        /// The ingots that the role topped up: every payment stays unpaid here (the platform's stand-in pays none), so
        /// none, and no top-up grade of seven_target.cxml is ever reached.
        /// </summary>
        public uint ToppedUp(Role role)
        {
            return 0;
        }

        /// <summary>A day's entry of seven_target.cxml of that kind (market, recharge) by its idx; undefined when none.</summary>
        JsonElement SevenEntry(uint day, string kind, uint idx)
        {
            return SevenDays().Where(d => Number(d, "day", 0) == day).SelectMany(d => d.GetProperty(kind).EnumerateArray())
                .FirstOrDefault(e => Number(e, "idx", 0) == idx);
        }

        /// <summary>
        /// Buys cnt of a day's gift pack (seven_target.cxml market, by its idx): on its own day alone, within its
        /// canbuycnt, for its real_price each in ingots (bound ingots where bndyb), its items into the bag. The price
        /// paid, or ERR_REFUSED.
        /// </summary>
        public long BuySevenPack(Role role, uint day, uint idx, uint cnt, List<BagItem> awards, out bool bnd)
        {
            JsonElement pack = SevenEntry(day, "market", idx);
            bnd = pack.ValueKind == JsonValueKind.Object && Number(pack, "bndyb", 0) != 0;
            Seven(role).packs.TryGetValue((day, idx), out uint bought);
            if (pack.ValueKind != JsonValueKind.Object || day != SevenToday(role) || cnt == 0 || bought + cnt > Number(pack, "canbuycnt", 0))
                return ERR_REFUSED;
            uint cost = cnt * Number(pack, "real_price", 0);
            if (cost > (bnd ? role.bndyb : role.yb))
                return ERR_REFUSED;
            if (bnd)
                role.bndyb -= cost;
            else
                role.yb -= cost;
            Seven(role).packs[(day, idx)] = bought + cnt;
            for (uint i = 0; i < cnt; i++)
                Award(role, pack.GetProperty("items"), awards);
            return cost;
        }

        /// <summary>
        /// Takes a day's top-up grade (seven_target.cxml recharge, by its idx: a day reached, the role's top-up at its
        /// yb, once) into the bag; false when refused.
        /// </summary>
        public bool ClaimSevenRecharge(Role role, uint day, uint idx, List<BagItem> awards)
        {
            JsonElement grade = SevenEntry(day, "recharge", idx);
            if (grade.ValueKind != JsonValueKind.Object || day > SevenToday(role) || ToppedUp(role) < Number(grade, "yb", 0)
                || !Seven(role).grades.Add((day, idx)))
                return false;
            Award(role, grade.GetProperty("awd"), awards);
            return true;
        }

        /// <summary>The rank races (general.cxml rankact ids) whose award each role took.</summary>
        readonly Dictionary<uint, HashSet<uint>> _racesTaken = new Dictionary<uint, HashSet<uint>>();

        public HashSet<uint> RacesTaken(Role role)
        {
            return OfRole(_racesTaken, role);
        }

        /// <summary>Takes a race's award tier (its awd's items) into the bag, once per role and race; false when taken.</summary>
        public bool ClaimRaceTier(Role role, uint ractid, JsonElement tier, List<BagItem> awards)
        {
            if (!RacesTaken(role).Add(ractid))
                return false;
            AwardEach(role, tier.GetProperty("awd"), awards);
            return true;
        }

        static JsonElement ChessGame(JsonDocument general, uint id)
        {
            return general.RootElement.GetProperty("chess_game").GetProperty(id.ToString());
        }

        /// <summary>What a role did toward the target activities: its kills of each monster, the targets it took ("act_tid").</summary>
        public class TargetActs
        {
            public readonly Dictionary<uint, uint> kills = new Dictionary<uint, uint>();
            public readonly HashSet<string> taken = new HashSet<string>();
        }

        readonly Dictionary<uint, TargetActs> _targetActs = new Dictionary<uint, TargetActs>();

        public TargetActs Targets(Role role)
        {
            return OfRole(_targetActs, role);
        }

        /// <summary>The activity of that id of general.cxml's kind (rankact, shoppingact); undefined when none.</summary>
        public JsonElement Act(string kind, uint id)
        {
            using (JsonDocument doc = ReadTable("general"))
                return doc.RootElement.GetProperty(kind).TryGetProperty(id.ToString(), out JsonElement row) ? row.Clone() : default;
        }

        /// <summary>The target activities (general.cxml awdact), each with its targets (tid, killmon, awd).</summary>
        public List<JsonElement> AwdActs()
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement acts;
                return doc.RootElement.TryGetProperty("awdact", out acts) ? acts.EnumerateObject().Select(a => a.Value.Clone()).ToList() : new List<JsonElement>();
            }
        }

        /// <summary>The monster that a target asks to kill (0: none) and how many kills it still needs.</summary>
        public uint KillsLeft(Role role, JsonElement target, out uint monid)
        {
            monid = 0;
            JsonElement kill;
            if (!target.TryGetProperty("killmon", out kill) || kill.GetArrayLength() == 0)
                return 0;
            monid = Number(kill[0], "monid", 0);
            uint done;
            Targets(role).kills.TryGetValue(monid, out done);
            return Number(kill[0], "cnt", 0) - System.Math.Min(done, Number(kill[0], "cnt", 0));
        }

        /// <summary>Whether the role has made a target: its kills all made, the level its attchk asks reached.</summary>
        public bool TargetMade(Role role, JsonElement target)
        {
            JsonElement checks;
            bool levelMade = !target.TryGetProperty("attchk", out checks) || checks.EnumerateArray().All(c => c.GetProperty("name").GetString() != "level" || role.level >= Number(c, "min", 0));
            return levelMade && KillsLeft(role, target, out uint monid) == 0;
        }

        /// <summary>A kill of a monster of that id by the role; true when a target activity asks for it.</summary>
        public bool CountKill(Role role, uint mid)
        {
            TargetActs acts = Targets(role);
            uint done;
            acts.kills.TryGetValue(mid, out done);
            acts.kills[mid] = done + 1;
            return AwdActs().Any(a => a.GetProperty("target").EnumerateObject().Any(t => { KillsLeft(role, t.Value, out uint monid); return monid == mid; }));
        }

        /// <summary>
        /// Takes a target's award (the target made, once) into the bag; false when refused.
        /// </summary>
        public bool ClaimTarget(Role role, uint ractid, uint tid, List<BagItem> awards)
        {
            foreach (JsonElement act in AwdActs().Where(a => Number(a, "id", 0) == ractid))
                foreach (JsonProperty t in act.GetProperty("target").EnumerateObject())
                {
                    if (Number(t.Value, "tid", 0) != tid || !TargetMade(role, t.Value) || !Targets(role).taken.Add(ractid + "_" + tid))
                        continue;
                    AwardEach(role, t.Value.GetProperty("awd"), awards);
                    return true;
                }
            return false;
        }
    

        /// <summary>
        /// The role's pet at that grade (its pet_breeder level), as growing it on the pet screen leaves it; a test's own
        /// call raises it for a role that no script plays (the New Server screen's pet race ranks the roles by it).
        /// </summary>
        public void RaisePet(Role role, uint grade)
        {
            GameSession.CharacterOf(role).petLevel = grade;
        }

        /// <summary>
        /// The holders of the clan territories (level.cxml clan_territory, by id): the clan that won the territory's city
        /// war and its wars won in a row; a territory no clan won is vacant.
        /// </summary>
        public readonly Dictionary<uint, (uint clan, uint wins)> territories = new Dictionary<uint, (uint, uint)>();

        /// <summary>
        /// The role's clan takes the territory that a city war's copy (a level.cxml row with its cltwarid) is fought for,
        /// the role having won it; its wars won in a row count on while it holds it. False for another level or a role of
        /// no clan.
        /// </summary>
        public bool WinTerritory(Role role, uint ltpid)
        {
            uint territory = LevelNumber(ltpid, "cltwarid");
            Clan clan = ClanOf(role);
            if (territory == 0 || clan == null)
                return false;
            territories[territory] = (clan.id, territories.TryGetValue(territory, out var held) && held.clan == clan.id ? held.wins + 1 : 1);
            return true;
        }

        /// <summary>Whether level.cxml has a clan territory of that id.</summary>
        public bool IsTerritory(uint id)
        {
            using (JsonDocument doc = ReadTable("level"))
                return doc.RootElement.TryGetProperty("clan_territory", out JsonElement rows) && rows.TryGetProperty(id.ToString(), out _);
        }

        /// <summary>
        /// The camp war's points of each role (by cid): a kill in a copy of a camp war (a level.cxml row with kp_pt) gives
        /// its role the row's kp_pt. The role of each server that last won a copy of a world-level war (a row for a world
        /// level, worldlvl): the war's god.
        /// </summary>
        readonly Dictionary<uint, uint> _campPoints = new Dictionary<uint, uint>();
        public readonly Dictionary<int, uint> warGods = new Dictionary<int, uint>();

        /// <summary>A number of the level.cxml row of that level; 0 where the row or the number is missing.</summary>
        public uint LevelNumber(uint ltpid, string key)
        {
            using (JsonDocument doc = ReadTable("level"))
                return doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out JsonElement row) ? Number(row, key, 0) : 0;
        }

        /// <summary>Whether the level.cxml row of that level is for a world level (the world-level war's).</summary>
        public bool IsWorldLevelWar(uint ltpid)
        {
            using (JsonDocument doc = ReadTable("level"))
                return doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out JsonElement row) && row.TryGetProperty("worldlvl", out _);
        }

        public void AddCampPoints(Role role, uint points)
        {
            _campPoints[role.cid] = CampPoints(role) + points;
        }

        public uint CampPoints(Role role)
        {
            return _campPoints.TryGetValue(role.cid, out uint points) ? points : 0;
        }

        /// <summary>The roles of the server with camp-war points, the most first (the older first at equal points).</summary>
        public List<Role> CampWarRanks(int sid)
        {
            return _roles.Where(r => r.sid == sid && CampPoints(r) > 0).OrderByDescending(CampPoints).ThenBy(r => r.cid).ToList();
        }

        /// <summary>
        /// The end of each server's last camp war (here a war ends as a copy of it is won; its standing is then ranked),
        /// and when each role (by cid) last took its place's award and its camp's.
        /// </summary>
        public readonly Dictionary<int, uint> campWarEnded = new Dictionary<int, uint>();
        public readonly Dictionary<uint, uint> campAwardTaken = new Dictionary<uint, uint>(), campSideAwardTaken = new Dictionary<uint, uint>();
        /// <summary>Each server's camp wars ended: the camp that won each (0: none), the last last.</summary>
        readonly Dictionary<int, List<uint>> _campWarWinners = new Dictionary<int, List<uint>>();

        /// <summary>The camp-war points of a camp of the server: the sum of its roles'.</summary>
        public uint CampSidePoints(int sid, uint camp)
        {
            return (uint)CampWarRanks(sid).Where(r => r.camp == camp).Sum(r => CampPoints(r));
        }

        /// <summary>A camp war of the server ends now: its standing is ranked, and the camp (1 or 2) with more points won it.</summary>
        public void EndCampWar(int sid)
        {
            campWarEnded[sid] = Now();
            uint order = CampSidePoints(sid, 1), chaos = CampSidePoints(sid, 2);
            OfServer(_campWarWinners, sid).Add(order > chaos ? 1u : chaos > order ? 2u : 0u);
        }

        /// <summary>The wars in a row, the last back, that the camp which won the server's last camp war won; 0 before any.</summary>
        public uint CampWinsInARow(int sid)
        {
            List<uint> winners = OfServer(_campWarWinners, sid);
            return winners.Count == 0 || winners[^1] == 0 ? 0 : (uint)winners.AsEnumerable().Reverse().TakeWhile(c => c == winners[^1]).Count();
        }

        static List<uint> OfServer(Dictionary<int, List<uint>> all, int sid)
        {
            if (!all.TryGetValue(sid, out List<uint> list))
                all[sid] = list = new List<uint>();
            return list;
        }

        /// <summary>
        /// The camp war's award of the role for its last war into the bag (the level.cxml row's pvp: rnk_awd by its place
        /// among the server's roles with points; camp, camp_rnk_awd by its place in its camp, the camp with more points than
        /// the other), once a war; false when no war ended since it took it or no row holds its place.
        /// </summary>
        public bool ClaimCampAward(Role role, uint ltpid, bool camp, List<BagItem> awards)
        {
            Dictionary<uint, uint> taken = camp ? campSideAwardTaken : campAwardTaken;
            uint ended = campWarEnded.GetValueOrDefault(role.sid);
            List<Role> ranks = CampWarRanks(role.sid);
            if (camp && ranks.Where(r => r.camp == role.camp).Sum(r => (long)CampPoints(r)) <= ranks.Where(r => r.camp != role.camp).Sum(r => (long)CampPoints(r)))
                return false;
            int place = (camp ? ranks.Where(r => r.camp == role.camp).ToList() : ranks).IndexOf(role) + 1;
            if (ended == 0 || taken.GetValueOrDefault(role.cid) >= ended || place == 0)
                return false;
            using (JsonDocument doc = ReadTable("level"))
            {
                if (!doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out JsonElement row) || !row.TryGetProperty("pvp", out JsonElement pvp))
                    return false;
                foreach (JsonElement awd in pvp[0].GetProperty(camp ? "camp_rnk_awd" : "rnk_awd").EnumerateArray())
                {
                    if (place < Number(awd, "minidx", 0) || place > Number(awd, "maxidx", 0))
                        continue;
                    taken[role.cid] = Now();
                    foreach (JsonElement a in awd.GetProperty("awd").EnumerateArray())
                        Award(role, a.GetProperty("itm"), awards);
                    return true;
                }
            }
            return false;
        }

        readonly HashSet<uint> _ladderAwarded = new HashSet<uint>();
        // Each server's PvP ladder (the cids, the first first) and each role's fights on it (the last last).
        readonly Dictionary<int, List<uint>> _ladders = new Dictionary<int, List<uint>>();
        readonly Dictionary<uint, List<LadderFight>> _ladderFights = new Dictionary<uint, List<LadderFight>>();

        /// <summary>A fight on the ladder as one of its roles saw it: the other, who attacked, who won, its rank before and after.</summary>
        public class LadderFight
        {
            public uint tm, enemy, rankOld, rankNew;
            public bool attack, win;
        }

        /// <summary>
        /// The server's ladder: the roles that are not on it yet join it at its end, by level, the older first.
        /// </summary>
        public List<uint> Ladder(int sid)
        {
            List<uint> ladder;
            if (!_ladders.TryGetValue(sid, out ladder))
                _ladders[sid] = ladder = new List<uint>();
            ladder.AddRange(_roles.Where(r => r.sid == sid && !ladder.Contains(r.cid)).OrderByDescending(r => r.level).ThenBy(r => r.cid).Select(r => r.cid).ToList());
            return ladder;
        }

        /// <summary>The role's place on its server's PvP ladder (0 the first).</summary>
        public uint LadderRank(Role role)
        {
            return (uint)Ladder(role.sid).IndexOf(role.cid);
        }

        /// <summary>Whom the role may challenge: the (up to) three roles just above it on the ladder, the nearest first.</summary>
        public List<Role> Challengers(Role role)
        {
            List<uint> ladder = Ladder(role.sid);
            int rank = ladder.IndexOf(role.cid);
            return ladder.Take(rank).Reverse().Take(3).Select(RoleOf).ToList();
        }

        public List<LadderFight> LadderFights(Role role)
        {
            return OfRole(_ladderFights, role);
        }

        /// <summary>A number of general.cxml's game rows.</summary>
        uint GameRow(string key)
        {
            using (JsonDocument doc = ReadTable("general"))
                return uint.Parse(doc.RootElement.GetProperty("game").GetProperty(key).GetString());
        }

        /// <summary>
        /// The challenges that the role has left today (Day): general.cxml game olarena_day_plunder_cnt and those bought
        /// today, less those made.
        /// </summary>
        public uint ChallengesLeft(Role role)
        {
            int made = LadderFights(role).Count(f => f.attack && Day(f.tm) == Today());
            return (uint)Math.Max(0, (int)(GameRow("olarena_day_plunder_cnt") + ChallengesBought(role)) - made);
        }

        // Each role's challenges bought (the day, UTC, and how many) and the end of its challenge cooldown.
        readonly Dictionary<uint, (uint day, uint cnt)> _ladderBought = new Dictionary<uint, (uint, uint)>();
        readonly Dictionary<uint, uint> _ladderCd = new Dictionary<uint, uint>();

        /// <summary>The challenges that the role bought today.</summary>
        public uint ChallengesBought(Role role)
        {
            return _ladderBought.TryGetValue(role.cid, out var bought) && bought.day == Today() ? bought.cnt : 0;
        }

        /// <summary>
        /// Buys count challenges for today at general.cxml game olarena_buy_cnt_cost_yb ingots each, up to
        /// today_ladder_buy_cnt a day: the ingots paid, or ERR_REFUSED.
        /// </summary>
        public long BuyChallenges(Role role, uint count)
        {
            uint bought = ChallengesBought(role), cost = count * GameRow("olarena_buy_cnt_cost_yb");
            if (count == 0 || bought + count > GameRow("today_ladder_buy_cnt") || cost > role.yb)
                return ERR_REFUSED;
            role.yb -= cost;
            _ladderBought[role.cid] = (Today(), bought + count);
            return cost;
        }

        /// <summary>The end (server time, seconds) of the role's challenge cooldown; past when none runs.</summary>
        public uint LadderCd(Role role)
        {
            return _ladderCd.GetValueOrDefault(role.cid);
        }

        /// <summary>Whether the cooldown locks the role's challenges: more than general.cxml game olarena_cd_lock seconds of it left.</summary>
        public bool LadderLocked(Role role)
        {
            return LadderCd(role) > Now() + GameRow("olarena_cd_lock");
        }

        /// <summary>
        /// Clears the role's cooldown for an ingot a whole minute of it left (as the hall prices it): the ingots paid, or
        /// ERR_REFUSED (under a minute left, too few ingots).
        /// </summary>
        public long ClearLadderCd(Role role)
        {
            uint cost = LadderCd(role) > Now() ? (LadderCd(role) - Now()) / 60 : 0;
            if (cost == 0 || cost > role.yb)
                return ERR_REFUSED;
            role.yb -= cost;
            _ladderCd.Remove(role.cid);
            return cost;
        }

        /// <summary>
        /// Two roles' fight as the ladder and the arena have it: they strike in turn, the first first, each blow its attack
        /// less the other's defence (at least 1), till one falls. The winner.
        /// </summary>
        Role FightOut(Role first, Role second)
        {
            long[] hp = { MaxHp(first), MaxHp(second) };
            Role[] side = { first, second };
            for (int turn = 0; hp[0] > 0 && hp[1] > 0; turn = 1 - turn)
                hp[1 - turn] -= Damage(null, Attack(side[turn]), Defence(side[1 - turn]), null);
            return hp[1] <= 0 ? first : second;
        }

        /// <summary>
        /// The role challenges the role at that rank (one of its challengers), a challenge left today and its cooldown not
        /// locked (each challenge adds general.cxml game olarena_challenge_cd seconds to it): they fight it out (FightOut),
        /// the challenger first. The winner takes the
        /// higher of their places; both keep the fight. The other, or null when refused.
        /// </summary>
        public Role Challenge(Role role, uint rank, out bool win)
        {
            List<uint> ladder = Ladder(role.sid);
            Role enemy = Challengers(role).FirstOrDefault(r => ladder.IndexOf(r.cid) == rank);
            win = false;
            if (enemy == null || ChallengesLeft(role) == 0 || LadderLocked(role))
                return null;
            _ladderCd[role.cid] = Math.Max(LadderCd(role), Now()) + GameRow("olarena_challenge_cd");
            win = FightOut(role, enemy) == role;
            uint own = LadderRank(role), now = Now();
            if (win)
            {
                ladder[(int)rank] = role.cid;
                ladder[(int)own] = enemy.cid;
            }
            LadderFights(role).Add(new LadderFight { tm = now, enemy = enemy.cid, attack = true, win = win, rankOld = own, rankNew = LadderRank(role) });
            LadderFights(enemy).Add(new LadderFight { tm = now, enemy = role.cid, attack = false, win = !win, rankOld = rank, rankNew = LadderRank(enemy) });
            return enemy;
        }

        public bool LadderAwardTaken(Role role)
        {
            return _ladderAwarded.Contains(role.cid);
        }

        /// <summary>
        /// The ladder's award of the role's rank (general.cxml olarena_rankawd, the first row whose minrank..maxrank
        /// holds it) into the bag, once; false if taken or no row holds the rank.
        /// </summary>
        public bool ClaimLadderAward(Role role, List<BagItem> awards)
        {
            uint rank = LadderRank(role);
            using (JsonDocument doc = ReadTable("general"))
                foreach (JsonElement row in doc.RootElement.GetProperty("olarena_rankawd").GetProperty("rnk_awd").EnumerateArray())
                {
                    if (rank < Number(row, "minrank", 0) || rank > Number(row, "maxrank", 0) || !_ladderAwarded.Add(role.cid))
                        continue;
                    Award(role, row.GetProperty("itm"), awards);
                    return true;
                }
            return false;
        }

        /// <summary>
        /// A role's record in an arena (level.cxml arena, by id): its fights, wins and losses, today's, its wins in a row
        /// (and today's most), its points now and at the day's start (from the row's init_pt).
        /// </summary>
        public class ArenaRecord
        {
            public uint fcnt, win, lose, dayFights, dayWins, dayCwin, cwin;
            public int pt, ptYest;
        }

        /// <summary>The roles waiting in each arena's queue (by arena id: their cids and since when, the first first).</summary>
        public readonly Dictionary<uint, List<(uint cid, uint since)>> arenaQueue = new Dictionary<uint, List<(uint, uint)>>();

        /// <summary>
        /// A check-in of the role to the arena, matched by the arena's match row (level.cxml arena's match): the first
        /// role waiting in its queue (and online, as online says) whose points in the arena differ from the role's by
        /// diffpt at most and whose level by difflvl at most, or that has waited waittm seconds, is its match and leaves the
        /// queue; with none, the role waits there. The match's cid, or 0.
        /// </summary>
        public uint ArenaMatch(uint arenaid, Role role, Func<uint, bool> online)
        {
            List<(uint cid, uint since)> queue = ArenaQueue(arenaid);
            queue.RemoveAll(w => w.cid == role.cid || !online(w.cid));
            using (JsonDocument doc = ReadTable("level"))
            {
                JsonElement match = doc.RootElement.GetProperty("arena").GetProperty(arenaid.ToString()).GetProperty("match")[0];
                int pt = ArenaOf(role, arenaid).pt;
                foreach ((uint cid, uint since) in queue)
                {
                    Role other = RoleOf(cid);
                    if (Math.Abs(ArenaOf(other, arenaid).pt - pt) <= Number(match, "diffpt", 0) && Math.Abs((int)other.level - (int)role.level) <= Number(match, "difflvl", 0)
                        || Now() - since >= Number(match, "waittm", 0))
                    {
                        queue.Remove((cid, since));
                        return cid;
                    }
                }
            }
            queue.Add((role.cid, Now()));
            return 0;
        }

        public List<(uint cid, uint since)> ArenaQueue(uint arenaid)
        {
            if (!arenaQueue.TryGetValue(arenaid, out var queue))
                arenaQueue[arenaid] = queue = new List<(uint, uint)>();
            return queue;
        }

        /// <summary>The points that a fight in an arena wins its winner and loses its loser (the stand-in's own: no table holds them).</summary>
        public const int ARENA_FIGHT_PT = 20;

        /// <summary>
        /// A match's fight in an arena, fought out as a ladder's challenge (FightOut), the first first. Both records count
        /// it (fights, today's, wins or losses); the winner's wins in a row (and today's most) go up, the loser's end; the
        /// winner gains ARENA_FIGHT_PT points, the loser loses them (down to 0 at most). The winner.
        /// </summary>
        public Role ArenaFight(uint arenaid, Role first, Role second)
        {
            Role winner = FightOut(first, second);
            foreach (Role role in new[] { first, second })
            {
                ArenaRecord r = ArenaOf(role, arenaid);
                bool won = role == winner;
                r.fcnt++;
                r.dayFights++;
                r.win += won ? 1u : 0;
                r.lose += won ? 0 : 1u;
                r.dayWins += won ? 1u : 0;
                r.cwin = won ? r.cwin + 1 : 0;
                r.dayCwin = Math.Max(r.dayCwin, r.cwin);
                r.pt = Math.Max(0, r.pt + (won ? ARENA_FIGHT_PT : -ARENA_FIGHT_PT));
            }
            return winner;
        }

        /// <summary>The arena's fight level (level.cxml arena's battle_lvl).</summary>
        public uint ArenaLevel(uint arenaid)
        {
            using (JsonDocument doc = ReadTable("level"))
                return Number(doc.RootElement.GetProperty("arena").GetProperty(arenaid.ToString()), "battle_lvl", 0);
        }

        /// <summary>A role's arena state: its records by arena, its honour, its week points by week (UTC), the week of the
        /// last week award it took; of its day (DayTurned): whether it took the division award, the win task's awards
        /// taken (their ccnt).</summary>
        public class ArenaState
        {
            public readonly Dictionary<uint, ArenaRecord> records = new Dictionary<uint, ArenaRecord>();
            public readonly Dictionary<uint, uint> weekPoints = new Dictionary<uint, uint>();
            public uint honour, weekTaken, day;
            public bool gradeTaken;
            public readonly List<uint> winTasksTaken = new List<uint>();
        }

        readonly Dictionary<uint, ArenaState> _arena = new Dictionary<uint, ArenaState>();

        /// <summary>
        /// The role's arena state. As the day turns (DayTurned), each record's fights and wins of the day start over and
        /// its points at the day's start are its points, and the day's awards are due again.
        /// </summary>
        public ArenaState Arena(Role role)
        {
            ArenaState state = OfRole(_arena, role);
            if (DayTurned(ref state.day))
            {
                foreach (ArenaRecord r in state.records.Values)
                {
                    r.dayFights = r.dayWins = r.dayCwin = 0;
                    r.ptYest = r.pt;
                }
                state.gradeTaken = false;
                state.winTasksTaken.Clear();
            }
            return state;
        }

        /// <summary>The most fights that the role won in a row today, in any of its arenas.</summary>
        public uint DayCwin(Role role)
        {
            return Arena(role).records.Values.Select(r => r.dayCwin).DefaultIfEmpty().Max();
        }

        /// <summary>
        /// The day's win task of that count of wins (general.cxml arena_cwin_awd's ccnt), its wins made today in its
        /// arenas, once a day: the honour and week points (this week's) of its hexp row whose ptmin..ptmax holds the role's
        /// points in one of its arenas go to the role. False when refused.
        /// </summary>
        public bool ClaimWinTask(Role role, uint ccnt, out uint honour, out uint weekPoints)
        {
            honour = weekPoints = 0;
            ArenaState state = Arena(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement task = doc.RootElement.GetProperty("arena_cwin_awd").EnumerateArray().FirstOrDefault(t => Number(t, "ccnt", 0) == ccnt);
                JsonElement? row = task.ValueKind != JsonValueKind.Object ? null : task.GetProperty("hexp").EnumerateArray()
                    .Where(h => state.records.Values.Any(r => r.pt >= Number(h, "ptmin", 0) && r.pt <= Number(h, "ptmax", 0))).Select(h => (JsonElement?)h).FirstOrDefault();
                if (row == null || state.winTasksTaken.Contains(ccnt) || state.records.Values.Sum(r => r.dayWins) < ccnt)
                    return false;
                state.winTasksTaken.Add(ccnt);
                honour = Number(row.Value, "val", 0);
                weekPoints = AddHonour(role, honour, Number(row.Value, "w_hexpt", 0));
                return true;
            }
        }

        /// <summary>The role's record in the arena of level.cxml of that id (new at its init_pt); null for no such arena.</summary>
        public ArenaRecord ArenaOf(Role role, uint arenaid)
        {
            using (JsonDocument doc = ReadTable("level"))
            {
                if (!doc.RootElement.GetProperty("arena").TryGetProperty(arenaid.ToString(), out JsonElement row))
                    return null;
                if (!Arena(role).records.TryGetValue(arenaid, out ArenaRecord record))
                    Arena(role).records[arenaid] = record = new ArenaRecord { pt = (int)Number(row, "init_pt", 0), ptYest = (int)Number(row, "init_pt", 0) };
                return record;
            }
        }

        public static uint Week(uint time)
        {
            return time / (7 * 86400);
        }

        public uint WeekPoints(Role role, uint week)
        {
            return Arena(role).weekPoints.GetValueOrDefault(week);
        }

        /// <summary>The roles of the server with week points that week, the most first (the older first at equal points).</summary>
        public List<Role> WeekRanks(int sid, uint week)
        {
            return _roles.Where(r => r.sid == sid && WeekPoints(r, week) > 0).OrderByDescending(r => WeekPoints(r, week)).ThenBy(r => r.cid).ToList();
        }

        /// <summary>
        /// The division award of the role's points at the day's start (general.cxml arena_grade_awd of that id, whose
        /// ptmin..ptmax holds them in one of its arenas), once a day: its honour and week points (this week's) go to
        /// the role. False when refused.
        /// </summary>
        public bool ClaimGradeAward(Role role, uint id, out uint honour, out uint weekPoints)
        {
            honour = weekPoints = 0;
            ArenaState state = Arena(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                if (!doc.RootElement.GetProperty("arena_grade_awd").TryGetProperty(id.ToString(), out JsonElement row) || GradeAwardTaken(role)
                    || !state.records.Values.Any(r => r.ptYest >= Number(row, "ptmin", 0) && r.ptYest <= Number(row, "ptmax", 0)))
                    return false;
                state.gradeTaken = true;
                honour = Number(row, "hexp", 0);
                weekPoints = AddHonour(role, honour, Number(row, "w_hexpt", 0));
                return true;
            }
        }

        /// <summary>An arena award's honour and week points (this week's) to the role: its week points now.</summary>
        uint AddHonour(Role role, uint honour, uint weekPoints)
        {
            Arena(role).honour += honour;
            return Arena(role).weekPoints[Week(Now())] = WeekPoints(role, Week(Now())) + weekPoints;
        }

        public bool GradeAwardTaken(Role role)
        {
            return Arena(role).gradeTaken;
        }

        /// <summary>
        /// The week award row of the role's place that week (general.cxml w_hexp_rnk_awd, as the hall picks it: the
        /// first whose minidx..maxidx holds the place and whose need_w_hexpt the points meet, or minidx 0's, any place);
        /// its last award, or null when none is due.
        /// </summary>
        JsonElement? WeekAward(JsonDocument general, Role role, uint week)
        {
            int place = WeekRanks(role.sid, week).IndexOf(role) + 1;
            uint points = WeekPoints(role, week);
            foreach (JsonElement row in general.RootElement.GetProperty("w_hexp_rnk_awd").EnumerateArray())
                if (points > 0 && points >= Number(row, "need_w_hexpt", 0) && (Number(row, "minidx", 0) == 0 || (place >= Number(row, "minidx", 0) && place <= Number(row, "maxidx", 0))))
                    return row.GetProperty("awd")[row.GetProperty("awd").GetArrayLength() - 1].Clone();
            return null;
        }

        /// <summary>Whether the role's award of that week is due (not taken).</summary>
        public bool WeekAwardDue(Role role, uint week)
        {
            using (JsonDocument doc = ReadTable("general"))
                return Arena(role).weekTaken != week && WeekAward(doc, role, week) != null;
        }

        /// <summary>The role's award of that week into the bag, once; false when none is due.</summary>
        public bool ClaimWeekAward(Role role, uint week, List<BagItem> awards)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement? awd = WeekAward(doc, role, week);
                if (Arena(role).weekTaken == week || awd == null)
                    return false;
                Arena(role).weekTaken = week;
                Award(role, awd.Value.GetProperty("itm"), awards);
                return true;
            }
        }
    }
}
