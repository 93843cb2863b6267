// Stands in for the game's server: the team and trade requests, answered from the teams and trades that the world
// keeps (World.Teams.cs); what reaches the other members or the other side goes through their sessions (Post).
using System.Collections.Generic;
using System.Linq;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        partial void OnTeams(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_create_team m when m.tp == 1:
                    OnCreateTeam(m);
                    break;
                case c2s_create_team m when m.tp == 3 || m.tp == 5:
                    OnAskTeamEntry(m.ltpid, m.tp == 5);
                    break;
                case c2s_create_team m when m.tp == 4:
                    OnTeamEntryAnswer(m.back);
                    break;
                case c2s_create_team m when m.tp == 10:
                    OnGoToTeammate(m.cid);
                    break;
                case c2s_create_lvl m when _world.TeamOf(_role.cid)?.leader == _role.cid && _world.TeamCopy(m.ltpid):
                    OnEnterTeamCopy(m);
                    break;
                case c2s_team_setting m:
                    OnTeamSetting(m);
                    break;
                case c2s_invite_join_team m:
                    OnInviteToTeam(m.cid);
                    break;
                case c2s_cofirm_invite_join_team m:
                    OnInviteAnswer(m);
                    break;
                case c2s_leave_team _:
                    if (QuitTeam())
                        Send(new s2c_leave_team { cid = _role.cid });
                    else
                        Error(World.ERR_REFUSED);
                    break;
                case c2s_kick_team_member m:
                    OnKickOrPromote(m.cid, true);
                    break;
                case c2s_change_team_leader m:
                    OnKickOrPromote(m.cid, false);
                    break;
                case c2s_get_pubed_team m:
                    Send(new s2c_get_pubed_team_res { teaminfo = _world.Teams(m.ltpid).Skip((int)m.idx_begim).Take((int)m.idx_end - (int)m.idx_begim).Select(Listed).ToList() });
                    break;
                case c2s_publish_team m:
                    OnPublishTeam(m);
                    break;
                case c2s_join_team_req m:
                    OnAskToJoin(m.team_id);
                    break;
                case c2s_cofirm_join_team_req m:
                    OnJoinAnswer(m.cid, m.approved);
                    break;
                case c2s_trade_req m:
                    OnTradeAsk(m.cid);
                    break;
                case c2s_trade_req_confirm m:
                    OnTradeAnswer(m);
                    break;
                case c2s_trade_add_itm m:
                    OnTradeAdd(m);
                    break;
                case c2s_trade_rmv_itm m:
                    if (_world.RemoveFromTrade(_role, m.rmvids) == World.OK)
                        ToTrade(new s2c_trade_rmv_itm { rmv = m.rmvids.ConvertAll(id => new EquipInfo { id = id }) });
                    else
                        Send(new s2c_trade_err_msg { res = World.ERR_REFUSED });
                    break;
                case c2s_trade_lock _:
                    if (_world.LockTrade(_role) == World.OK)
                        ToTrade(new s2c_trade_lock_state { cid = _role.cid });
                    else
                        Send(new s2c_trade_err_msg { res = World.ERR_REFUSED });
                    break;
                case c2s_trade_done _:
                    OnTradeDone();
                    break;
                case c2s_cancel_trade _:
                    CancelTrade();
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// What the team screens show of a member (its fighting power as its own attributes carry it, World.Power).
        /// </summary>
        team_teammate Teammate(Role r)
        {
            return new team_teammate { cid = r.cid, carr = r.carr, sex = r.sex, camp = r.camp, level = r.level, name = r.name, carrlvl = 1, combat = _world.Power(r), online = _server.Online(r.cid) != null };
        }

        /// <summary>
        /// The team as a member that joins it gets it: its id, leader, settings, copy and members.
        /// </summary>
        s2c_join_team_res TeamInfo(Team team)
        {
            return new s2c_join_team_res { tid = team.id, leader_cid = team.leader, dir_join = team.dirJoin, memb_inv = team.membInv, ltpid = team.ltpid, plys = team.members.ConvertAll(cid => Teammate(_world.RoleOf(cid))), join_reqs = new List<team_teammate>() };
        }

        /// <summary>
        /// A message to the team's members online but for one (0: all).
        /// </summary>
        void ToTeam(Team team, Iclient_requst msg, uint but = 0)
        {
            foreach (uint cid in team.members.Where(c => c != but))
                _server.Online(cid)?.Post(msg);
        }

        /// <summary>
        /// A team of its own (c2s_create_team tp 1), going for the copy sent (0: none) from the start: the new team's id,
        /// then the team with the role in it. Refused for a role in a team.
        /// </summary>
        void OnCreateTeam(c2s_create_team m)
        {
            Team team = _world.CreateTeam(_role);
            if (team == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            team.ltpid = m.ltpid;
            team.ldiff = m.ldiff;
            Send(new s2c_create_team_res { tp = 1, res = true, teamid = team.id });
            Send(TeamInfo(team));
        }

        /// <summary>
        /// The settings sent change the role's team, whose members get them; a role without a team gets them back.
        /// </summary>
        void OnTeamSetting(c2s_team_setting m)
        {
            Team team = _world.TeamOf(_role.cid);
            s2c_team_setting changed = new s2c_team_setting { dir_join = m.dir_join, memb_inv = m.memb_inv };
            if (team == null)
            {
                Send(changed);
                return;
            }
            if (m.dir_join != null)
                team.dirJoin = m.dir_join._bool;
            if (m.memb_inv != null)
                team.membInv = m.memb_inv._bool;
            ToTeam(team, changed);
        }

        /// <summary>
        /// The invited role, online and in no team, is asked (with the inviter's cid and name); only a leader invites,
        /// or any member of a team whose members may.
        /// </summary>
        void OnInviteToTeam(uint cid)
        {
            Team team = _world.TeamOf(_role.cid);
            GameSession to = _server.Online(cid);
            if (team == null || to == null || to == this || _world.TeamOf(cid) != null || (team.leader != _role.cid && !team.membInv))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (!team.invited.Contains(cid))
                team.invited.Add(cid);
            to.Post(new s2c_invite_join_team { cid = _role.cid, name = _role.name });
        }

        /// <summary>
        /// The answer to an invitation (cid: who invited): a yes joins the inviter's team (the members learn of the new
        /// one, which gets the team), a no goes to the inviter.
        /// </summary>
        void OnInviteAnswer(c2s_cofirm_invite_join_team m)
        {
            Team team = _world.TeamOf(m.cid);
            if (team != null && !m.cofirmed && team.invited.Remove(_role.cid))
            {
                _server.Online(m.cid)?.Post(new s2c_refuse_invite_join_team { name = _role.name });
                return;
            }
            if (team == null || _world.JoinTeam(team, _role) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            ToTeam(team, new s2c_player_join_team { ply = Teammate(_role) }, _role.cid);
            Send(TeamInfo(team));
        }

        /// <summary>
        /// The role leaves its team (false: it has none): the members left learn that it left, and of a new leader when it
        /// led.
        /// </summary>
        bool QuitTeam()
        {
            Team team = _world.TeamOf(_role.cid);
            uint leader = team?.leader ?? 0;
            if (_world.LeaveTeam(_role) == null)
                return false;
            ToTeam(team, new s2c_leave_team { cid = _role.cid });
            if (team.leader != leader)
                ToTeam(team, new s2c_change_team_leader { cid = team.leader });
            return true;
        }

        /// <summary>
        /// The leader puts a member out (the team and the member learn that it left) or hands it the lead (the team
        /// learns of the new leader).
        /// </summary>
        void OnKickOrPromote(uint cid, bool kick)
        {
            Team team = _world.TeamOf(_role.cid);
            if (_world.KickOrPromote(_role, cid, kick) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (!kick)
            {
                ToTeam(team, new s2c_change_team_leader { cid = cid });
                return;
            }
            ToTeam(team, new s2c_leave_team { cid = cid });
            _server.Online(cid)?.Post(new s2c_leave_team { cid = cid });
        }

        /// <summary>
        /// A role that goes offline (LeaveWorld) calls off its trade and leaves its team.
        /// </summary>
        void LeaveTeamAndTrade()
        {
            CancelTrade();
            QuitTeam();
        }

        /// <summary>
        /// A team as the list of teams shows it: its leader's looks, its count and the copy it goes for.
        /// </summary>
        team_info Listed(Team team)
        {
            Role leader = _world.RoleOf(team.leader);
            return new team_info { tid = team.id, curcnt = (uint)team.members.Count, maxcnt = World.TEAM_SIZE, lsex = leader.sex, camp = leader.camp, lcarr = leader.carr, llevel = leader.level, ltpid = team.ltpid, ldiff = team.ldiff, lname = leader.name };
        }

        /// <summary>
        /// Where a teammate online stands (c2s_create_team tp 10, its cid), for the member that goes to it: the map and the
        /// place (tp 10); refused for a role that is not of the asker's team.
        /// </summary>
        void OnGoToTeammate(uint cid)
        {
            Team team = _world.TeamOf(_role.cid);
            Role to = _server.Online(cid)?.Role;
            if (team == null || to == null || cid == _role.cid || !team.members.Contains(cid))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_create_team_res { tp = 10, res = true, cid = cid, map_id = to.map, x = to.x, y = to.y });
        }

        /// <summary>
        /// The leader publishes the copy its team goes for (pub 1); none when pub is 0 or 3 (the team screen's drop of the
        /// goal) or no copy is sent. Refused for others.
        /// </summary>
        void OnPublishTeam(c2s_publish_team m)
        {
            Team team = _world.TeamOf(_role.cid);
            if (team == null || team.leader != _role.cid)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            team.ltpid = m.pub == 1 ? m.ltpid : 0;
            team.ldiff = m.ldiff;
            Send(new s2c_publish_team_res());
            ToTeam(team, new s2c_team_setting { ltpid = (int)team.ltpid });
        }

        /// <summary>
        /// The leader asks whether its team may go into its copy (tp 3: the answer, tp 3) or asks the members to go in
        /// (tp 5: each gets the ready check, tp 6); a member whose level the copy does not take is named
        /// (s2c_lvl_err_msg with its cid), any other refusal is an error.
        /// </summary>
        void OnAskTeamEntry(uint ltpid, bool ask)
        {
            uint who;
            int res = _world.CheckTeamEntry(_role, ltpid, cid => _server.Online(cid) != null, out who);
            if (res == World.ERR_TEAM_LEVEL)
                Send(new s2c_lvl_err_msg { res = res, cid = (int)who });
            else if (res != World.OK)
                Error(res);
            else if (!ask)
                Send(new s2c_create_team_res { tp = 3, res = true });
            else
            {
                Team team = _world.TeamOf(_role.cid);
                team.ready = new List<uint> { _role.cid };
                ToTeam(team, new s2c_create_team_res { tp = 6, res = true, cid = _role.cid });
            }
        }

        /// <summary>
        /// The leader takes its team into a team copy: the one all said yes to (the ready check), or straight from the
        /// dungeons screen's team tab, when the copy's rules hold for the team as for the ready check; each member online
        /// enters it. A member whose level the copy does not take is named, as for the ready check.
        /// </summary>
        void OnEnterTeamCopy(c2s_create_lvl m)
        {
            Team team = _world.TeamOf(_role.cid);
            uint who = 0;
            int res = team.entering == m.ltpid ? World.OK : _world.CheckTeamEntry(_role, m.ltpid, cid => _server.Online(cid) != null, out who, false);
            if (res != World.OK)
            {
                Send(new s2c_lvl_err_msg { res = res, cid = res == World.ERR_TEAM_LEVEL ? (int)who : -9999999 });
                return;
            }
            team.entering = 0;
            foreach (uint cid in team.members)
                _server.Online(cid)?.OnCreateLevel(m);
        }

        /// <summary>
        /// An answer to the ready check (the leader's yes only echoes a member's): a member's yes goes to the team (tp 5),
        /// and once all are ready the check ends for all (tp 8) and the leader makes the copy (tp 4, yes); a no ends it
        /// for the others (tp 7) and the leader (tp 4, no).
        /// </summary>
        void OnTeamEntryAnswer(bool yes)
        {
            Team team = _world.TeamOf(_role.cid);
            bool all;
            if (yes && team?.leader == _role.cid)
                return;
            if (_world.AnswerTeamEntry(_role, yes, out all) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (yes)
                ToTeam(team, new s2c_create_team_res { tp = 5, res = true, cid = _role.cid });
            else
                ToTeam(team, new s2c_create_team_res { tp = 7 }, team.leader);
            if (all)
                ToTeam(team, new s2c_create_team_res { tp = 8, res = true });
            if (all || !yes)
                _server.Online(team.leader)?.Post(new s2c_create_team_res { tp = 4, res = yes });
        }

        /// <summary>
        /// A request to join a team of the list goes to its leader, online; refused for a role in a team or a full team.
        /// </summary>
        void OnAskToJoin(uint tid)
        {
            Team team = _world.Teams(0).FirstOrDefault(t => t.id == tid);
            GameSession leader = team == null ? null : _server.Online(team.leader);
            if (leader == null || _world.TeamOf(_role.cid) != null || team.members.Count >= World.TEAM_SIZE)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (!team.asked.Contains(_role.cid))
                team.asked.Add(_role.cid);
            leader.Post(new s2c_join_team_req { ply = Teammate(_role) });
        }

        /// <summary>
        /// The leader's answer to a request (cid: who asked): a yes joins it to the team (the members learn of it, it gets
        /// the team), a no goes to it.
        /// </summary>
        void OnJoinAnswer(uint cid, bool approved)
        {
            Team team = _world.TeamOf(_role.cid);
            GameSession asker = _server.Online(cid);
            if (team == null || team.leader != _role.cid || !team.asked.Remove(cid) || asker == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (!approved)
            {
                asker.Post(new s2c_refuse_join_team_req { cid = cid, name = _role.name });
                return;
            }
            team.invited.Add(cid);
            if (_world.JoinTeam(team, asker.Role) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            ToTeam(team, new s2c_player_join_team { ply = Teammate(asker.Role) }, cid);
            asker.Post(TeamInfo(team));
        }

        /// <summary>
        /// The role's trade, if any, is called off for the other side.
        /// </summary>
        void CancelTrade()
        {
            Trade trade = _world.TradeOf(_role.cid);
            if (trade != null)
            {
                _server.Online(trade.Other(_role.cid).cid)?.Post(new s2c_cancel_trade_res());
                _world.EndTrade(trade);
            }
        }

        /// <summary>
        /// A message to both sides of the role's trade.
        /// </summary>
        void ToTrade(Iclient_requst msg)
        {
            foreach (TradeSide side in _world.TradeOf(_role.cid).sides)
                _server.Online(side.cid)?.Post(msg);
        }

        /// <summary>
        /// The other role, online, gets the request (the asker's cid and name); the asker, res 1 or an error.
        /// </summary>
        void OnTradeAsk(uint cid)
        {
            GameSession to = _server.Online(cid);
            int res = _world.AskTrade(_role, to?.Role);
            Send(new s2c_trade_req_res { res = res });
            if (res == World.OK)
                to.Post(new s2c_trade_req { cid = _role.cid, name = _role.name });
        }

        /// <summary>
        /// The answer to a request (cid: who asked) goes to both, with the cid of who answered; a yes begins the trade.
        /// </summary>
        void OnTradeAnswer(c2s_trade_req_confirm m)
        {
            GameSession asker = _server.Online(m.cid);
            if (asker == null || _world.AnswerTrade(_role, m.cid, m.confirm) != World.OK)
            {
                Send(new s2c_trade_err_msg { res = World.ERR_REFUSED });
                return;
            }
            s2c_trade_req_confirm_res res = new s2c_trade_req_confirm_res { cid = _role.cid, confirm = m.confirm };
            asker.Post(res);
            Send(res);
        }

        /// <summary>
        /// Gold and items put in go to both sides (the items as the bag holds them).
        /// </summary>
        void OnTradeAdd(c2s_trade_add_itm m)
        {
            List<BagItem> added;
            uint gold = m.gold > 0 ? (uint)m.gold : 0;
            if (_world.AddToTrade(_role, gold, m.addids, out added) != World.OK)
            {
                Send(new s2c_trade_err_msg { res = World.ERR_REFUSED });
                return;
            }
            ToTrade(new s2c_trade_add_itm { gold = gold, add = added.ConvertAll(i => (EquipInfo)Info(i, new EquipInfo())) });
        }

        /// <summary>
        /// A confirmation; the second makes the trade: each side's bag change (its items gone, the other's in, the gold
        /// that changes hands), then the end of the trade, to both. A trade that cannot be made is ended for both.
        /// </summary>
        void OnTradeDone()
        {
            Trade trade = _world.TradeOf(_role.cid);
            Trade done;
            int res = _world.ConfirmTrade(_role, out done);
            if (res != World.OK)
            {
                Send(new s2c_trade_err_msg { res = res });
                if (trade != null && _world.TradeOf(_role.cid) == null)
                {
                    foreach (TradeSide side in trade.sides)
                        _server.Online(side.cid)?.Post(new s2c_cancel_trade_res());
                }
                return;
            }
            if (done == null)
                return;
            foreach (TradeSide side in done.sides)
            {
                TradeSide other = done.Other(side.cid);
                GameSession to = _server.Online(side.cid);
                if (to == null)
                    continue;
                s2c_item_change change = BagChange(side.counts, to.Role);
                change.gold = (int)other.gold - (int)side.gold;
                to.Post(change);
                to.Post(new s2c_trade_done());
            }
        }
    }
}
