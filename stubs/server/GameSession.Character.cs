// Stands in for the game's server: the role's own screens. Its skills' levels (raised by the skill table's level rows;
// the skill list, GameSession.Combat.cs, gives them); its name (a rename, for the general table's rename cost);
// its pet (raised by the general table's pet_breeder rows, by the breeding points that a copy's score gives; a grade's
// award claimed); its class level (the general table's carr rows); its offline robot's settings; its camp; another
// role's info; its attributes (attack, defence, fighting power).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.Json;
using NetSocket.Request;

namespace ServerStandIn
{
    /// <summary>
    /// What the role's own screens keep of a role: the levels that its skills were raised to, its pet's level, its
    /// breeding points and the state of the awards of the pet's levels that have one (1 to claim, 2 claimed).
    /// </summary>
    public class RoleCharacter
    {
        public readonly Dictionary<uint, uint> skills = new Dictionary<uint, uint>();
        /// <summary>The levels of the manuals that it learned (by the skill table's skill_book id).</summary>
        public readonly Dictionary<uint, uint> books = new Dictionary<uint, uint>();
        /// <summary>Its inner-force experience (which shows the skill rows' plus buttons) and its skill experience (which a
        /// manual's raise may take).</summary>
        public uint qexp, skexp;
        /// <summary>The titles that it has (none expires) and the one it wears (0: none).</summary>
        public readonly List<uint> titles = new List<uint>();
        public uint title;
        /// <summary>Whether its warehouse is open (the bag lists' prepo), and the stacks in it.</summary>
        public bool warehouse;
        public readonly List<BagItem> repo = new List<BagItem>();
        public uint petLevel;
        public uint petPoints;
        public readonly Dictionary<uint, uint> petAwards = new Dictionary<uint, uint>();
        /// <summary>The offline robot's settings, as the client last set them (c2s_ply_msg tp 14).</summary>
        public readonly s2c_ply_msg offline = new s2c_ply_msg { tp = 14, subtp = 1, offline_time = 0 };
    }

    public partial class GameSession
    {
        /// <summary>The kind of a c2s_skexp_up that raises a manual (SkillData.SendSkillUpMsg).</summary>
        const int MANUAL = 2;

        /// <summary>Not enough gold (the code's ServerErrorCode).</summary>
        const int ERR_NO_GOLD = -1219;

        /// <summary>The character state of each role, kept as long as the role.</summary>
        static readonly ConditionalWeakTable<Role, RoleCharacter> s_characters = new ConditionalWeakTable<Role, RoleCharacter>();

        internal static RoleCharacter CharacterOf(Role role)
        {
            return s_characters.GetValue(role, r => new RoleCharacter());
        }

        partial void OnCharacter(Iclient_requst req, ref bool handled)
        {
            handled = true;
            switch (req)
            {
                case c2s_skexp_up m when m.tp == MANUAL:
                    OnManualUp((uint)m.bkid);
                    break;
                case c2s_skexp_up m when m.tp != CLAN_SKILL && !_world.IsLoveSkill(m.skid):
                    OnSkillUp(m);
                    break;
                case c2s_ply_msg m when m.tp == 1:
                    OnRename(m.name);
                    break;
                case c2s_ply_msg m when m.tp == 2:
                    OnTransfer();
                    break;
                case c2s_ply_msg m when m.tp == 31 && m.subtp == 1:
                    OnPetUp();
                    break;
                case c2s_ply_msg m when m.tp == 31 && m.subtp == 2:
                    OnPetAward(m.level);
                    break;
                case c2s_ply_msg m when m.tp == 14:
                    OnOfflineRobot(m);
                    break;
                case c2s_camp_msg m when m.tp == 2:
                    OnChooseCamp(m.camp);
                    break;
                case c2s_query_ply_info m:
                    OnPlayerInfo(m.cid);
                    break;
                case c2s_trans_repo_itm m when m.repotp != 1:
                    OnWarehouseMove(m.item_id, m.direct);
                    break;
                case c2s_set_cur_archive m:
                    OnWearTitle(m.archiveid, m.is_active != null && m.is_active._bool);
                    break;
                default:
                    handled = false;
                    break;
            }
        }

        JsonDocument Table(string name)
        {
            return JsonDocument.Parse(File.ReadAllBytes(_world.TablePath(name)));
        }

