/*
 * Holds mission configuration records. Most are plain field holders; two answer string-keyed reads
 * and two share their awards through the root object. In the two cfg_var_base subclasses,
 * ContainsKey maps a key to one field and passes that field's current value to
 * cfg_root_base.ContainsValue. Every typed getter checks ContainsKey first, then returns the field
 * or a fallback of 0, an empty string or null. In the two ICfgPublicBase records, the awards
 * object is kept out of the record's own serialized data: before serialization it is appended to
 * the root's public_awards list and its 1-based position is kept in awards_pid, and after
 * deserialization it is read back from that list.
 */
using System.Collections.Generic;
using System;
using XLua;


[System.Serializable]
public class cfg_mission_eqpchk :cfg_var_base
{
				/// <summary>
				/// Members readable by key: name through GetStr, cnt, flvl and qual through GetInt,
				/// tpids and pos through GetIntList, and all six through GetObj. The int members
				/// start at -22222 rather than 0.
				/// </summary>
				public string  name = string.Empty;				public int cnt = -22222;				public int flvl = -22222;				public int qual = -22222;				public List<int> tpids = new List<int>();				public List<int> pos = new List<int>();

    /// <summary>
    /// Returns 0 both when ContainsKey rejects the key and when the key is valid but names a
    /// non-int member such as "name" or "tpids", so callers cannot tell these cases from a stored 0
    /// by the result alone.
    /// </summary>
    public override int GetInt(string key)
    {
        // The presence check runs first, so a field whose current value ContainsValue rejects
        // reads as absent even though the field exists.
        if (!ContainsKey(key))
            {
                return 0;
            }
        switch (key)
        {
			case "cnt":
				{
					return cnt;
				}
			case "flvl":
				{
					return flvl;
				}
			case "qual":
				{
					return qual;
				}
            default:
            {
                break;
            }
        }
        return 0;
    }

