// Stands in for the game's server: the social requests (chat, friends, mail, clans, marriage with its tree and love
// skills...), answered from the roles online and their state; what reaches another player goes through that role's
// session (Post).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using NetSocket.Request;

namespace ServerStandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// The chat's channels (c2s_chat_msg.tp) that the stand-in carries: those to every role online (the world; the
        /// team's recruiting and the stall's shouts; the camp's, whose lines each client shows to its own camp alone), a
        /// private line (with no target, a notice to all), and the team's two (the "I am here" of the main screen's team
        /// list, the chat room's team radio), to the other members.
        /// </summary>
        static readonly uint[] CHAT_TO_ALL = { 1, 7, 10 };
        const uint CHAT_PRIVATE = 6;
        static readonly uint[] CHAT_TEAM = { 3, 5 };
        /// <summary>The kinds of c2s_get_clan_info that the stand-in answers: the clan's record, its log, the requests to join.</summary>
        const uint CLAN_INFO = 1;
        const uint CLAN_LOG = 3;
        const uint CLAN_REQUESTS = 4;
        /// <summary>The clan's invitation (c2s/s2c_ply_msg tp): a member invites a role, the role accepts.</summary>
        const uint CLAN_INVITE = 58;
        const uint CLAN_INVITE_ACCEPTED = 59;
        /// <summary>The clan's rename (c2s_clan_msg.tp).</summary>
        const uint CLAN_RENAME = 6;
        /// <summary>The clan's funds spent (c2s_spend_clan_money.tartp) on its next level; a member's wage of the day taken.</summary>
        const uint CLAN_UPGRADE = 1;
        const uint CLAN_WAGE = 4;
        /// <summary>The clan shop's market type (c2s_buy_item.mktp), paid in the member's contribution.</summary>
        const uint CLAN_SHOP = 4;
        /// <summary>The clan skill's learning (c2s_skexp_up.tp), and its answer's kind (s2c_skexp_up_res.res).</summary>
        const int CLAN_SKILL = 1;
        const int CLAN_SKILL_LEARNT = 2;
        /// <summary>A love skill's raise, the answer's kind (s2c_skexp_up_res.res).</summary>
        const int LOVE_SKILL_RAISED = 1;
        /// <summary>The clan's tasks (c2s_rmis.tp): the state of its set of repeatable kinds; a kind of it taken.</summary>
        const uint CLAN_TASKS = 12;
        const uint RMIS_ACCEPT = 2;
        /// <summary>The clan's tasks' paid refresh (c2s_rmis.tp): the open tasks' qualities raised.</summary>
        const uint CLAN_TASKS_REFRESH = 14;
        /// <summary>The marriage's requests (c2s_marry.tp) that the stand-in answers: a proposal, its answer.</summary>
        const uint MARRY_PROPOSE = 4;
        const uint MARRY_ANSWER = 5;
        /// <summary>The marriage's state; a divorce asked of the mate, its answer.</summary>
        const uint MARRY_INFO = 0;
        const uint DIVORCE_ASK = 3;
        const uint DIVORCE_ANSWER = 9;
        /// <summary>A divorce without the mate's answer (c2s_marry.tp, with its force flag).</summary>
        const uint DIVORCE_FORCED = 8;
        /// <summary>The marriage raised a level; flowers given to the mate; the marriage's state with its couple's copies
        /// (c2s_marry.tp).</summary>
        const uint MARRY_UPGRADE = 10;
        const uint FLOWERS = 16;
        const uint MARRY_LEVELS = 14;
        /// <summary>The role's sweetness raised a level; an interaction with the mate (c2s_marry.tp, with its dlgid); the
        /// couple's ring changed (with the bag item's id).</summary>
        const uint SWEETNESS_UPGRADE = 6;
        const uint INTERACT = 7;
        const uint RING_CHANGE = 11;
        /// <summary>The role goes to its mate (c2s_marry.tp: the married view's private panel's teleport).</summary>
        const uint TO_MATE = 15;
        /// <summary>The couple's tree (c2s_marry.tp): its state, fed an item, raised a level; and the message that tells
        /// of it (s2c_ply_msg tp, its subtp of the request's kind).</summary>
        const uint TREE_INFO = 2;
        const uint TREE_FEED = 12;
        const uint TREE_UPGRADE = 13;
        const uint TREE_STATE = 105;
        /// <summary>A clan's ranks (clanc): its leader, a member.</summary>
        const uint CLAN_LEADER = 4;
        const uint CLAN_MEMBER = 0;
        /// <summary>The rankings (c2s_get_rank_info.rnk_tp) that the stand-in ranks: by level, by combat power, the PvP ladder.</summary>
        const uint RANK_LEVEL = 2;
        const uint RANK_POWER = 3;
        const uint RANK_PVP = 4;

        partial void OnSocial(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_chat_msg m:
                    OnChat(m);
                    break;
                case c2s_get_user_cid m:
                    Role named = _world.RoleNamed(_role.sid, m.name);
                    Send(new s2c_get_user_cid_res { cid = named != null && (!m.ol || _server.Online(named.cid) != null) ? named.cid : 0, name = m.name });
                    break;
                case c2s_get_buddy m:
                    OnGetBuddies(m.type);
                    break;
                case c2s_get_buddy_ol m:
                    s2c_get_buddy_ol_res ol = new s2c_get_buddy_ol_res { buddys = new List<msg_buddy_ol>() };
                    foreach (uint cid in _world.Buddies(_role, m.type > 0 ? m.type : 1))
                        ol.buddys.Add(new msg_buddy_ol { fcid = cid, online = _server.Online(cid) != null });
                    Send(ol);
                    break;
                case c2s_add_buddy m:
                    OnAddBuddy(m);
                    break;
                case c2s_get_mail_list m:
                    // The page asked (cnt mails from begin) of the mails to all players (glbmail 1), with those whose
                    // attachment the role took; or of the role's own. A frame holds 8191 bytes at most: all of a long list
                    // would not go in one.
                    Send(new s2c_get_mail_list { glbmail = m.glbmail == 1 ? 1u : 0, mails = _world.Mails(_role, m.glbmail == 1).Skip(Math.Max(0, m.begin)).Take((int)m.cnt).Select(MailRow).ToList(),
                        glbmaillist = m.glbmail == 1 ? TakenToAll() : null });
                    break;
                case c2s_get_mail m:
                    OnGetMail(m.mailid);
                    break;
                case c2s_get_mail_item m:
                    OnTakeMailItems(m.mailid);
                    break;
                case c2s_del_mail m:
                    Mail deleted = _world.MailOf(_role, m.mailid);
                    Send(new s2c_del_mail_res { res = deleted != null && _world.Mails(_role, deleted.toAll).Remove(deleted) ? World.OK : World.ERR_REFUSED, id = m.mailid });
                    break;
                case c2s_get_rank_info m:
                    OnRank(m);
                    break;
                case c2s_get_clans_list m:
                    List<Clan> clans = _world.Clans(_role.sid);
                    Send(new s2c_get_clans_list_res { begin_idx = m.begin_idx, total_cnt = (uint)clans.Count, list = clans.Skip((int)m.begin_idx).Take((int)(m.end_idx - Math.Min(m.end_idx, m.begin_idx))).Select(ClanRow).ToList() });
                    break;
                case c2s_create_clan m:
                    OnCreateClan(m);
                    break;
                case c2s_get_clan_selfinfo m:
                    Clan own = _world.ClanOf(_role);
                    Donor donor = own != null && own.donors.TryGetValue(_role.cid, out donor) ? donor.On(World.Today()) : new Donor();
                    Send(new s2c_get_clan_selfinfo_res { clanid = own != null ? own.id : 0, clanc = own != null ? World.Rank(own, _role.cid) : CLAN_MEMBER,
                        clang = donor.clang, clana = donor.clana, cur_clanagld = donor.gold, cur_clanayb = donor.yb });
                    break;
                case c2s_clan_donate m:
                    OnDonate(m);
                    break;
                case c2s_spend_clan_money m when m.tartp == CLAN_UPGRADE:
                    if (_world.UpgradeClan(_role, out Clan upgraded) != World.OK)
                        Error(World.ERR_REFUSED);
                    else
                        ToClan(upgraded, ClanRecord(upgraded));
                    break;
                case c2s_spend_clan_money m when m.tartp == CLAN_WAGE:
                    uint wage = _world.TakeClanWage(_role);
                    if (wage == 0)
                        Error(World.ERR_REFUSED);
                    else
                    {
                        Send(new s2c_item_change { bndyb = (int)wage });
                        Send(new s2c_self_attchange { clanawd = 1 });
                    }
                    break;
                case c2s_buy_item m when m.mktp == CLAN_SHOP:
                    Dictionary<uint, uint> held = World.Counts(_role);
                    long paid = _world.BuyInClanShop(_role, m.tpid, m.cnt, out _);
                    if (paid < 0)
                        Send(new s2c_buy_item_res { res = (int)paid });
                    else
                        Send(new s2c_buy_item_res { res = World.OK, clang = (int)paid, itms = Changed(held) });
                    break;
                case c2s_skexp_up m when m.tp == CLAN_SKILL:
                    int learnt = _world.LearnClanSkill(_role, (uint)m.skid, out uint clang);
                    Send(learnt < 0 ? new s2c_skexp_up_res { res = learnt }
                        : new s2c_skexp_up_res { res = CLAN_SKILL_LEARNT, upmatept_cost = (int)clang, clanskill = new msg_clanskill { skid = (uint)m.skid, sklvl = (uint)learnt } });
                    if (learnt >= 0)
                        SendAttributes();
                    break;
                case c2s_skexp_up m when _world.IsLoveSkill(m.skid):
                    OnRaiseLoveSkill((uint)m.skid);
                    break;
                case c2s_rmis m when m.tp == CLAN_TASKS:
                    OnClanTasks(m.rmisarryid);
                    break;
                case c2s_rmis m when m.tp == CLAN_TASKS_REFRESH:
                    int refreshed = _world.RefreshClanTasks(_role, m.rmisarryid, kind => !Missions.taken.ContainsKey(RepeatableState(kind).misid)
                        && !(Missions.rmisDone.TryGetValue(kind, out uint kindDone) && kindDone > 0), out uint refreshCost);
                    if (refreshed != World.OK)
                        Error(refreshed);
                    else
                    {
                        Send(new s2c_item_change { bndyb = -(int)refreshCost });
                        OnClanTasks(m.rmisarryid);
                    }
                    break;
                case c2s_rmis m when m.tp == RMIS_ACCEPT && ClanTaskSet(m.id) > 0:
                    if (_world.ClanOf(_role) == null)
                        Error(World.ERR_REFUSED);
                    else
                    {
                        OnAcceptMission(new c2s_accept_mis { misid = RepeatableState(m.id).misid });
                        OnClanTasks(ClanTaskSet(m.id));
                    }
                    break;
                case c2s_comit_mis m when MissionTable.ContainsKey(m.misid) && ClanTaskSet(MissionTable[m.misid].rmis) > 0:
                    OnCommitMission(m);
                    OnClanTasks(ClanTaskSet(MissionTable[m.misid].rmis));
                    break;
                case c2s_ply_msg m when m.tp == CLAN_INVITE:
                    GameSession invited = _server.Online(m.cid);
                    Clan inviting = null;
                    int invitedRes = invited != null ? _world.Invite(_role, m.cid, m.clid, out inviting) : World.ERR_REFUSED;
                    if (invitedRes == World.OK)
                        invited.Post(new s2c_ply_msg { tp = CLAN_INVITE, cid = _role.cid, name = _role.name, clid = inviting.id, clan_name = inviting.name });
                    else
                        Error(invitedRes);
                    break;
                case c2s_ply_msg m when m.tp == CLAN_INVITE_ACCEPTED:
                    OnAcceptInvitation(m.cid);
                    break;
                case c2s_get_clan_info m:
                    OnClanInfo(m.tp);
                    break;
                case c2s_get_clanpls m:
                    OnClanMembers(m);
                    break;
                case c2s_join_clan_req m:
                    Clan asked;
                    int joinRes = _world.AskToJoin(_role, m.clid, out asked);
                    Send(new s2c_join_clan_req_res { res = joinRes, clid = m.clid });
                    if (joinRes == World.OK && asked.members.Contains(_role.cid))
                        Joined(asked, _role.cid);
                    else if (joinRes == World.OK)
                        _server.Online(asked.leader)?.Post(new s2c_join_clan_req());
                    break;
                case c2s_kick_clan_ply m:
                    OnKickFromClan(m.cid);
                    break;
                case c2s_change_clan_leader m:
                    OnClanRank(m.cid, CLAN_LEADER);
                    break;
                case c2s_change_ply_clanc m:
                    OnClanRank(m.cid, m.clanc);
                    break;
                case c2s_clan_msg m when m.tp == CLAN_RENAME:
                    int renamed = _world.RenameClan(_role, m.clanname, out Clan renaming, out uint renameCost);
                    if (renamed != World.OK)
                        Error(renamed);
                    else
                    {
                        Send(new s2c_item_change { yb = -(int)renameCost });
                        ToClan(renaming, new s2c_clan_info_change { clanid = renaming.id, clanName = renaming.name });
                        ToClan(renaming, ClanRecord(renaming));
                    }
                    break;
                case c2s_change_clan_info m:
                    if (_world.ChangeClanInfo(_role, m.infotp, m.info, m.direct_join, out Clan changed) != World.OK)
                        Error(World.ERR_REFUSED);
                    else
                        ToClan(changed, ClanRecord(changed));
                    break;
                case c2s_aprov_join_clan m:
                    OnApprove(m);
                    break;
                case c2s_leave_clan m:
                    OnLeaveClan(false);
                    break;
                case c2s_dismis_clan m:
                    OnLeaveClan(true);
                    break;
                case c2s_marry m when m.tp == MARRY_PROPOSE:
                    GameSession to = _server.Online(m.cid);
                    int proposed = to != null ? _world.Propose(_role, m.cid, m.id) : World.ERR_REFUSED;
                    if (proposed == World.OK)
                        to.Post(new s2c_marry_res { tp = MARRY_PROPOSE, cid = _role.cid, id = (int)m.id });
                    else
                        Error(proposed);
                    break;
                case c2s_marry m when m.tp == MARRY_ANSWER:
                    OnAnswerProposal(m);
                    break;
                case c2s_marry m when m.tp == MARRY_INFO || m.tp == MARRY_LEVELS:
                    Send(Marriage(_role, m.tp));
                    break;
                case c2s_marry m when m.tp == MARRY_UPGRADE || m.tp == FLOWERS || m.tp == SWEETNESS_UPGRADE || m.tp == INTERACT || m.tp == RING_CHANGE:
                    OnRaiseMarriage(m);
                    break;
                case c2s_marry m when m.tp == TREE_INFO:
                    SendTree(this, TREE_INFO);
                    break;
                case c2s_marry m when m.tp == TREE_FEED || m.tp == TREE_UPGRADE:
                    List<BagItem> fed = new List<BagItem>();
                    int treeRes = m.tp == TREE_FEED ? _world.FeedTree(_role, m.itmtpid, fed) : _world.UpgradeTree(_role, fed);
                    if (treeRes != World.OK)
                    {
                        Error(treeRes);
                        break;
                    }
                    Send(Used(fed, 0));
                    if (m.tp == TREE_UPGRADE)
                        SendCoupleAttributes(_role, _world.RoleOf(_world.Mate(_role)));
                    SendTree(this, m.tp);
                    GameSession mateOnline = _server.Online(_world.Mate(_role));
                    if (mateOnline != null)
                        SendTree(mateOnline, m.tp);
                    break;
                case c2s_marry m when m.tp == DIVORCE_ASK:
                    GameSession mate = _server.Online(_world.Mate(_role));
                    int divorce = mate != null ? _world.AskDivorce(_role) : World.ERR_REFUSED;
                    if (divorce == World.OK)
                        mate.Post(new s2c_marry_res { tp = DIVORCE_ASK, cid = _role.cid });
                    else
                        Error(divorce);
                    break;
                case c2s_marry m when m.tp == DIVORCE_ANSWER:
                    OnAnswerDivorce(m.agree);
                    break;
                case c2s_marry m when m.tp == DIVORCE_FORCED && m.force != null:
                    Role mateRole = _world.RoleOf(_world.Mate(_role));
                    GameSession mateSession = mateRole != null ? _server.Online(mateRole.cid) : null;
                    if (_world.ForceDivorce(_role, m.force._bool, mateSession != null) != World.OK)
                    {
                        Error(World.ERR_REFUSED);
                        break;
                    }
                    SendCoupleAttributes(_role, mateRole);
                    Send(Marriage(_role, DIVORCE_ANSWER));
                    mateSession?.Post(Marriage(mateRole, DIVORCE_ANSWER));
                    break;
                case c2s_marry m when m.tp == TO_MATE:
                    OnGoToMate();
                    break;
                case c2s_rmv_buddy m:
                    Send(new s2c_rmv_buddy_res { res = _world.Buddies(_role, m.type).Remove(m.cid) ? World.OK : World.ERR_REFUSED, cid = m.cid, type = m.type });
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        /// <summary>
        /// A line on a channel to all goes to every other role online, a private one to its target's session alone (one
        /// on that channel with no target, a notice such as the skill book exchange's, to every other role online), a
        /// team's line to the other members online; the sender gets res 1 (sent, as the client reads it: its own words
        /// are shown then), or an error for an empty line, a target that is not online, a team's line from a role in
        /// none or a channel that the stand-in does not carry.
        /// </summary>
        void OnChat(c2s_chat_msg m)
        {
            s2c_chat_msg line = new s2c_chat_msg { tp = m.tp, cid = _role.cid, nm = _role.name, sex = _role.sex, camp = _role.camp, carr = _role.carr, msg = m.msg };
            GameSession to = m.tp == CHAT_PRIVATE && m.cid > 0 ? _server.Online((uint)m.cid) : null;
            Team team = CHAT_TEAM.Contains(m.tp) ? _world.TeamOf(_role.cid) : null;
            bool sent = !string.IsNullOrWhiteSpace(m.msg) && (CHAT_TO_ALL.Contains(m.tp) || m.tp == CHAT_PRIVATE && m.cid == 0 || to != null || team != null);
            Send(new s2c_chat_msg_res { res = sent ? World.OK : World.ERR_REFUSED });
            if (!sent)
            {
                _server.Log("chat: refused a line on channel " + m.tp);
                return;
            }
            if (to != null)
                to.Post(line);
            else
            {
                foreach (GameSession other in _server.Others(this, o => team == null || team.members.Contains(o.Role.cid)))
                    other.Post(line);
            }
        }

        /// <summary>
        /// The set of repeatable kinds (mis.cxml rmisarry) that a kind belongs to (its row's rmisarryid), 0 for none.
        /// </summary>
        uint ClanTaskSet(uint rmis)
        {
            using (JsonDocument doc = Table("mis"))
                return doc.RootElement.GetProperty("rmis").TryGetProperty(rmis.ToString(), out JsonElement kind) ? Number(kind, "rmisarryid") : 0;
        }

        /// <summary>
        /// The clan's tasks, to a member: each kind of the set (mis.cxml rmisarry) with its state (the mission it gives),
        /// then the set: each kind's mission taken (acpmis) and handed in today (finmis), and the day's end, when it is
        /// drawn anew. Refused for a role in no clan or a set that is not there.
        /// </summary>
        void OnClanTasks(uint id)
        {
            List<uint> kinds = new List<uint>();
            using (JsonDocument doc = Table("mis"))
                if (doc.RootElement.TryGetProperty("rmisarry", out JsonElement sets) && sets.TryGetProperty(id.ToString(), out JsonElement set))
                    kinds.AddRange(set.GetProperty("rmis").EnumerateArray().Select(k => Number(k, "id")));
            if (_world.ClanOf(_role) == null || kinds.Count == 0)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_rmis_res res = new s2c_rmis_res { rmisarryid = id, next_reflush_tm = World.NextDay(), rmisarry = new List<msg_rmisarry>() };
            foreach (uint kind in kinds)
            {
                Send(RepeatableState(kind));
                uint misid = MissionTable.Values.First(c => c.rmis == kind).id;
                bool done = Missions.rmisDone.TryGetValue(kind, out uint cnt) && cnt > 0;
                res.rmisarry.Add(new msg_rmisarry { rmis_id = kind, acpmis = done || Missions.taken.ContainsKey(misid) ? misid : 0, finmis = done ? misid : 0 });
            }
            Send(res);
        }

        /// <summary>
        /// What the clan list shows of a clan: its name, level, leader, camp and members (joining asks its leader).
        /// </summary>
        clan_listC ClanRow(Clan c)
        {
            return new clan_listC { id = c.id, lvl = c.lvl, pcid = c.leader, camp = c.camp, plycnt = (uint)c.members.Count, name = _world.RoleOf(c.leader).name, clname = c.name, slogen = "" };
        }

        /// <summary>
        /// A clan for a clan badge of the bag (used up: a bag change), then the answer and the clan kinds' states; an error
        /// otherwise.
        /// </summary>
        void OnCreateClan(c2s_create_clan m)
        {
            Clan clan;
            BagItem badge;
            int res = _world.CreateClan(_role, m.itmtpid, m.name, out clan, out badge);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            Send(UsedOne(badge));
            Send(new s2c_create_clan_res());
            SendClanKinds();
        }

        /// <summary>
        /// The bag change of a stack that one of was used up: its count left, or the stack gone.
        /// </summary>
        static s2c_item_change UsedOne(BagItem item)
        {
            s2c_item_change change = new s2c_item_change();
            if (item.cnt == 0)
                change.rmvids = new List<uint> { item.id };
            else
                change.modcnts = new List<modcnts> { new modcnts { id = item.id, cnt = item.cnt } };
            return change;
        }

        /// <summary>
        /// The role's clan: its record (tp 1), its log of ranks taken (tp 3: logtp 1) or, to its leader, the roles that
        /// ask to join it (tp 4).
        /// </summary>
        void OnClanInfo(uint tp)
        {
            Clan clan = _world.ClanOf(_role);
            s2c_get_clan_info_res res = new s2c_get_clan_info_res { tp = tp, info = new List<s2c_get_clan_info_res.infoC>() };
            if (clan == null || (tp != CLAN_INFO && tp != CLAN_LOG && tp != CLAN_REQUESTS))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (tp == CLAN_INFO)
                res = ClanRecord(clan);
            else if (tp == CLAN_LOG)
                res.info = clan.log.ConvertAll(l => new s2c_get_clan_info_res.infoC { tm = l.tm, logtp = 1, log = new s2c_get_clan_info_res.logC { cid = l.cid, clanc = l.clanc, name = _world.RoleOf(l.cid).name } });
            else if (clan.leader == _role.cid)
            {
                foreach (Role r in clan.requests.Select(_world.RoleOf))
                    res.info.Add(new s2c_get_clan_info_res.infoC { cid = r.cid, carr = r.carr, carrlvl = r.carrlvl, sex = r.sex & 1, lvl = r.level, name = r.name, camp = r.camp });
            }
            Send(res);
        }

        /// <summary>
        /// The clan's record (c2s_get_clan_info tp 1): its level, leader, members, funds and points, what its members gave today.
        /// </summary>
        s2c_get_clan_info_res ClanRecord(Clan clan)
        {
            DateTime now = DateTime.Now;
            Donor today = clan.today.On(World.Today());
            return new s2c_get_clan_info_res { tp = CLAN_INFO, info = new List<s2c_get_clan_info_res.infoC>(), info_obj = new s2c_get_clan_info_res.infoC { id = clan.id, lvl = clan.lvl,
                pcid = clan.leader, plycnt = (uint)clan.members.Count, camp = clan.camp, gold = clan.gold, yb = clan.yb, clan_pt = clan.clan_pt, name = _world.RoleOf(clan.leader).name,
                clname = clan.name, slogen = "", board = clan.board, direct_join = clan.directJoin, day_record = new day_recordC { mon = (uint)now.Month, d = (uint)now.Day, gold = today.gold, yb = today.yb } } };
        }

        /// <summary>
        /// A member's donation (gold, yuanbao; -1 for none; or items, which go from its bag: a bag change): what it gave
        /// and earned (the clan's items given), then the clan's record to its members online (its funds and points); an
        /// error when refused.
        /// </summary>
        void OnDonate(c2s_clan_donate m)
        {
            Clan clan = null;
            uint points = 0;
            uint gld = (uint)Math.Max(m.gld, 0), yb = (uint)Math.Max(m.yb, 0);
            List<BagItem> used = new List<BagItem>();
            int res = m.itms != null && m.itms.Count > 0 ? _world.DonateItems(_role, m.itms.ConvertAll(i => (i.tpid, i.cnt)), used, out clan)
                : _world.Donate(_role, gld, yb, out clan, out points);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            if (used.Count > 0)
                Send(Used(used, 0));
            s2c_get_clan_info_res record = ClanRecord(clan);
            Send(new s2c_clan_donate_res { gld = gld, yb = yb, clang_add = points, clana_add = points, clan_pt = points, day_record = record.info_obj.day_record,
                itms_donate = clan.items.Select(i => new itms_donateC { tpid = i.Key, cnt = i.Value }).ToList() });
            ToClan(clan, record);
        }

        /// <summary>
        /// A message to the clan's members online.
        /// </summary>
        void ToClan(Clan clan, Iclient_requst msg)
        {
            foreach (GameSession member in _server.Others(null, o => clan.members.Contains(o.Role.cid)))
                member.Post(msg);
        }

        /// <summary>
        /// The role cid, a member now: it learns of its clan (and the clan kinds' states), the other members online of the
        /// new one.
        /// </summary>
        void Joined(Clan clan, uint cid)
        {
            foreach (GameSession member in _server.Others(null, o => clan.members.Contains(o.Role.cid)))
                member.Post(member.Role.cid == cid ? (Iclient_requst)new s2c_join_clan() : new s2c_pl_join_clan { cid = cid });
            _server.Online(cid)?.SendClanKinds();
        }

        /// <summary>
        /// The leader gives a member a rank (clanc) or the lead (4): the members online learn of the ranks changed (they ask
        /// theirs and the members' again), of a new leader with the clan's record too; an error when refused.
        /// </summary>
        void OnClanRank(uint cid, uint clanc)
        {
            if (_world.SetRank(_role, cid, clanc, out Clan clan) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            ToClan(clan, new s2c_change_ply_clanc());
            if (clanc == CLAN_LEADER)
                ToClan(clan, ClanRecord(clan));
        }

        /// <summary>
        /// A member put out of the clan: the members online and it learn that it left; it gets the clan kinds' states
        /// again. An error when refused.
        /// </summary>
        void OnKickFromClan(uint cid)
        {
            if (_world.Kick(_role, cid, out Clan clan) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            ToClan(clan, new s2c_pl_leave_clan { cid = cid });
            GameSession kicked = _server.Online(cid);
            kicked?.Post(new s2c_pl_leave_clan { cid = cid });
            kicked?.SendClanKinds();
        }

        /// <summary>
        /// A page of the clan's members: the leader's rank, the others', and when each left (0: online).
        /// </summary>
        void OnClanMembers(c2s_get_clanpls m)
        {
            Clan clan = _world.ClanOf(_role);
            s2c_get_clanpls_res res = new s2c_get_clanpls_res { begin_idx = m.begin_idx, pls = new List<clan_plysC>() };
            if (clan != null)
            {
                res.total_cnt = (uint)clan.members.Count;
                foreach (Role r in clan.members.Skip((int)m.begin_idx).Take((int)(m.end_idx - Math.Min(m.end_idx, m.begin_idx))).Select(_world.RoleOf))
                {
                    bool online = _server.Online(r.cid) != null;
                    res.ol_cnt += online ? 1u : 0;
                    res.pls.Add(new clan_plysC { cid = r.cid, clanc = World.Rank(clan, r.cid), carr = r.carr, carrlvl = r.carrlvl, lvl = r.level, lastlogoff = online ? 0 : Math.Max(1, r.last), name = r.name });
                }
            }
            Send(res);
        }

        /// <summary>
        /// The leader's answer to a request: approved, the members online learn of the new one, and it of its clan (and the
        /// clan kinds' states).
        /// </summary>
        void OnApprove(c2s_aprov_join_clan m)
        {
            Clan clan;
            int res = _world.Approve(_role, m.cid, m.approved._bool, out clan);
            if (res != World.OK)
                Error(res);
            else if (m.approved._bool)
                Joined(clan, m.cid);
        }

        /// <summary>
        /// The role accepts a member's invitation into its clan: it learns of its clan (and the clan kinds' states), the
        /// inviter of its acceptance, the other members online of the new one.
        /// </summary>
        void OnAcceptInvitation(uint inviter)
        {
            Clan clan;
            if (_world.AcceptInvitation(_role, inviter, out clan) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            Send(new s2c_join_clan());
            SendClanKinds();
            foreach (GameSession member in _server.Others(this, o => clan.members.Contains(o.Role.cid)))
                member.Post(member.Role.cid == inviter ? new s2c_ply_msg { tp = CLAN_INVITE_ACCEPTED, cid = _role.cid } : (Iclient_requst)new s2c_pl_join_clan { cid = _role.cid });
        }

        /// <summary>
        /// A member leaves its clan (the members online and it learn of it), or the leader dismisses it (all of them); those
        /// out of it get the clan kinds' states again.
        /// </summary>
        void OnLeaveClan(bool dismiss)
        {
            List<uint> members = _world.ClanOf(_role)?.members.ToList();
            if (_world.Leave(_role, dismiss) == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            foreach (GameSession member in _server.Others(null, o => members.Contains(o.Role.cid)))
            {
                member.Post(dismiss ? (Iclient_requst)new s2c_clan_dismiss() : new s2c_pl_leave_clan { cid = _role.cid });
                if (dismiss || member == this)
                    member.SendClanKinds();
            }
        }

        /// <summary>
        /// The answer to a proposal: refused, the proposer learns of it; agreed, its ring is used up (a bag change) and
        /// both learn of their marriage (of level 1) with their mate.
        /// </summary>
        void OnAnswerProposal(c2s_marry m)
        {
            Role proposer;
            BagItem ring;
            int res = _world.Answer(_role, m.cid, m.agree, out proposer, out ring);
            GameSession to = _server.Online(m.cid);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            if (!m.agree)
            {
                to?.Post(new s2c_marry_res { tp = MARRY_ANSWER, cid = _role.cid });
                return;
            }
            to?.Post(UsedOne(ring));
            SendCoupleAttributes(_role, proposer);
            to?.Post(Marriage(proposer, MARRY_ANSWER));
            Send(Marriage(_role, MARRY_ANSWER));
        }

        /// <summary>
        /// The role goes to where its mate stands, a map change to the mate's map and place; refused for a role with no
        /// mate online, or while either of the two is in a copy.
        /// </summary>
        void OnGoToMate()
        {
            Role mate = _world.RoleOf(_world.Mate(_role));
            if (mate == null || _server.Online(mate.cid) == null || Missions.level?.entered == true || MissionsOf(mate).level?.entered == true)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            MoveTo(mate.map, mate.x, mate.y);
        }

        /// <summary>
        /// Flowers given to the mate (the bag's change; the marriage's points), the marriage raised a level (the bag's
        /// change; the couple's attributes, which its level's row adds to), an interaction with the mate (the money paid;
        /// both spouses' sweetness points), the role's sweetness raised a level (its attributes, which its level's row
        /// adds to) or the couple's ring changed (the bag's change): the marriage's state to both, the mate's first; an
        /// error when refused.
        /// </summary>
        void OnRaiseMarriage(c2s_marry m)
        {
            List<BagItem> used = new List<BagItem>();
            Role mate = _world.RoleOf(_world.Mate(_role));
            long gold = _role.gold, bndyb = _role.bndyb, yb = _role.yb;
            int res = m.tp == FLOWERS ? _world.GiveFlowers(_role, (uint)m.tarcid, m.tpid, m.cnt, used)
                : m.tp == INTERACT ? _world.Interact(_role, m.dlgid)
                : m.tp == SWEETNESS_UPGRADE ? _world.RaiseSweetness(_role)
                : m.tp == RING_CHANGE ? _world.ChangeRing(_role, m.id, used) : _world.UpgradeMarriage(_role, used);
            if (res != World.OK)
            {
                Error(res);
                return;
            }
            s2c_item_change change = Used(used, _role.gold - gold);
            change.bndyb = (int)(_role.bndyb - bndyb);
            change.yb = (int)(_role.yb - yb);
            Send(change);
            if (m.tp == MARRY_UPGRADE || m.tp == SWEETNESS_UPGRADE)
                SendCoupleAttributes(_role, mate);
            _server.Online(mate.cid)?.Post(Marriage(mate, m.tp));
            Send(Marriage(_role, m.tp));
        }

        /// <summary>
        /// What the marriage screen shows of a role's marriage (no logs yet): its mate, its level and points, the ring
        /// given, its couple's copies (none made), the role's sweetness (its level, points and interactions made today)
        /// and its mate's sweetness level; none for a role that is not married.
        /// </summary>
        s2c_marry_res Marriage(Role r, uint tp)
        {
            Role mate = _world.RoleOf(_world.Mate(r));
            s2c_marry_res res = new s2c_marry_res { tp = tp, dlglog = new List<msg_marry_dlglog>(), dlg_cnts = new List<msg_marry_dlg_cnts>() };
            if (mate != null)
            {
                (uint lvl, uint pt) marriage = _world.Marriage(r);
                res.cid = mate.cid;
                res.id = 1;
                res.lvl = (int)marriage.lvl;
                res.pt = (int)marriage.pt;
                res.marry_levels = new List<msg_marry_marry_levels>();
                res.mate = new msg_marry_mate { cid = mate.cid, iswife = mate.sex == 1 };
                res.marryeqp = new List<msg_marry_marryeqp> { new msg_marry_marryeqp { tpid = _world.Ring(r) } };
                Sweetness own = _world.SweetnessOf(r);
                res.swlvl = (int)own.lvl;
                res.swpt = (int)own.pt;
                res.mateswlvl = _world.SweetnessOf(mate).lvl;
                res.dlg_cnts = own.interactions.Select(i => new msg_marry_dlg_cnts { dlgid = i.Key, cnt = i.Value }).ToList();
            }
            return res;
        }

        /// <summary>
        /// A love skill of the role raised a level (World.RaiseLoveSkill; the role's skill levels, GameSession.Character.cs):
        /// the bag's change, the skill at its new level (s2c_skill_learn, which the client's skill list takes as it is),
        /// the couple's attributes, then the answer (its couple's points spent: none), on which the tree page shows the
        /// new level. As on a marriage or a divorce, the attributes go before the answer: a screen opened on the answer
        /// shows them.
        /// </summary>
        void OnRaiseLoveSkill(uint skid)
        {
            uint lvl = SkillLevel(skid);
            List<BagItem> used = new List<BagItem>();
            if (_world.RaiseLoveSkill(_role, skid, lvl, used) != World.OK)
            {
                Send(new s2c_skexp_up_res { res = World.ERR_REFUSED });
                return;
            }
            Send(Used(used, 0));
            Send(new s2c_skill_learn { skid = skid, sklvl = lvl + 1 });
            SendCoupleAttributes(_role, _world.RoleOf(_world.Mate(_role)));
            Send(new s2c_skexp_up_res { res = LOVE_SKILL_RAISED, upmatept_cost = 0 });
        }

        /// <summary>
        /// The attributes of a couple's two roles (their love skills count in their own and their mate's while married,
        /// World.LoveSkillAttribute) to each one online, as a love skill rises, and as they marry or divorce.
        /// </summary>
        void SendCoupleAttributes(params Role[] couple)
        {
            foreach (Role r in couple)
                if (r != null)
                    _server.Online(r.cid)?.Post(Attributes(r));
        }

        /// <summary>
        /// The couple's tree (its level and points) to a session of the couple (subtp, of the request's kind: 1 its state,
        /// 2 fed, 3 raised, the three that s2c_ply_msg reads).
        /// </summary>
        void SendTree(GameSession to, uint kind)
        {
            (uint lvl, uint exp) tree = _world.Tree(to.Role);
            to.Post(new s2c_ply_msg { tp = TREE_STATE, subtp = kind == TREE_INFO ? 1 : kind - TREE_FEED + 2, marry_tree_lvl = tree.lvl, marry_tree_exp = tree.exp });
        }

        /// <summary>
        /// The answer to the divorce that the mate asked: agreed, both learn that they are married no more; refused, the
        /// mate learns that it still is.
        /// </summary>
        void OnAnswerDivorce(bool agree)
        {
            Role asker;
            if (_world.AnswerDivorce(_role, agree, out asker) != World.OK)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            if (agree)
                SendCoupleAttributes(_role, asker);
            _server.Online(asker.cid)?.Post(Marriage(asker, DIVORCE_ANSWER));
            if (agree)
                Send(Marriage(_role, DIVORCE_ANSWER));
        }

        /// <summary>
        /// What a buddy list shows of a role: its name, class, sex, camp and level, and whether it is online (1) or
        /// not (0).
        /// </summary>
        msg_buddy Buddy(Role r, uint type)
        {
            return new msg_buddy { fcid = r.cid, online = _server.Online(r.cid) != null ? 1 : 0, lvl = r.level, carr = r.carr, carrlvl = r.carrlvl, name = r.name, sex = r.sex, camp = r.camp, isAddfriend = true, type = type };
        }

        /// <summary>
        /// A buddy list of the role (type 1 to 3), or, for type 0, the roles online that it may add: not itself, not
        /// its friends.
        /// </summary>
        void OnGetBuddies(uint type)
        {
            s2c_get_buddy_res res = new s2c_get_buddy_res { type = type, buddys = new List<msg_buddy>() };
            if (type == 0)
            {
                List<uint> friends = _world.Buddies(_role, 1);
                foreach (GameSession other in _server.Others(this, o => !friends.Contains(o.Role.cid)))
                    res.buddys.Add(Buddy(other.Role, 0));
            }
            else
            {
                foreach (uint cid in _world.Buddies(_role, type))
                    res.buddys.Add(Buddy(_world.RoleOf(cid), type));
            }
            Send(res);
        }

        /// <summary>
        /// The role's buddy lists (1 friends, 2 enemies, 3 the black list), as it enters the world: the client asks only
        /// for the players it may add (type 0), and for the friends as the proposal page opens.
        /// </summary>
        void SendBuddyLists()
        {
            for (uint type = 1; type <= 3; type++)
                OnGetBuddies(type);
        }

        /// <summary>
        /// Another role goes into a buddy list; made a friend, it learns of it (s2c_become_buddy) when it is online and
        /// has not this role among its friends.
        /// </summary>
        void OnAddBuddy(c2s_add_buddy m)
        {
            Role buddy;
            s2c_add_buddy_res res = new s2c_add_buddy_res { type = m.type };
            res.res = _world.AddBuddy(_role, m.cid, m.type, out buddy);
            if (res.res == World.OK)
                res.buddy = Buddy(buddy, m.type);
            Send(res);
            GameSession other = _server.Online(m.cid);
            if (res.res == World.OK && m.type == 1 && other != null && !_world.Buddies(buddy, 1).Contains(_role.cid))
                other.Post(new s2c_become_buddy { buddy = Buddy(_role, 0) });
        }

        /// <summary>
        /// What a mail list shows of a mail: its title, time, whether it was read (flag 1) and its attachment's count
        /// until it is taken.
        /// </summary>
        static mails MailRow(Mail mail)
        {
            return new mails { id = mail.id, tm = mail.tm, title = mail.conf.title, flag = mail.read ? 1u : 0, glbmail = mail.toAll ? 1 : 0,
                itms_cnt = !mail.taken && mail.conf.items != null ? (uint)mail.conf.items.Count : 0 };
        }

        /// <summary>
        /// The mails to all players whose attachment the role took (the client shows theirs no more).
        /// </summary>
        List<uint> TakenToAll()
        {
            return _world.Mails(_role, true).Where(x => x.taken).Select(x => x.id).ToList();
        }

        /// <summary>
        /// One of the role's mails, its own or one to all players (glbmail 1), (flag 1 once it was asked for before:
        /// the first answer, to the list's fetch, shows it unread), with its attachment until it is taken.
        /// </summary>
        void OnGetMail(uint id)
        {
            Mail mail = _world.MailOf(_role, id);
            if (mail == null)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_get_mail res = new s2c_get_mail { id = id, glbmail = mail.toAll ? 1u : 0, tm = mail.tm, title = mail.conf.title, msg = mail.conf.msg, flag = mail.read ? 1u : 0 };
            mail.read = true;
            if (!mail.taken && mail.conf.items != null)
                res.itm = new msg_mails_itms { itm = mail.conf.items.ConvertAll(i => new msg_mails_itm { id = i.tpid, cnt = i.cnt }), eqp = new List<msg_mails_eqp>() };
            Send(res);
        }

        /// <summary>
        /// The mail's attachment into the bag (a bag change with the stacks that took it), then the answer (with, for a
        /// mail to all players, those whose attachment the role took).
        /// </summary>
        void OnTakeMailItems(uint id)
        {
            Dictionary<uint, uint> counts = World.Counts(_role);
            s2c_get_mail_item_res res = new s2c_get_mail_item_res { id = id };
            res.res = _world.TakeMailItems(_role, id, out _);
            if (res.res == World.OK)
            {
                Send(BagChange(counts));
                if (_world.MailOf(_role, id).toAll)
                    res.glbmaillist = TakenToAll();
            }
            Send(res);
        }

        /// <summary>
        /// A ranking of the roles of the server: type 2 by level, type 3 by combat power (attack and defence), each
        /// then by name (equal roles keep one order, whichever was made first); type 4 in their order on the PvP ladder
        /// (with their combat power); the page asked for and the role's own place (from 1: RankData keeps a place of 0
        /// or none as not sent). The other rankings hold no one.
        /// </summary>
        void OnRank(c2s_get_rank_info m)
        {
            List<Role> ranked = m.rnk_tp == RANK_LEVEL || m.rnk_tp == RANK_POWER ? _world.RolesOf(_role.sid) : new List<Role>();
            ranked = ranked.OrderByDescending(r => RankValue(r, m.rnk_tp)).ThenBy(r => r.name, StringComparer.Ordinal).ToList();
            if (m.rnk_tp == RANK_PVP)
                ranked = _world.Ladder(_role.sid).Select(_world.RoleOf).ToList();
            s2c_get_rank_info_res res = new s2c_get_rank_info_res { rnk_tp = m.rnk_tp, begin_idx = m.begin_idx, infos = new List<msg_rank_info>() };
            foreach (Role r in ranked.Skip((int)m.begin_idx).Take((int)m.rnk_cnt))
                res.infos.Add(new msg_rank_info { rnkv = RankValue(r, m.rnk_tp), cid = (int)r.cid, carr = (int)r.carr, carrlvl = (int)r.carrlvl, name = r.name, sex = (int)(r.sex & 1), camp = (int)r.camp });
            int self = ranked.IndexOf(_role);
            if (self >= 0)
                res.self_idx = self + 1;
            Send(res);
        }

        uint RankValue(Role r, uint type)
        {
            return type == RANK_LEVEL ? r.level : _world.Power(r);
        }
    }
}
