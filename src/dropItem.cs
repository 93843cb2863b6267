/// <summary>
/// Holds one drop's dpid, timing fields, x/y position and optional eqp, itm and gold references.
/// The three flags start false and pickFlag starts at -1, and these values are already set when the
/// constructor invokes the static delegate.
/// </summary>
public class dropItem
{
	public uint dpid;
	public uint left_tm;
	public uint x;
	public uint y;
	public EquipInfo eqp;
	public ItemInfo itm;
    public gld gold;
    public uint startTime;
    public uint lose_tm;
    public bool lose_tm_flag = false;
    public bool mapObj = false;
    public bool dropSound = false;
    public int pickFlag = -1;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    public dropItem()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
