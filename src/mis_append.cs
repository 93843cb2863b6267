/// <summary>
/// Attaches one awd and one goal to the mission given by misid.
/// </summary>
public class mis_append
{
	public uint misid;
	public awd awd;
	public goal goal;
}
