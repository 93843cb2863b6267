/// <summary>
/// cnt is how many can still be bought.
/// </summary>
public class clanaitmC {
	public uint tpid;	//道具模板ID
	public uint cnt;	//可购买数量
}
