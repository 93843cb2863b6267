/// <summary>
/// Entry in the list held by awdacts, with tid, leftcnt, selfgot, monid and cnt.
/// </summary>
public class tar
{
	public uint tid;
	public uint leftcnt;
	public bool selfgot;
	public uint monid;
	public uint cnt;
	//是否可以领取，针对对奖励有额外条件的活动
	public bool can_get_awd;
}
