/// <summary>
/// The activity view's activities by id.
/// </summary>
public class base_activity_cfg_view
{
	/// <summary>
	/// The daily arena (the cross-server hall asks its day's counts with it). Its id is not known from the code.
	/// </summary>
	public enum actid
	{
		ARENA_MISS
	}
}
