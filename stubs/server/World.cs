// Stands in for the game's server: its accounts, roles and bags in memory, the server tables it reads, and the rules
// of the requests that the stand-in answers. Every method is called under the lock of the World.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;

namespace ServerStandIn
{
    /// <summary>
    /// The stand-in's settings (data/settings.json beside it).
    /// </summary>
    public partial class Settings
    {
        public int httpPort;
        public int tcpPort;
        public int releaseVersion;
        public int svrClosed;
        public string svrClosedTips;
        public string hintContent;
        public string gameConfigName;
        public string tables;
        public string assets;
        public int bagSize;
        public List<ServerEntry> servers;
        public List<Announcement> announcement;
        public NewRole newRole;
        /// <summary>The gift codes and the items each gives (once to a role).</summary>
        public Dictionary<string, List<Stack>> giftCodes;

        public class ServerEntry
        {
            public int sid;
            public string srv_name;
            public string srv_status;
            public int combine_sid;
            public string country;
            public string lanname;
        }

        public class Announcement
        {
            public string type;
            public string anouncement_content;
        }

        /// <summary>
        /// What a new role starts with: its map and place there (the place a map change also puts it at), its level,
        /// money, hp, mp and speed, its bag and what it wears.
        /// </summary>
        public class NewRole
        {
            public uint map;
            public uint x;
            public uint y;
            public uint level;
            public uint gold;
            public uint yb;
            public uint bndyb;
            /// <summary>Activity points (spent in the gift bag's exchange).</summary>
            public uint dmispt;
            public uint fhpt;
            public uint hp;
            public uint mp;
            public uint speed;
            public List<Stack> items;
            public List<Worn> equip;
        }

        public class Stack
        {
            public uint tpid;
            public uint cnt;
        }

        public class Worn
        {
            public uint tpid;
        }

