/// <summary>
/// Position of one team member, identified by cid, as x and y coordinates.
/// </summary>
public class team_mempos {
        public uint cid;
        public uint x;
        public uint y;
}
