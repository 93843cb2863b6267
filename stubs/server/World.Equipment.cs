// Stands in for the game's server: the equipment rules (a piece between the bag and the body, in the slot that the
// item table gives it; its strengthen levels from the table's forge groups), called under the lock of the World.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>Too little gold for the cost (the code whose text the wings screen shows for it: GodWingBase).</summary>
        public const int ERR_NO_GOLD = -1002;
        /// <summary>Too few soul points for the cost.</summary>
        public const int ERR_NO_POINTS = -4;
        /// <summary>Too few bound ingots for the cost.</summary>
        public const int ERR_NO_BNDYB = -5;
        /// <summary>Too few of the items that the cost names.</summary>
        public const int ERR_NO_ITEMS = -6;

        /// <summary>
        /// The slots that pieces of a pos have: rings, bracelets and earrings (1, 7, 9) two, any other one.
        /// </summary>
        static int Slots(uint pos)
        {
            return pos == 1 || pos == 7 || pos == 9 ? 2 : 1;
        }

        /// <summary>
        /// Puts the bag's piece id on; when its slots are full, the first piece worn there goes to the bag in its place
        /// (added to off).
        /// </summary>
        public int Wear(Role role, uint id, List<BagItem> off)
        {
            BagItem item = Find(role, id);
            ItemConf conf = item == null ? null : Item(item.tpid);
            if (conf == null || !conf.equip)
                return ERR_REFUSED;
            role.bag.Remove(item);
            List<BagItem> same = role.equip.Where(w => Item(w.tpid).pos == conf.pos).ToList();
            if (same.Count >= Slots(conf.pos))
            {
                role.equip.Remove(same[0]);
                same[0].index = item.index;
                role.bag.Add(same[0]);
                off.Add(same[0]);
            }
            role.equip.Add(item);
            return OK;
        }

        /// <summary>
        /// Takes the worn piece id off to the bag's first free place.
        /// </summary>
        public int TakeOff(Role role, uint id)
        {
            BagItem worn = role.equip.FirstOrDefault(w => w.id == id);
            if (worn == null)
                return ERR_REFUSED;
            if (role.bag.Count >= settings.bagSize)
                return ERR_BAG_FULL;
            role.equip.Remove(worn);
            worn.index = Enumerable.Range(0, settings.bagSize).First(i => role.bag.All(b => b.index != i));
            role.bag.Add(worn);
            return OK;
        }

        /// <summary>The gold of each strengthen level of a piece, by item (its eqp_forge_grp's forge_lvl rows).</summary>
        Dictionary<uint, Dictionary<uint, uint>> _forgeGold;
        /// <summary>The materials of each strengthen level of a piece that names some (its forge_lvl rows' frgitm), by item.</summary>
        Dictionary<uint, Dictionary<uint, List<Settings.Stack>>> _forgeItems;

        /// <summary>
        /// What strengthening the piece to level lvl costs in gold; 0 when its forge group has no such level.
        /// </summary>
        public uint ForgeGold(uint tpid, uint lvl)
        {
            if (_forgeGold == null)
            {
                _forgeGold = new Dictionary<uint, Dictionary<uint, uint>>();
                _forgeItems = new Dictionary<uint, Dictionary<uint, List<Settings.Stack>>>();
                using (JsonDocument doc = ReadTable("items"))
                {
                    JsonElement groups = doc.RootElement.GetProperty("eqp_forge_grp");
                    foreach (JsonProperty p in doc.RootElement.GetProperty("equip").EnumerateObject())
                    {
                        JsonElement grp;
                        if (!p.Value.TryGetProperty("eqp_forge_grp", out grp) || !groups.TryGetProperty(grp.GetUInt32().ToString(), out grp))
                            continue;
                        _forgeGold[uint.Parse(p.Name)] = grp.GetProperty("forge_lvl").EnumerateObject().Where(l => Number(l.Value, "is_super_forge", 0) == 0).ToDictionary(l => uint.Parse(l.Name), l => Number(l.Value, "gold", 0));
                        _forgeItems[uint.Parse(p.Name)] = grp.GetProperty("forge_lvl").EnumerateObject().Where(l => l.Value.TryGetProperty("frgitm", out _)).ToDictionary(l => uint.Parse(l.Name),
                            l => l.Value.GetProperty("frgitm").EnumerateArray().Select(i => new Settings.Stack { tpid = Number(i, "itm", 0), cnt = Number(i, "cost_cnt", 1) }).ToList());
                    }
                }
            }
            Dictionary<uint, uint> levels;
            uint gold;
            return _forgeGold.TryGetValue(tpid, out levels) && levels.TryGetValue(lvl, out gold) ? gold : 0;
        }

        /// <summary>
        /// A piece in the bag or worn.
        /// </summary>
        public BagItem Piece(Role role, uint id)
        {
            return Find(role, id) ?? role.equip.FirstOrDefault(w => w.id == id);
        }

        /// <summary>
        /// Raises the piece's strengthen level by one for the gold and the materials of the next level (the stacks taken
        /// added to used); the gold paid, or a result code below 0 (no such piece or level, too little gold, too few
        /// materials).
        /// </summary>
        public long Strengthen(Role role, uint id, List<BagItem> used)
        {
            BagItem piece = Piece(role, id);
            uint gold = piece == null ? 0 : ForgeGold(piece.tpid, piece.flvl + 1);
            if (gold == 0)
                return ERR_REFUSED;
            if (role.gold < gold)
                return ERR_NO_GOLD;
            Dictionary<uint, List<Settings.Stack>> levels;
            List<Settings.Stack> items;
            if (!_forgeItems.TryGetValue(piece.tpid, out levels) || !levels.TryGetValue(piece.flvl + 1, out items))
                items = new List<Settings.Stack>();
            if (items.Any(i => HeldCount(role, i.tpid) < i.cnt))
                return ERR_NO_ITEMS;
            TakeAll(role, items, used);
            role.gold -= gold;
            piece.flvl++;
            return gold;
        }

        /// <summary>What decomposing an item gives, by item (its resolve entries: item and count).</summary>
        Dictionary<uint, List<Settings.Stack>> _resolves;

        /// <summary>
        /// Decomposes one of the bag's stack id into the items of its table's resolve entries (the stacks that took
        /// them, added to given); what is left of the stack, or a result code below 0 (no such item, nothing to give, a
        /// full bag).
        /// </summary>
        public long Decompose(Role role, uint id, List<BagItem> given)
        {
            if (_resolves == null)
            {
                _resolves = new Dictionary<uint, List<Settings.Stack>>();
                using (JsonDocument doc = ReadTable("items"))
                {
                    foreach (JsonProperty p in doc.RootElement.GetProperty("item").EnumerateObject())
                    {
                        JsonElement resolve;
                        if (p.Value.TryGetProperty("resolve", out resolve))
                            _resolves[uint.Parse(p.Name)] = resolve.EnumerateArray().Select(r => new Settings.Stack { tpid = Number(r, "id", 0), cnt = Number(r, "cnt", 1) }).ToList();
                    }
                }
            }
            BagItem item = Find(role, id);
            List<Settings.Stack> resolves;
            if (item == null || !_resolves.TryGetValue(item.tpid, out resolves))
                return ERR_REFUSED;
            if (role.bag.Count + resolves.Count - (item.cnt == 1 ? 1 : 0) > settings.bagSize)
                return ERR_BAG_FULL;
            long left = Use(role, id, 1);
            foreach (Settings.Stack r in resolves)
                given.Add(AddItem(role, r.tpid, r.cnt));
            return left;
        }

        /// <summary>A piece's gem slot: open or not, and the gem set in it (id 0: none).</summary>
        public class Stone
        {
            public uint idx;
            public bool open;
            public uint id;
            public uint tpid;
        }

        /// <summary>The bound ingots that opening each gem slot of a piece costs (general's active_hole rows).</summary>
        List<uint> _holeCosts;
        /// <summary>The slots (pos) that each gem fits, by gem (the items table's stone part, eqppos).</summary>
        Dictionary<uint, List<uint>> _gemSlots;

        /// <summary>
        /// A piece's gem slots, one for each active_hole row, those of no cost open from the start; null for what is
        /// not a piece.
        /// </summary>
        public List<Stone> Stones(BagItem item)
        {
            ItemConf conf = Item(item.tpid);
            if (conf == null || !conf.equip)
                return null;
            if (_holeCosts == null)
                using (JsonDocument doc = ReadTable("general"))
                    _holeCosts = doc.RootElement.GetProperty("active_hole").EnumerateArray().Select(h => Number(h, "cost_bndyb", 0)).ToList();
            return item.stones ?? (item.stones = _holeCosts.Select((cost, i) => new Stone { idx = (uint)i, open = cost == 0 }).ToList());
        }

        /// <summary>The level of each gem (the items table's stone part, stnlvl).</summary>
        Dictionary<uint, uint> _gemLevels;

        /// <summary>
        /// The four totals of the pieces that the role wears, which the chains' tiers (the items table's
        /// eqp_flvl/stone/fh/aw_total_lvl) count: their strengthen levels, their gems' levels, their soul levels and
        /// their awaken levels.
        /// </summary>
        public uint[] ChainTotals(Role role)
        {
            if (_gemLevels == null)
                using (JsonDocument doc = ReadTable("items"))
                    _gemLevels = doc.RootElement.GetProperty("stone").EnumerateObject().ToDictionary(p => uint.Parse(p.Name), p => Number(p.Value, "stnlvl", 0));
            return new[] { (uint)role.equip.Sum(w => w.flvl), (uint)role.equip.Sum(w => Stones(w).Sum(g => g.id == 0 ? 0 : _gemLevels[g.tpid])),
                (uint)role.equip.Sum(w => w.fh), (uint)role.equip.Sum(w => w.aw) };
        }

        /// <summary>
        /// Sets one of the bag's gem gemId in the open, empty slot idx of the piece eqpid (a worn one or the bag's) when
        /// the gem fits the piece's pos; OK, or ERR_REFUSED.
        /// </summary>
        public int Embed(Role role, uint eqpid, uint gemId, uint idx)
        {
            if (_gemSlots == null)
                using (JsonDocument doc = ReadTable("items"))
                    _gemSlots = doc.RootElement.GetProperty("stone").EnumerateObject().ToDictionary(p => uint.Parse(p.Name), p => p.Value.GetProperty("eqppos").EnumerateArray().Select(e => e.GetUInt32()).ToList());
            BagItem piece = Piece(role, eqpid);
            BagItem gem = Find(role, gemId);
            List<uint> slots;
            Stone slot = piece == null ? null : Stones(piece).FirstOrDefault(s => s.idx == idx);
            if (slot == null || !slot.open || slot.id != 0 || gem == null || !_gemSlots.TryGetValue(gem.tpid, out slots) || !slots.Contains(Item(piece.tpid).pos))
                return ERR_REFUSED;
            slot.id = role.nextItemId++;
            slot.tpid = gem.tpid;
            if (--gem.cnt == 0)
                role.bag.Remove(gem);
            return OK;
        }

        /// <summary>
        /// Opens the piece's closed gem slot idx for its active_hole row's bound ingots; the ingots paid, or a result
        /// code below 0 (no such piece or closed slot, too few ingots).
        /// </summary>
        public long OpenSlot(Role role, uint eqpid, int idx)
        {
            BagItem piece = Piece(role, eqpid);
            Stone slot = piece == null ? null : Stones(piece)?.FirstOrDefault(s => s.idx == idx);
            if (slot == null || slot.open)
                return ERR_REFUSED;
            if (role.bndyb < _holeCosts[idx])
                return ERR_NO_BNDYB;
            role.bndyb -= _holeCosts[idx];
            slot.open = true;
            return _holeCosts[idx];
        }

        /// <summary>
        /// Takes the gem stoneId out of the piece eqpid back to the bag (onto a stack of its kind, else a new one); the
        /// bag's stack, or null when there is no such gem or the bag is full.
        /// </summary>
        public BagItem Unembed(Role role, uint eqpid, uint stoneId)
        {
            BagItem piece = Piece(role, eqpid);
            Stone slot = piece == null || stoneId == 0 ? null : Stones(piece).FirstOrDefault(s => s.id == stoneId);
            if (slot == null)
                return null;
            BagItem gem = AddItem(role, slot.tpid, 1);
            if (gem == null)
                return null;
            slot.id = 0;
            slot.tpid = 0;
            return gem;
        }

        /// <summary>
        /// Moves the strengthen level of the piece id to the piece targetId (of the same pos, another item, a lower
        /// level), which leaves the first at 0; OK, or ERR_REFUSED.
        /// </summary>
        public int ShiftLevel(Role role, uint id, uint targetId)
        {
            BagItem from = Piece(role, id);
            BagItem to = Piece(role, targetId);
            if (from == null || to == null || from.tpid == to.tpid || Item(from.tpid).pos != Item(to.tpid).pos || from.flvl <= to.flvl)
                return ERR_REFUSED;
            to.flvl = from.flvl;
            from.flvl = 0;
            return OK;
        }

        /// <summary>A compose recipe (the items table's itm_merge_grp row): its gold, rate (per thousand), the items
        /// it takes (its cost_itm and the pieces of its cost_eqp, each the first piece its match names), the item it
        /// makes and its ingot boost (rate_yb: the id that asks it, its ingots and the rate it adds).</summary>
        public class Recipe
        {
            public uint gold;
            public uint rate;
            public List<Settings.Stack> cost;
            public uint made;
            public uint ybId, ybCost, ybRate;
        }

        Dictionary<uint, Recipe> _recipes;

        /// <summary>The entries of a row's list (none when the row has no such list).</summary>
        static IEnumerable<JsonElement> Rows(JsonElement row, string name)
        {
            return row.TryGetProperty(name, out JsonElement list) ? list.EnumerateArray() : Enumerable.Empty<JsonElement>();
        }

        /// <summary>
        /// Composes by the recipe from the bag's stacks given (id, count): each of its cost items must be covered by
        /// given stacks of that item, and the gold by the role's (with the ingot boost of id ybId, its ingots too, for its
        /// added rate); the stacks are taken (added to used) and, when the rate's roll succeeds, the made item goes into
        /// the bag. OK, ERR_NO_GOLD, ERR_BAG_FULL or ERR_REFUSED.
        /// </summary>
        public int Compose(Role role, uint id, List<KeyValuePair<uint, uint>> given, List<BagItem> used, out BagItem made, uint ybId = 0)
        {
            if (_recipes == null)
                using (JsonDocument doc = ReadTable("items"))
                    _recipes = doc.RootElement.GetProperty("itm_merge_grp").EnumerateObject().ToDictionary(p => uint.Parse(p.Name), p => new Recipe
                    {
                        gold = Number(p.Value, "gold", 0),
                        rate = Number(p.Value, "rate", 0),
                        cost = p.Value.GetProperty("cost_itm").EnumerateArray().Select(c => new Settings.Stack { tpid = Number(c, "itmid", 0), cnt = Number(c, "cnt", 1) })
                            .Concat(Rows(p.Value, "cost_eqp").Select(c => new Settings.Stack { tpid = Number(c.GetProperty("n_match_1")[0].GetProperty("match_chk")[0].GetProperty("cfgchk")[0], "val", 0), cnt = Number(c, "cnt", 1) })).ToList(),
                        made = Number(p.Value.GetProperty("gen_itm")[0], "itmid", 0),
                        ybId = Rows(p.Value, "rate_yb").Select(y => Number(y, "id", 0)).FirstOrDefault(),
                        ybCost = Rows(p.Value, "rate_yb").Select(y => Number(y, "cost_yb", 0)).FirstOrDefault(),
                        ybRate = Rows(p.Value, "rate_yb").Select(y => Number(y, "rate", 0)).FirstOrDefault(),
                    });
            made = null;
            Recipe recipe;
            if (!_recipes.TryGetValue(id, out recipe) || (ybId != 0 && (ybId != recipe.ybId || role.yb < recipe.ybCost)))
                return ERR_REFUSED;
            List<KeyValuePair<BagItem, uint>> takes = given.Select(g => new KeyValuePair<BagItem, uint>(Find(role, g.Key), g.Value)).ToList();
            if (takes.Any(t => t.Key == null || t.Key.cnt < t.Value)
                || recipe.cost.Any(c => takes.Where(t => t.Key.tpid == c.tpid).Sum(t => t.Value) < c.cnt))
                return ERR_REFUSED;
            if (role.gold < recipe.gold)
                return ERR_NO_GOLD;
            if (role.bag.Count >= settings.bagSize && takes.All(t => t.Key.cnt > t.Value))
                return ERR_BAG_FULL;
            role.gold -= recipe.gold;
            if (ybId != 0)
                role.yb -= recipe.ybCost;
            foreach (KeyValuePair<BagItem, uint> t in takes)
            {
                t.Key.cnt -= t.Value;
                if (t.Key.cnt == 0)
                    role.bag.Remove(t.Key);
                used.Add(t.Key);
            }
            if (_random.Next(1000) < recipe.rate + (ybId != 0 ? recipe.ybRate : 0))
                made = AddItem(role, recipe.made, 1);
            return OK;
        }
        /// <summary>An enchant level of an attribute (the items table's addition_att_lvl rows): the gold and rate (per
        /// hundred) of reaching it, the material and count that it costs to go on from it.</summary>
        public class EnchantLevel
        {
            public uint gold;
            public uint rate;
            public uint item;
            public uint cnt;
        }

        /// <summary>The enchant levels by attribute name, and each piece's attributes (its addition_att_grp's group,
        /// by id: name and rate), by item.</summary>
        Dictionary<string, Dictionary<uint, EnchantLevel>> _enchantLevels;
        Dictionary<uint, Dictionary<uint, KeyValuePair<string, uint>>> _enchantAtts;

        /// <summary>The material that takes an enchant off (ForgePanel.OnRemoveAttachedSure's item 532).</summary>
        public const uint ENCHANT_REMOVER = 532;

        /// <summary>
        /// Takes cnt of the item tpid from the bag's stacks (each changed stack added to used); false, taking nothing,
        /// when the bag has fewer.
        /// </summary>
        public bool TakeKind(Role role, uint tpid, uint cnt, List<BagItem> used)
        {
            List<BagItem> stacks = role.bag.Where(b => b.tpid == tpid).ToList();
            if (stacks.Sum(b => b.cnt) < cnt)
                return false;
            foreach (BagItem stack in stacks.TakeWhile(b => cnt > 0))
            {
                uint take = System.Math.Min(cnt, stack.cnt);
                stack.cnt -= take;
                cnt -= take;
                if (stack.cnt == 0)
                    role.bag.Remove(stack);
                used.Add(stack);
            }
            return true;
        }

        /// <summary>
        /// A cost entry's items (their id under idKey, their count under cntKey) when the bag holds them all; else null.
        /// </summary>
        List<Settings.Stack> Held(Role role, JsonElement itms, string idKey, string cntKey = "cnt")
        {
            List<Settings.Stack> items = itms.EnumerateArray().Select(i => new Settings.Stack { tpid = Number(i, idKey, 0), cnt = Number(i, cntKey, 1) }).ToList();
            return items.Any(i => HeldCount(role, i.tpid) < i.cnt) ? null : items;
        }

        /// <summary>
        /// Takes the items from the bag's stacks (each changed stack added to used).
        /// </summary>
        void TakeAll(Role role, List<Settings.Stack> items, List<BagItem> used)
        {
            foreach (Settings.Stack i in items)
                TakeKind(role, i.tpid, i.cnt, used);
        }

        /// <summary>
        /// Enchants the piece id: a first enchant takes one of its level 0 material and that level's gold and, by its
        /// rate, gives an attribute of the piece's group (drawn by their rates) at level 1; a later one takes its level's
        /// materials and the next level's gold and, by that level's rate, raises it by one (10 at most). The stacks taken
        /// are added to used; the gold paid, or a result code below 0 (no such piece or level, too few materials, too
        /// little gold).
        /// </summary>
        public long Enchant(Role role, uint id, List<BagItem> used)
        {
            if (_enchantLevels == null)
                using (JsonDocument doc = ReadTable("items"))
                {
                    JsonElement root = doc.RootElement;
                    _enchantLevels = root.GetProperty("addition_att_lvl").EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetProperty("att_lvl").EnumerateObject().ToDictionary(l => uint.Parse(l.Name), l => new EnchantLevel
                    {
                        gold = Number(l.Value, "gold", 0),
                        rate = Number(l.Value, "rate", 0),
                        item = Number(l.Value, "cost_itm", 0),
                        cnt = Number(l.Value, "cost_cnt", 1),
                    }));
                    _enchantAtts = new Dictionary<uint, Dictionary<uint, KeyValuePair<string, uint>>>();
                    JsonElement grp;
                    foreach (JsonProperty p in root.GetProperty("equip").EnumerateObject())
                        if (p.Value.TryGetProperty("addition_att_grp", out grp) && root.GetProperty("eqp_addition_att_grp").TryGetProperty(grp.GetUInt32().ToString(), out grp))
                            _enchantAtts[uint.Parse(p.Name)] = grp.GetProperty("group").EnumerateObject().ToDictionary(g => uint.Parse(g.Name), g => new KeyValuePair<string, uint>(g.Value.GetProperty("name").GetString(), Number(g.Value, "rate", 0)));
                }
            BagItem piece = Piece(role, id);
            Dictionary<uint, KeyValuePair<string, uint>> atts;
            if (piece == null || !_enchantAtts.TryGetValue(piece.tpid, out atts) || piece.attLvl >= 10)
                return ERR_REFUSED;
            Dictionary<uint, EnchantLevel> levels = _enchantLevels[atts[piece.attId == 0 ? 1 : piece.attId].Key];
            EnchantLevel from = levels[piece.attLvl];
            EnchantLevel to = piece.attId == 0 ? from : levels[piece.attLvl + 1];
            if (HeldCount(role, from.item) < (piece.attId == 0 ? 1 : from.cnt))
                return ERR_REFUSED;
            if (role.gold < to.gold)
                return ERR_NO_GOLD;
            TakeKind(role, from.item, piece.attId == 0 ? 1 : from.cnt, used);
            role.gold -= to.gold;
            if (_random.Next(100) >= to.rate)
                return to.gold;
            if (piece.attId == 0)
            {
                int roll = _random.Next((int)atts.Values.Sum(a => a.Value));
                piece.attId = atts.OrderBy(a => a.Key).First(a => (roll -= (int)a.Value.Value) < 0).Key;
            }
            piece.attLvl++;
            return to.gold;
        }

        /// <summary>
        /// Takes the enchant off the piece id for one enchant remover (the stack added to used); OK, or ERR_REFUSED (no
        /// such piece, no enchant, no remover).
        /// </summary>
        public int Disenchant(Role role, uint id, List<BagItem> used)
        {
            BagItem piece = Piece(role, id);
            if (piece == null || piece.attId == 0 || !TakeKind(role, ENCHANT_REMOVER, 1, used))
                return ERR_REFUSED;
            piece.attId = 0;
            piece.attLvl = 0;
            return OK;
        }
        /// <summary>The soul points and rate (per hundred) of each soul level, by item (its eqp_fh_grp's fh_lvl rows);
        /// the soul points that a piece of each soul level gives back (the fh_recover rows).</summary>
        Dictionary<uint, Dictionary<uint, KeyValuePair<uint, uint>>> _soulLevels;
        Dictionary<uint, uint> _soulRecover;

        /// <summary>
        /// Raises the piece's soul level by one for the next level's soul points, by its rate; the points paid, or a
        /// result code below 0 (no such piece or level, too few points).
        /// </summary>
        public long RaiseSoul(Role role, uint id)
        {
            ReadSouls();
            BagItem piece = Piece(role, id);
            Dictionary<uint, KeyValuePair<uint, uint>> levels;
            KeyValuePair<uint, uint> next;
            if (piece == null || !_soulLevels.TryGetValue(piece.tpid, out levels) || !levels.TryGetValue(piece.fh + 1, out next))
                return ERR_REFUSED;
            if (role.fhpt < next.Key)
                return ERR_NO_POINTS;
            role.fhpt -= next.Key;
            if (_random.Next(100) < next.Value)
                piece.fh++;
            return next.Key;
        }

        /// <summary>Reads the soul tables, once.</summary>
        void ReadSouls()
        {
            if (_soulLevels == null)
                using (JsonDocument doc = ReadTable("items"))
                {
                    JsonElement root = doc.RootElement;
                    _soulLevels = new Dictionary<uint, Dictionary<uint, KeyValuePair<uint, uint>>>();
                    JsonElement grp;
                    foreach (JsonProperty p in root.GetProperty("equip").EnumerateObject())
                        if (p.Value.TryGetProperty("eqp_fh_grp", out grp) && root.GetProperty("eqp_fh_grp").TryGetProperty(grp.GetUInt32().ToString(), out grp))
                            _soulLevels[uint.Parse(p.Name)] = grp.GetProperty("fh_lvl").EnumerateObject().ToDictionary(l => Number(l.Value, "lvl", 0), l => new KeyValuePair<uint, uint>(Number(l.Value, "fhpt", 0), Number(l.Value, "rate", 0)));
                    _soulRecover = root.GetProperty("fh_recover").EnumerateObject().ToDictionary(r => Number(r.Value, "lvl", 0), r => Number(r.Value, "fhpt_recover", 0));
                }
        }

        /// <summary>
        /// Takes the piece's soul level back to 0 for the soul points of its level; the points given, or ERR_REFUSED (no
        /// such piece, no soul level).
        /// </summary>
        public long RecoverSoul(Role role, uint id)
        {
            ReadSouls();
            BagItem piece = Piece(role, id);
            uint points = 0;
            if (piece == null || piece.fh == 0 || !_soulRecover.TryGetValue(piece.fh, out points))
                return ERR_REFUSED;
            role.fhpt += points;
            piece.fh = 0;
            return points;
        }
        /// <summary>
        /// Awakens the piece id one level: a piece whose level check asks 100 or more, of soul level 12 or more, takes its
        /// awaken_id group's next lvl row's first cost, soul points and items (the stacks taken added to used). The soul
        /// points paid, or a result code below 0 (no such piece or row, too few points or items).
        /// </summary>
        public long Awaken(Role role, uint id, List<BagItem> used)
        {
            BagItem piece = Piece(role, id);
            JsonElement cost;
            using (JsonDocument doc = ReadTable("items"))
            {
                JsonElement root = doc.RootElement, conf, grp, checks, row;
                if (piece == null || piece.fh < 12 || !root.GetProperty("equip").TryGetProperty(piece.tpid.ToString(), out conf)
                    || !conf.TryGetProperty("attchk", out checks) || !checks.EnumerateArray().Any(c => c.GetProperty("name").GetString() == "level" && Number(c, "min", 0) >= 100)
                    || !conf.TryGetProperty("awaken_id", out grp) || !root.GetProperty("awaken").GetProperty(grp.GetUInt32().ToString()).GetProperty("lvl").TryGetProperty((piece.aw + 1).ToString(), out row))
                    return ERR_REFUSED;
                cost = row.GetProperty("cost")[0].Clone();
            }
            uint points = Number(cost, "fhpt", 0);
            List<Settings.Stack> items = Held(role, cost.GetProperty("itm"), "id");
            if (role.fhpt < points)
                return ERR_NO_POINTS;
            if (items == null)
                return ERR_NO_ITEMS;
            TakeAll(role, items, used);
            role.fhpt -= points;
            piece.aw++;
            return points;
        }
        /// <summary>
        /// Transfers the pet piece id one stage: its transfer_att_grp's entry whose idx is its transfer level, for the entry's
        /// gold and cost items (taken from the bag's stacks into used); by the entry's rate (per hundred) the level rises.
        /// The gold paid, or a result code below 0 (no such piece or entry, too few items, too little gold).
        /// </summary>
        public long Transfer(Role role, uint id, List<BagItem> used)
        {
            BagItem piece = Piece(role, id);
            JsonElement stage = default(JsonElement);
            using (JsonDocument doc = ReadTable("items"))
            {
                JsonElement root = doc.RootElement, conf, grp;
                if (piece == null || !root.GetProperty("equip").TryGetProperty(piece.tpid.ToString(), out conf) || !conf.TryGetProperty("transfer_att_grp", out grp)
                    || (stage = root.GetProperty("transfer_att_grp").GetProperty(grp.GetUInt32().ToString()).GetProperty("transfer_att").EnumerateArray().FirstOrDefault(s => Number(s, "idx", 0) == piece.tLvl)).ValueKind != JsonValueKind.Object)
                    return ERR_REFUSED;
                stage = stage.Clone();
            }
            uint gold = Number(stage, "cost_gold", 0);
            List<Settings.Stack> items = Held(role, stage.GetProperty("cost_itm"), "itmid");
            if (items == null)
                return ERR_NO_ITEMS;
            if (role.gold < gold)
                return ERR_NO_GOLD;
            TakeAll(role, items, used);
            role.gold -= gold;
            if (_random.Next(100) < Number(stage, "rate", 0))
                piece.tLvl++;
            return gold;
        }

        /// <summary>The strengthen bands of each body slot (general's new_flvl rows: from, to, gold a level), by slot.</summary>
        Dictionary<uint, List<uint[]>> _slotBands;

        /// <summary>
        /// Raises the body slot pos's strengthen level by one for the gold of the band of the next level, while it stays
        /// below the role's level (its class tier, 1 here, adds nothing); the gold paid, or a result code below 0 (no such
        /// slot or level, the level reached, too little gold).
        /// </summary>
        public long StrengthenSlot(Role role, uint pos)
        {
            if (_slotBands == null)
                using (JsonDocument doc = ReadTable("general"))
                    _slotBands = doc.RootElement.GetProperty("new_flvl").GetProperty("new_flvl_conf").EnumerateObject().ToDictionary(p => Number(p.Value, "pos", 0), p => p.Value.GetProperty("lvl").EnumerateObject().Select(l => new[] { Number(l.Value, "min", 0), Number(l.Value, "max", 0), Number(l.Value.GetProperty("cost"), "gold", 0) }).ToList());
            uint lvl;
            role.slotLvl.TryGetValue(pos, out lvl);
            List<uint[]> bands;
            uint[] band = _slotBands.TryGetValue(pos, out bands) ? bands.FirstOrDefault(b => b[0] <= lvl + 1 && lvl + 1 <= b[1]) : null;
            if (band == null || role.level <= lvl)
                return ERR_REFUSED;
            if (role.gold < band[2])
                return ERR_NO_GOLD;
            role.gold -= band[2];
            role.slotLvl[pos] = lvl + 1;
            return band[2];
        }
        /// <summary>A wing, magic weapon or guard: its grade (0: none yet), level in the grade and experience, the look
        /// worn (an avatar of its grades) with its flag (1 worn, 0 taken off), its ingots toggle (1: ingots in place of
        /// missing items) and the luck of its grade-up's tries.</summary>
        public class Feather
        {
            public uint line, lvl, exp, wear, wearFlag, auto, lucky;
        }

        /// <summary>Too few ingots for the cost, in the client's own code for it (ServerErrorCode -1001:
        /// Mission.refreshStarByYb; the wings screen's subtp 5 tells it).</summary>
        public const int ERR_NO_YB = -1001;

        /// <summary>
        /// Raises the wing, magic weapon or guard (its general table: "wing", "magic", "guard") once for its level's cost
        /// (the first grade's when it has none yet: the gold and items of its first cost entry, taken from the bag's
        /// stacks into used; with its ingots toggle on and too few of them, the entry's tran_yb ingots, yb, in their place):
        /// its first raise gives it the first grade, each adds the entry's experience, and the level's need of it goes on
        /// to the next level of the grade (the last level's stays full). The gold paid, or a result code below 0 (the last
        /// level full, too few items, too little gold or too few ingots).
        /// </summary>
        public long RaiseFeather(Role role, string table, List<BagItem> used, out uint yb)
        {
            yb = 0;
            Feather f = role.feathers[table];
            JsonElement lvl;
            bool last;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement levels = doc.RootElement.GetProperty(table).GetProperty("line_ex").GetProperty(System.Math.Max(f.line, 1).ToString()).GetProperty("line_lvl");
                if (!levels.TryGetProperty(f.lvl.ToString(), out lvl))
                    return ERR_REFUSED;
                last = !levels.TryGetProperty((f.lvl + 1).ToString(), out _);
                lvl = lvl.Clone();
            }
            uint need = Number(lvl, "need_exp", 0);
            if (last && f.exp >= need)
                return ERR_REFUSED;
            JsonElement cost = lvl.GetProperty("cost_item")[0];
            List<Settings.Stack> items = Held(role, cost.GetProperty("itm"), "id");
            uint gold = Number(cost, "gold", 0);
            if (items == null && (yb = f.auto == 0 ? 0 : Number(cost, "tran_yb", 0)) == 0)
                return ERR_REFUSED;
            if (role.gold < gold)
                return ERR_NO_GOLD;
            if (role.yb < yb)
                return ERR_NO_YB;
            if (items != null)
                TakeAll(role, items, used);
            role.gold -= gold;
            role.yb -= yb;
            f.line = System.Math.Max(f.line, 1);
            f.exp = System.Math.Min(f.exp + Number(cost, "add_exp", 0), need);
            if (f.exp == need && !last)
            {
                f.exp = 0;
                f.lvl++;
            }
            return gold;
        }

        /// <summary>
        /// Tries the grade-up of the wing, magic weapon or guard (its general table) whose grade's last level is full, for
        /// its grade's cost (the items of its first cost entry, taken from the bag's stacks into used): the try adds the
        /// entry's lucky_add to its luck, and at 100 (the screen's ceiling of it) it takes the next grade at level 0, its
        /// experience and luck 0. OK, or a result code below 0 (not at its grade's full last level, no next grade, too few
        /// items).
        /// </summary>
        public int UpgradeFeather(Role role, string table, List<BagItem> used)
        {
            Feather f = role.feathers[table];
            JsonElement grade;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement grades = doc.RootElement.GetProperty(table).GetProperty("line_ex");
                if (f.line == 0 || !grades.TryGetProperty((f.line + 1).ToString(), out _) || !grades.GetProperty(f.line.ToString()).TryGetProperty("cost", out grade))
                    return ERR_REFUSED;
                JsonElement levels = grades.GetProperty(f.line.ToString()).GetProperty("line_lvl");
                if (levels.TryGetProperty((f.lvl + 1).ToString(), out _) || f.exp < Number(levels.GetProperty(f.lvl.ToString()), "need_exp", 0))
                    return ERR_REFUSED;
                grade = grade[0].Clone();
            }
            List<Settings.Stack> items = Held(role, grade.GetProperty("itm"), "id");
            if (items == null)
                return ERR_NO_ITEMS;
            TakeAll(role, items, used);
            f.lucky += Number(grade, "lucky_add", 100);
            if (f.lucky >= 100)
            {
                f.line++;
                f.lvl = f.exp = f.lucky = 0;
            }
            return OK;
        }

        /// <summary>
        /// Wears (flag 1) or takes off (flag 0) the look avatar of the wing or magic weapon (its general table: "wing",
        /// "magic"), which must be the avatarid of one of the grades that it has reached. OK, or ERR_REFUSED.
        /// </summary>
        public int WearFeather(Role role, string table, uint avatar, uint flag)
        {
            Feather f = role.feathers[table];
            using (JsonDocument doc = ReadTable("general"))
                if (!doc.RootElement.GetProperty(table).GetProperty("line_ex").EnumerateObject().Any(l => Number(l.Value, "line", 0) <= f.line && Number(l.Value, "avatarid", 0) == avatar))
                    return ERR_REFUSED;
            f.wear = avatar;
            f.wearFlag = flag == 0 ? 0u : 1u;
            return OK;
        }

        /// <summary>
        /// Raises the education id (its general table's education row) a level: one that the role has not yet comes at
        /// level 0 of the line asked for, one that it has goes on to its line's next level, each for that level's cost
        /// items (taken from the bag's stacks into used). OK, or a result code below 0 (no such row, line or next
        /// level; too few items).
        /// </summary>
        public int RaiseEducation(Role role, uint id, uint line, List<BagItem> used)
        {
            education own = role.educations.FirstOrDefault(e => e.id == id);
            uint lvl = own == null ? 0 : own.line_lvl + 1;
            JsonElement row;
            using (JsonDocument doc = ReadTable("general"))
            {
                if (!doc.RootElement.TryGetProperty("education", out JsonElement rows) || !rows.TryGetProperty(id.ToString(), out JsonElement edu)
                    || !edu.GetProperty("edu_line").TryGetProperty((own == null ? line : own.line).ToString(), out JsonElement lines)
                    || !lines.GetProperty("line_lvl").TryGetProperty(lvl.ToString(), out row))
                    return ERR_REFUSED;
                row = row.Clone();
            }
            List<Settings.Stack> items = Held(role, row.GetProperty("cost_item"), "tpid");
            if (items == null)
                return ERR_NO_ITEMS;
            TakeAll(role, items, used);
            if (own == null)
                role.educations.Add(own = new education { id = id, line = line });
            own.line_lvl = lvl;
            return OK;
        }

        /// <summary>
        /// The shield's line row of its general table ("pro_shield"), or false when the table or line is not there.
        /// </summary>
        bool ShieldLine(string table, uint line, out JsonElement row)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                row = default(JsonElement);
                if (!doc.RootElement.TryGetProperty(table, out JsonElement lines) || !lines.GetProperty("line").TryGetProperty(line.ToString(), out row))
                    return false;
                row = row.Clone();
                return true;
            }
        }

        /// <summary>
        /// Spends the shield's line's item cost (its first cost entry, taken from the bag's stacks into used) for the
        /// entry's points, once or (auto) while the bag has it: points that reach the level's need go on to the next level
        /// of the line (their rest kept); at the line's last level they stop at its need (the next line opens then,
        /// OpenShieldLine). OK, or a result code below 0 (no such shield, its last level full, too few items).
        /// </summary>
        public int RaiseShield(Role role, string table, bool auto, List<BagItem> used)
        {
            Feather s;
            JsonElement line;
            if (!role.shields.TryGetValue(table, out s) || !ShieldLine(table, s.line, out line))
                return ERR_REFUSED;
            JsonElement cost = line.GetProperty("cost")[0];
            JsonElement item = cost.GetProperty("itm")[0];
            JsonElement levels = line.GetProperty("lvl");
            int spent = 0;
            while (spent == 0 || auto)
            {
                uint need = Number(levels.GetProperty(s.lvl.ToString()), "need_pt", 0);
                bool last = !levels.TryGetProperty((s.lvl + 1).ToString(), out _);
                if (last && s.exp >= need)
                    return spent > 0 ? OK : ERR_REFUSED;
                if (!TakeKind(role, Number(item, "id", 0), Number(item, "cnt", 1), used))
                    return spent > 0 ? OK : ERR_NO_ITEMS;
                spent++;
                s.exp = last ? System.Math.Min(s.exp + Number(cost, "addpt", 0), need) : s.exp + Number(cost, "addpt", 0);
                if (!last && s.exp >= need)
                {
                    s.exp -= need;
                    s.lvl++;
                }
            }
            return OK;
        }

        /// <summary>
        /// Opens the shield's next line at its level 1 (points 0) once the line's last level is full, for the next line's
        /// item cost (its line_cost entry, into used) and while the role has the level that its level 1 asks. OK, or a
        /// result code below 0 (no such shield or next line, the level not full or not reached, too few items).
        /// </summary>
        public int OpenShieldLine(Role role, string table, List<BagItem> used)
        {
            Feather s;
            JsonElement line, next;
            if (!role.shields.TryGetValue(table, out s) || !ShieldLine(table, s.line, out line) || !ShieldLine(table, s.line + 1, out next))
                return ERR_REFUSED;
            JsonElement levels = line.GetProperty("lvl");
            JsonElement first = next.GetProperty("lvl").GetProperty("1");
            if (levels.TryGetProperty((s.lvl + 1).ToString(), out _) || s.exp < Number(levels.GetProperty(s.lvl.ToString()), "need_pt", 0))
                return ERR_REFUSED;
            if (first.GetProperty("attchk").EnumerateArray().Any(c => c.GetProperty("name").GetString() == "level" && Number(c, "min", 0) > role.level))
                return ERR_REFUSED;
            JsonElement item = next.GetProperty("line_cost")[0].GetProperty("itm")[0];
            if (!TakeKind(role, Number(item, "id", 0), Number(item, "cnt", 1), used))
                return ERR_NO_ITEMS;
            s.line++;
            s.lvl = 1;
            s.exp = 0;
            return OK;
        }

        /// <summary>
        /// Raises the role's nobility rank by one (general's nobility row of the next rank) for the row's nobility points,
        /// once the role has the level that its check asks; OK, or a result code below 0 (the last rank, the level not
        /// reached, too few points).
        /// </summary>
        public int RaiseNobility(Role role)
        {
            JsonElement row;
            using (JsonDocument doc = ReadTable("general"))
            {
                if (!doc.RootElement.GetProperty("nobility").TryGetProperty((role.noblv + 1).ToString(), out row))
                    return ERR_REFUSED;
                row = row.Clone();
            }
            if (row.GetProperty("attchk").EnumerateArray().Any(c => c.GetProperty("name").GetString() == "level" && Number(c, "min", 0) > role.level))
                return ERR_REFUSED;
            uint points = Number(row, "nobpt", 0);
            if (role.nobpt < points)
                return ERR_NO_POINTS;
            role.nobpt -= points;
            role.noblv++;
            return OK;
        }

        /// <summary>
        /// The limit break's five rows of the role's break level (general's nobility_break in id order, five a level), or null
        /// while the role is short of level 100 or rank 40, or past the last level.
        /// </summary>
        List<JsonElement> BreakRows(Role role)
        {
            using (JsonDocument doc = ReadTable("general"))
            {
                List<JsonElement> rows = doc.RootElement.GetProperty("nobility_break").EnumerateObject().Select(p => p.Value.Clone())
                    .OrderBy(r => Number(r, "id", 0)).Skip((int)role.nobBreakLvl * 5).Take(5).ToList();
                return role.level >= 100 && role.noblv >= 40 && rows.Count == 5 ? rows : null;
            }
        }

        /// <summary>
        /// Raises the limit break's attribute nobtp (1 to 5) by its row's exp_add for its cost's gold and item, up to its
        /// exp_max, when its rate's roll (per hundred) succeeds (the cost is paid either way); the gold paid, or a result
        /// code below 0 (refused, too little gold, too few items).
        /// </summary>
        public long RaiseBreak(Role role, uint nobtp, List<BagItem> used)
        {
            List<JsonElement> rows = BreakRows(role);
            if (rows == null || nobtp < 1 || nobtp > 5 || role.nobBreakExp[nobtp - 1] >= Number(rows[(int)nobtp - 1], "exp_max", 0))
                return ERR_REFUSED;
            JsonElement cost = rows[(int)nobtp - 1].GetProperty("cost")[0], item = cost.GetProperty("itm")[0];
            uint gold = Number(cost, "gold", 0);
            if (role.gold < gold)
                return ERR_NO_GOLD;
            if (!TakeKind(role, Number(item, "id", 0), Number(item, "cnt", 1), used))
                return ERR_NO_ITEMS;
            role.gold -= gold;
            if (_random.Next(100) < Number(rows[(int)nobtp - 1], "rate", 0))
                role.nobBreakExp[nobtp - 1] += Number(rows[(int)nobtp - 1], "exp_add", 0);
            return gold;
        }

        /// <summary>
        /// Breaks the limit once all five attributes are full: the first row's break_cost of nobility points and item, the
        /// break level raised and the attributes' experience cleared; OK, or a result code below 0.
        /// </summary>
        public int BreakLimit(Role role, List<BagItem> used)
        {
            List<JsonElement> rows = BreakRows(role);
            if (rows == null || rows.Where((r, i) => role.nobBreakExp[i] < Number(r, "exp_max", 0)).Any())
                return ERR_REFUSED;
            JsonElement cost = rows[0].GetProperty("break_cost")[0], item = cost.GetProperty("itm")[0];
            if (role.nobpt < Number(cost, "nobpt", 0))
                return ERR_NO_POINTS;
            if (!TakeKind(role, Number(item, "id", 0), Number(item, "cnt", 1), used))
                return ERR_NO_ITEMS;
            role.nobpt -= Number(cost, "nobpt", 0);
            role.nobBreakLvl++;
            System.Array.Clear(role.nobBreakExp, 0, 5);
            return OK;
        }

        /// <summary>The legend forge's boost stones (the screen's x5 and x10 ticks): one taken a forge, multiplying its experience.</summary>
        public const uint BOOST_X5 = 437, BOOST_X10 = 438;

        /// <summary>
        /// Forges the piece id on past its strengthen levels (its forge group's is_super_forge rows) once: the next level's
        /// gold and materials (frgitm) for its add_flvl_exp of experience (five or ten times that for a boost stone; the stone
        /// and materials taken into used), whose flvl_exp takes the piece to that level (the rest kept, and on while it
        /// reaches the next). The gold paid, or a result code below 0 (no such piece or row, too little gold, no such stone
        /// or too few materials).
        /// </summary>
        public long SuperForge(Role role, uint id, int stone, List<BagItem> used)
        {
            BagItem piece = Piece(role, id);
            using (JsonDocument doc = ReadTable("items"))
            {
                JsonElement root = doc.RootElement;
                JsonElement grp, levels = default(JsonElement), row;
                if (piece == null || !root.GetProperty("equip").GetProperty(piece.tpid.ToString()).TryGetProperty("eqp_forge_grp", out grp)
                    || !(levels = root.GetProperty("eqp_forge_grp").GetProperty(grp.GetUInt32().ToString()).GetProperty("forge_lvl")).TryGetProperty((piece.flvl + 1).ToString(), out row)
                    || Number(row, "is_super_forge", 0) == 0)
                    return ERR_REFUSED;
                uint gold = Number(row, "gold", 0);
                uint times = stone == BOOST_X5 ? 5u : stone == BOOST_X10 ? 10u : 1u;
                if (role.gold < gold)
                    return ERR_NO_GOLD;
                JsonElement frgitm;
                List<Settings.Stack> items = row.TryGetProperty("frgitm", out frgitm) ? Held(role, frgitm, "itm", "cost_cnt") : new List<Settings.Stack>();
                if (items == null || times > 1 && !TakeKind(role, (uint)stone, 1, used))
                    return ERR_NO_ITEMS;
                TakeAll(role, items, used);
                role.gold -= gold;
                piece.flvlExp += Number(row, "add_flvl_exp", 0) * times;
                while (levels.TryGetProperty((piece.flvl + 1).ToString(), out row) && Number(row, "is_super_forge", 0) != 0 && piece.flvlExp >= Number(row, "flvl_exp", 0))
                {
                    piece.flvlExp -= Number(row, "flvl_exp", 0);
                    piece.flvl++;
                }
                return gold;
            }
        }
    }
}
