/*
 * Defines an award record and an int-keyed dictionary of them. The item list skips direct
 * serialization and is stored in the root's shared public_itm list, referenced by a 1-based
 * position held in itm_pid.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_awd_dict : SerializableDictionary<int, cfg_general_awd>
{
}

[System.Serializable]
public partial class cfg_general_awd : ICfgPublicBase {
    [System.NonSerialized]
    public cfg_general_itm_clist itm = new cfg_general_itm_clist();
	public int itm_pid;
	public int awdid;
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public List<cfg_general_eqp> eqp = new List<cfg_general_eqp>();
	public int bndyb;
	public int exp;
	public int gld;
	public int crossawd;
	public int day;
	public int vip_mu;
	public int index;
	public int min;
	public int max;
	public bool direct_awd;
	public int id;
    /// <summary>
    /// Appends itm to public_itm and records the new Count, so with three entries already present
    /// itm_pid becomes 4.
    /// </summary>
    public void OnBeforeSerialize(object rootObj)
    {
        var aRoot = rootObj as cfg_general_root;
        if (aRoot == null) return;
        if (this.itm != null) { aRoot.public_itm.Add(this.itm);this.itm_pid = aRoot.public_itm.Count; }
    }
    /// <summary>
    /// An itm_pid of 0 gives index -1, so itm keeps its fresh empty list.
    /// </summary>
    public void OnAfterDeserialize(object rootObj)
    {
        var aRoot = rootObj as cfg_general_root;
        if (aRoot == null) return;
        if (aRoot.public_itm != null) { var ind = this.itm_pid - 1; if (ind >= 0 && ind < aRoot.public_itm.Count) this.itm = aRoot.public_itm[ind]; }
    }
}
