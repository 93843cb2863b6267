// Stands in for the game's server: what the role's own screens ask of the world (GameSession.Character.cs), and what
// its worn pieces (the items table's normal_att), its class tier and its pet (the general table's rows) add to its
// attributes.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>The VIP level of each role (by cid) that has one: none, unless a VIP card bought with ingots was used (World.UseCard) or a test's own call sets it.</summary>
        readonly Dictionary<uint, uint> _vip = new Dictionary<uint, uint>();

        public uint Vip(Role role)
        {
            uint vip;
            return _vip.TryGetValue(role.cid, out vip) ? vip : 0;
        }

        /// <summary>When the VIP of each role (by cid) whose VIP was given for some days ends (World.Now's seconds).</summary>
        readonly Dictionary<uint, uint> _vipEnds = new Dictionary<uint, uint>();

        public uint VipEnd(Role role)
        {
            uint end;
            return _vipEnds.TryGetValue(role.cid, out end) ? end : 0;
        }

        /// <summary>
        /// The VIP card's use, or a test's own call: no payment is made here. For some days, or without an end (0).
        /// </summary>
        public void SetVip(Role role, uint level, uint days = 0)
        {
            _vip[role.cid] = level;
            if (days > 0)
                _vipEnds[role.cid] = Now() + days * 86400;
        }

        /// <summary>
        /// Inner-force and skill experience for the role: nothing of the stand-in earns them, so a test's own call gives
        /// them (the role's attributes carry them).
        /// </summary>
        public void GiveExperience(Role role, uint qexp, uint skexp)
        {
            RoleCharacter c = GameSession.CharacterOf(role);
            c.qexp += qexp;
            c.skexp += skexp;
        }

        /// <summary>
        /// A title (the general table's achive id) for the role: nothing of the stand-in earns titles, so a test's own
        /// call gives it (the role's details carry it).
        /// </summary>
        public void GiveTitle(Role role, uint id)
        {
            GameSession.CharacterOf(role).titles.Add(id);
        }

        /// <summary>
        /// Opens the role's warehouse, as its entry item (an item of modatt prepo, which the shop sells) does when used;
        /// a test's own call opens it for a role set up so (the bag lists carry it, prepo).
        /// </summary>
        public void OpenWarehouse(Role role)
        {
            GameSession.CharacterOf(role).warehouse = true;
        }

        /// <summary>The items table's normal_att of each piece that has it (by item): attribute (atk, def) and amount.</summary>
        Dictionary<uint, Dictionary<string, uint>> _normalAtt;

        /// <summary>
        /// What the role's worn pieces add to an attribute (key, as the items table's normal_att rows name it: atk, def).
        /// </summary>
        public uint EquipmentAttribute(Role role, string key)
        {
            if (_normalAtt == null)
            {
                _normalAtt = new Dictionary<uint, Dictionary<string, uint>>();
                using (JsonDocument doc = ReadTable("items"))
                    foreach (JsonProperty p in doc.RootElement.GetProperty("equip").EnumerateObject())
                        if (p.Value.TryGetProperty("normal_att", out JsonElement att))
                            _normalAtt[uint.Parse(p.Name)] = att.EnumerateArray().SelectMany(a => a.EnumerateObject())
                                .GroupBy(a => a.Name).ToDictionary(g => g.Key, g => (uint)g.Sum(a => a.Value.GetUInt32()));
            }
            uint add = 0;
            foreach (BagItem worn in role.equip)
                if (_normalAtt.TryGetValue(worn.tpid, out Dictionary<string, uint> atts) && atts.TryGetValue(key, out uint v))
                    add += v;
            return add;
        }

        /// <summary>
        /// What the role's class tier and its pet add to an attribute (by either of its names, as the rows' att give them):
        /// the general table's carr row of the role's class level (hp_in_add, atk_in_add) and the pet_breeder row of
        /// the pet's level (def, hp). Each row holds its tier's or level's whole gain, not a step over the one before.
        /// </summary>
        public uint CharacterAttribute(Role role, params string[] keys)
        {
            uint petLevel = GameSession.CharacterOf(role).petLevel;
            uint add = 0;
            if (role.carrlvl == 0 && petLevel == 0)
                return 0;
            using (JsonDocument doc = ReadTable("general"))
            {
                JsonElement general = doc.RootElement, row;
                List<JsonElement> rows = new List<JsonElement>();
                if (general.GetProperty("carr").TryGetProperty(role.carr.ToString(), out row) && row.TryGetProperty("carrlvl", out row)
                    && row.TryGetProperty(role.carrlvl.ToString(), out row))
                    rows.Add(row);
                if (general.GetProperty("pet_breeder").TryGetProperty(petLevel.ToString(), out row))
                    rows.Add(row);
                foreach (JsonElement r in rows)
                    if (r.TryGetProperty("att", out JsonElement atts))
                        foreach (JsonElement att in atts.EnumerateArray())
                            foreach (string key in keys)
                                add += Number(att, key, 0);
            }
            return add;
        }
    }
}
