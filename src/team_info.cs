/// <summary>
/// One team entry in team_published, with curcnt against maxcnt, several l-prefixed fields and free
/// text in teaminfo.
/// </summary>
public class team_info {
        public uint tid;
        public uint curcnt;
        public uint maxcnt;
        public uint lsex;
        public uint camp;
        public uint lvip;
        public uint lcarr;
        public uint llevel;
        public uint ltpid;
        public uint ldiff;
        public string lname;
        public string teaminfo;
}
