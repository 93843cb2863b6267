// Stands in for the game's server: what the social screens keep in the world (GameSession.Social.cs): each role's
// buddy lists.
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
    public partial class World
    {
        // The cids in each role's buddy list of each type (1 friends, 2 enemies, 3 the black list).
        readonly Dictionary<(uint cid, uint type), List<uint>> _buddies = new Dictionary<(uint, uint), List<uint>>();

        /// <summary>
        /// The role of the server of that name, or null.
        /// </summary>
        public Role RoleNamed(int sid, string name)
        {
            return _roles.FirstOrDefault(r => r.sid == sid && r.name == name);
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
    }
}
