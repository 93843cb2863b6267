/// <summary>
/// Room entry with owner, rid, cnt, ready and passwd flags, bpt and room.
/// </summary>
public class team_rooms {
        public uint owner;
        public uint rid;
        public uint cnt;
        public bool ready;
        public bool passwd;
        public uint bpt;
        public uint room;
}
