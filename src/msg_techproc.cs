/// <summary>
/// Holds tp, itmtpid and techproc as unsigned values defaulting to 0.
/// </summary>
public class msg_techproc
{
	public uint tp;
	public uint itmtpid;
	public uint techproc;
}
