/// <summary>
/// Plain data bag filled by RefreshPanel and consumed by SetSkillDate; a zero requirement field
/// means that requirement is absent.
/// </summary>
public class NeedShowInfo
{
	public uint skillID;					//技能ID
	public string skillname = string.Empty;			//技能名称
	public uint skillevel;					//技能等级
	public uint skilllevellimit;			//技能相关系数
	public string curskilllevel = string.Empty;		//当前技能等级
	public string nextskilllevel = string.Empty;		//下一级技能等级

	public string curskilldcr = string.Empty;		//当前技能说明
	public string nextskilldcr = string.Empty;		//下一级技能说明

	public uint needlevel; 	//需要玩家等级
	public uint need_skill; //需要技能
	public uint need_skill_lvl; //需要技能等级
	public uint exepoint;		//需要气功经验
	public uint needcarrlvl;	//需要转职等级
}