        /// <summary>
        /// The level of a skill of the role's class: the one it was raised to, else 1 (as the skill list gives it), or 0
        /// for a skill of a class tier (its carr_lvl), which the skill screen learns.
        /// </summary>
        uint SkillLevel(uint skid)
        {
            uint lvl;
            if (CharacterOf(_role).skills.TryGetValue(skid, out lvl))
                return lvl;
            using (JsonDocument doc = Table("skils"))
            {
                JsonElement skill;
                return doc.RootElement.GetProperty("skill").TryGetProperty(skid.ToString(), out skill) && Int(skill, "carr_lvl") > 0 ? 0u : 1u;
            }
        }

        /// <summary>
        /// Raises a skill of the role by one level: the next level's row must be there and allow the role's level
        /// (plv), and the role's class level the skill's tier (carr_lvl); the current level's row gives the gold it
        /// costs (gld_cost; level 0 is a skill to learn). The cost comes first (res 3), then the new level, or the learned
        /// skill (s2c_skill_learn), which the skill bar takes.
        /// </summary>
        void OnSkillUp(c2s_skexp_up m)
        {
            s2c_skexp_up_res res = new s2c_skexp_up_res();
            uint skid = (uint)m.skid;
            uint lvl = 0;
            uint cost = 0;
            res.res = World.ERR_REFUSED;
            using (JsonDocument doc = Table("skils"))
            {
                JsonElement skill, lv, cur, next;
                if (m.tp <= 0 && doc.RootElement.GetProperty("skill").TryGetProperty(skid.ToString(), out skill) && Int(skill, "carr_id") == _role.carr
                    && skill.TryGetProperty("lv", out lv))
                {
                    lvl = SkillLevel(skid);
                    if (lv.TryGetProperty(lvl.ToString(), out cur) && lv.TryGetProperty((lvl + 1).ToString(), out next)
                        && _role.level >= Int(next, "plv") && _role.carrlvl >= Int(skill, "carr_lvl"))
                    {
                        cost = Int(cur, "gld_cost");
                        res.res = _role.gold >= cost ? 3 : ERR_NO_GOLD;
                    }
                }
            }
            if (res.res != 3)
            {
                Send(res);
                return;
            }
            _role.gold -= cost;
            CharacterOf(_role).skills[skid] = lvl + 1;
            res.gld_cost = cost;
            Send(res);
            if (lvl == 0)
                Send(new s2c_skill_learn { skid = skid, sklvl = 1 });
            else
                Send(new s2c_skillup_res { skid = skid, sklvl = lvl + 1 });
        }

        /// <summary>
        /// A new name for the role: refused when empty or borne by a role of the server (-118); it costs what the
        /// general table's rename_cost row asks (its first item), taken from a stack of the bag. The bag's change,
        /// then the name (s2c_ply_msg tp 17).
        /// </summary>
        void OnRename(string name)
        {
            uint tpid, cnt;
            using (JsonDocument doc = Table("general"))
            {
                JsonElement itm = doc.RootElement.GetProperty("rename_cost").GetProperty("itm")[0];
                tpid = Int(itm, "id");
                cnt = Int(itm, "cnt");
            }
            if (string.IsNullOrEmpty(name) || _world.RoleNamed(_role.sid, name) != null)
            {
                Error(string.IsNullOrEmpty(name) ? World.ERR_REFUSED : World.ERR_NAME_TAKEN);
                return;
            }
            if (!TakeItem(tpid, cnt))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            _role.name = name;
            Send(new s2c_ply_msg { tp = 17, name = name });
        }

        /// <summary>
        /// Takes cnt of a stack of the item from the bag (the bag's change goes to the client); false when no stack holds
        /// as many.
        /// </summary>
        bool TakeItem(uint tpid, uint cnt)
        {
            BagItem stack = _role.bag.Find(b => b.tpid == tpid && b.cnt >= cnt);
            if (stack == null)
                return false;
            long left = _world.Use(_role, stack.id, cnt);
            s2c_item_change change = new s2c_item_change();
            if (left == 0)
                change.rmvids = new List<uint> { stack.id };
            else
                change.modcnts = new List<modcnts> { new modcnts { id = stack.id, cnt = (uint)left } };
            Send(change);
            return true;
        }

