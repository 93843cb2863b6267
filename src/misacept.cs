/// <summary>
///  机缘任务
///</summary>
using System.Collections.Generic;

using XLua;
/// <summary>
/// kp, pzkp, pzckp, fintm and mis_skil start at uint.MaxValue, so that value means the server sent
/// none; zero can be a real count.
/// </summary>
public class misacept
{
    
    // 任务编号
    public uint misid;
   
    // 剩余次数 
    public uint cntleft;
   
    // 杀怪任务
    public List<km> km;


    // 采集任务
    public List<colm> colm;
   
    // 杀怪数量
    public uint kp = uint.MaxValue;
   
    // 宠物杀怪数量
    public uint pzkp = uint.MaxValue;


    // 宠物帮打杀怪数量
    public uint pzckp = uint.MaxValue;
   
    // 完成时间
    public uint fintm = uint.MaxValue;
   
    // 技能ID
    public uint mis_skil = uint.MaxValue;

    // 采集数量
    public uint cnt;
   
    // 怪物ID
    public uint monid;
   
    // 采集物
    public uint colmid;
   
   
	/// <summary>
	/// Empty constructor kept so a serializer can create the object before filling fields.
	/// </summary>
	public misacept()
	{
	   
	}
}