        public static Settings Load(string path)
        {
            return JsonSerializer.Deserialize<Settings>(File.ReadAllText(path), new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public class Account
    {
        public uint uid;
        public string name;
        public string password;
        /// <summary>The account's ticket (from its first login), which the server list's entry urls carry.</summary>
        public string ticket;
        /// <summary>The last entry's token and server, which ask_login must bring.</summary>
        public string token;
        public int tokenSid;
    }

    public class BagItem
    {
        public uint id;
        public uint tpid;
        public uint cnt;
        public bool bnd;
        public int index;
        /// <summary>A piece's forge (strengthen) level.</summary>
        public uint flvl;
        /// <summary>A piece's legend forge experience towards its next level.</summary>
        public uint flvlExp;
        /// <summary>A piece's gem slots (World.Stones).</summary>
        public List<World.Stone> stones;
        /// <summary>A piece's enchant: the attribute (its place in the piece's addition_att_grp, 0: none) and level.</summary>
        public uint attId, attLvl;
        /// <summary>A piece's soul level.</summary>
        public uint fh;
        /// <summary>A piece's awaken level.</summary>
        public uint aw;
        /// <summary>A pet piece's transfer level (the stages of its transfer_att_grp done).</summary>
        public uint tLvl;
    }

    public class Role
    {
        public int sid;
        public uint uid;
        public uint cid;
        public string name;
        public uint carr;
        public uint sex;
        public uint camp;
        /// <summary>The class level (tier): 0 until the first class transfer.</summary>
        public uint carrlvl;
        /// <summary>The PK state that the player set (c2s_set_pk_state; 0 peace).</summary>
        public uint pkState;
        public uint level;
        public uint exp;
        public uint map;
        public uint x;
        public uint y;
        public uint gold;
        public uint yb;
        public uint bndyb;
        public uint dmispt;
        /// <summary>Soul points, which raise a piece's soul level.</summary>
        public uint fhpt;
        /// <summary>The nobility rank (0: none) and the nobility points that raise it.</summary>
        public uint noblv, nobpt;
        /// <summary>The nobility's limit break: its level, and each of its five attributes' experience.</summary>
        public uint nobBreakLvl;
        public uint[] nobBreakExp = new uint[5];
        /// <summary>The strengthen level of each body slot (msg_posdef), by slot.</summary>
        public Dictionary<uint, uint> slotLvl = new Dictionary<uint, uint>();
        /// <summary>The wing, the magic weapon and the guard, by their general table ("wing", "magic", "guard").</summary>
        public Dictionary<string, World.Feather> feathers = new Dictionary<string, World.Feather> { { "wing", new World.Feather() }, { "magic", new World.Feather() }, { "guard", new World.Feather() } };
        /// <summary>
        /// The shields by their general tables ("pro_shield", "iron_shield"): each one's line, level in the line and points
        /// (exp).
        /// </summary>
        public Dictionary<string, World.Feather> shields = new Dictionary<string, World.Feather> { { "pro_shield", new World.Feather { line = 1 } }, { "iron_shield", new World.Feather { line = 1 } } };
        /// <summary>The educations (the general table's education rows: cloaks and the like), each one's line and level in it.</summary>
        public List<education> educations = new List<education>();
        public uint crtm;
        public uint last;
        public List<BagItem> bag = new List<BagItem>();
        /// <summary>The pieces worn, with their ids as in the bag.</summary>
        public List<BagItem> equip = new List<BagItem>();
        public uint nextItemId = 1;
    }

    /// <summary>
    /// What the server's item table says of one item: the items of its "item" and "uitem" parts are used up, those of
    /// its "equip" part are worn, in the slot pos, those of its "stone" part set in a piece; sellprice is what one of
    /// it sells for, mul how many one stack holds.
    /// </summary>
    public class ItemConf
    {
        public bool equip;
        public uint mul;
        public uint pos;
        public uint sellprice;
        /// <summary>A clan badge: founds a clan.</summary>
        public bool crtclan;
        /// <summary>The player shop's suggested price of one.</summary>
        public uint limit_price;
    }

    public partial class World
    {
        public const int OK = 1;
        /// <summary>The request is refused: no such role or item, too few of it, or a value out of range.</summary>
        public const int ERR_REFUSED = -1;
        /// <summary>The role name is taken on this server.</summary>
        public const int ERR_NAME_TAKEN = -118;
        /// <summary>The login's token is not the one the entry gave out.</summary>
        public const int ERR_BAD_TOKEN = -161;
        /// <summary>The bag has no free slot.</summary>
        public const int ERR_BAG_FULL = -1101;

        public readonly Settings settings;
        /// <summary>When this server opened (seconds since 1970): its first activity time, from which its days count (a test's
        /// own call may set it days back).</summary>
        public uint opened = Now();
        public readonly string tablesDir;
        readonly Dictionary<string, Account> _accounts = new Dictionary<string, Account>();
        readonly List<Role> _roles = new List<Role>();
        readonly Dictionary<uint, ItemConf> _items = new Dictionary<uint, ItemConf>();
        readonly HashSet<uint> _carrs = new HashSet<uint>();
        readonly Dictionary<uint, List<uint>> _mapLinks = new Dictionary<uint, List<uint>>();
        uint _nextUid = 10001;
        uint _nextCid = 1;
        uint _nextIid = 0;

        public World(Settings settings, string tablesDir)
        {
            this.settings = settings;
            this.tablesDir = tablesDir;
            using (JsonDocument doc = ReadTable("items"))
            {
                foreach (string part in new[] { "item", "uitem", "equip", "stone" })
                {
                    JsonElement section;
                    if (!doc.RootElement.TryGetProperty(part, out section))
                        continue;
                    foreach (JsonProperty p in section.EnumerateObject())
                    {
                        ItemConf conf = new ItemConf();
                        conf.equip = part == "equip";
                        conf.sellprice = Number(p.Value, "sellprice", 0);
                        conf.mul = Number(p.Value, "mul", 1);
                        conf.pos = Number(p.Value, "pos", 0);
                        conf.crtclan = p.Value.TryGetProperty("crtclan", out _);
                        conf.limit_price = Number(p.Value, "limit_price", 0);
                        _items[uint.Parse(p.Name)] = conf;
                    }
                }
            }
            using (JsonDocument doc = ReadTable("general"))
            {
                foreach (JsonProperty p in doc.RootElement.GetProperty("carr").EnumerateObject())
                    _carrs.Add(uint.Parse(p.Name));
            }
            using (JsonDocument doc = ReadTable("maps"))
            {
                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                {
                    List<uint> links = new List<uint>();
                    JsonElement l;
                    if (p.Value.TryGetProperty("links", out l))
                        links.AddRange(l.EnumerateArray().Select(e => e.GetUInt32()));
                    _mapLinks[uint.Parse(p.Name)] = links;
                }
            }
        }

        JsonDocument ReadTable(string name)
        {
            return JsonDocument.Parse(File.ReadAllBytes(TablePath(name)));
        }

        static uint Number(JsonElement e, string key, uint missing)
        {
            JsonElement v;
            return e.TryGetProperty(key, out v) ? v.GetUInt32() : missing;
        }

        /// <summary>
        /// The file of a server table (name.cxml), or null for a name that is not a plain table name.
        /// </summary>
        public string TablePath(string name)
        {
            if (string.IsNullOrEmpty(name) || !name.All(c => char.IsLetterOrDigit(c) || c == '_'))
                return null;
            return Path.Combine(tablesDir, name + ".cxml");
        }

        /// <summary>A table of the client's (StreamingAssets/DataBase).</summary>
        public string ClientTable(string file)
        {
            return Path.Combine(tablesDir, "..", "..", "DataBase", file);
        }

        /// <summary>
        /// A table's version: the time it was last written, in seconds since 1970.
        /// </summary>
        public uint TableVersion(string name)
        {
            return (uint)new DateTimeOffset(File.GetLastWriteTimeUtc(TablePath(name))).ToUnixTimeSeconds();
        }

        public static uint Now()
        {
            return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        static string NewSecret()
        {
            return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
        }

        public Settings.ServerEntry Server(int sid)
        {
            return settings.servers.FirstOrDefault(s => s.sid == sid);
        }

        public ItemConf Item(uint tpid)
        {
            ItemConf conf;
            return _items.TryGetValue(tpid, out conf) ? conf : null;
        }

        public bool MapExists(uint map)
        {
            return _mapLinks.ContainsKey(map);
        }

        public bool MapLinked(uint from, uint to)
        {
            List<uint> links;
            return _mapLinks.TryGetValue(from, out links) && links.Contains(to);
        }

        // ---- accounts ----

        /// <summary>
        /// A new account; false when the name is empty or taken, or the password is empty.
        /// </summary>
        public bool Register(string name, string password)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(password) || _accounts.ContainsKey(name))
                return false;
            Account a = new Account();
            a.uid = _nextUid++;
            a.name = name;
            a.password = password;
            _accounts[name] = a;
            return true;
        }

        /// <summary>
        /// The account with this name and password, with its ticket (made at its first login: the client signs in
        /// again through the platform's login while the first list is in use); null when there is none.
        /// </summary>
        public Account Login(string name, string password)
        {
            Account a;
            if (name == null || !_accounts.TryGetValue(name, out a) || a.password != password)
                return null;
            if (a.ticket == null)
                a.ticket = NewSecret();
            return a;
        }

        /// <summary>
        /// A new token for the account whose ticket this is, on a server of the list; null when the ticket or the
        /// server is wrong.
        /// </summary>
        public Account Enter(uint uid, string ticket, int sid)
        {
            Account a = _accounts.Values.FirstOrDefault(x => x.uid == uid);
            if (a == null || a.ticket == null || a.ticket != ticket || Server(sid) == null)
                return null;
            a.token = NewSecret();
            a.tokenSid = sid;
            return a;
        }

        /// <summary>
        /// The account whose last entry gave out this token; null for any other.
        /// </summary>
        public Account CheckToken(uint uid, string token)
        {
            Account a = _accounts.Values.FirstOrDefault(x => x.uid == uid);
            if (a == null || a.token == null || a.token != token)
                return null;
            return a;
        }

        // ---- roles ----

        public List<Role> Roles(Account a, int sid)
        {
            return _roles.Where(r => r.uid == a.uid && r.sid == sid).ToList();
        }

        public Role RoleOf(Account a, int sid, uint cid)
        {
            return _roles.FirstOrDefault(r => r.uid == a.uid && r.sid == sid && r.cid == cid);
        }

        /// <summary>
        /// A new role of the account on the server, as settings.newRole sets it up; the result code says why not.
        /// </summary>
        public int CreateRole(Account a, int sid, string name, uint carr, uint sex, uint camp, out Role role)
        {
            role = null;
            if (string.IsNullOrEmpty(name) || !_carrs.Contains(carr) || sex > 1 || camp > 3)
                return ERR_REFUSED;
            if (RoleNamed(sid, name) != null)
                return ERR_NAME_TAKEN;
            Settings.NewRole n = settings.newRole;
            role = new Role();
            role.sid = sid;
            role.uid = a.uid;
            role.cid = _nextCid++;
            role.name = name;
            role.carr = carr;
            role.sex = sex;
            role.camp = camp;
            role.level = n.level;
            role.map = n.map;
            role.x = n.x;
            role.y = n.y;
            role.gold = n.gold;
            role.yb = n.yb;
            role.bndyb = n.bndyb;
            role.dmispt = n.dmispt;
            role.fhpt = n.fhpt;
            role.crtm = Now();
            foreach (Settings.Stack s in n.items)
                AddItem(role, s.tpid, s.cnt);
            foreach (Settings.Worn w in n.equip)
                role.equip.Add(new BagItem { id = role.nextItemId++, tpid = w.tpid, cnt = 1 });
            _roles.Add(role);
            return OK;
        }

        public bool DeleteRole(Account a, int sid, uint cid)
        {
            return _roles.Remove(RoleOf(a, sid, cid));
        }

        /// <summary>
        /// The next instance id on the maps (12 bits, never 0).
        /// </summary>
        public uint NewIid()
        {
            _nextIid = _nextIid % 4095 + 1;
            return _nextIid;
        }

        // ---- bags ----

        public BagItem Find(Role role, uint id)
        {
            return role.bag.FirstOrDefault(i => i.id == id);
        }

        /// <summary>
        /// Adds cnt of the item onto the bag's stacks of it up to the items table's mul, the rest in new stacks (a
        /// bound one, and equipment of mul 1, always in new ones): the last stack that took some, or null, with nothing
        /// added, when the bag has no room for it all.
        /// </summary>
        public BagItem AddItem(Role role, uint tpid, uint cnt, bool bnd = false)
        {
            uint mul = Mul(tpid);
            List<BagItem> stacks = role.bag.Where(i => !bnd && i.tpid == tpid && !i.bnd && i.cnt < mul).ToList();
            if (stacks.Sum(i => (long)(mul - i.cnt)) + (long)(settings.bagSize - role.bag.Count) * mul < cnt)
                return null;
            BagItem item = null;
            foreach (BagItem stack in stacks.TakeWhile(s => cnt > 0))
            {
                uint put = Math.Min(cnt, mul - stack.cnt);
                stack.cnt += put;
                cnt -= put;
                item = stack;
            }
            for (; cnt > 0; cnt -= item.cnt)
            {
                item = NewStack(role, tpid, Math.Min(cnt, mul));
                item.bnd = bnd;
            }
            return item;
        }

        /// <summary>How many of the item a stack holds (the items table's mul; 1 without a row).</summary>
        uint Mul(uint tpid)
        {
            return Math.Max(1, Item(tpid)?.mul ?? 1);
        }

        /// <summary>The bag's counts by stack id, taken before a change (GameSession.BagChange tells it).</summary>
        public static Dictionary<uint, uint> Counts(Role role)
        {
            return role.bag.ToDictionary(i => i.id, i => i.cnt);
        }

        /// <summary>How many of the item the bag holds, over all its stacks.</summary>
        public static long HeldCount(Role role, uint tpid)
        {
            return role.bag.Where(b => b.tpid == tpid).Sum(b => b.cnt);
        }

        /// <summary>
        /// A new stack in the first free slot; null when the bag is full.
        /// </summary>
        BagItem NewStack(Role role, uint tpid, uint cnt)
        {
            if (role.bag.Count >= settings.bagSize)
                return null;
            int index = 0;
            while (role.bag.Any(i => i.index == index))
                index++;
            BagItem item = new BagItem();
            item.id = role.nextItemId++;
            item.tpid = tpid;
            item.cnt = cnt;
            item.index = index;
            role.bag.Add(item);
            return item;
        }

        /// <summary>
        /// Sells the whole stack for its table price; the earnings, or a result code below 0.
        /// </summary>
        public long Sell(Role role, uint id)
        {
            BagItem item = Find(role, id);
            ItemConf conf = item == null ? null : Item(item.tpid);
            if (item == null || conf == null || item.cnt == 0)
                return ERR_REFUSED;
            uint earn = conf.sellprice * item.cnt;
            role.gold += earn;
            role.bag.Remove(item);
            return earn;
        }

        /// <summary>
        /// Uses up count of an item of the table's "item" or "uitem" part (a card taking effect: UseCard); what is left of
        /// the stack, or a result code below 0.
        /// </summary>
        public long Use(Role role, uint id, uint count)
        {
            BagItem item = Find(role, id);
            ItemConf conf = item == null ? null : Item(item.tpid);
            if (item == null || conf == null || conf.equip || count == 0 || item.cnt < count)
                return ERR_REFUSED;
            UseCard(role, item.tpid);
            item.cnt -= count;
            if (item.cnt == 0)
                role.bag.Remove(item);
            return item.cnt;
        }

        /// <summary>
        /// Takes count off a stack into a new one in the first free slot.
        /// </summary>
        public int Split(Role role, uint id, uint count, out BagItem from, out BagItem to)
        {
            from = Find(role, id);
            to = null;
            if (from == null || count == 0 || count >= from.cnt)
                return ERR_REFUSED;
            to = NewStack(role, from.tpid, count);
            if (to == null)
                return ERR_BAG_FULL;
            to.bnd = from.bnd;
            from.cnt -= count;
            return OK;
        }

        public bool Delete(Role role, uint id)
        {
            return role.bag.Remove(Find(role, id));
        }

        /// <summary>
        /// Puts the bag in order of item and stack id, in slots from 0, the stacks of one item (not bound) poured onto
        /// the first of them up to the items table's mul (those emptied go).
        /// </summary>
        public void Sort(Role role)
        {
            List<BagItem> sorted = role.bag.OrderBy(i => i.tpid).ThenBy(i => i.id).ToList();
            foreach (List<BagItem> same in sorted.Where(i => !i.bnd).GroupBy(i => i.tpid).Select(g => g.ToList()))
                for (int to = 0, from = same.Count - 1; to < from;)
                {
                    uint put = Math.Min(same[from].cnt, Math.Max(same[to].cnt, Mul(same[to].tpid)) - same[to].cnt);
                    same[to].cnt += put;
                    same[from].cnt -= put;
                    if (same[from].cnt == 0)
                        from--;
                    else
                        to++;
                }
            sorted.RemoveAll(i => i.cnt == 0);
            for (int i = 0; i < sorted.Count; i++)
                sorted[i].index = i;
            role.bag = sorted;
        }
    }
}