        /// <summary>
        /// Raises a manual of the role by one level (level 1 learns it): the skill table's skill_book row, whose class tier
        /// (carr_lvl) the role must have, and its next level's row (bk_lvl), whose role level (up_level), skill experience
        /// (up_skexp), gold (up_gold) and items (cost_item) it takes. The cost first (res 3), then the manual's new level
        /// (s2c_skillup_res tp 1), which the skill screen's manual page shows.
        /// </summary>
        void OnManualUp(uint bkid)
        {
            RoleCharacter c = CharacterOf(_role);
            uint lvl;
            c.books.TryGetValue(bkid, out lvl);
            JsonElement book, next = default;
            bool ok;
            List<KeyValuePair<uint, uint>> items = new List<KeyValuePair<uint, uint>>();
            using (JsonDocument doc = Table("skils"))
            {
                ok = doc.RootElement.GetProperty("skill_book").TryGetProperty(bkid.ToString(), out book) && _role.carrlvl >= Int(book, "carr_lvl")
                    && book.GetProperty("bk_lvl").TryGetProperty((lvl + 1).ToString(), out next);
                if (ok)
                {
                    next = next.Clone();
                    if (next.TryGetProperty("cost_item", out JsonElement cost))
                        foreach (JsonElement itm in cost.EnumerateArray())
                            items.Add(new KeyValuePair<uint, uint>(Int(itm, "tpid"), Int(itm, "cnt")));
                }
            }
            ok = ok && _role.level >= Int(next, "up_level") && c.skexp >= Int(next, "up_skexp")
                && items.All(i => _role.bag.Any(b => b.tpid == i.Key && b.cnt >= i.Value));
            if (!ok || _role.gold < Int(next, "up_gold"))
            {
                Send(new s2c_skexp_up_res { res = ok ? ERR_NO_GOLD : World.ERR_REFUSED });
                return;
            }
            foreach (KeyValuePair<uint, uint> i in items)
                TakeItem(i.Key, i.Value);
            _role.gold -= Int(next, "up_gold");
            c.skexp -= Int(next, "up_skexp");
            c.books[bkid] = lvl + 1;
            Send(new s2c_skexp_up_res { res = 3, gld_cost = Int(next, "up_gold"), skexp_cost = Int(next, "up_skexp") });
            Send(new s2c_skillup_res { tp = 1, bkid = bkid, bk_lvl = lvl + 1 });
        }

        /// <summary>
        /// A title of the role put on (the one worn before comes off) or taken off: the change goes to the client
        /// (s2c_cur_archive_change: the new title, the old one); -1 for a title that it does not have or does not wear.
        /// </summary>
        void OnWearTitle(uint id, bool wear)
        {
            RoleCharacter c = CharacterOf(_role);
            if (!c.titles.Contains(id) || (!wear && c.title != id))
            {
                Error(World.ERR_REFUSED);
                return;
            }
            s2c_cur_archive_change change = new s2c_cur_archive_change { iid = _iid, newachid = wear ? id : 0, oldachid = c.title };
            c.title = wear ? id : 0;
            Send(change);
        }

        /// <summary>The role's titles, as its details carry them (none expires: tm 0).</summary>
        internal static List<msg_achives> Titles(Role role)
        {
            return CharacterOf(role).titles.Select(t => new msg_achives { id = t }).ToList();
        }

        /// <summary>Whether the role's warehouse is open, as the bag lists say it (prepo).</summary>
        uint Prepo()
        {
            return CharacterOf(_role).warehouse ? 1u : 0u;
        }

        /// <summary>The warehouse's list (c2s_get_items sold 2): its stacks, in the room of a bag, while it is open.</summary>
        void WarehouseItems(itemInfo info)
        {
            if (!CharacterOf(_role).warehouse)
                return;
            info.maxi = (uint)_world.settings.bagSize;
            foreach (BagItem item in CharacterOf(_role).repo)
            {
                ItemConf conf = _world.Item(item.tpid);
                if (conf != null && conf.equip)
                    info.eqp.Add((EquipInfo)Info(item, new EquipInfo()));
                else
                    info.itm.Add(Info(item, new ItemInfo()));
            }
        }

