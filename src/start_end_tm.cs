/// <summary>
/// The start and end of a time check.
/// </summary>
public class start_end_tm
{
	public long start_tm;
	public long end_tm;
}
