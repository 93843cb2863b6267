// Stands in for the game's server: what the role's own screens ask of the world (GameSession.Character.cs), and what
// its worn pieces add to its attributes (the items table's normal_att).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>The VIP level of each role (by cid) that has one: none, unless a test's own call sets it.</summary>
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
        /// Only a test's own call: no payment is made here, so no role becomes a VIP otherwise. For some days, or
        /// without an end (0).
        /// </summary>
        public void SetVip(Role role, uint level, uint days = 0)
        {
            _vip[role.cid] = level;
            if (days > 0)
                _vipEnds[role.cid] = Now() + days * 86400;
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
    }
}
