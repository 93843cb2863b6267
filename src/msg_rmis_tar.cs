/// <summary>
/// Holds mistarid, cnt_type, cnt, cnt_tar, acpmis and type as unsigned values.
/// </summary>
public class msg_rmis_tar
{
	public uint mistarid;
	public uint cnt_type;
	public uint cnt;
	public uint cnt_tar;
	public uint acpmis;
	public uint type;
}
