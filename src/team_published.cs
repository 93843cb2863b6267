/*
 * Result with res, total_cnt, idx_begin, ltpid and a list of team_info entries.
 */
using System.Collections.Generic;

public class team_published {
    public int res;
    public uint total_cnt;
    public uint idx_begin;
    public uint ltpid;
    public List<team_info> teaminfo;
}