        /// <summary>
        /// A stack into the open warehouse from the bag (direct 1) or back into the bag (0), each to its first free slot:
        /// s2c_trans_repo_itm_res, which moves it on the client too; -1 (-1101: no room) otherwise.
        /// </summary>
        void OnWarehouseMove(uint id, uint direct)
        {
            RoleCharacter c = CharacterOf(_role);
            List<BagItem> from = direct == 1 ? _role.bag : c.repo, to = direct == 1 ? c.repo : _role.bag;
            BagItem item = from.Find(b => b.id == id);
            if (!c.warehouse || item == null || to.Count >= _world.settings.bagSize)
            {
                Error(item != null && c.warehouse ? World.ERR_BAG_FULL : World.ERR_REFUSED);
                return;
            }
            from.Remove(item);
            item.index = 0;
            while (to.Any(b => b.index == item.index))
                item.index++;
            to.Add(item);
            Send(new s2c_trans_repo_itm_res { item_id = id, direct = direct });
        }

        /// <summary>
        /// The warehouse's entry item used (an item of the items table's modatt prepo, which the shop sells): the role's
        /// warehouse is open, and its list (sold 2) says so (prepo).
        /// </summary>
        void OnWarehouseKey(uint tpid)
        {
            using (JsonDocument doc = Table("items"))
                if (!doc.RootElement.GetProperty("uitem").TryGetProperty(tpid.ToString(), out JsonElement item)
                    || !item.TryGetProperty("modatt", out JsonElement modatt) || !modatt[0].TryGetProperty("prepo", out _))
                    return;
            _world.OpenWarehouse(_role);
            OnGetItems(new c2s_get_items { sold = 2 });
        }

        /// <summary>The warehouse sorted (c2s_sort_pkg tp 2): its stacks by item, each slot's new index.</summary>
        void WarehouseSort(List<itmidx> idx)
        {
            List<BagItem> repo = CharacterOf(_role).repo;
            repo.Sort((a, b) => a.tpid.CompareTo(b.tpid));
            for (int i = 0; i < repo.Count; i++)
            {
                repo[i].index = i;
                idx.Add(new itmidx { itemid = (int)repo[i].id, itemidx = i });
            }
        }

        /// <summary>
        /// An item of packs to choose from, used with the choice (idx, the items table's uitem itempkg row): the items of that
        /// pack (the client general's dropitmpkg of its dpid) into the bag.
        /// </summary>
        void OnChosenPack(uint tpid, int idx)
        {
            int dpid = -1;
            using (JsonDocument doc = Table("items"))
                if (doc.RootElement.GetProperty("uitem").TryGetProperty(tpid.ToString(), out JsonElement item)
                    && item.TryGetProperty("itempkg", out JsonElement packs) && idx >= 0 && idx < packs.GetArrayLength())
                    dpid = (int)Int(packs[idx], "dpid");
            if (dpid < 0)
                return;
            System.Xml.Linq.XElement pack = System.Xml.Linq.XDocument.Load(_world.ClientTable("general.xml")).Root.Elements("dropitmpkg").First(p => (int)p.Attribute("dpid") == dpid);
            GiveAwards(0, pack.Elements("itm").Select(i => new KeyValuePair<uint, uint>((uint)i.Attribute("tpid"), (uint)i.Attribute("cnt"))).ToList(), 0);
        }

        /// <summary>The manuals that the role learned, at their levels (the skill list carries them).</summary>
        List<skillbooks> Books()
        {
            return CharacterOf(_role).books.Select(b => new skillbooks { bkid = b.Key, bk_lvl = b.Value }).ToList();
        }

        /// <summary>
        /// The role's attributes as the stand-in computes them (World.Attack, World.Defence: class, level, worn pieces,
        /// clan skills, love skills; the multipliers, and the damage bonus and reduction that count down from it, at 1000,
        /// no change; the fighting power, World.Power), sent as the role enters the world and as they change (a piece worn
        /// or taken off, a level up, a clan or love skill raised, a marriage or divorce).
        /// </summary>
        void SendAttributes()
        {
            Send(Attributes(_role));
        }

        s2c_detail_info_change Attributes(Role r)
        {
            uint atk = _world.Attack(r), def = _world.Defence(r);
            return new s2c_detail_info_change { pinfo = new s2c_detail_info_change.pinfoC { atk = (int)atk, atk_min_mul = 1000,
                atk_max_mul = 1000, def = (int)def, atk_mul = 1000, matk_mul = 1000, def_mul = 1000, mdef_mul = 1000, hp_mul = 1000,
                direct_add_all_atk = 1000, direct_sub_all_atk_bak = 1000,
                combpt = (int)_world.Power(r), qexp = (int)CharacterOf(r).qexp, skexp = (int)CharacterOf(r).skexp } };
        }

