/// <summary>
/// Holds a showid and an mid with two separate counts, cnt and kmcnt.
/// </summary>
public class kmtrigs {
	public uint showid;
	public uint mid;
	public uint cnt;
	public uint kmcnt;
}
