/// <summary>
/// Holds ltpid with optm and endtm, all unsigned and defaulting to 0.
/// </summary>
public class msg_level_info
{
	public uint ltpid;
	public uint optm;
	public uint endtm;
}
