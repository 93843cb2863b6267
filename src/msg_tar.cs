/// <summary>
/// Entry type for msg_curr.tar holding tid, fin and cnt.
/// </summary>
public class msg_tar
{
	public uint tid;
	public uint fin;
	public uint cnt;
}
