// Stands in for the game's server: what the role's own screens ask of the world (GameSession.Character.cs).
using System.Collections.Generic;
using System.Linq;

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

        /// <summary>
        /// Only a test's own call: no payment is made here, so no role becomes a VIP otherwise.
        /// </summary>
        public void SetVip(Role role, uint level)
        {
            _vip[role.cid] = level;
        }
    }
}
