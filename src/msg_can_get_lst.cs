/// <summary>
/// Entry type for msg_data_lst.can_get_lst that pairs a tp with a cnt.
/// </summary>
public class msg_can_get_lst
{
	public uint tp;
	public uint cnt;
}
