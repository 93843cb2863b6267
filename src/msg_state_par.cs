using Cross;

/// <summary>
/// par, start_tm and end_tm start at -9999999, the INT_MIN in constants_define, to mark values not
/// sent.
/// </summary>
public class msg_state_par
{
    // 状态id
    public uint id;
    // 是否有益的加成
    public bool bless;
    // 效果
    public Variant desc;
    public cfg_var_base sdesc;
    // 移除
    public uint rmvid;
    // 宠物技能id
    public int petSkillId;
    // 参数
    public int par = -9999999;
    // 状态开始时间
    public int start_tm = -9999999;
    // 状态结束时间
    public int end_tm = -9999999;


}
