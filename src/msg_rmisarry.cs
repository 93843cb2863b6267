/// <summary>
/// Holds rmis_id, acpmis and finmis as unsigned values defaulting to 0.
/// </summary>
public class msg_rmisarry
{
	public uint rmis_id;
	public uint acpmis;
	public uint finmis;
}