    /// <summary>
    /// Only "name" is a string member, so any other key that passes ContainsKey still ends at the
    /// empty-string fallback.
    /// </summary>
    public override string GetStr(string key)
    {
        if (!ContainsKey(key))
            {
                return string.Empty;
            }
        switch (key)
        {
			case "name":
				{
					return name;
				}
            default:
            {
                break;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Returns the stored list instance itself, so changes made by the caller show up in this
    /// record.
    /// </summary>
    public override List<int> GetIntList(string key)
    {
        if (!ContainsKey(key))
            {
                return null;
            }
        switch (key)
        {
			case "tpids":
				{
					return tpids;
				}
			case "pos":
				{
					return pos;
				}
            default:
            {
                break;
            }
        }
        return null;
    }

    /// <summary>
    /// A key counts as present only when it names one of the six members and
    /// cfg_root_base.ContainsValue returns true for that member's current value. Unknown keys and
    /// rejected values both reach the shared false at the end.
    /// </summary>
    public override bool ContainsKey(string key)
    {
        switch (key)
        {
			case "name":
				{
					if (cfg_root_base.ContainsValue(name))
                    {
                        return true;
                    }
				}
			break;
			case "cnt":
				{
					if (cfg_root_base.ContainsValue(cnt))
                    {
                        return true;
                    }
				}
			break;
			case "flvl":
				{
					if (cfg_root_base.ContainsValue(flvl))
                    {
                        return true;
                    }
				}
			break;
			case "qual":
				{
					if (cfg_root_base.ContainsValue(qual))
                    {
                        return true;
                    }
				}
			break;
			case "tpids":
				{
					if (cfg_root_base.ContainsValue(tpids))
                    {
                        return true;
                    }
				}
			break;
			case "pos":
				{
					if (cfg_root_base.ContainsValue(pos))
                    {
                        return true;
                    }
				}
			break;
            default:
            {
                break;
            }
        }
        return false;
    }

    /// <summary>
    /// The int members are boxed, so each call for cnt, flvl or qual returns a new object holding
    /// the current value. name and the two lists come back as the member references.
    /// </summary>
    public override object GetObj(string key)
    {
        if (!ContainsKey(key))
            {
                return null;
            }
        switch (key)
        {
			case "name":
				{
					return name;
				}
			case "cnt":
				{
					return cnt;
				}
			case "flvl":
				{
					return flvl;
				}
			case "qual":
				{
					return qual;
				}
			case "tpids":
				{
					return tpids;
				}
			case "pos":
				{
					return pos;
				}
            default:
            {
                break;
            }
        }
        return null;
    }
    /// <summary>
    /// Members are checked in the same order in which GetAllMemberObjs adds values, so the two
    /// lists stay index-aligned if nothing changes between the calls. For example, if only cnt and
    /// pos pass, the names are [cnt, pos] and the values are [cnt's value, the pos list].
    /// </summary>
    public override List<string> GetAllMemberNames()
    {
        List<string> allNames = new List<string>();
		if(ContainsKey("name")) allNames.Add("name");
		if(ContainsKey("cnt")) allNames.Add("cnt");
		if(ContainsKey("flvl")) allNames.Add("flvl");
		if(ContainsKey("qual")) allNames.Add("qual");
		if(ContainsKey("tpids")) allNames.Add("tpids");
		if(ContainsKey("pos")) allNames.Add("pos");
        return allNames;
    }

    public override List<object> GetAllMemberObjs()
    {
        List<object> allValues = new List<object>();
		if(ContainsKey("name")) allValues.Add(name);
		if(ContainsKey("cnt")) allValues.Add(cnt);
		if(ContainsKey("flvl")) allValues.Add(flvl);
		if(ContainsKey("qual")) allValues.Add(qual);
		if(ContainsKey("tpids")) allValues.Add(tpids);
		if(ContainsKey("pos")) allValues.Add(pos);
        return allValues;
    }

    /// <summary>
    /// No member of this record is an attribute or item-check, so this and GetItemAttchks return
    /// null for every key.
    /// </summary>
    public override cfg_att_base GetAtt(string key)
    {
        return null;
    }

    public override List<cfg_item_attchk> GetItemAttchks(string key)
    {
        return null;
    }
}

[System.Serializable]
public class cfg_mission_rmstate
{
		/// <summary>
		/// Has no methods and no initializer, so an unset stid reads as 0, unlike the -22222 start
		/// of the int members in the cfg_var_base records.
		/// </summary>
		public int stid;
}
[System.Serializable]
public class cfg_mission_eqp
{
		public int id;		public int flvl;
}
[System.Serializable]
public class cfg_mission_skills
{
		public int bk_lvl;		public int sklvl;		public int bkid;		public int skid;
}
[System.Serializable]
public class cfg_mission_rmskills
{
		public int skid;
}
[System.Serializable]
public class cfg_mission_colmon
{
		/// <summary>
		/// collect holds cfg_mission_collect records, declared just below, each pairing an areaid
		/// with an mpid.
		/// </summary>
		public int monid;		public int cnt;		public string  name = string.Empty;		public List<cfg_mission_collect> collect = new List<cfg_mission_collect>();		public int level_id;
}
[System.Serializable]
public class cfg_mission_collect
{
		public int areaid;		public int mpid;
}
[System.Serializable]
public class cfg_mission_kilmonitm
{
		public int tpid;		public List<int> monids = new List<int>();		public int rate;		public int maxcnt;		public int mincnt;
}
[System.Serializable]
public class cfg_mission_colitm
{
		/// <summary>
		/// Here pos holds cfg_mission_pos records, unlike cfg_mission_eqpchk.pos, which is a list
		/// of ints.
		/// </summary>
		public int tpid;		public int cnt;		public List<cfg_mission_pos> pos = new List<cfg_mission_pos>();		public int level_id;		public int npcid;
}
[System.Serializable]
public class cfg_mission_goal_dict : SerializableDictionary<int, cfg_mission_goal>
{
}
[System.Serializable]
public class cfg_mission_skill_book_chk
{
		public int carrlvl;
}
[System.Serializable]
public class cfg_mission_daily_enterlvl_cnt
{
		public int ltpid;		public int enter_cnt;
}
[System.Serializable]
public class cfg_mission_carr_goal_dict : SerializableDictionary<int, cfg_mission_carr_goal>
{
}
[System.Serializable]
public class cfg_mission_carr_goal :cfg_var_base
{
				/// <summary>
				/// carr is the only member read through GetInt. eqpchk and ownskil are lists of
				/// records, reachable only through GetObj and GetAllMemberObjs.
				/// </summary>
				public int carr = -22222;				public List<cfg_mission_eqpchk> eqpchk = new List<cfg_mission_eqpchk>();				public List<cfg_mission_ownskil> ownskil = new List<cfg_mission_ownskil>();

    public override int GetInt(string key)
    {
        if (!ContainsKey(key))
            {
                return 0;
            }
        switch (key)
        {
			case "carr":
				{
					return carr;
				}
            default:
            {
                break;
            }
        }
        return 0;
    }

    /// <summary>
    /// There is no string member, so after the presence check every path returns an empty string.
    /// </summary>
    public override string GetStr(string key)
    {
        if (!ContainsKey(key))
            {
                return string.Empty;
            }
        return string.Empty;
    }

    /// <summary>
    /// No member is a list of ints, so this returns null for every key, including eqpchk and
    /// ownskil.
    /// </summary>
    public override List<int> GetIntList(string key)
    {
        if (!ContainsKey(key))
            {
                return null;
            }
        return null;
    }

    public override bool ContainsKey(string key)
    {
        switch (key)
        {
			case "carr":
				{
					if (cfg_root_base.ContainsValue(carr))
                    {
                        return true;
                    }
				}
			break;
			case "eqpchk":
				{
					if (cfg_root_base.ContainsValue(eqpchk))
                    {
                        return true;
                    }
				}
			break;
			case "ownskil":
				{
					if (cfg_root_base.ContainsValue(ownskil))
                    {
                        return true;
                    }
				}
			break;
            default:
            {
                break;
            }
        }
        return false;
    }

    public override object GetObj(string key)
    {
        if (!ContainsKey(key))
            {
                return null;
            }
        switch (key)
        {
			case "carr":
				{
					return carr;
				}
			case "eqpchk":
				{
					return eqpchk;
				}
			case "ownskil":
				{
					return ownskil;
				}
            default:
            {
                break;
            }
        }
        return null;
    }
    /// <summary>
    /// Follows the same order as GetAllMemberObjs below, so names and values line up by index.
    /// </summary>
    public override List<string> GetAllMemberNames()
    {
        List<string> allNames = new List<string>();
		if(ContainsKey("carr")) allNames.Add("carr");
		if(ContainsKey("eqpchk")) allNames.Add("eqpchk");
		if(ContainsKey("ownskil")) allNames.Add("ownskil");
        return allNames;
    }

    public override List<object> GetAllMemberObjs()
    {
        List<object> allValues = new List<object>();
		if(ContainsKey("carr")) allValues.Add(carr);
		if(ContainsKey("eqpchk")) allValues.Add(eqpchk);
		if(ContainsKey("ownskil")) allValues.Add(ownskil);
        return allValues;
    }

    public override cfg_att_base GetAtt(string key)
    {
        return null;
    }

    public override List<cfg_item_attchk> GetItemAttchks(string key)
    {
        return null;
    }
}
[System.Serializable]
public class cfg_mission_ownskil
{
		public int skil;
}
[System.Serializable]
public class cfg_mission_rmis_share_dict : SerializableDictionary<int, cfg_mission_rmis_share>
{
}
[System.Serializable]
public class cfg_mission_rmis_share
{
		/// <summary>
		/// One share record reaches its items through three levels of nesting:
		/// dalyawd.awd[i].itm[j].
		/// </summary>
		public int id;		public cfg_mission_dalyawd dalyawd = new cfg_mission_dalyawd();		public int dalycnt;
}
[System.Serializable]
public class cfg_mission_dalyawd
{
		public List<cfg_mission_awd> awd = new List<cfg_mission_awd>();		public int cnt;
}
[System.Serializable]
public class cfg_mission_awd
{
		public List<cfg_mission_itm> itm = new List<cfg_mission_itm>();		public int bndyb;		public int gld;
}
[System.Serializable]
public class cfg_mission_appgoal_dict : SerializableDictionary<int, cfg_mission_appgoal>
{
}
[System.Serializable]
public class cfg_mission_appgoal
{
		public int id;		public cfg_mission_qual_grp_dict qual_grp = new cfg_mission_qual_grp_dict();
}
/// <summary>
/// cfg_mission_appgoal and cfg_mission_appawd both use this type for qual_grp, so every entry in
/// either carries the awards hook defined below.
/// </summary>
[System.Serializable]
public class cfg_mission_qual_grp_dict : SerializableDictionary<int, cfg_mission_qual_grp>
{
}
[System.Serializable]
public class cfg_mission_qual_grp : ICfgPublicBase
{
		/// <summary>
		/// awards is marked NonSerialized, so only awards_pid is stored. awards_pid is a 1-based
		/// position in cfg_mission_root.public_awards.
		/// </summary>
		public int per;		public int qual;		public int awards_pid;		[System.NonSerialized]		public cfg_mission_awards awards = new cfg_mission_awards();		public int failcnt;		public int failper;		public int maxcnt;		public int miscnt;		public int rbndyb;		public int rate;		public int ryb;		public int uprate;		public int mincnt;		public int rgld;		public int awdper;


        /// <summary>
        /// Does nothing unless rootObj is a cfg_mission_root, and root.public_awards must already
        /// exist. The list's new count becomes the 1-based position: with three awards already
        /// stored, this one lands at index 3 and awards_pid becomes 4. Each call appends again, so
        /// two calls for the same root add the object twice and keep the later position.
        /// </summary>
        public void OnBeforeSerialize(object rootObj)
        {
            var root = rootObj as cfg_mission_root;
            if (root == null)
            {
                return;
            }
            // A null awards leaves awards_pid holding whatever it had before.
            if(awards != null)
            {
            	root.public_awards.Add(awards);
            	awards_pid = root.public_awards.Count;
            }
        
        }

        /// <summary>
        /// Must run only after root.public_awards holds the entries appended by OnBeforeSerialize,
        /// because the lookup goes purely by position.
        /// </summary>
        public void OnAfterDeserialize(object rootObj)
        {
            var root = rootObj as cfg_mission_root;
            if (root == null)
            {
                return;
            }
            if (root.public_awards != null)
            {
            	// Converts back to 0-based. An awards_pid of 4 reads public_awards[3]. An
            	// awards_pid of 0 gives -1, fails the range check and leaves awards untouched.
            	int tmp_awards_pid = awards_pid - 1;
                if(tmp_awards_pid>=0 && tmp_awards_pid<root.public_awards.Count)
                {
                	awards = root.public_awards[tmp_awards_pid];
                }
            }
        
        }
}
[System.Serializable]
public class cfg_mission_mlineawd : ICfgPublicBase
{
		public int level;		public int awards_pid;		[System.NonSerialized]		public cfg_mission_awards awards = new cfg_mission_awards();		public int misid;


        /// <summary>
        /// Appends to the same public_awards list as cfg_mission_qual_grp, so positions from both
        /// record types interleave in call order.
        /// </summary>
        public void OnBeforeSerialize(object rootObj)
        {
            var root = rootObj as cfg_mission_root;
            if (root == null)
            {
                return;
            }
            if(awards != null)
            {
            	root.public_awards.Add(awards);
            	awards_pid = root.public_awards.Count;
            }
        
        }

        public void OnAfterDeserialize(object rootObj)
        {
            var root = rootObj as cfg_mission_root;
            if (root == null)
            {
                return;
            }
            if (root.public_awards != null)
            {
            	// Same 1-based to 0-based conversion. A pid past the list's end leaves awards as
            	// it was.
            	int tmp_awards_pid = awards_pid - 1;
                if(tmp_awards_pid>=0 && tmp_awards_pid<root.public_awards.Count)
                {
                	awards = root.public_awards[tmp_awards_pid];
                }
            }
        
        }
}
[System.Serializable]
public class cfg_mission_dmis_awd_dict : SerializableDictionary<int, cfg_mission_dmis_awd>
{
}
[System.Serializable]
public class cfg_mission_dmis_awd
{
		/// <summary>
		/// award and attchk are independent lists. Nothing here links an award entry to a check,
		/// and minpt, id and canget are plain ints.
		/// </summary>
		public int minpt;		public int id;		public List<cfg_mission_award> award = new List<cfg_mission_award>();		public int canget;		public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
}
[System.Serializable]
public class cfg_mission_appawd_dict : SerializableDictionary<int, cfg_mission_appawd>
{
}
[System.Serializable]
public class cfg_mission_appawd
{
		public int id;		public cfg_mission_qual_grp_dict qual_grp = new cfg_mission_qual_grp_dict();
}
[System.Serializable]
public class cfg_mission_rmisarry_dict : SerializableDictionary<int, cfg_mission_rmisarry>
{
}
[System.Serializable]
public class cfg_mission_rmisarry
{
		/// <summary>
		/// keep_rmisarry_id and the ids inside rmis are plain ints. Nothing in this record resolves
		/// them to other cfg_mission_rmisarry or random-mission entries.
		/// </summary>
		public List<cfg_mission_arry_rmis> rmis = new List<cfg_mission_arry_rmis>();		public int interval_add_tm;		public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();		public List<cfg_mission_clan> clan = new List<cfg_mission_clan>();		public int id;		public int reflush_cost_bndyb;		public int keep_rmisarry_id;
}
[System.Serializable]
public class cfg_mission_arry_rmis
{
		/// <summary>
		/// Entries of cfg_mission_rmisarry.rmis. They have no defaults, so unset fields read as 0.
		/// </summary>
		public int id;		public int replace_qual;		public int keep_rmis;
}
