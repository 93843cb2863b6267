/// <summary>
/// A local notice of a boss coming back: its text and when, as file time (deletaseconds).
/// </summary>
public class PushBossMsgInfo
{
	public int id;
	public string title;
	public int type;
	public string content;
	public long deletaseconds;
}
