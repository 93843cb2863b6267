/// <summary>
/// An activity's start and end (server milliseconds) and the text that shows them.
/// </summary>
public class act_tm_str
{
	public long act_startm;
	public long act_endtm;
	public string act_tm;
}
