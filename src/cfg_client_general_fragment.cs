/*
 * Five int fields for one entry in the skillbookfragments list. All default to 0.
 */
using System;


[Serializable]
public class cfg_client_general_fragment
{
    public int carr;
    public int camp;
    public int itemid;
    public int carrlvl;
    public int itm_merge_grp_id;
}