        /// <summary>
        /// The class transfer: the general table's row of the role's class for the next class level (carr carrlvl)
        /// must be there and its checks allow the role (attchk: "level" min, "finmis" a mission handed in); the new
        /// class level comes back in the role's attributes (s2c_self_attchange), then the attributes that its row gives.
        /// </summary>
        void OnTransfer()
        {
            JsonElement next;
            bool ok;
            using (JsonDocument doc = Table("general"))
            {
                ok = doc.RootElement.GetProperty("carr").GetProperty(_role.carr.ToString()).TryGetProperty("carrlvl", out next)
                    && next.TryGetProperty((_role.carrlvl + 1).ToString(), out next);
                if (ok)
                    foreach (JsonElement chk in next.GetProperty("attchk").EnumerateArray())
                    {
                        string name = chk.GetProperty("name").GetString();
                        ok &= name != "level" || _role.level >= Int(chk, "min");
                        ok &= name != "finmis" || Missions.done.Contains(Int(chk, "equal"));
                    }
            }
            if (!ok)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            _role.carrlvl++;
            Send(new s2c_self_attchange { carrlvl = (int)_role.carrlvl });
            SendGains();
        }

        /// <summary>
        /// The attributes and the most hit points after a change of what World.CharacterAttribute counts (a class tier, the
        /// pet's level).
        /// </summary>
        void SendGains()
        {
            SendAttributes();
            Send(new s2c_attchange { iid = _iid, maxhp = _world.MaxHp(_role) });
        }

        /// <summary>
        /// The offline robot: subtp 1 asks for its settings (no time run offline, started at the role's level and
        /// exp); 2..5 and 7 set one of them.
        /// </summary>
        void OnOfflineRobot(c2s_ply_msg m)
        {
            s2c_ply_msg o = CharacterOf(_role).offline;
            if (m.subtp == 1)
            {
                o.offline_robot_start_data = new msg_offline_robot_start_data { lvl = _role.level, exp = _role.exp };
                Send(o);
            }
            else if (m.subtp == 2)
                o.is_offline_robot = m.is_offline_robot;
            else if (m.subtp == 3)
                o.offline_robot_buyhp = m.offline_robot_buyhp;
            else if (m.subtp == 4)
                o.offline_robot_pick_qual = m.offline_robot_pick_qual;
            else if (m.subtp == 5)
                o.offline_robot_respawn = m.offline_robot_respawn;
            else if (m.subtp == 7)
                o.offline_robot_sale = m.offline_robot_sale;
        }

        /// <summary>
        /// Raises the role's pet a level: the general table's pet_breeder row of the next level must be there, its
        /// level checks (attchk "level" min) must allow the role's, and its breeding points (pet_breeder_pt) are
        /// taken. A row with items (itm) is the award of its level, to claim. The pet's level, points and awards come
        /// back (s2c_ply_msg tp 31, subtp 1), then the attributes that the new level's row gives.
        /// </summary>
        void OnPetUp()
        {
            RoleCharacter c = CharacterOf(_role);
            JsonElement next;
            bool ok, award = false;
            uint cost = 0;
            using (JsonDocument doc = Table("general"))
            {
                ok = doc.RootElement.GetProperty("pet_breeder").TryGetProperty((c.petLevel + 1).ToString(), out next);
                if (ok)
                {
                    cost = Int(next, "pet_breeder_pt");
                    foreach (JsonElement chk in next.GetProperty("attchk").EnumerateArray())
                        ok &= chk.GetProperty("name").GetString() != "level" || _role.level >= Int(chk, "min");
                    ok &= c.petPoints >= cost;
                    award = next.TryGetProperty("itm", out _);
                }
            }
            if (!ok)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            c.petLevel++;
            c.petPoints -= cost;
            if (award)
                c.petAwards[c.petLevel] = 1;
            Send(PetState(c));
            SendGains();
        }

