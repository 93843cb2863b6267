// Stands in for the game's server: what the social screens keep in the world (GameSession.Social.cs): each role's
// buddy lists and mails.
using System.Collections.Generic;
using System.Linq;

namespace ServerStandIn
{
    public partial class Settings
    {
        /// <summary>The mails that a new role finds (from the game), each with its attachment.</summary>
        public List<MailConf> mails;

        public class MailConf
        {
            public string title;
            public string msg;
            public List<Stack> items;
        }
    }

    /// <summary>
    /// A mail that a role holds: read or not, its attachment taken or not.
    /// </summary>
    public class Mail
    {
        public uint id;
        public uint tm;
        public Settings.MailConf conf;
        public bool read;
        public bool taken;
    }

    public partial class World
    {
        // The cids in each role's buddy list of each type (1 friends, 2 enemies, 3 the black list).
        readonly Dictionary<(uint cid, uint type), List<uint>> _buddies = new Dictionary<(uint, uint), List<uint>>();
        // Each role's mails, the settings' mails when it is first asked.
        readonly Dictionary<uint, List<Mail>> _mails = new Dictionary<uint, List<Mail>>();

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
        /// The role's mails: those of the settings, sent when the role was made, until it deletes them.
        /// </summary>
        public List<Mail> Mails(Role role)
        {
            List<Mail> list;
            if (!_mails.TryGetValue(role.cid, out list))
            {
                list = new List<Mail>();
                foreach (Settings.MailConf conf in settings.mails ?? new List<Settings.MailConf>())
                    list.Add(new Mail { id = (uint)list.Count + 1, tm = role.crtm, conf = conf });
                _mails[role.cid] = list;
            }
            return list;
        }

        /// <summary>
        /// The mail's attachment into the bag, each stack in a free slot; refused for a mail that the role has not or
        /// whose attachment is taken, and for a bag without room for all of it.
        /// </summary>
        public int TakeMailItems(Role role, uint id, out List<BagItem> added)
        {
            added = new List<BagItem>();
            Mail mail = Mails(role).FirstOrDefault(m => m.id == id);
            if (mail == null || mail.taken || mail.conf.items == null)
                return ERR_REFUSED;
            if (role.bag.Count + mail.conf.items.Count > settings.bagSize)
                return ERR_BAG_FULL;
            foreach (Settings.Stack stack in mail.conf.items)
                added.Add(AddItem(role, stack.tpid, stack.cnt));
            mail.taken = true;
            return OK;
        }
    }
}
