/// <summary>
/// The activity view's activities by id.
/// </summary>
public class base_activity_cfg_view
{
	/// <summary>
	/// The daily arena. Its id is not known from the code (the request does not send it yet).
	/// </summary>
	public enum actid
	{
		ARENA_MISS
	}
}
