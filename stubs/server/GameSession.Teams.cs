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
                    OnCreateTeam();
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
                    OnLeaveTeam();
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
                    Trade trade = _world.TradeOf(_role.cid);
                    if (trade != null)
                    {
                        _server.Online(trade.Other(_role.cid).cid)?.Post(new s2c_cancel_trade_res());
                        _world.EndTrade(trade);
                    }
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// What the team screens show of a member.
        /// </summary>
        team_teammate Teammate(Role r)
        {
            return new team_teammate { cid = r.cid, carr = r.carr, sex = r.sex, camp = r.camp, level = r.level, name = r.name, carrlvl = 1, online = _server.Online(r.cid) != null };
        }

        /// <summary>
        /// The team as a member that joins it gets it: its id, leader, settings and members.
        /// </summary>
        s2c_join_team_res TeamInfo(Team team)
        {
            return new s2c_join_team_res { tid = team.id, leader_cid = team.leader, dir_join = team.dirJoin, memb_inv = team.membInv, plys = team.members.ConvertAll(cid => Teammate(_world.RoleOf(cid))), join_reqs = new List<team_teammate>() };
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
        /// A team of its own (c2s_create_team tp 1): the new team's id, then the team with the role in it. Refused for a
        /// role in a team.
        /// </summary>
        void OnCreateTeam()
        {
            Team team = _world.CreateTeam(_role);
            if (team == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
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
        /// The role and the members left learn that it left; they learn of a new leader when it led.
        /// </summary>
        void OnLeaveTeam()
        {
            Team team = _world.TeamOf(_role.cid);
            uint leader = team?.leader ?? 0;
            if (_world.LeaveTeam(_role) == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_leave_team left = new s2c_leave_team { cid = _role.cid };
            Send(left);
            ToTeam(team, left);
            if (team.leader != leader)
                ToTeam(team, new s2c_change_team_leader { cid = team.leader });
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
                to.Post(new s2c_item_change { rmvids = side.items, add = side.got.ConvertAll(i => (EquipInfo)Info(i, new EquipInfo())), gold = (int)other.gold - (int)side.gold });
                to.Post(new s2c_trade_done());
            }
        }
    }
}
