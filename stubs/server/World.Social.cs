// Stands in for the game's server: what the social screens keep in the world (GameSession.Social.cs): each role's
// buddy lists and mails, the clans (with their tasks' qualities), the marriages (their levels and points, their couple's
// trees, each spouse's sweetness and interactions, and what those and their love skills' levels ask and add to a married
// role's attributes).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class Settings
    {
        /// <summary>The mails to all players (from the game), each with its attachment: a new role finds them.</summary>
        public List<MailConf> mails;

        public class MailConf
        {
            public string title;
            public string msg;
            public List<Stack> items;
        }
    }

    /// <summary>
    /// A mail that a role holds, its own or one to all players (toAll): read or not, its attachment taken or not.
    /// </summary>
    public class Mail
    {
        public uint id;
        public uint tm;
        public Settings.MailConf conf;
        public bool read;
        public bool taken;
        public bool toAll;
    }

    /// <summary>
    /// A clan of a server: its leader and members (cids, the leader first) and the roles that asked to join it.
    /// </summary>
    public class Clan
    {
        public uint id;
        public int sid;
        public string name;
        public uint camp;
        public uint leader;
        public List<uint> members = new List<uint>();
        public List<uint> requests = new List<uint>();
        /// <summary>The roles that a member invited, until they accept.</summary>
        public List<uint> invited = new List<uint>();
        /// <summary>The clan's log: who took which rank (clanc) when, the first first.</summary>
        public List<(uint tm, uint cid, uint clanc)> log = new List<(uint, uint, uint)>();
        /// <summary>The clan's level (a row of general.cxml clan), its funds (gold, yuanbao) and its points toward the next level (clan_pt).</summary>
        public uint lvl = 1;
        public uint gold;
        public uint yb;
        public uint clan_pt;
        /// <summary>What the members gave today (Today), all told.</summary>
        public Donor today = new Donor();
        /// <summary>Each member's donations.</summary>
        public Dictionary<uint, Donor> donors = new Dictionary<uint, Donor>();
        /// <summary>The ranks (clanc) that the leader gave members: vice-leader 3, guardian 2, elder 1 (none: a member, 0).</summary>
        public Dictionary<uint, uint> ranks = new Dictionary<uint, uint>();
        /// <summary>Its notice, and whether a role that asks to join is a member at once (1) or waits for the leader (0).</summary>
        public string board = "";
        public uint directJoin;
        /// <summary>The items that its members gave it, by tpid.</summary>
        public Dictionary<uint, uint> items = new Dictionary<uint, uint>();
    }

    /// <summary>
    /// What a member (or all of a clan's members) gave: the contribution to spend (clang) and in all (clana), and on
    /// the day (day, of World.Today) the gold and yuanbao given then.
    /// </summary>
    public class Donor
    {
        public uint clang;
        public uint clana;
        public uint day;
        public uint gold;
        public uint yb;
        /// <summary>Whether the day's wage is taken.</summary>
        public bool wage;

        /// <summary>The day's record, new on another day.</summary>
        public Donor On(uint today)
        {
            if (day != today)
            {
                day = today;
                gold = yb = 0;
                wage = false;
            }
            return this;
        }
    }

    /// <summary>
    /// A married role's sweetness: its level (general.cxml sweetlvl, from 0) and its points toward the next; and how many
    /// of each interaction with its mate (general.cxml marrydlg, by id) it made on the day (of World.Today) kept.
    /// </summary>
    public class Sweetness
    {
        public uint lvl;
        public uint pt;
        public uint day;
        public Dictionary<uint, uint> interactions = new Dictionary<uint, uint>();
    }

    public partial class World
    {
        /// <summary>The level that marrying asks of both roles.</summary>
        public const uint MARRY_LEVEL = 54;
        /// <summary>The level of a new marriage.</summary>
        public const uint MARRIED_LEVEL = 1;
        /// <summary>The love skills' kind (skils.cxml skill_type), raised on the marriage screen's tree page.</summary>
        public const uint LOVE_SKILL = 10;
        // Each married role's mate, both ways; the proposals that wait for their answer (the ring offered).
        readonly Dictionary<uint, uint> _mates = new Dictionary<uint, uint>();
        readonly Dictionary<(uint from, uint to), uint> _proposals = new Dictionary<(uint, uint), uint>();
        // Each married role's ring (the one given); the divorces asked (by whom, of whom) that wait for their answer.
        readonly Dictionary<uint, uint> _rings = new Dictionary<uint, uint>();
        readonly HashSet<(uint from, uint to)> _divorces = new HashSet<(uint, uint)>();
        // Each couple's tree (its level and points), and its marriage's level and points once either rose, by the couple
        // (the lower cid first), while they are married.
        readonly Dictionary<(uint, uint), (uint lvl, uint exp)> _trees = new Dictionary<(uint, uint), (uint, uint)>();
        readonly Dictionary<(uint, uint), (uint lvl, uint pt)> _marriages = new Dictionary<(uint, uint), (uint, uint)>();
        // Each married role's sweetness, while it is married.
        readonly Dictionary<uint, Sweetness> _sweetness = new Dictionary<uint, Sweetness>();
        // The clans, by id.
        readonly Dictionary<uint, Clan> _clans = new Dictionary<uint, Clan>();
        uint _nextClanId = 1;
        // The cids in each role's buddy list of each type (1 friends, 2 enemies, 3 the black list).
        readonly Dictionary<(uint cid, uint type), List<uint>> _buddies = new Dictionary<(uint, uint), List<uint>>();
        // Each role's own mails, and the mails to all players as it keeps them (the settings' mails when first asked).
        readonly Dictionary<(uint cid, bool toAll), List<Mail>> _mails = new Dictionary<(uint, bool), List<Mail>>();
        /// <summary>The mails to all players take the ids above this one (a role's own count from 1: the client lists
        /// both by their ids, and takes those above 100000 for its cards' mails).</summary>
        public const uint MAIL_TO_ALL = 90000;

        /// <summary>
        /// The role of the server of that name, or null.
        /// </summary>
        public Role RoleNamed(int sid, string name)
        {
            return _roles.FirstOrDefault(r => r.sid == sid && r.name == name);
        }

        /// <summary>
        /// The roles of the server.
        /// </summary>
        public List<Role> RolesOf(int sid)
        {
            return _roles.Where(r => r.sid == sid).ToList();
        }

        /// <summary>
        /// The role of that cid, or null.
        /// </summary>
        public Role RoleOf(uint cid)
        {
            return _roles.FirstOrDefault(r => r.cid == cid);
        }

        /// <summary>
        /// The cids of the role's buddy list of that type.
        /// </summary>
        public List<uint> Buddies(Role role, uint type)
        {
            List<uint> list;
            if (!_buddies.TryGetValue((role.cid, type), out list))
                _buddies[(role.cid, type)] = list = new List<uint>();
            return list;
        }

        /// <summary>
        /// Puts another role of the server in a buddy list (1 to 3); refused for the role itself, one not on its server
        /// or already in the list.
        /// </summary>
        public int AddBuddy(Role role, uint cid, uint type, out Role buddy)
        {
            buddy = RoleOf(cid);
            List<uint> list = type >= 1 && type <= 3 ? Buddies(role, type) : null;
            if (list == null || buddy == null || buddy == role || buddy.sid != role.sid || list.Contains(cid))
                return ERR_REFUSED;
            list.Add(cid);
            return OK;
        }

        /// <summary>
        /// The role's own mails (sent to it alone, as a sale's notice), or (toAll) the mails to all players, those of the
        /// settings, as the role keeps them (read, taken), until it deletes them.
        /// </summary>
        public List<Mail> Mails(Role role, bool toAll = false)
        {
            List<Mail> list;
            if (!_mails.TryGetValue((role.cid, toAll), out list))
            {
                list = new List<Mail>();
                foreach (Settings.MailConf conf in toAll && settings.mails != null ? settings.mails : new List<Settings.MailConf>())
                    list.Add(new Mail { id = MAIL_TO_ALL + (uint)list.Count + 1, tm = role.crtm, conf = conf, toAll = true });
                _mails[(role.cid, toAll)] = list;
            }
            return list;
        }

        /// <summary>
        /// The role's mail of that id, its own or one to all players; null for none.
        /// </summary>
        public Mail MailOf(Role role, uint id)
        {
            return Mails(role).Concat(Mails(role, true)).FirstOrDefault(m => m.id == id);
        }

        /// <summary>
        /// The mail's attachment into the bag, each stack in a free slot; refused for a mail that the role has not or
        /// whose attachment is taken, and for a bag without room for all of it. A mail without one gives nothing: the
        /// mail screen's take-all (mailPanel.OnClickOneKey) asks for every mail's, and takes any other answer for a
        /// refusal.
        /// </summary>
        public int TakeMailItems(Role role, uint id, out List<BagItem> added)
        {
            added = new List<BagItem>();
            Mail mail = MailOf(role, id);
            if (mail == null || mail.taken)
                return ERR_REFUSED;
            if (mail.conf.items == null)
                return OK;
            if (role.bag.Count + mail.conf.items.Count > settings.bagSize)
                return ERR_BAG_FULL;
            foreach (Settings.Stack stack in mail.conf.items)
                added.Add(AddItem(role, stack.tpid, stack.cnt));
            mail.taken = true;
            return OK;
        }
    
        /// <summary>
        /// The clans of the server.
        /// </summary>
        public List<Clan> Clans(int sid)
        {
            return _clans.Values.Where(c => c.sid == sid).ToList();
        }

        /// <summary>
        /// The clan of that id, or that the role is a member of (clanid 0); null when there is none.
        /// </summary>
        public Clan ClanOf(Role role, uint clanid = 0)
        {
            if (clanid != 0)
                return _clans.TryGetValue(clanid, out Clan c) && c.sid == role.sid ? c : null;
            return _clans.Values.FirstOrDefault(c => c.members.Contains(role.cid));
        }

        /// <summary>
        /// A new clan of the role, its leader, for one of the bag's clan badges (an item of the table's crtclan), which
        /// is used up; refused for a role in a clan, an item that is no badge or not in the bag, an empty name; -118 for
        /// a name that a clan of the server has.
        /// </summary>
        public int CreateClan(Role role, uint tpid, string name, out Clan clan, out BagItem badge)
        {
            clan = null;
            badge = role.bag.FirstOrDefault(i => i.tpid == tpid && i.cnt > 0);
            ItemConf conf = Item(tpid);
            if (ClanOf(role) != null || badge == null || conf == null || !conf.crtclan || string.IsNullOrWhiteSpace(name))
                return ERR_REFUSED;
            if (Clans(role.sid).Any(c => c.name == name))
                return ERR_NAME_TAKEN;
            if (--badge.cnt == 0)
                role.bag.Remove(badge);
            clan = new Clan { id = _nextClanId++, sid = role.sid, name = name, camp = role.camp, leader = role.cid };
            clan.members.Add(role.cid);
            clan.log.Add((Now(), role.cid, 4));
            _clans[clan.id] = clan;
            return OK;
        }

        /// <summary>
        /// The role asks to join a clan of its server: a clan that takes roles at once (directJoin) has it as a member,
        /// another keeps its request for the leader. Refused for a role in a clan and a clan that it asked before.
        /// </summary>
        public int AskToJoin(Role role, uint clanid, out Clan clan)
        {
            clan = ClanOf(role, clanid);
            if (clan == null || ClanOf(role) != null || clan.requests.Contains(role.cid))
                return ERR_REFUSED;
            if (clan.directJoin == 1)
            {
                clan.members.Add(role.cid);
                clan.log.Add((Now(), role.cid, 0));
            }
            else
                clan.requests.Add(role.cid);
            return OK;
        }

        /// <summary>
        /// The leader answers a request to join its clan: the role that asked is a member when approved (and in no clan
        /// by then); refused for a role that is no clan's leader or a role that did not ask.
        /// </summary>
        public int Approve(Role leader, uint cid, bool approved, out Clan clan)
        {
            clan = ClanOf(leader);
            Role asked = RoleOf(cid);
            if (clan == null || clan.leader != leader.cid || !clan.requests.Remove(cid))
                return ERR_REFUSED;
            if (!approved)
                return OK;
            if (asked == null || ClanOf(asked) != null)
                return ERR_REFUSED;
            clan.members.Add(cid);
            clan.log.Add((Now(), cid, 0));
            return OK;
        }

        /// <summary>
        /// A member invites a role of its server and camp into its clan (clid: its own); refused for a role in a clan.
        /// </summary>
        public int Invite(Role role, uint cid, uint clid, out Clan clan)
        {
            clan = ClanOf(role);
            Role invited = RoleOf(cid);
            if (clan == null || clan.id != clid || invited == null || invited.sid != role.sid || invited.camp != role.camp || ClanOf(invited) != null)
                return ERR_REFUSED;
            if (!clan.invited.Contains(cid))
                clan.invited.Add(cid);
            return OK;
        }

        /// <summary>
        /// The role accepts the invitation into the clan of a member (inviter): it is a member; refused when that clan did
        /// not invite it, or it is in a clan by then.
        /// </summary>
        public int AcceptInvitation(Role role, uint inviter, out Clan clan)
        {
            Role member = RoleOf(inviter);
            clan = member != null ? ClanOf(member) : null;
            if (clan == null || ClanOf(role) != null || !clan.invited.Remove(role.cid))
                return ERR_REFUSED;
            clan.requests.Remove(role.cid);
            clan.members.Add(role.cid);
            clan.log.Add((Now(), role.cid, 0));
            return OK;
        }

        /// <summary>
        /// A member leaves its clan; the leader dismisses it (dismiss), no one else can; the clan, or null when refused.
        /// </summary>
        public Clan Leave(Role role, bool dismiss)
        {
            Clan clan = ClanOf(role);
            if (clan == null || (clan.leader == role.cid) != dismiss)
                return null;
            if (dismiss)
                _clans.Remove(clan.id);
            else
                clan.members.Remove(role.cid);
            clan.ranks.Remove(role.cid);
            return clan;
        }

        /// <summary>A member's rank (clanc) in its clan: the leader's 4, else the rank given it (0: none).</summary>
        public static uint Rank(Clan clan, uint cid)
        {
            return cid == clan.leader ? 4 : clan.ranks.TryGetValue(cid, out uint rank) ? rank : 0;
        }

        /// <summary>
        /// The leader gives another member of its clan a rank (clanc: 1 to 3, 0 none; logged) or the lead (4: the leader
        /// is a member then; it comes first of the members). Refused for a role that does not lead, itself, a role not of
        /// its clan and another rank.
        /// </summary>
        public int SetRank(Role role, uint cid, uint clanc, out Clan clan)
        {
            clan = ClanOf(role);
            if (clan == null || clan.leader != role.cid || cid == role.cid || !clan.members.Contains(cid) || clanc > 4)
                return ERR_REFUSED;
            clan.ranks.Remove(cid);
            if (clanc == 4)
            {
                clan.leader = cid;
                clan.members.Remove(cid);
                clan.members.Insert(0, cid);
            }
            else if (clanc > 0)
                clan.ranks[cid] = clanc;
            if (clanc > 0)
                clan.log.Add((Now(), cid, clanc));
            return OK;
        }

        /// <summary>
        /// A member of a rank puts a member of a lower rank out of its clan. Refused for a role of no rank, of a rank not
        /// above the other's, and a role not of its clan.
        /// </summary>
        public int Kick(Role role, uint cid, out Clan clan)
        {
            clan = ClanOf(role);
            if (clan == null || !clan.members.Contains(cid) || Rank(clan, role.cid) == 0 || Rank(clan, role.cid) <= Rank(clan, cid))
                return ERR_REFUSED;
            clan.members.Remove(cid);
            clan.ranks.Remove(cid);
            return OK;
        }

        /// <summary>
        /// The leader or the vice-leader changes the clan's notice (infotp 2) or whether roles join it at once (infotp 3,
        /// directJoin); the slogan (infotp 1) the stand-in keeps not. Refused for another role.
        /// </summary>
        public int ChangeClanInfo(Role role, uint infotp, string info, uint directJoin, out Clan clan)
        {
            clan = ClanOf(role);
            if (clan == null || Rank(clan, role.cid) < ClanRankToChangeInfo)
                return ERR_REFUSED;
            if (infotp == 2)
                clan.board = info ?? "";
            else if (infotp == 3)
                clan.directJoin = directJoin;
            return OK;
        }

        /// <summary>
        /// The leader renames its clan for the ingots that general.cxml's game clan_change_name_yb asks (cost, spent).
        /// Refused for another role, an empty name and too few ingots; -118 for a name that another clan of the server has.
        /// </summary>
        public int RenameClan(Role role, string name, out Clan clan, out uint cost)
        {
            Clan own = clan = ClanOf(role);
            cost = GameRow("clan_change_name_yb");
            if (own == null || own.leader != role.cid || string.IsNullOrWhiteSpace(name) || role.yb < cost)
                return ERR_REFUSED;
            if (Clans(role.sid).Any(c => c != own && c.name == name))
                return ERR_NAME_TAKEN;
            role.yb -= cost;
            own.name = name;
            return OK;
        }

        /// <summary>The lowest rank that changes the clan's notice and joining: the vice-leader's.</summary>
        const uint ClanRankToChangeInfo = 3;

        /// <summary>
        /// A member gives its clan items of its bag (tpid, count): they go into the clan's (its changed stacks added to
        /// used); no table gives points for them. Refused for a role in no clan, none given and more than the bag holds.
        /// </summary>
        public int DonateItems(Role role, List<(uint tpid, uint cnt)> given, List<BagItem> used, out Clan clan)
        {
            clan = ClanOf(role);
            if (clan == null || given.Count == 0 || given.Any(g => g.cnt == 0 || HeldCount(role, g.tpid) < g.cnt))
                return ERR_REFUSED;
            foreach ((uint tpid, uint cnt) in given)
            {
                TakeKind(role, tpid, cnt, used);
                clan.items[tpid] = clan.items.GetValueOrDefault(tpid) + cnt;
            }
            return OK;
        }

        /// <summary>
        /// The day (of the local calendar, as the client's check of a clan's day record reads it).
        /// </summary>
        public static uint Today()
        {
            return (uint)(DateTime.Now.Date - DateTime.UnixEpoch).TotalDays;
        }

        /// <summary>
        /// A member gives its clan gold and yuanbao (0: none) from its own: the clan's funds rise, and its points and the
        /// member's contribution by one a general.cxml game's clan_donate_gld_pt of gold, clan_donate_yb_pt a yuanbao.
        /// Refused for a role in no clan, nothing given, more than it holds, more than a member gives in a day
        /// (gld_donate_perday, yb_donate_perday) or the clan takes in a day (clan_day_donate_maxgold, maxyb).
        /// </summary>
        public int Donate(Role role, uint gld, uint yb, out Clan clan, out uint points)
        {
            points = 0;
            clan = ClanOf(role);
            if (clan == null || gld + yb == 0)
                return ERR_REFUSED;
            if (!clan.donors.TryGetValue(role.cid, out Donor donor))
                clan.donors[role.cid] = donor = new Donor();
            Donor all = clan.today.On(Today());
            donor.On(Today());
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement game = doc.RootElement.GetProperty("game");
                uint Game(string key) => uint.Parse(game.GetProperty(key).GetString());
                if (gld > role.gold || yb > role.yb || donor.gold + gld > Game("gld_donate_perday") || donor.yb + yb > Game("yb_donate_perday")
                    || all.gold + gld > Game("clan_day_donate_maxgold") || all.yb + yb > Game("clan_day_donate_maxyb"))
                    return ERR_REFUSED;
                points = gld / Game("clan_donate_gld_pt") + yb * Game("clan_donate_yb_pt");
            }
            role.gold -= gld;
            role.yb -= yb;
            donor.gold += gld;
            donor.yb += yb;
            all.gold += gld;
            all.yb += yb;
            clan.gold += gld;
            clan.yb += yb;
            clan.clan_pt += points;
            donor.clang += points;
            donor.clana += points;
            return OK;
        }

        /// <summary>
        /// A member takes the day's wage (c2s_spend_clan_money tartp 4): the bound ingots of its clan's level's row of
        /// general.cxml clan_pl_lvl. 0 (refused) for a role in no clan, a level without a wage, a wage taken that day.
        /// </summary>
        public uint TakeClanWage(Role role)
        {
            Clan clan = ClanOf(role);
            uint wage = 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                if (clan != null && doc.RootElement.GetProperty("clan_pl_lvl").TryGetProperty(clan.lvl.ToString(), out JsonElement row))
                    wage = Number(row.GetProperty("awd")[0], "bndyb", 0);
            }
            if (wage == 0)
                return 0;
            if (!clan.donors.TryGetValue(role.cid, out Donor donor))
                clan.donors[role.cid] = donor = new Donor();
            if (donor.On(Today()).wage)
                return 0;
            donor.wage = true;
            role.bndyb += wage;
            return wage;
        }

        /// <summary>
        /// The leader raises its clan a level (c2s_spend_clan_money tartp 1), for the points that the level's row of
        /// general.cxml clan asks (up_pt), which are spent; refused for a role that leads no clan, too few points, a
        /// clan at the table's last level.
        /// </summary>
        public int UpgradeClan(Role role, out Clan clan)
        {
            clan = ClanOf(role);
            uint cost = 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement rows = doc.RootElement.GetProperty("clan");
                if (clan != null && rows.TryGetProperty(clan.lvl.ToString(), out JsonElement row) && rows.TryGetProperty((clan.lvl + 1).ToString(), out _))
                    cost = Number(row, "up_pt", 0);
            }
            if (clan == null || clan.leader != role.cid || cost == 0 || clan.clan_pt < cost)
                return ERR_REFUSED;
            clan.clan_pt -= cost;
            clan.lvl++;
            return OK;
        }

        /// <summary>
        /// What the role's clan skills add to an attribute (key, as skils.cxml clanskill's att rows name it: atk_in_add,
        /// def_in_add): each skill's row of the level learnt.
        /// </summary>
        public uint ClanSkillAttribute(Role role, string key)
        {
            uint add = 0;
            if (!_clanSkills.Keys.Any(s => s.cid == role.cid))
                return 0;
            using (JsonDocument doc = ReadTable("skils"))
                foreach (JsonElement skill in doc.RootElement.GetProperty("clanskill").EnumerateArray())
                    if (_clanSkills.TryGetValue((role.cid, Number(skill, "id", 0)), out uint lvl) && lvl > 0)
                        foreach (JsonElement att in skill.GetProperty("lv")[(int)lvl - 1].GetProperty("att").EnumerateArray())
                            add += Number(att, key, 0);
            return add;
        }

        /// <summary>
        /// A member buys cnt of an item of the clan's shop (market.cxml clan: item_id, its price in contribution clang,
        /// the clan's level clanlvl that it needs) with its contribution: the cost, or a result code below 0 (no clan,
        /// no such goods, too little contribution, a full bag).
        /// </summary>
        public long BuyInClanShop(Role role, uint tpid, uint cnt, out BagItem item)
        {
            item = null;
            Clan clan = ClanOf(role);
            long cost = 0;
            using (JsonDocument doc = ReadTable("market"))
                foreach (JsonProperty p in doc.RootElement.GetProperty("clan").EnumerateObject())
                    if (Number(p.Value, "item_id", 0) == tpid && Number(p.Value, "clanlvl", 0) <= (clan != null ? clan.lvl : 0))
                        cost = (long)Number(p.Value, "clang", 0) * cnt;
            if (clan == null || cost == 0 || !clan.donors.TryGetValue(role.cid, out Donor donor) || donor.clang < cost
                || ClanShopLeft(role)[tpid].left_cnt < cnt)
                return ERR_REFUSED;
            item = AddItem(role, tpid, cnt);
            if (item == null)
                return ERR_BAG_FULL;
            donor.clang -= (uint)cost;
            _clanShopBought[(role.cid, tpid)] = (Today(), BoughtToday(role.cid, tpid) + cnt);
            return cost;
        }

        // What each role bought of each of the clan shop's goods, and on which day (of Today).
        readonly Dictionary<(uint cid, uint tpid), (uint day, uint cnt)> _clanShopBought = new Dictionary<(uint, uint), (uint, uint)>();

        uint BoughtToday(uint cid, uint tpid)
        {
            return _clanShopBought.TryGetValue((cid, tpid), out var bought) && bought.day == Today() ? bought.cnt : 0;
        }

        /// <summary>
        /// How many of each of the clan shop's goods the role may still buy today (market.cxml clan daycanbuy).
        /// </summary>
        public Dictionary<uint, sell> ClanShopLeft(Role role)
        {
            Dictionary<uint, sell> left = new Dictionary<uint, sell>();
            using (JsonDocument doc = ReadTable("market"))
                foreach (JsonProperty p in doc.RootElement.GetProperty("clan").EnumerateObject())
                {
                    uint tpid = Number(p.Value, "item_id", 0);
                    left[tpid] = new sell { tpid = tpid, left_cnt = Math.Max(Number(p.Value, "daycanbuy", 0), BoughtToday(role.cid, tpid)) - BoughtToday(role.cid, tpid) };
                }
            return left;
        }

        // Each role's clan skills (skid: level), kept when it leaves its clan.
        readonly Dictionary<(uint cid, uint skid), uint> _clanSkills = new Dictionary<(uint, uint), uint>();

        /// <summary>
        /// A member learns the next level of a clan skill (skils.cxml clanskill: its levels' clan level clan_lvl and
        /// price in contribution clang): the new level, or a result code below 0 (no clan, no such skill or level, the
        /// clan's level too low, too little contribution); cost: what it took.
        /// </summary>
        public int LearnClanSkill(Role role, uint skid, out uint cost)
        {
            cost = 0;
            Clan clan = ClanOf(role);
            _clanSkills.TryGetValue((role.cid, skid), out uint lvl);
            using (JsonDocument doc = ReadTable("skils"))
                foreach (JsonElement skill in doc.RootElement.GetProperty("clanskill").EnumerateArray())
                    if (Number(skill, "id", 0) == skid && skill.GetProperty("lv").GetArrayLength() > lvl
                        && Number(skill.GetProperty("lv")[(int)lvl], "clan_lvl", 0) <= (clan != null ? clan.lvl : 0))
                        cost = Number(skill.GetProperty("lv")[(int)lvl], "clang", 0);
            if (clan == null || cost == 0 || !clan.donors.TryGetValue(role.cid, out Donor donor) || donor.clang < cost)
                return ERR_REFUSED;
            donor.clang -= cost;
            _clanSkills[(role.cid, skid)] = ++lvl;
            return (int)lvl;
        }

        /// <summary>
        /// The role's clan skills and their levels (as its entry into the world carries them).
        /// </summary>
        public List<msg_clanskill> ClanSkills(Role role)
        {
            return _clanSkills.Where(s => s.Key.cid == role.cid).Select(s => new msg_clanskill { skid = s.Key.skid, sklvl = s.Value }).ToList();
        }

        // Each role's quality (stars) of each clan task kind, where it is above the first.
        readonly Dictionary<(uint cid, uint rmis), uint> _taskQuality = new Dictionary<(uint, uint), uint>();

        /// <summary>
        /// The highest quality of a repeatable kind (mis.cxml rmis: the quality groups of its award row, appawd), 0 for a
        /// kind with no such row.
        /// </summary>
        uint TopQuality(uint rmis)
        {
            using (JsonDocument doc = ReadTable("mis"))
            {
                JsonElement root = doc.RootElement, kind, awards, row;
                if (!root.GetProperty("rmis").TryGetProperty(rmis.ToString(), out kind) || !root.TryGetProperty("appawd", out awards)
                    || !awards.TryGetProperty(Number(kind, "appawd", 0).ToString(), out row))
                    return 0;
                return row.GetProperty("qual_grp").EnumerateObject().Max(g => Number(g.Value, "qual", 0));
            }
        }

        /// <summary>
        /// The role's quality of a repeatable kind: the first (1) until a paid refresh raises it; 0 for a kind with no
        /// award row of qualities.
        /// </summary>
        public uint TaskQuality(Role role, uint rmis)
        {
            if (TopQuality(rmis) == 0)
                return 0;
            return _taskQuality.TryGetValue((role.cid, rmis), out uint qual) ? qual : 1;
        }

        /// <summary>
        /// The paid refresh of a clan's set of tasks (c2s_rmis tp 14): each kind of the set that is still open (open: not
        /// taken nor handed in) is raised a quality, up to its award row's highest, for the set's price (mis.cxml
        /// rmisarry reflush_cost_bndyb) in bound ingots; cost: what it took. Refused for a role in no clan, a set that
        /// is not there, too few bound ingots, nothing to raise.
        /// </summary>
        public int RefreshClanTasks(Role role, uint set, Func<uint, bool> open, out uint cost)
        {
            cost = 0;
            List<uint> kinds = new List<uint>();
            using (JsonDocument doc = ReadTable("mis"))
                if (doc.RootElement.GetProperty("rmisarry").TryGetProperty(set.ToString(), out JsonElement row))
                {
                    cost = Number(row, "reflush_cost_bndyb", 0);
                    kinds.AddRange(row.GetProperty("rmis").EnumerateArray().Select(k => Number(k, "id", 0)).Where(k => open(k) && TaskQuality(role, k) < TopQuality(k)));
                }
            if (ClanOf(role) == null || kinds.Count == 0 || role.bndyb < cost)
                return ERR_REFUSED;
            role.bndyb -= cost;
            foreach (uint kind in kinds)
                _taskQuality[(role.cid, kind)] = TaskQuality(role, kind) + 1;
            return OK;
        }

        /// <summary>
        /// The cid of the role's mate, or 0.
        /// </summary>
        public uint Mate(Role role)
        {
            return _mates.TryGetValue(role.cid, out uint mate) ? mate : 0;
        }

        /// <summary>
        /// The role proposes to a friend of its server and camp, both of MARRY_LEVEL or more and unmarried, with a ring of
        /// its bag; refused otherwise.
        /// </summary>
        public int Propose(Role role, uint cid, uint ring)
        {
            Role other = RoleOf(cid);
            if (other == null || other == role || other.sid != role.sid || other.camp != role.camp || role.level < MARRY_LEVEL || other.level < MARRY_LEVEL
                || Mate(role) != 0 || Mate(other) != 0 || !Buddies(role, 1).Contains(cid) || !role.bag.Any(i => i.tpid == ring && i.cnt > 0))
                return ERR_REFUSED;
            _proposals[(role.cid, cid)] = ring;
            return OK;
        }

        /// <summary>
        /// The role answers the proposal of another (proposer); agreed, the proposer's ring is used up (ring: its stack)
        /// and the two are married. Refused for a proposal that was not made, a ring gone, a role married meanwhile.
        /// </summary>
        public int Answer(Role role, uint from, bool agree, out Role proposer, out BagItem ring)
        {
            proposer = RoleOf(from);
            ring = null;
            if (proposer == null || !_proposals.Remove((from, role.cid), out uint tpid))
                return ERR_REFUSED;
            if (!agree)
                return OK;
            ring = proposer.bag.FirstOrDefault(i => i.tpid == tpid && i.cnt > 0);
            if (ring == null || Mate(role) != 0 || Mate(proposer) != 0)
                return ERR_REFUSED;
            if (--ring.cnt == 0)
                proposer.bag.Remove(ring);
            _mates[role.cid] = from;
            _mates[from] = role.cid;
            _rings[role.cid] = _rings[from] = tpid;
            return OK;
        }

        /// <summary>
        /// The ring of the role's marriage, or 0.
        /// </summary>
        public uint Ring(Role role)
        {
            return _rings.TryGetValue(role.cid, out uint ring) ? ring : 0;
        }

        /// <summary>
        /// A married role changes the couple's ring for one of its bag (id: its stack), one of the marriage's rings
        /// (general.cxml marryseek needitm) above the ring given (as the ring page lists them), used up (its stack added to
        /// used). Refused otherwise.
        /// </summary>
        public int ChangeRing(Role role, uint id, List<BagItem> used)
        {
            BagItem ring = role.bag.FirstOrDefault(i => i.id == id && i.cnt > 0);
            using (JsonDocument doc = ReadTable("general"))
                if (Mate(role) == 0 || ring == null || ring.tpid <= Ring(role)
                    || !doc.RootElement.GetProperty("marryseek").GetProperty("needitm").EnumerateArray().Any(r => Number(r, "id", 0) == ring.tpid))
                    return ERR_REFUSED;
            TakeKind(role, ring.tpid, 1, used);
            _rings[role.cid] = _rings[Mate(role)] = ring.tpid;
            return OK;
        }

        /// <summary>
        /// A married role asks its mate for a divorce; refused for a role that is not married.
        /// </summary>
        public int AskDivorce(Role role)
        {
            uint mate = Mate(role);
            if (mate == 0)
                return ERR_REFUSED;
            _divorces.Add((role.cid, mate));
            return OK;
        }

        /// <summary>
        /// The role answers the divorce that its mate (asker) asked; agreed, the two are married no more. Refused when the
        /// mate asked none.
        /// </summary>
        public int AnswerDivorce(Role role, bool agree, out Role asker)
        {
            asker = RoleOf(Mate(role));
            if (asker == null || !_divorces.Remove((asker.cid, role.cid)))
                return ERR_REFUSED;
            if (agree)
                Divorce(role.cid, asker.cid);
            return OK;
        }

        /// <summary>
        /// A married role divorces its mate without the mate's answer: forced (force), or, for a mate that is gone, when
        /// the mate is not online (mateOnline). Refused for a role that is not married.
        /// </summary>
        public int ForceDivorce(Role role, bool force, bool mateOnline)
        {
            uint mate = Mate(role);
            if (mate == 0 || (!force && mateOnline))
                return ERR_REFUSED;
            Divorce(role.cid, mate);
            return OK;
        }

        /// <summary>
        /// The marriage of a married role: its level (from MARRIED_LEVEL) and its points toward the next; (0, 0) for a
        /// role that is not married.
        /// </summary>
        public (uint lvl, uint pt) Marriage(Role role)
        {
            uint mate = Mate(role);
            if (mate == 0)
                return (0, 0);
            return _marriages.TryGetValue(Couple(role.cid, mate), out var marriage) ? marriage : (MARRIED_LEVEL, 0);
        }

        /// <summary>
        /// A married role gives its mate (to) flowers: cnt of an item whose row (items.cxml uitem) adds marriage points
        /// (addmarrypt), taken from the bag (its stacks added to used), for that many points each. Refused for a role
        /// not married or to another, another item, and too few held (what an auto-buy would buy is not bought).
        /// </summary>
        public int GiveFlowers(Role role, uint to, uint tpid, uint cnt, List<BagItem> used)
        {
            uint pt = 0;
            using (JsonDocument doc = ReadTable("items"))
                if (doc.RootElement.TryGetProperty("uitem", out JsonElement items) && items.TryGetProperty(tpid.ToString(), out JsonElement item))
                    pt = Number(item, "addmarrypt", 0);
            if (Mate(role) == 0 || Mate(role) != to || pt == 0 || cnt == 0 || !TakeKind(role, tpid, cnt, used))
                return ERR_REFUSED;
            (uint lvl, uint pt) marriage = Marriage(role);
            _marriages[Couple(role.cid, to)] = (marriage.lvl, marriage.pt + pt * cnt);
            return OK;
        }

        /// <summary>
        /// A married role raises its marriage to the next level (general.cxml marrylvl), whose points (pt, spent) the
        /// marriage has, whose checks (attchk level) the role passes and whose items (cost) the bag holds (taken: their
        /// stacks added to used). Refused otherwise, and past the table's last level.
        /// </summary>
        public int UpgradeMarriage(Role role, List<BagItem> used)
        {
            (uint lvl, uint pt) marriage = Marriage(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement next, chk, cost;
                if (marriage.lvl == 0 || !doc.RootElement.GetProperty("marrylvl").TryGetProperty((marriage.lvl + 1).ToString(), out next))
                    return ERR_REFUSED;
                uint pt = Number(next, "pt", 0);
                bool levelled = !next.TryGetProperty("attchk", out chk)
                    || chk.EnumerateArray().All(c => c.GetProperty("name").GetString() != "level" || Number(c, "min", 0) <= role.level);
                List<Settings.Stack> items = next.TryGetProperty("cost", out cost) ? Held(role, cost[0].GetProperty("itm"), "id") : new List<Settings.Stack>();
                if (marriage.pt < pt || !levelled || items == null)
                    return ERR_REFUSED;
                TakeAll(role, items, used);
                _marriages[Couple(role.cid, Mate(role))] = (marriage.lvl + 1, marriage.pt - pt);
            }
            return OK;
        }

        /// <summary>
        /// What a married role's marriage adds to its attribute (key, as the rows name it: atk_in_add, def_in_add,
        /// hp_in_add), as the married view, the tree page and the sweetness tab show it: its level's row (general.cxml
        /// marrylvl att), its couple's tree level's (marry_tree lvlconf att) and its own sweetness level's (sweetlvl att).
        /// </summary>
        public uint MarriageAttribute(Role role, string key)
        {
            (uint lvl, uint pt) marriage = Marriage(role);
            uint add = 0, tree = Tree(role).lvl;
            if (marriage.lvl == 0)
                return 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement levels = doc.RootElement.GetProperty("marry_tree")[0].GetProperty("lvlconf"), row, atts;
                if (doc.RootElement.GetProperty("marrylvl").TryGetProperty(marriage.lvl.ToString(), out row) && row.TryGetProperty("att", out atts))
                    add += Number(atts[0], key, 0);
                if (tree < levels.GetArrayLength() && levels[(int)tree].TryGetProperty("att", out atts))
                    add += Number(atts[0], key, 0);
                if (doc.RootElement.GetProperty("sweetlvl").TryGetProperty(SweetnessOf(role).lvl.ToString(), out row) && row.TryGetProperty("att", out atts))
                    add += Number(atts[0], key, 0);
            }
            return add;
        }

        /// <summary>
        /// The couple's tree of a married role: its level and points (level 0 with none at first); (0, 0) for a role that
        /// is not married.
        /// </summary>
        public (uint lvl, uint exp) Tree(Role role)
        {
            uint mate = Mate(role);
            return mate != 0 && _trees.TryGetValue(Couple(role.cid, mate), out var tree) ? tree : (0, 0);
        }

        /// <summary>
        /// A married role feeds the couple's tree one of the item that its table (general.cxml marry_tree) takes (taken
        /// from the bag: its stack added to used), for that item's share of the feed's points (addpt for cnt items).
        /// Refused for a role not married, another item, one not held, or a tree at its last level or with the points
        /// that its next level asks already.
        /// </summary>
        public int FeedTree(Role role, uint tpid, List<BagItem> used)
        {
            (uint lvl, uint exp) tree = Tree(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement conf = doc.RootElement.GetProperty("marry_tree")[0];
                JsonElement cost = conf.GetProperty("cost")[0];
                JsonElement item = cost.GetProperty("itm")[0];
                JsonElement levels = conf.GetProperty("lvlconf");
                if (Mate(role) == 0 || Number(item, "id", 0) != tpid || tree.lvl + 1 >= levels.GetArrayLength()
                    || tree.exp >= Number(levels[(int)tree.lvl + 1], "costpt", 0) || !TakeKind(role, tpid, 1, used))
                    return ERR_REFUSED;
                _trees[Couple(role.cid, Mate(role))] = (tree.lvl, tree.exp + Number(cost, "addpt", 0) / Number(item, "cnt", 1));
            }
            return OK;
        }

        /// <summary>
        /// A married role raises the couple's tree to its next level (general.cxml marry_tree lvlconf), whose points
        /// (costpt, spent) the tree has, whose marriage level (attchk marry_lv) the marriage has and
        /// whose items (line_cost) the bag holds (taken: their stacks added to used). Refused otherwise.
        /// </summary>
        public int UpgradeTree(Role role, List<BagItem> used)
        {
            (uint lvl, uint exp) tree = Tree(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement levels = doc.RootElement.GetProperty("marry_tree")[0].GetProperty("lvlconf");
                if (Mate(role) == 0 || tree.lvl + 1 >= levels.GetArrayLength())
                    return ERR_REFUSED;
                JsonElement next = levels[(int)tree.lvl + 1], lineCost;
                uint costpt = Number(next, "costpt", 0);
                List<Settings.Stack> items = next.TryGetProperty("line_cost", out lineCost)
                    ? Held(role, lineCost[0].GetProperty("itm"), "id") : new List<Settings.Stack>();
                if (tree.exp < costpt || !MarriedEnough(role, next) || items == null)
                    return ERR_REFUSED;
                TakeAll(role, items, used);
                _trees[Couple(role.cid, Mate(role))] = (tree.lvl + 1, tree.exp - costpt);
            }
            return OK;
        }

        /// <summary>
        /// Whether the role's marriage is of the level that a row's checks ask (attchk marry_lv min), if any.
        /// </summary>
        bool MarriedEnough(Role role, JsonElement row)
        {
            return !row.TryGetProperty("attchk", out JsonElement chk)
                || chk.EnumerateArray().All(c => c.GetProperty("name").GetString() != "marry_lv" || Number(c, "min", 0) <= Marriage(role).lvl);
        }

        /// <summary>
        /// A married role's sweetness (its interactions of another day counted no more); none for a role not married.
        /// </summary>
        public Sweetness SweetnessOf(Role role)
        {
            Sweetness sweetness;
            if (role == null || Mate(role) == 0)
                return null;
            if (!_sweetness.TryGetValue(role.cid, out sweetness))
                _sweetness[role.cid] = sweetness = new Sweetness();
            if (DayTurned(ref sweetness.day))
                sweetness.interactions.Clear();
            return sweetness;
        }

        /// <summary>
        /// A married role's interaction with its mate (its general.cxml marrydlg row, by id), up to the row's count a day
        /// (dalycnt): paid in the row's gold, bound yuanbao or yuanbao, the first that it names (the yuanbao rising by
        /// addyb for each one made today), it adds its points to the role's sweetness (addpt) and to the mate's
        /// (addmatept). Refused for a role not married, another row, one made its count today, and too little money.
        /// </summary>
        public int Interact(Role role, uint dlgid)
        {
            Sweetness own = SweetnessOf(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement row;
                uint made = 0;
                if (own == null || !doc.RootElement.GetProperty("marrydlg").TryGetProperty(dlgid.ToString(), out row)
                    || (own.interactions.TryGetValue(dlgid, out made) && made >= Number(row, "dalycnt", 0)))
                    return ERR_REFUSED;
                uint gold = Number(row, "gold", 0), bndyb = Number(row, "bndyb", 0), yb = Number(row, "yb", 0) + made * Number(row, "addyb", 0);
                if (gold > 0 ? role.gold < gold : bndyb > 0 ? role.bndyb < bndyb : role.yb < yb)
                    return ERR_REFUSED;
                if (gold > 0)
                    role.gold -= gold;
                else if (bndyb > 0)
                    role.bndyb -= bndyb;
                else
                    role.yb -= yb;
                own.interactions[dlgid] = made + 1;
                own.pt += Number(row, "addpt", 0);
                SweetnessOf(RoleOf(Mate(role))).pt += Number(row, "addmatept", 0);
            }
            return OK;
        }

        /// <summary>
        /// A married role raises its sweetness to the next level (general.cxml sweetlvl), whose points (pt, spent) it has
        /// and whose marriage level (attchk marry_lv) its marriage has. Refused otherwise, and past the table's last level.
        /// </summary>
        public int RaiseSweetness(Role role)
        {
            Sweetness sweetness = SweetnessOf(role);
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement next;
                if (sweetness == null || !doc.RootElement.GetProperty("sweetlvl").TryGetProperty((sweetness.lvl + 1).ToString(), out next)
                    || sweetness.pt < Number(next, "pt", 0) || !MarriedEnough(role, next))
                    return ERR_REFUSED;
                sweetness.pt -= Number(next, "pt", 0);
                sweetness.lvl++;
            }
            return OK;
        }

        /// <summary>
        /// Whether the skills table's skill is a love skill.
        /// </summary>
        public bool IsLoveSkill(int skid)
        {
            using (JsonDocument doc = ReadTable("skils"))
                return doc.RootElement.GetProperty("skill").TryGetProperty(skid.ToString(), out JsonElement skill) && Number(skill, "skill_type", 0) == LOVE_SKILL;
        }

        /// <summary>
        /// A married role raises a love skill from its level (lvl) to the next, whose row (skils.cxml lv) must be there,
        /// ask no higher couple's tree (marry_tree_lvl) than the couple's, and no couple's points (upmatept: the
        /// stand-in's marriages have none); its items (upitm, upitmcnt) are taken from the bag (their stacks added to
        /// used). Refused otherwise, with nothing taken.
        /// </summary>
        public int RaiseLoveSkill(Role role, uint skid, uint lvl, List<BagItem> used)
        {
            using (JsonDocument doc = ReadTable("skils"))
            {
                JsonElement skill, next;
                if (Mate(role) == 0 || !doc.RootElement.GetProperty("skill").TryGetProperty(skid.ToString(), out skill)
                    || Number(skill, "skill_type", 0) != LOVE_SKILL || !skill.GetProperty("lv").TryGetProperty((lvl + 1).ToString(), out next)
                    || Number(next, "marry_tree_lvl", 0) > Tree(role).lvl || Number(next, "upmatept", 0) > 0)
                    return ERR_REFUSED;
                uint tpid = Number(next, "upitm", 0), cnt = Number(next, "upitmcnt", 0);
                if (tpid != 0 && cnt != 0 && !TakeKind(role, tpid, cnt, used))
                    return ERR_REFUSED;
            }
            GameSession.CharacterOf(role).skills[skid] = lvl + 1;
            return OK;
        }

        /// <summary>
        /// What the love skills add to a married role's attribute (key, as their rows name it: hp_in_add, atk_in_add): each
        /// one's row of its own level (att) and of its mate's (mateatt); the levels are the role's skill levels
        /// (GameSession.Character.cs: 1 unless raised), which a divorce leaves (the rows ask a marriage to raise them, not
        /// to keep them): they count again in a new marriage.
        /// </summary>
        public uint LoveSkillAttribute(Role role, string key)
        {
            Role mate = RoleOf(Mate(role));
            uint add = 0;
            if (mate == null)
                return 0;
            using (JsonDocument doc = ReadTable("skils"))
                foreach (JsonProperty skill in doc.RootElement.GetProperty("skill").EnumerateObject())
                    if (Number(skill.Value, "skill_type", 0) == LOVE_SKILL)
                        foreach ((Role r, string rows) in new[] { (role, "att"), (mate, "mateatt") })
                        {
                            uint lvl;
                            if (!GameSession.CharacterOf(r).skills.TryGetValue(uint.Parse(skill.Name), out lvl))
                                lvl = 1;
                            if (skill.Value.GetProperty("lv").GetProperty(lvl.ToString()).TryGetProperty(rows, out JsonElement atts))
                                foreach (JsonElement att in atts.EnumerateArray())
                                    add += Number(att, key, 0);
                        }
            return add;
        }

        static (uint, uint) Couple(uint a, uint b)
        {
            return a < b ? (a, b) : (b, a);
        }

        void Divorce(params uint[] couple)
        {
            _trees.Remove(Couple(couple[0], couple[1]));
            _marriages.Remove(Couple(couple[0], couple[1]));
            foreach (uint cid in couple)
            {
                _mates.Remove(cid);
                _rings.Remove(cid);
                _sweetness.Remove(cid);
            }
            _divorces.RemoveWhere(d => couple.Contains(d.from));
        }
    }
}
