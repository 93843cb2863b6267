/// <summary>
/// Player who donated, by cid and name.
/// </summary>
public class donaterC {
	public uint cid; //玩家cid
	public string name; //玩家名字
}
