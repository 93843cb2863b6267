/// <summary>
/// Holds an id with starttm and endtm, plus the isppen flag.
/// </summary>
public class msg_app_act
{
	public uint id;
	public uint starttm;
	public uint endtm;
	public bool isppen;
}
