[System.Serializable]
public partial class cfg_general_cost : ICfgPublicBase {
	public int mincnt;
	public int maxcnt;
	public int gld;
    /// <summary>
    /// Excluded from serialization; saved through itm_pid as a 1-based position in the root's
    /// public_itm list.
    /// </summary>
    [System.NonSerialized]
    public cfg_general_itm_clist itm = new cfg_general_itm_clist();
	public int itm_pid;
	public int addpt;
	public int lucky_add;
	public int lucky_cnt;
	public int gold;
	public int yb;
    /// <summary>
    /// Does nothing unless the root is a cfg_general_root; otherwise itm_pid keeps its old value.
    /// </summary>
    public void OnBeforeSerialize(object rootObj)
    {
        var aRoot = rootObj as cfg_general_root;
        if (aRoot == null) return;
        if (this.itm != null) { aRoot.public_itm.Add(this.itm);this.itm_pid = aRoot.public_itm.Count; }
    }
    /// <summary>
    /// Reads the list at itm_pid - 1, so public_itm must already be loaded when this runs; an
    /// out-of-range position leaves itm unchanged.
    /// </summary>
    public void OnAfterDeserialize(object rootObj)
    {
        var aRoot = rootObj as cfg_general_root;
        if (aRoot == null) return;
        if (aRoot.public_itm != null) { var ind = this.itm_pid - 1; if (ind >= 0 && ind < aRoot.public_itm.Count) this.itm = aRoot.public_itm[ind]; }
    }
}
