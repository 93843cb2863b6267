/// <summary>
/// One team join request entry: cid, name, level, vip and camp, plus type and sameteam values.
/// </summary>
public class team_join_reqs {
        public uint cid;
        public uint carr;
        public uint vip;
        public uint sex;
        public uint level;
        public string name;
        public uint type;
        public uint carrlvl;
        public uint camp;
        public uint sameteam;
}
