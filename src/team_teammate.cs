/*
 * Teammate record with identity, level, combat and online fields, an EquipInfo list, and a query
 * result stored in data.
 */
using System.Collections.Generic;

public class team_teammate {
        public uint cid;
        public uint carr;
        public uint vip;
        public uint sex;
        public uint camp;
        public uint level;
        public string name;
        /// <summary>
        /// Holds EquipInfo objects directly, whereas msg_showinfo lists its equipment only as uint
        /// ids.
        /// </summary>
        public List<EquipInfo> eqp;
        public uint combat;
        public uint carrlvl;
        public bool online;
        public bool isFaraway;
        public int idx;
        //团队跨服
        public NetSocket.Request.s2c_query_ply_info_res data;
}
