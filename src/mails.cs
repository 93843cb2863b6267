/// <summary>
/// Mail record with sender cid, flag, item count and attached msg_tpawds; glbmail, lvl, acttm and
/// fintm are signed, unlike the other numbers.
/// </summary>
public class mails
{
    public uint id;
    public uint tm;
    public string title;
    public uint frmcid;
    public uint flag;
    public int glbmail;
    public uint itms_cnt;
    public uint tp;
    public msg_tpawds itm;
    public int lvl;
    public int acttm;
    public int fintm;
    
    public string msg;
}
