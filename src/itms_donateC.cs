/// <summary>
/// Donated item template with the number donated.
/// </summary>
public class itms_donateC {
    public uint tpid; //模板ID
    public uint cnt;	// 捐赠物品数量
}
