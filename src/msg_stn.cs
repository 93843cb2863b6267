/// <summary>
/// The idx field is the body slot holding this stone.
/// </summary>
public class msg_stn
{
	// 所属装备id
	public uint id;
	
	// 当前纹石模板id
	public uint tpid;
	
	// 是否绑定
	public bool bnd;
	
	// 纹石所在身体的位置
	public uint idx;
	
	// 是否激活
	public bool is_active;


}
