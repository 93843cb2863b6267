// Stands in for the game's server: what teams and trades keep in the world (GameSession.Teams.cs): each team, its
// leader, members and the roles it invited; each trade between two roles, what each side put in, whether it locked
// and confirmed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    /// <summary>
    /// A team: its id (12 bits, as the messages carry it), its leader and members (the leader among them), the roles
    /// invited and not yet answered, those that asked to join and the leader has not answered, its settings and the
    /// copy it goes for (0: none) as published.
    /// </summary>
    public class Team
    {
        public uint id;
        public uint leader;
        public List<uint> members = new List<uint>();
        public List<uint> invited = new List<uint>();
        public List<uint> asked = new List<uint>();
        public bool dirJoin;
        public bool membInv;
        public uint ltpid;
        public uint ldiff;
        /// <summary>The leader's ask to go into its copy while the members answer: the members ready (the leader first).</summary>
        public List<uint> ready;
        /// <summary>The copy that all said yes to going into, until the leader makes it.</summary>
        public uint entering;
    }

    /// <summary>
    /// One side of a trade: the role, the bag items (ids) and gold it puts in, its lock and its confirmation.
    /// </summary>
    public class TradeSide
    {
        public uint cid;
        public List<uint> items = new List<uint>();
        public uint gold;
        public bool locked;
        public bool done;
        /// <summary>Its bag's counts (World.Counts) before the trade is done: what it gave and got.</summary>
        public Dictionary<uint, uint> counts;
    }

    public class Trade
    {
        public TradeSide[] sides;

        public TradeSide Of(uint cid)
        {
            return sides[0].cid == cid ? sides[0] : sides[1];
        }

        public TradeSide Other(uint cid)
        {
            return sides[0].cid == cid ? sides[1] : sides[0];
        }
    }

    public partial class World
    {
        /// <summary>The most roles that a team holds (the team screen counts them out of 5).</summary>
        public const int TEAM_SIZE = 5;

        // Each role's team, by cid.
        readonly Dictionary<uint, Team> _teams = new Dictionary<uint, Team>();
        uint _lastTeam;
        // The trades asked (the asker's cid: the cids it asked) and those under way (by each side's cid).
        readonly Dictionary<uint, List<uint>> _tradeAsks = new Dictionary<uint, List<uint>>();
        readonly Dictionary<uint, Trade> _trades = new Dictionary<uint, Trade>();

        public Team TeamOf(uint cid)
        {
            Team team;
            return _teams.TryGetValue(cid, out team) ? team : null;
        }

        /// <summary>
        /// A new team led by the role; null when it is in one.
        /// </summary>
        public Team CreateTeam(Role leader)
        {
            if (TeamOf(leader.cid) != null)
                return null;
            _lastTeam = _lastTeam % 4095 + 1;
            Team team = new Team { id = _lastTeam, leader = leader.cid };
            team.members.Add(leader.cid);
            _teams[leader.cid] = team;
            return team;
        }

        /// <summary>
        /// The role joins a team that invited it; refused for a role in a team, one not invited, or a full team.
        /// </summary>
        public int JoinTeam(Team team, Role role)
        {
            if (TeamOf(role.cid) != null || !team.invited.Remove(role.cid) || team.members.Count >= TEAM_SIZE)
                return ERR_REFUSED;
            team.members.Add(role.cid);
            _teams[role.cid] = team;
            return OK;
        }

        /// <summary>
        /// The role leaves its team (null when it has none); a leader that goes hands the team to the first member left.
        /// </summary>
        public Team LeaveTeam(Role role)
        {
            Team team = TeamOf(role.cid);
            if (team == null)
                return null;
            team.members.Remove(role.cid);
            _teams.Remove(role.cid);
            if (team.leader == role.cid && team.members.Count > 0)
                team.leader = team.members[0];
            return team;
        }

        /// <summary>
        /// The leader puts a member out of its team (kick) or hands it the lead; refused for a role that does not lead,
        /// and for one not a member or the leader itself.
        /// </summary>
        public int KickOrPromote(Role leader, uint cid, bool kick)
        {
            Team team = TeamOf(leader.cid);
            if (team == null || team.leader != leader.cid || cid == leader.cid || !team.members.Contains(cid))
                return ERR_REFUSED;
            if (kick)
                LeaveTeam(RoleOf(cid));
            else
                team.leader = cid;
            return OK;
        }

        /// <summary>A member whose level the team's copy does not take (its level check; the client names it).</summary>
        public const int ERR_TEAM_LEVEL = -2572;

        /// <summary>
        /// Whether the leader's team may go into the copy ltpid (its published copy, unless published is false: the
        /// dungeons screen's team entry): refused for a role that does not lead, another copy, fewer members than the
        /// copy's minply or one offline; ERR_TEAM_LEVEL with the member (who) whose level is outside the copy's level check.
        /// </summary>
        public int CheckTeamEntry(Role leader, uint ltpid, Func<uint, bool> online, out uint who, bool published = true)
        {
            who = 0;
            Team team = TeamOf(leader.cid);
            if (team == null || team.leader != leader.cid || ltpid == 0 || (published && team.ltpid != ltpid) || !team.members.All(online))
                return ERR_REFUSED;
            using (JsonDocument doc = ReadTable("level"))
            {
                JsonElement row, diff;
                if (!doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out row) || team.members.Count < Number(row, "minply", 1)
                    || !row.TryGetProperty("diff_lvl", out diff))
                    return ERR_REFUSED;
                foreach (JsonElement check in diff.EnumerateObject().First().Value.GetProperty("attchk").EnumerateArray().Where(c => c.GetProperty("name").GetString() == "level"))
                {
                    who = team.members.FirstOrDefault(cid => RoleOf(cid).level < Number(check, "min", 0) || RoleOf(cid).level > Number(check, "max", uint.MaxValue));
                    if (who != 0)
                        return ERR_TEAM_LEVEL;
                }
            }
            return OK;
        }

        /// <summary>
        /// Whether the copy ltpid is a team's: one that takes more than one role (its maxply).
        /// </summary>
        public bool TeamCopy(uint ltpid)
        {
            using (JsonDocument doc = ReadTable("level"))
            {
                JsonElement row;
                return doc.RootElement.GetProperty("lvl").TryGetProperty(ltpid.ToString(), out row) && Number(row, "maxply", 1) > 1;
            }
        }

        /// <summary>
        /// A member's answer to the leader's ask (the leader's own yes changes nothing): a yes makes it ready, and once
        /// all are the team is entering the copy (all true); a no calls the ask off. Refused for a role whose team asks
        /// nothing.
        /// </summary>
        public int AnswerTeamEntry(Role role, bool yes, out bool all)
        {
            all = false;
            Team team = TeamOf(role.cid);
            if (team == null || team.ready == null)
                return ERR_REFUSED;
            if (!yes)
                team.ready = null;
            else if (!team.ready.Contains(role.cid))
                team.ready.Add(role.cid);
            if (yes && team.members.All(team.ready.Contains))
            {
                team.entering = team.ltpid;
                team.ready = null;
                all = true;
            }
            return OK;
        }

        /// <summary>
        /// The teams listed (those going for the copy ltpid; 0: all), oldest first.
        /// </summary>
        public IEnumerable<Team> Teams(uint ltpid)
        {
            return _teams.Values.Distinct().Where(t => ltpid == 0 || t.ltpid == ltpid).OrderBy(t => t.id);
        }

        public Trade TradeOf(uint cid)
        {
            Trade trade;
            return _trades.TryGetValue(cid, out trade) ? trade : null;
        }

        /// <summary>
        /// The role asks another of its server to trade; refused for itself and for a role in a trade.
        /// </summary>
        public int AskTrade(Role role, Role other)
        {
            if (other == null || other == role || other.sid != role.sid || TradeOf(role.cid) != null || TradeOf(other.cid) != null)
                return ERR_REFUSED;
            List<uint> asked;
            if (!_tradeAsks.TryGetValue(role.cid, out asked))
                _tradeAsks[role.cid] = asked = new List<uint>();
            if (!asked.Contains(other.cid))
                asked.Add(other.cid);
            return OK;
        }

        /// <summary>
        /// The role answers the asker's request (which goes); a yes begins their trade. Refused when it was not asked,
        /// or either is in a trade.
        /// </summary>
        public int AnswerTrade(Role role, uint asker, bool yes)
        {
            List<uint> asked;
            if (!_tradeAsks.TryGetValue(asker, out asked) || !asked.Remove(role.cid) || TradeOf(role.cid) != null || TradeOf(asker) != null)
                return ERR_REFUSED;
            if (yes)
            {
                Trade trade = new Trade { sides = new[] { new TradeSide { cid = asker }, new TradeSide { cid = role.cid } } };
                _trades[asker] = _trades[role.cid] = trade;
                _tradeAsks.Remove(asker);
            }
            return OK;
        }

        /// <summary>
        /// Gold and bag items into the role's side, until it locks; refused for an item not in its bag, bound or already
        /// in, and for more gold than it holds.
        /// </summary>
        public int AddToTrade(Role role, uint gold, List<uint> ids, out List<BagItem> added)
        {
            added = new List<BagItem>();
            Trade trade = TradeOf(role.cid);
            TradeSide side = trade?.Of(role.cid);
            if (side == null || side.locked || side.gold + gold > role.gold)
                return ERR_REFUSED;
            foreach (uint id in ids ?? new List<uint>())
            {
                BagItem item = Find(role, id);
                if (item == null || item.bnd || side.items.Contains(id) || added.Contains(item))
                    return ERR_REFUSED;
                added.Add(item);
            }
            side.gold += gold;
            side.items.AddRange(added.Select(i => i.id));
            return OK;
        }

        /// <summary>
        /// Takes items out of the role's side, until it locks.
        /// </summary>
        public int RemoveFromTrade(Role role, List<uint> ids)
        {
            TradeSide side = TradeOf(role.cid)?.Of(role.cid);
            if (side == null || side.locked || ids == null || !ids.All(side.items.Contains))
                return ERR_REFUSED;
            side.items.RemoveAll(ids.Contains);
            return OK;
        }

        public int LockTrade(Role role)
        {
            TradeSide side = TradeOf(role.cid)?.Of(role.cid);
            if (side == null)
                return ERR_REFUSED;
            side.locked = true;
            return OK;
        }

        /// <summary>
        /// The role confirms, once both sides are locked; when both have, the items and gold change bags (null until
        /// then: the trade waits for the other). Refused for a bag without room for what comes or gold that is no longer
        /// there; the trade goes then.
        /// </summary>
        public int ConfirmTrade(Role role, out Trade done)
        {
            done = null;
            Trade trade = TradeOf(role.cid);
            if (trade == null || !trade.sides[0].locked || !trade.sides[1].locked)
                return ERR_REFUSED;
            trade.Of(role.cid).done = true;
            if (!trade.Other(role.cid).done)
                return OK;
            EndTrade(trade);
            Role[] roles = { RoleOf(trade.sides[0].cid), RoleOf(trade.sides[1].cid) };
            for (int i = 0; i < 2; i++)
            {
                TradeSide mine = trade.sides[i], theirs = trade.sides[1 - i];
                if (roles[i].gold < mine.gold)
                    return ERR_REFUSED;
                if (roles[i].bag.Count - mine.items.Count + theirs.items.Count > settings.bagSize)
                    return ERR_BAG_FULL;
            }
            List<BagItem>[] given = new List<BagItem>[2];
            for (int i = 0; i < 2; i++)
            {
                trade.sides[i].counts = Counts(roles[i]);
                given[i] = trade.sides[i].items.Select(id => Find(roles[i], id)).ToList();
                roles[i].bag.RemoveAll(given[i].Contains);
                roles[i].gold = roles[i].gold - trade.sides[i].gold + trade.sides[1 - i].gold;
            }
            for (int i = 0; i < 2; i++)
                foreach (BagItem item in given[1 - i])
                    AddItem(roles[i], item.tpid, item.cnt).flvl = item.flvl;
            done = trade;
            return OK;
        }

        /// <summary>
        /// The trade goes (cancelled, or done).
        /// </summary>
        public void EndTrade(Trade trade)
        {
            foreach (TradeSide side in trade.sides)
                _trades.Remove(side.cid);
        }
    }
}