        static s2c_ply_msg PetState(RoleCharacter c)
        {
            return new s2c_ply_msg { tp = 31, subtp = 1, pet_breeder_lvl = c.petLevel, pet_breeder_pt = c.petPoints,
                pet_breeder_awd = PetAwards(c) };
        }

        internal static List<msg_pet_breeder_awd> PetAwards(RoleCharacter c)
        {
            return c.petAwards.Select(a => new msg_pet_breeder_awd { level = a.Key, awd = a.Value }).ToList();
        }

        /// <summary>
        /// The award of a pet's level that it reached and that was not claimed: the items of its pet_breeder row into the
        /// bag, then the pet's state with the award claimed (2).
        /// </summary>
        void OnPetAward(uint level)
        {
            RoleCharacter c = CharacterOf(_role);
            uint state;
            if (!c.petAwards.TryGetValue(level, out state) || state != 1)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            List<KeyValuePair<uint, uint>> items;
            using (JsonDocument doc = Table("general"))
                items = Items(doc.RootElement.GetProperty("pet_breeder").GetProperty(level.ToString()), 1);
            c.petAwards[level] = 2;
            GiveAwards(0, items, 0);
            Send(PetState(c));
        }

        /// <summary>
        /// A copy won in so many seconds: the breeding points (pet_breeder_pt) of its difficulty row's score band that the
        /// time reached (score_awd_tm: the first whose tm it is within) go to the role (s2c_self_attchange).
        /// </summary>
        void ScorePetPoints(JsonElement row, uint seconds)
        {
            JsonElement bands;
            if (!row.TryGetProperty("score_awd_tm", out bands))
                return;
            foreach (JsonElement band in bands.EnumerateArray())
                if (seconds <= Int(band, "tm"))
                {
                    uint points = Int(band, "pet_breeder_pt");
                    if (points > 0)
                    {
                        CharacterOf(_role).petPoints += points;
                        Send(new s2c_self_attchange { pet_breeder_pt_add = (int)points });
                    }
                    return;
                }
        }

        /// <summary>
        /// A role without a camp joins camp 1 or 2; the camp comes back in the role's attributes (s2c_self_attchange).
        /// </summary>
        void OnChooseCamp(uint camp)
        {
            if (_role.camp != 0 || camp < 1 || camp > 2)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            _role.camp = camp;
            Send(new s2c_self_attchange { camp = (int)camp });
        }

        /// <summary>
        /// Another role's info (RoleInfoScript): its name, class, level, camp, clan, team, full hit points and mana, worn pieces,
        /// and whether it is online (the server's registry) on which map and place; its attack, defence, fighting power and
        /// multipliers as its own attributes carry them (Attributes); -1 for a cid that no role of the server bears.
        /// </summary>
        void OnPlayerInfo(uint cid)
        {
            Role other = _world.RoleOf(cid);
            if (other == null || other.sid != _role.sid)
            {
                Error(World.ERR_REFUSED);
                return;
            }
            uint hp = _world.MaxHp(other);
            s2c_detail_info_change.pinfoC att = Attributes(other).pinfo;
            Send(new s2c_query_ply_info_res
            {
                name = other.name, cid = other.cid, level = other.level, carr = other.carr, carrlvl = other.carrlvl, sex = other.sex, camp = other.camp,
                hp = hp, max_hp = hp, mp = _world.MaxMp(other), online = _server.Online(cid) != null, map_id = other.map, x = other.x, y = other.y, is_end = true,
                edu_equip = new msg_edu_equip(), edu_weapon = new msg_edu_weapon(), combpt = (uint)att.combpt, atk = (uint)att.atk,
                def = (uint)att.def, atk_mul = (uint)att.atk_mul, matk_mul = (uint)att.matk_mul, def_mul = (uint)att.def_mul,
                mdef_mul = (uint)att.mdef_mul, hp_mul = (uint)att.hp_mul, direct_add_all_atk = (uint)att.direct_add_all_atk,
                direct_sub_all_atk_bak = (uint)att.direct_sub_all_atk_bak, clanid = _world.ClanOf(other)?.id ?? 0, teamid = _world.TeamOf(other.cid)?.id ?? 0,
                equip = other.equip.Select(EquipInfo).ToList()
            });
        }

        static uint Int(JsonElement e, string key)
        {
            JsonElement v;
            return e.TryGetProperty(key, out v) ? v.GetUInt32() : 0;
        }
    }
}
