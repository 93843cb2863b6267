/// <summary>
/// Four int fields start at -9999999, while id, flvl and fp default to 0. The constructor then
/// passes the object to the static delegate if one is set.
/// </summary>
public class modatts
{
    public int flvl_exp = -9999999;
    public int usecnt = -9999999;
    public int ins_daycnt_die_tm = -9999999;
    public int ins_daycnt = -9999999;
    public uint id;
    public uint flvl;
    public uint fp;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public modatts()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
