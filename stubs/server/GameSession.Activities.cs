// Stands in for the game's server: the activities' requests (the Taiji board, c2s_ply_msg tp 48, and its pet outing's dice
// board, tp 43; the New Server rank activities, c2s_get_ract tp 2 and 3, their awards, tp 5, and its top-up race, tp 10; the city-war tab's clan
// territory, c2s_clanter tp 1, and its holder's name,
// c2s_query_clinfo; the city war's bosses, c2s_ply_msg tp 28 subtp 5, whose copy won takes the territory for the role's
// clan; the camp war's standing and awards, c2s_award tp 25-27; the world-level war's god, c2s_worship_res
// tp 1; the operator-run activities' windows, c2s_ply_msg tp 78; the PvP ladder,
// c2s_olarena_ladder tp 3-8, and its challenges, c2s_create_lvl with a rank; the seven-day goals,
// tp 79; the target activities of the new-server events, c2s_get_ract tp 6 and 7, and their kills, c2s_ply_msg tp 28
// subtp 6; the New Server screen's login gifts, c2s_get_ract tp 16, and its login days' gifts, c2s_award tp 6; the
// cross-server hall's arena: the
// record, c2s_arena tp 1, the win streak, c2s_award tp 21, the day's win task, tp 22, the week's points, tp 3, the week's award, tp 4, the division
// award, tp 28, the day's counts, c2s_ply_msg tp 33 subtp 6, its match, c2s_check_in_lvl with an arenaid, and the
// match's fight, fought out on the server's clock once both roles are in its copy; the camp war copy's board,
// c2s_get_lvl_pvpinfo_board), answered from the role's state and the shipped tables.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Cross;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnActivities(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_get_ract m when m.tp == 6 || m.tp == 7:
                    OnTargetActs(m);
                    break;
                case c2s_award m when m.tp == 6 && !m.vip:
                    OnLoginDay(m);
                    break;
                case c2s_get_ract m when m.tp == 2 || m.tp == 3:
                    OnRankAct(m);
                    break;
                case c2s_get_ract m when m.tp == 5:
                    OnRaceAward(m);
                    break;
                case c2s_award m when m.tp == 25:
                    OnCampWar(m.ltpid);
                    break;
                case c2s_award m when m.tp == 26 || m.tp == 27:
                    OnCampAward(m);
                    break;
                case c2s_worship_res m when m.tp == 1:
                    OnWarGod();
                    break;
                case c2s_clanter m when m.tp == 1:
                    OnTerritory(m.clteid);
                    break;
                case c2s_query_clinfo m:
                    OnHolderClan(m.clid);
                    break;
                case c2s_ply_msg m when m.tp == 28 && m.subtp == 5:
                    _warBossesAsked = m.self_level_iid;
                    SendWarBosses();
                    break;
                case c2s_ply_msg m when m.tp == 28 && m.subtp == 6:
                    _killsAsked = true;
                    SendKills();
                    break;
                case c2s_get_ract m when m.tp == 16:
                    OnGiftBoxes(m.ractid);
                    break;
                case c2s_get_ract m when m.tp == 10:
                    OnTopUpRace(m.ractid);
                    break;
                case c2s_olarena_ladder m when m.tp == 3 || m.tp == 4 || m.tp == 6 || m.tp == 7:
                    OnLadder((uint)m.tp);
                    break;
                case c2s_olarena_ladder m when m.tp == 5 || m.tp == 8:
                    OnLadderPaid((uint)m.tp, m.count);
                    break;
                case c2s_create_lvl m when m.rank >= 0:
                    OnChallenge((uint)m.rank);
                    break;
                case c2s_ply_msg m when m.tp == 48:
                    OnTaiji(m.subtp);
                    break;
                case c2s_ply_msg m when m.tp == 43:
                    OnDice(m);
                    break;
                case c2s_ply_msg m when m.tp == 79:
                    OnSevenGoals(m);
                    break;
                case c2s_get_lvl_pvpinfo_board _:
                    OnWarBoard();
                    break;
                case c2s_arena m when m.tp == 1:
                    OnArena(m.arenaid);
                    break;
                case c2s_award m when m.tp == 3:
                    OnWeekPoints(m);
                    break;
                case c2s_award m when m.tp == 4:
                    OnWeekAward(m.awd);
                    break;
                case c2s_award m when m.tp == 28:
                    OnGradeAward(m.id);
                    break;
                case c2s_check_in_lvl m when m.arenaid > -9999999:
                    OnArenaCheckIn(m);
                    break;
                case c2s_award m when m.tp == 21:
                    // The cross-server war's win streak: the role's wins in a row in its arenas, today's most in a row, and
                    // the day's win tasks taken (their ccnt).
                    World.ArenaState arena = _world.Arena(_role);
                    uint cwin = arena.records.Values.Select(r => r.cwin).DefaultIfEmpty().Max();
                    Send(new s2c_award_res { tp = m.tp, win = cwin, cwin = cwin, max_cwin = (int)_world.DayCwin(_role), gotawd = arena.winTasksTaken.ToList() });
                    break;
                case c2s_award m when m.tp == 22:
                    OnWinTask(m.awdid);
                    break;
                case c2s_ply_msg m when m.tp == 78 && m.subtp != 6:
                    // The operator-run activities' windows of the subtp (the charge-back's, 6, are the commerce's).
                    List<msg_app_act> windows = _world.AppActs(m.subtp);
                    Send(new s2c_ply_msg { tp = 78, subtp = m.subtp, app_act_data = windows, hf_act_data = windows, doubleexp = windows, dropitm = windows,
                        add_probability = windows, app_cloak_evo = windows, app_special = windows });
                    break;
                case c2s_ply_msg m when m.tp == 33 && m.subtp == 6:
                    SendArenaDay();
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// The target activities (s2c_get_ract_res, the rows of general.cxml awdact): tp 6 each one's targets from the
        /// role (claims left and taken; the monster, the kills still needed, the target made); tp 7 a made target's award
        /// into the bag, the target then taken.
        /// </summary>
        void OnTargetActs(c2s_get_ract m)
        {
            if (m.tp == 6)
            {
                SendTargetActs();
                return;
            }
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (!_world.ClaimTarget(_role, m.ractid, m.tid, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(BagChange(counts));
            Send(new s2c_get_ract_res { tp = 7, ractid = m.ractid, tid = m.tid, selfgot = true });
        }

        /// <summary>
        /// A login day's gift (c2s_award tp 6, the New Server screen's login days' gifts): the day taken (s2c_award_res tp
        /// 1's got_day_awd, which the client adds to its days taken, AwardData.GetHasAwdDays), then its items; refused for
        /// a day not today, a role below the day's level or a day taken.
        /// </summary>
        void OnLoginDay(c2s_award m)
        {
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (!_world.ClaimLoginDay(_role, m.day, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_award_res { tp = 1, got_day_awd = m.day });
            Send(BagChange(counts));
        }

        /// <summary>
        /// A rank activity of general.cxml rankact (s2c_get_ract_res): the server's roles ranked by their value of the
        /// row's kind (RaceValue of its tp); tp 2 the role's value and place (0: none) and the first
        /// maxrec places, tp 3 the places begin_idx..end_idx (15 at most). Each is good for a minute (expire_tm); the
        /// activity is over once the last day of its tmchk (cltm, from the server's opening) is past.
        /// </summary>
        void OnRankAct(c2s_get_ract m)
        {
            JsonElement row = _world.Act("rankact", m.ractid);
            if (row.ValueKind != JsonValueKind.Object)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            uint tp = Number(row, "tp");
            List<Role> ranked = RankedBy(r => RaceValue(r, tp));
            s2c_get_ract_res res = new s2c_get_ract_res { tp = (uint)m.tp, ractid = m.ractid, expire_tm = World.Now() + 60, total_cnt = (uint)ranked.Count,
                act_over = RaceOver(row) };
            if (m.tp == 2)
            {
                res.rnkv = RaceValue(_role, tp);
                res.self_idx = (uint)(ranked.IndexOf(_role) + 1);
                if (_world.RacesTaken(_role).Contains(m.ractid))
                    res.fget = 1;
                res.top = ranked.Take((int)Number(row, "maxrec")).Select(r => new top { cid = r.cid, rnkv = RaceValue(r, tp), name = r.name }).ToList();
            }
            else
            {
                res.begin_idx = m.begin_idx;
                res.pls = ranked.Skip((int)m.begin_idx).Take((int)System.Math.Min(m.end_idx + 1 - m.begin_idx, 15)).Select(r => new pls { cid = r.cid, rnkv = RaceValue(r, tp), name = r.name }).ToList();
                res.rnk_pls = new List<pls>();
            }
            Send(res);
        }

        /// <summary>
        /// A race's award (c2s_get_ract tp 5), once the race is over: the tier named by awdid, a finawds tier whose
        /// rnk_begin..rnk_end holds the role's place or, past them, an encourage_awd row whose rnkv the role's value
        /// reaches while no tier holds its place. Its items go into the bag, once per role and race, and tp 5 says so
        /// (fget 1); anything else is refused.
        /// </summary>
        void OnRaceAward(c2s_get_ract m)
        {
            JsonElement row = _world.Act("rankact", m.ractid);
            if (row.ValueKind != JsonValueKind.Object || !RaceOver(row))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            uint tp = Number(row, "tp");
            uint place = (uint)(RankedBy(r => RaceValue(r, tp)).IndexOf(_role) + 1);
            bool Holds(JsonElement t) => Number(t, "rnk_begin") > 0 && place >= Number(t, "rnk_begin") && place <= Number(t, "rnk_end");
            JsonElement finawds = row.GetProperty("finawds");
            int count = finawds.EnumerateObject().Count();
            int encourageIdx = (int)m.awdid - count - 1;
            JsonElement tier = default;
            if (finawds.TryGetProperty(m.awdid.ToString(), out JsonElement named) && Holds(named))
                tier = named;
            else if (encourageIdx >= 0 && !finawds.EnumerateObject().Any(t => Holds(t.Value)) && row.TryGetProperty("encourage_awd", out JsonElement encourage)
                && encourageIdx < encourage.GetArrayLength() && RaceValue(_role, tp) >= Number(encourage[encourageIdx], "rnkv"))
                tier = encourage[encourageIdx];
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (tier.ValueKind != JsonValueKind.Object || !_world.ClaimRaceTier(_role, m.ractid, tier, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(BagChange(counts));
            Send(new s2c_get_ract_res { tp = 5, ractid = m.ractid, fget = 1 });
        }

        /// <summary>The server's roles of a value above 0, highest first (then by name).</summary>
        List<Role> RankedBy(System.Func<Role, uint> value)
        {
            return _world.RolesOf(_role.sid).Where(r => value(r) > 0).OrderByDescending(value).ThenBy(r => r.name, System.StringComparer.Ordinal).ToList();
        }

        /// <summary>A race is over once the last day of its tmchk (cltm, from the server's opening) is past.</summary>
        bool RaceOver(JsonElement row)
        {
            return World.Day(World.Now()) > World.Day(_world.opened) + Number(row.GetProperty("tmchk"), "cltm");
        }

        /// <summary>
        /// The races' kinds (a rankact row's tp): the wing and the magic weapon (valued by grade, then level: grade x 100 +
        /// level), the nobility rank, the camp war's points of camp 1 and of camp 2 (each race for its camp's roles) and
        /// the pet's grade (its pet_breeder level). Day 2's single winner (15), the force war (16), ingots spent (21) and
        /// AddGrp (22) are kinds that the stand-in keeps nothing of.
        /// </summary>
        const uint RACE_WING = 10;
        const uint RACE_NOBILITY = 11;
        const uint RACE_MAGIC = 12;
        const uint RACE_CAMP1 = 13;
        const uint RACE_CAMP2 = 14;
        const uint RACE_PET = 20;

        /// <summary>
        /// A race's value for a role by its rankact row's tp (2 level, 3 combat power, as the rankings screen ranks them);
        /// 0 for a kind that the stand-in keeps nothing of, and a role of value 0 is not ranked.
        /// </summary>
        uint RaceValue(Role r, uint tp)
        {
            switch (tp)
            {
                case RANK_LEVEL:
                case RANK_POWER:
                    return RankValue(r, tp);
                case RACE_WING:
                    return r.feathers["wing"].line * 100 + r.feathers["wing"].lvl;
                case RACE_MAGIC:
                    return r.feathers["magic"].line * 100 + r.feathers["magic"].lvl;
                case RACE_NOBILITY:
                    return r.noblv;
                case RACE_CAMP1:
                case RACE_CAMP2:
                    return r.camp == tp - RACE_CAMP1 + 1 ? _world.CampPoints(r) : 0;
                case RACE_PET:
                    return CharacterOf(r).petLevel;
                default:
                    return 0;
            }
        }

        void SendTargetActs()
        {
            s2c_get_ract_res res = new s2c_get_ract_res { tp = 6, awdacts = new List<awdacts>(), target_acts = new List<awdacts>() };
            foreach (JsonElement act in _world.AwdActs())
            {
                uint id = act.GetProperty("id").GetUInt32();
                awdacts claims = new awdacts { id = id, tar = new List<tar>() };
                awdacts kills = new awdacts { id = id, tar = new List<tar>() };
                foreach (JsonProperty t in act.GetProperty("target").EnumerateObject())
                {
                    uint tid = t.Value.GetProperty("tid").GetUInt32();
                    bool taken = _world.Targets(_role).taken.Contains(id + "_" + tid);
                    claims.tar.Add(new tar { tid = tid, leftcnt = taken ? 0u : 1u, selfgot = taken });
                    uint left = _world.KillsLeft(_role, t.Value, out uint monid);
                    kills.tar.Add(new tar { tid = tid, monid = monid, cnt = left, can_get_awd = _world.TargetMade(_role, t.Value) });
                }
                res.awdacts.Add(claims);
                res.target_acts.Add(kills);
            }
            Send(res);
        }

        /// <summary>Whether the kill activities' counts were asked (c2s_ply_msg tp 28 subtp 6) and not yet answered, and
        /// the counts as last sent.</summary>
        bool _killsAsked;
        string _killsSent;

        /// <summary>
        /// The kill activities' counts (s2c_ply_msg tp 28 subtp 6): the monster of each target of general.cxml awdact that
        /// asks for kills, and the kills it still needs. Each answer asks again (with the targets, c2s_get_ract tp 6), so
        /// the question is answered once the counts differ from the last answer's (now, or at the next kill counted).
        /// </summary>
        void SendKills()
        {
            if (!_killsAsked)
                return;
            List<km> kills = new List<km>();
            foreach (JsonElement act in _world.AwdActs())
                foreach (JsonProperty t in act.GetProperty("target").EnumerateObject())
                {
                    uint left = _world.KillsLeft(_role, t.Value, out uint monid);
                    if (monid != 0)
                        kills.Add(new km { monid = monid, cnt = left });
                }
            string state = _role.cid + ":" + string.Join(",", kills.Select(k => k.monid + ":" + k.cnt));
            if (state == _killsSent)
                return;
            _killsSent = state;
            _killsAsked = false;
            Send(new s2c_ply_msg { tp = 28, subtp = 6, awdact_killmon = kills });
        }

        /// <summary>
        /// The login gifts of the New Server screen (s2c_get_ract_res tp 16, a row of general.cxml shoppingact): each box
        /// of the row with the role's count of it bought. A box is bought only by c2s_get_ract tp 17, which the stand-in
        /// does not answer (the row names no price, and the page's buy button only says the feature is coming), so every
        /// count is 0.
        /// </summary>
        void OnGiftBoxes(uint ractid)
        {
            JsonElement row = _world.Act("shoppingact", ractid);
            if (row.ValueKind != JsonValueKind.Object)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_get_ract_res { tp = 16, ractid = ractid,
                shoppingact = row.GetProperty("item").EnumerateObject().Select(i => new shoppingact { tpid = Number(i.Value, "tpid") }).ToList() });
        }

        /// <summary>
        /// A top-up race of general.cxml ybract (s2c_get_ract_res tp 10's ybract): the server's roles ranked by the ingots
        /// each has topped up (World.ToppedUp; a role of none is not ranked), the first maxrec places, the role's place (0:
        /// none) and total. It is good for a minute (expire_tm) and over once the last day of its tmchk is past.
        /// </summary>
        void OnTopUpRace(uint ractid)
        {
            JsonElement row = _world.Act("ybract", ractid);
            if (row.ValueKind != JsonValueKind.Object)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            List<Role> ranked = RankedBy(_world.ToppedUp);
            Send(new s2c_get_ract_res { tp = 10, ractid = ractid, ybract = new ybract { expire_tm = World.Now() + 60,
                act_over = RaceOver(row),
                _rnkary = ranked.Take((int)Number(row, "maxrec")).Select(r => new rnkary { ybs = _world.ToppedUp(r), name = r.name, cid = r.cid }).ToList(),
                self_idx = (uint)(ranked.IndexOf(_role) + 1), self_ybs = (int)_world.ToppedUp(_role) } });
        }

        /// <summary>
        /// A kill that a target activity counts answers the kill activities' counts asked. A kill in a camp war's copy
        /// gives the role its points, and its win ends the war (its standing ranked); the role that wins a world-level
        /// war's copy is that war's god.
        /// </summary>
        partial void OnActivityKill(uint mid)
        {
            if (_world.CountKill(_role, mid))
                SendKills();
            RoleLevel level = Missions.level;
            if (level == null || !level.entered)
                return;
            _world.AddCampPoints(_role, _world.LevelNumber(level.ltpid, "kp_pt"));
            if (level.won && _campWarWon != level.llid && _world.LevelNumber(level.ltpid, "kp_pt") > 0)
            {
                _campWarWon = level.llid;
                _world.EndCampWar(_role.sid);
            }
            if (level.won && _world.IsWorldLevelWar(level.ltpid))
                _world.warGods[_role.sid] = _role.cid;
            if (level.won && _warWon != level.llid && _world.WinTerritory(_role, level.ltpid))
                _warWon = level.llid;
            SendWarBosses();
        }

        /// <summary>The city war's copy (its llid) whose win took its territory for the role's clan.</summary>
        uint _warWon;
        /// <summary>The camp war's copy (its llid) whose win ended the war: once, though its monsters respawn and fall again.</summary>
        uint _campWarWon;
        /// <summary>The copy (llid) whose bosses the city war's guide waits for (c2s_ply_msg tp 28 subtp 5; 0: none), and their
        /// health as last sent.</summary>
        uint _warBossesAsked;
        string _warBossesSent;

        /// <summary>
        /// The bosses of the city war's copy that the guide asked for (s2c_ply_msg tp 28 subtp 5): each one's health left
        /// (hp_per, dead ones 0), the least tpid first. Each answer asks again, so the guide is answered once their health
        /// differs from the last answer's (now, or at the next kill).
        /// </summary>
        void SendWarBosses()
        {
            RoleLevel level = Missions.level;
            if (level == null || !level.entered || level.llid != _warBossesAsked)
                return;
            List<monC> bosses = _world.Monsters(_role.map).OrderBy(m => m.mid)
                .Select(m => new monC { mon_id = m.mid, mon_iid = m.iid, hp_per = (m.hp * 100 + m.conf.hp - 1) / m.conf.hp }).ToList();
            string state = level.llid + ":" + string.Join(",", bosses.Select(b => b.hp_per));
            if (state == _warBossesSent)
                return;
            _warBossesSent = state;
            _warBossesAsked = 0;
            Send(new s2c_ply_msg { tp = 28, subtp = 5, level_iid = level.llid, mons = bosses });
        }

        /// <summary>
        /// The camp war's standing (s2c_award_res tp 25, a level.cxml row with kp_pt): the server's roles with points, the
        /// most first (their camp, points and place), each camp's points (the sum of its roles'), the role's own place (0:
        /// none), when the last war ended and when the role took its awards (those of a war ended since are due), and the
        /// wars in a row that the last war's camp won.
        /// </summary>
        void OnCampWar(uint ltpid)
        {
            if (_world.LevelNumber(ltpid, "kp_pt") == 0)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            List<Role> ranks = _world.CampWarRanks(_role.sid);
            s2c_award_res res = new s2c_award_res { tp = 25, selfidx = ranks.IndexOf(_role) + 1, pvp_pt_rnk_tm = (int)_world.campWarEnded.GetValueOrDefault(_role.sid),
                pvp_pt_awdtm = (int)_world.campAwardTaken.GetValueOrDefault(_role.cid), pvp_pt_campawdtm = (int)_world.campSideAwardTaken.GetValueOrDefault(_role.cid) };
            res.pt_plys_ary = ranks.Select((r, i) => new msg_pt_plys_ary { cid = r.cid, pt = _world.CampPoints(r), camp = r.camp, nm = r.name, idx = i + 1 }).ToList();
            res.side_pt = new List<uint> { 1, 2 }.ConvertAll(camp => new msg_level_sidept { sideid = camp, pt = _world.CampSidePoints(_role.sid, camp) });
            res.side_wincnt = _world.CampWinsInARow(_role.sid);
            Send(res);
        }

        /// <summary>
        /// The camp war's awards of the last war (c2s_award with the war's level: tp 26 the role's place's, tp 27 its
        /// camp's) into the bag; the claim goes back as s2c_award_res (the hall reads the standing asked after it).
        /// </summary>
        void OnCampAward(c2s_award m)
        {
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (!_world.ClaimCampAward(_role, m.ltpid, m.tp == 27, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(BagChange(counts));
            Send(new s2c_award_res { tp = m.tp, pvp_pt_awdtm = (int)_world.campAwardTaken.GetValueOrDefault(_role.cid), pvp_pt_campawdtm = (int)_world.campSideAwardTaken.GetValueOrDefault(_role.cid) });
        }

        /// <summary>
        /// The world-level war's god (s2c_worship_res tp 1): the role of the server that last won the war's copy (its class,
        /// sex, worn items and name), none before; nobody worships here, so no counts.
        /// </summary>
        void OnWarGod()
        {
            s2c_worship_res res = new s2c_worship_res { tp = 1, wscnt = new List<msg_worship_wscnt>() };
            Role god = _world.warGods.TryGetValue(_role.sid, out uint cid) ? _world.RoleOf(cid) : null;
            if (god != null)
                res.god = new msg_worship_god { cid = god.cid, carr = god.carr, sex = god.sex, nm = god.name, eqp = god.equip.ConvertAll(e => new msg_eqp { id = e.id, tpid = e.tpid, flvl = e.flvl }) };
            Send(res);
        }

        /// <summary>
        /// The seven-day goals (s2c_ply_msg tp 79, the days of seven_target.cxml, the last its clregtm): 1 the days, their login
        /// award, top-up grades, goals with their awards and gift packs, and the overall goals (seven_goal.cxml); 2 their
        /// state from the role (a day reached: its login award to take, a goal: the role's progress, 1 reached or 2 taken;
        /// a top-up grade: the role's top-up against it; a pack: the role's count bought; an overall goal's stage: the
        /// role's goals reached at its count 1, taken 2); 4 a day's login award, 5 a goal's award, 7 a top-up grade's award,
        /// 9 a stage's award into the bag; 6 a pack bought: its price paid, its items into the bag, the count bought.
        /// </summary>
        void OnSevenGoals(c2s_ply_msg m)
        {
            s2c_ply_msg res = new s2c_ply_msg();
            res.tp = 79;
            res.subtp = m.subtp;
            res.clregtm = _world.SevenLastDay();
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            long cost = 0;
            bool bnd = false;
            if (m.subtp == 1)
            {
                res.loginawd = _world.SevenDays().ConvertAll(d => SevenDay(d, res.clregtm));
                res.goal = SevenOverall(_world.SevenOverall("goal"));
                res.ugoal = SevenOverall(_world.SevenOverall("ugoal"));
            }
            else if (m.subtp == 2)
            {
                World.SevenGoals taken = _world.Seven(_role);
                uint today = World.SevenToday(_role);
                res.seven_loginawd = new msg_seven_loginawd();
                res.seven_loginawd.clregtm = res.clregtm;
                res.seven_loginawd.day = new List<msg_seven_day_res>();
                res.seven_loginawd.target = new List<msg_seven_target>();
                foreach (msg_loginawd day in _world.SevenDays().ConvertAll(d => SevenDay(d, res.clregtm)))
                {
                    msg_seven_day_res d = new msg_seven_day_res();
                    d.opregtm = d.clregtm = day.day.tm.opregtm;
                    d.flag = taken.days.Contains(d.opregtm) ? 2u : d.opregtm <= today ? 1u : 0u;
                    res.seven_loginawd.day.Add(d);
                    foreach (msg_loginawd_target group in day.target)
                    {
                        msg_seven_target t = new msg_seven_target();
                        t.tm = group.tm;
                        t.id = group.id;
                        t.res = group.tar.ConvertAll(tar =>
                        {
                            msg_seven_target_res r = new msg_seven_target_res();
                            r.tp = tar.tp;
                            r.par = tar.par;
                            r.equal = tar.equal;
                            r.con = World.SevenProgress(_role, tar.tp, tar.par);
                            string id = tar.tp + "_" + tar.equal + "_" + (tar.par.Length == 0 ? "0" : tar.par.Split('_')[0]);
                            r.flag = taken.goals.Contains(id) ? 2u : r.con >= r.equal ? 1u : 0u;
                            return r;
                        });
                        res.seven_loginawd.target.Add(t);
                    }
                }
                res.seven_loginawd.market = _world.SevenDays().ConvertAll(d => SevenPacks(d, taken));
                res.seven_loginawd.recharge = _world.SevenDays().ConvertAll(d => SevenGrades(d, _world.ToppedUp(_role), taken));
                uint reached = _world.SevenReached(_role);
                res.seven_loginawd_goal = new msg_seven_loginawd_goal();
                res.seven_loginawd_goal.goal = SevenOverall(_world.SevenOverall("goal")).awds.ConvertAll(a => SevenStage(a, reached, taken));
                res.seven_loginawd_goal.ugoal = SevenOverall(_world.SevenOverall("ugoal")).awds.ConvertAll(a => SevenStage(a, reached, taken));
            }
            else if (m.subtp == 4 && _world.ClaimSevenLogin(_role, m.opregtm, awards))
            {
                res.lstp = m.lstp;
                res.opregtm = m.opregtm;
                res.flag = 2;
            }
            else if (m.subtp == 5 && (res.ltarid = _world.ClaimSevenGoal(_role, m.target_tp, m.par, m.equal, awards)) != null)
            {
                res.flag = 2;
            }
            else if (m.subtp == 9 && _world.ClaimSevenStage(_role, m.equal, awards))
            {
                res.equal = m.equal;
                res.flag = 2;
            }
            else if (m.subtp == 7 && _world.ClaimSevenRecharge(_role, m.opregtm, m.idx, awards))
            {
                res.idx = m.idx;
                res.opregtm = m.opregtm;
                res.flag = 2;
            }
            else if (m.subtp == 6 && (cost = _world.BuySevenPack(_role, m.opregtm, m.gear_idx, m.cnt, awards, out bnd)) >= 0)
            {
                res.gear_idx = m.gear_idx;
                res.opregtm = m.opregtm;
                res.buycnt = _world.Seven(_role).packs[(m.opregtm, m.gear_idx)];
            }
            else
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (awards.Count > 0)
            {
                s2c_item_change change = BagChange(counts);
                change.yb = bnd ? 0 : -(int)cost;
                change.bndyb = bnd ? -(int)cost : 0;
                Send(change);
            }
            Send(res);
        }

        /// <summary>A day's row of seven_target as the reply lays it out (its goals open from that day to the last).</summary>
        static msg_loginawd SevenDay(JsonElement row, uint lastDay)
        {
            uint day = row.GetProperty("day").GetUInt32();
            msg_loginawd l = new msg_loginawd();
            l.id = day + 1;
            l.day = new msg_loginawd_day();
            l.day.id = day + 1;
            l.day.tm = new msg_server_tm { opregtm = day, clregtm = day };
            l.day.awditem = new List<msg_seven_Items> { SevenAward(row.GetProperty("login"), 1) };
            l.recharge = new msg_loginawd_recharge { tm = l.day.tm, id = l.id };
            l.recharge.grade = row.GetProperty("recharge").EnumerateArray().Select(g => new msg_loginawd_recharge_grade
            {
                yb = g.GetProperty("yb").GetUInt32(),
                idx = g.GetProperty("idx").GetUInt32(),
                items = new List<msg_seven_Items> { SevenAward(g.GetProperty("awd"), 1) }
            }).ToList();
            l.market = new msg_loginawd_market { tm = l.day.tm, id = l.id };
            l.market.gear = row.GetProperty("market").EnumerateArray().Select(p => new msg_loginawd_market_gear
            {
                gear_idx = p.GetProperty("idx").GetUInt32(),
                price = p.GetProperty("price").GetUInt32(),
                real_price = p.GetProperty("real_price").GetUInt32(),
                canbuycnt = p.GetProperty("canbuycnt").GetUInt32(),
                bndyb = p.GetProperty("bndyb").GetUInt32(),
                // Each item a group of its own (the client shows a group's first item that the role may have).
                items = SevenAward(p.GetProperty("items"), 1).item.Select((item, i) => new msg_loginawd_market_items { idx = (uint)i + 1, item = new List<msg_ugoal_item> { item } }).ToList()
            }).ToList();
            l.target = row.GetProperty("target").EnumerateArray().Select(g => new msg_loginawd_target
            {
                id = g.GetProperty("id").GetUInt32(),
                tm = new msg_server_tm { opregtm = day, clregtm = lastDay },
                tar = g.GetProperty("tar").EnumerateArray().Select(t => new msg_loginawd_target_tar
                {
                    tp = t.GetProperty("tp").GetUInt32(),
                    par = t.GetProperty("par").GetString(),
                    par1 = t.GetProperty("par1").GetString(),
                    fun = string.Empty,
                    equal = t.GetProperty("equal").GetUInt32(),
                    awd = new List<msg_seven_Items> { SevenAward(t.GetProperty("awd"), 1) }
                }).ToList()
            }).ToList();
            return l;
        }

        /// <summary>A day's gift packs for the role (its day alone): each one's price and the role's count bought.</summary>
        static msg_seven_market SevenPacks(JsonElement row, World.SevenGoals taken)
        {
            uint day = row.GetProperty("day").GetUInt32();
            return new msg_seven_market
            {
                opregtm = day,
                clregtm = day,
                gear = row.GetProperty("market").EnumerateArray().Select(p => new msg_seven_market_items
                {
                    price = p.GetProperty("real_price").GetUInt32(),
                    gear_idx = p.GetProperty("idx").GetUInt32(),
                    buycnt = taken.packs.TryGetValue((day, p.GetProperty("idx").GetUInt32()), out uint bought) ? bought : 0
                }).ToList()
            };
        }

        /// <summary>A day's top-up grades for the role: each one's state (2 taken, 1 reached), the role's top-up and the grade's.</summary>
        static msg_seven_recharge SevenGrades(JsonElement row, uint toppedUp, World.SevenGoals taken)
        {
            uint day = row.GetProperty("day").GetUInt32();
            msg_seven_recharge r = new msg_seven_recharge { opregtm = day, clregtm = day, grade = new List<msg_seven_recharge_grade>() };
            foreach (JsonElement g in row.GetProperty("recharge").EnumerateArray())
            {
                uint idx = g.GetProperty("idx").GetUInt32(), yb = g.GetProperty("yb").GetUInt32();
                r.grade.Add(new msg_seven_recharge_grade { idx = idx, yb = toppedUp, conyb = yb, flag = taken.grades.Contains((day, idx)) ? 2u : toppedUp >= yb ? 1u : 0u });
            }
            return r;
        }

        /// <summary>An overall goal of seven_goal.cxml as the reply lays it out: each stage's count, its award (one group), its day.</summary>
        static msg_ugoal SevenOverall(JsonElement row)
        {
            msg_ugoal goal = new msg_ugoal();
            goal.id = row.GetProperty("id").GetUInt32();
            goal.awds = row.GetProperty("stages").EnumerateArray().Select(s => new msg_ugoal_awd
            {
                equal = s.GetProperty("equal").GetUInt32(),
                day = s.GetProperty("day").GetUInt32(),
                items = new List<msg_ugoal_awd_items> { new msg_ugoal_awd_items { idx = 1, item = SevenAward(s.GetProperty("awd"), 1).item } }
            }).ToList();
            return goal;
        }

        /// <summary>A stage's state for the role: 2 taken, 1 its count of goals reached, else 0.</summary>
        static msg_seven_goal_res SevenStage(msg_ugoal_awd stage, uint reached, World.SevenGoals taken)
        {
            msg_seven_goal_res r = new msg_seven_goal_res();
            r.equal = stage.equal;
            r.day = stage.day;
            r.flag = taken.stages.Contains(stage.equal) ? 2u : reached >= stage.equal ? 1u : 0u;
            return r;
        }

        static msg_seven_Items SevenAward(JsonElement items, uint idx)
        {
            msg_seven_Items award = new msg_seven_Items();
            award.idx = idx;
            award.item = items.EnumerateArray().Select(i => new msg_ugoal_item { tpid = i.GetProperty("id").GetUInt32(), cnt = i.GetProperty("cnt").GetUInt32() }).ToList();
            return award;
        }

        /// <summary>
        /// The state of a holder's office award as the hall's city-war tab reads it (0: due): the stand-in gives none, as
        /// no line of the game names the c2s_clanter tp that claims it.
        /// </summary>
        const uint OFFICE_AWARD_NOT_DUE = 1;

        /// <summary>
        /// A clan territory of level.cxml (s2c_clanter_res, c2s_clanter tp 1): its holder's wars won in a row, the camp
        /// that defends it (the holder's) and the holder's leader, then its members (their office award's state, rank,
        /// clan and name); none while it is vacant.
        /// </summary>
        void OnTerritory(uint clteid)
        {
            if (!_world.IsTerritory(clteid))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_clanter_res res = new s2c_clanter_res { show_ply_list = new List<msg_clanter_show_ply>() };
            Clan clan = _world.territories.TryGetValue(clteid, out var holder) ? _world.ClanOf(_role, holder.clan) : null;
            if (clan != null)
            {
                res.cltwar_wincnt = holder.wins;
                res.defside = clan.camp;
                foreach (uint cid in clan.members.OrderBy(cid => cid != clan.leader).Take(6))
                    res.show_ply_list.Add(new msg_clanter_show_ply { cid = cid, state = OFFICE_AWARD_NOT_DUE, clanc = cid == clan.leader ? CLAN_LEADER : CLAN_MEMBER, clanid = clan.id, name = _world.RoleOf(cid).name });
            }
            Send(res);
        }

        /// <summary>
        /// A clan of the role's server (s2c_query_clinfo_res, c2s_query_clinfo; res 1): its level, leader, members and
        /// camp, its leader's name and its own (as the hall's city-war tab names a territory's holder); -1 for none.
        /// </summary>
        void OnHolderClan(uint clid)
        {
            Clan clan = _world.ClanOf(_role, clid);
            if (clid == 0 || clan == null)
            {
                Send(new s2c_query_clinfo_res { id = clid, res = -1 });
                return;
            }
            Send(new s2c_query_clinfo_res { id = clid, res = 1, lvl = clan.lvl, pcid = clan.leader, plycnt = (uint)clan.members.Count, camp = clan.camp,
                name = _world.RoleOf(clan.leader).name, clname = clan.name });
        }

        /// <summary>
        /// The PvP ladder (s2c_olarena_ladder): tp 4 the role's rank on its server's ladder, its challenges left today and
        /// whether the rank's award is taken; tp 6 that award into the bag, once; tp 7 its challengers (their rank and cid); tp 3 its fights.
        /// </summary>
        void OnLadder(uint tp)
        {
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (tp == 6 && !_world.ClaimLadderAward(_role, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (awards.Count > 0)
                Send(BagChange(counts));
            s2c_olarena_ladder res = new s2c_olarena_ladder { tp = tp, self = new msg_olarena_rank { rank = _world.LadderRank(_role) }, awdfetched = new Variant(_world.LadderAwardTaken(_role)), cawdcnt = (int)_world.ChallengesLeft(_role),
                buycnt = (int)_world.ChallengesBought(_role), cd = _world.LadderCd(_role), cd_lock = new Variant(_world.LadderLocked(_role)) };
            if (tp == 7)
                res.challenge = _world.Challengers(_role).ConvertAll(r => new msg_olarena_challenge { rank = _world.LadderRank(r), id = r.cid, ismon = new Variant(false) });
            if (tp == 3)
                res.logs = _world.LadderFights(_role).ConvertAll(f => new msg_olarena_logs { rank_old = (int)f.rankOld, rank_new = (int)f.rankNew, is_win = f.win, enemy = f.enemy, tm = f.tm, is_attack = f.attack, enemy_ismon = new Variant(false), enemy_name = _world.RoleOf(f.enemy).name });
            Send(res);
        }

        /// <summary>
        /// The ladder's ingot costs: tp 5 clears the challenge cooldown (the role's state comes back as tp 4), tp 8 buys
        /// count challenges for today (the challenges left and bought come back as tp 8); the ingots paid as a bag change.
        /// </summary>
        void OnLadderPaid(uint tp, uint count)
        {
            long cost = tp == 5 ? _world.ClearLadderCd(_role) : _world.BuyChallenges(_role, count);
            if (cost < 0)
            {
                Error((int)cost);
                return;
            }
            Send(new s2c_item_change { yb = -(int)cost });
            OnLadder(tp == 5 ? 4 : tp);
        }

        /// <summary>
        /// A challenge on the ladder (the ladder's copy asked with the rank of the role challenged, c2s_create_lvl): the
        /// fight is fought out here at once (World.Challenge), and the role's rank and fights go out (tp 4 and 3).
        /// </summary>
        void OnChallenge(uint rank)
        {
            if (_world.Challenge(_role, rank, out bool win) == null)
            {
                Send(new s2c_lvl_err_msg { res = World.ERR_REFUSED });
                return;
            }
            OnLadder(4);
            OnLadder(3);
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
                Dictionary<uint, uint> counts = World.Counts(_role);
                res.chessawd = new List<uint>();
                res.step = _world.RollTaiji(_role, res.chessawd, awards);
                if (res.step == 0)
                {
                    Error(World.ERR_REFUSED);
                    return;
                }
                if (awards.Count > 0)
                    Send(BagChange(counts));
            }
            Send(res);
        }

        /// <summary>
        /// The dice board of the pet outing (c2s_ply_msg tp 43, answered with s2c_ply_msg tp 43 by subtp): 1 the role's
        /// board; 2 rolls bought (isbnd: with bound ingots), paid as a bag change, then the bound-ingot buys (5) and the
        /// rolls left (6); 3 the cooldown cleared for ingots, then the next roll's time (4); 4 a roll: the square to move
        /// to and the die (3), the rolls left (6) and the next roll's time (4); 5 the walk done: the square's award into
        /// the bag, the gate and square (2). A refusal is an error.
        /// </summary>
        void OnDice(c2s_ply_msg m)
        {
            World.DiceBoard board = _world.Dice(_role);
            Dictionary<uint, uint> counts = World.Counts(_role);
            List<BagItem> awards = new List<BagItem>();
            long cost = 0;
            int num = 0;
            bool done = m.subtp == 1 || (m.subtp == 2 && (cost = _world.BuyRolls(_role, m.cnt, m.isbnd)) > 0)
                || (m.subtp == 3 && (cost = _world.ClearDiceCd(_role)) > 0) || (m.subtp == 4 && (num = (int)_world.RollDice(_role)) > 0)
                || (m.subtp == 5 && _world.DiceWalked(_role, awards));
            if (!done)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (cost > 0)
            {
                bool bnd = m.subtp == 2 && m.isbnd;
                Send(new s2c_item_change { yb = bnd ? 0 : -(int)cost, bndyb = bnd ? -(int)cost : 0 });
            }
            if (awards.Count > 0)
                Send(BagChange(counts));
            // The answers of each request, in their order; the next roll's time is now when no cooldown runs (the client
            // counts the time left as unsigned).
            uint[] answers = m.subtp == 1 ? new uint[] { 1 } : m.subtp == 2 ? new uint[] { 5, 6 } : m.subtp == 3 ? new uint[] { 4 } : m.subtp == 4 ? new uint[] { 3, 6, 4 } : new uint[] { 2 };
            foreach (uint subtp in answers)
                Send(new s2c_ply_msg { tp = 43, subtp = subtp, cur_gate = board.gate, cur_step = board.step, mov_to_step = board.movTo, num = num,
                    next_throw_tm = System.Math.Max(board.nextThrow, World.Now()), bndyb_buy_cnt = board.bndBought, richman_leftcnt = board.left });
        }

        /// <summary>
        /// The role's record in an arena of level.cxml (s2c_arena): its fights, wins, losses, points now and at the day's
        /// start, and whether today's division award is taken (1).
        /// </summary>
        void OnArena(uint arenaid)
        {
            World.ArenaRecord record = _world.ArenaOf(_role, arenaid);
            if (record == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_arena { fcnt = record.fcnt, win = record.win, lose = record.lose, pt = record.pt, pt_y = record.ptYest, arena_yest_awd = _world.GradeAwardTaken(_role) ? 1 : 0 });
        }

        /// <summary>
        /// The week's arena points (s2c_award_res tp 3; lw 1 last week's): the role's points and place among the server's
        /// roles with points (-1: none), and the places begin_idx..end_idx of that ranking.
        /// </summary>
        void OnWeekPoints(c2s_award m)
        {
            uint week = World.Week(World.Now()) - m.lw;
            List<Role> ranks = _world.WeekRanks(_role.sid, week);
            s2c_award_res res = new s2c_award_res { tp = 3, cw_hexpt = (int)_world.WeekPoints(_role, week), self_idx = ranks.Contains(_role) ? ranks.IndexOf(_role) + 1 : -1, begin_idx = m.begin_idx };
            if (m.end_idx > 0)
                res.w_hexp_rnks = ranks.Skip((int)m.begin_idx - 1).Take((int)(m.end_idx - m.begin_idx + 1)).Select(r => new msg_w_hexp_rnks { cid = r.cid, hexpt = _world.WeekPoints(r, week), camp = r.camp, carr = r.carr, nm = r.name }).ToList();
            Send(res);
        }

        /// <summary>
        /// Last week's award (s2c_award_res tp 4, awded 1 while it is due): with fetch, taken into the bag first.
        /// </summary>
        void OnWeekAward(bool fetch)
        {
            uint week = World.Week(World.Now()) - 1;
            List<BagItem> awards = new List<BagItem>();
            Dictionary<uint, uint> counts = World.Counts(_role);
            if (fetch && !_world.ClaimWeekAward(_role, week, awards))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (awards.Count > 0)
                Send(BagChange(counts));
            Send(new s2c_award_res { tp = 4, awded = _world.WeekAwardDue(_role, week) ? 1u : 0u });
        }

        /// <summary>
        /// Today's division award (general.cxml arena_grade_awd of that id): its honour and week points go to the role
        /// (s2c_self_attchange), and the award is taken (s2c_award_res tp 28, arena_yest_awd 1).
        /// </summary>
        void OnGradeAward(uint id)
        {
            if (!_world.ClaimGradeAward(_role, id, out uint honour, out uint weekPoints))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_self_attchange { hexpadd = (int)honour, cw_hexpt = (int)weekPoints });
            Send(new s2c_award_res { tp = 28, arena_yest_awd = 1 });
        }

        /// <summary>
        /// The day's win task of that count of wins (World.ClaimWinTask): its honour and week points go to the role
        /// (s2c_self_attchange), and the award is taken (s2c_award_res tp 22; the hall then asks the win streak anew).
        /// </summary>
        void OnWinTask(uint ccnt)
        {
            if (!_world.ClaimWinTask(_role, ccnt, out uint honour, out uint weekPoints))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_self_attchange { hexpadd = (int)honour, cw_hexpt = (int)weekPoints });
            Send(new s2c_award_res { tp = 22 });
        }

        /// <summary>
        /// An arena's check-in (c2s_check_in_lvl with its arenaid). With cancel, the role leaves the arena's queue. Else,
        /// its fight level's level check and entries passed (-410 otherwise), the role is in the queue (s2c_check_in_lvl_res
        /// llid 0), and a role waiting there that the arena's match row takes (World.ArenaMatch) is its match: a copy of
        /// the fight level is made for both, and each is sent its llid with the other's record (m_ply); with none, the role
        /// waits there.
        /// </summary>
        void OnArenaCheckIn(c2s_check_in_lvl m)
        {
            uint arenaid = (uint)m.arenaid;
            if (_world.ArenaOf(_role, arenaid) == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (m.cancel)
            {
                _world.ArenaQueue(arenaid).RemoveAll(w => w.cid == _role.cid);
                return;
            }
            RoleLevel level = NewLevel(_world.ArenaLevel(arenaid), 1);
            if (level == null)
                return;
            Send(new s2c_check_in_lvl_res());
            uint match = _world.ArenaMatch(arenaid, _role, cid => _server.Others(this, o => o.Role.cid == cid).Count > 0);
            GameSession other = _server.Others(this, o => o.Role.cid == match).FirstOrDefault();
            if (other == null)
                return;
            Missions.level = level;
            other.Missions.level = new RoleLevel { llid = level.llid, ltpid = level.ltpid, diff = level.diff, tm = level.tm, row = level.row, share = level.share };
            Send(new s2c_check_in_lvl_res { llid = (int)level.llid, m_ply = ArenaPly(other.Role, arenaid) });
            other.Send(new s2c_check_in_lvl_res { llid = (int)level.llid, m_ply = ArenaPly(_role, arenaid) });
            ArenaClock(arenaid, other, level);
        }

        /// <summary>
        /// A match's copy on the server's clock (each second, for the copy's time): once both roles are in it, they fight
        /// it out (World.ArenaFight, the one that waited first), and each is sent its win or loss (s2c_lvl_fin; the copy
        /// closes in a minute) and its day's fights. The clock stops then, or once either role has left the copy.
        /// </summary>
        void ArenaClock(uint arenaid, GameSession first, RoleLevel level)
        {
            uint end = World.Now() + level.tm * 60 + 60;
            System.Threading.Timer clock = null;
            clock = new System.Threading.Timer(_ =>
            {
                lock (_world)
                {
                    RoleLevel mine = Missions.level, theirs = first.Missions.level;
                    if (mine?.llid != level.llid || theirs?.llid != level.llid || World.Now() > end)
                        clock.Dispose();
                    else if (mine.entered && theirs.entered && !mine.won && !theirs.won)
                    {
                        clock.Dispose();
                        Role winner = _world.ArenaFight(arenaid, first.Role, _role);
                        (winner == _role ? mine : theirs).won = true;
                        Send(new s2c_lvl_fin { real_win = mine.won, close_tm = World.Now() + 60 });
                        first.Send(new s2c_lvl_fin { real_win = theirs.won, close_tm = World.Now() + 60 });
                        SendArenaDay();
                        first.SendArenaDay();
                    }
                }
            });
            clock.Change(1000, 1000);
        }

        /// <summary>The role's arena fights of the day (s2c_ply_msg tp 33 subtp 6): won, made, the most won in a row.</summary>
        void SendArenaDay()
        {
            World.ArenaState state = _world.Arena(_role);
            Send(new s2c_ply_msg { tp = 33, subtp = 6, daily_arena_win_cnt = (int)state.records.Values.Sum(r => r.dayWins),
                daily_enter_arena_cnt = (int)state.records.Values.Sum(r => r.dayFights), daily_arena_max_cwin = (int)_world.DayCwin(_role) });
        }

        /// <summary>A role as its opponent sees it in a match: its name and level, its record in the arena.</summary>
        m_ply ArenaPly(Role role, uint arenaid)
        {
            World.ArenaRecord r = _world.ArenaOf(role, arenaid);
            return new m_ply { cid = role.cid, name = role.name, level = role.level, carr = role.carr, carrlvl = role.carrlvl, pt = r.pt, win = (int)r.win,
                lose = (int)r.lose, fcnt = (int)r.fcnt, cwin = r.cwin, crttm = role.crtm };
        }

        /// <summary>
        /// The board of the camp war's copy that the role is in (s2c_lvl_pvpinfo_board_res): the role and the server's
        /// roles with camp-war points, each with its camp (side) and points; empty outside a camp war's copy.
        /// </summary>
        void OnWarBoard()
        {
            RoleLevel level = Missions.level;
            bool inWar = level != null && level.entered && _world.LevelNumber(level.ltpid, "kp_pt") > 0;
            List<Role> board = inWar ? _world.CampWarRanks(_role.sid).Union(new[] { _role }).ToList() : new List<Role>();
            Send(new s2c_lvl_pvpinfo_board_res { infos = board.ConvertAll(r => new msg_pvipinfo_board { cid = r.cid, sideid = r.camp, pt = _world.CampPoints(r) }) });
        }
    }
}
