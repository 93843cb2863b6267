// Stands in for the game's server: what the role's own screens ask of the world (GameSession.Character.cs).
using System.Linq;

namespace ServerStandIn
{
    public partial class World
    {
        /// <summary>
        /// Whether a role of the server already bears the name.
        /// </summary>
        public bool NameTaken(int sid, string name)
        {
            return _roles.Any(r => r.sid == sid && r.name == name);
        }
    }
}
