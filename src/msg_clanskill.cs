/// <summary>
/// 帮会技能
/// </summary>

public class msg_clanskill
{
	// 技能id
	public uint skid;
	
	// 帮会技能等级
	public uint sklvl;
	
	/// <summary>
	/// Parameterless constructor needed for reflective creation during decoding.
	/// </summary>
	public msg_clanskill()
	{
		
	}
}
