/*
 * One jump action: career and skill type, chaining to NextJumpActionid after AttachNextJumpTime,
 * animation id and total time, horizontal speed, vertical displacement, effect name and mount
 * point, and shake type.
 */
using UnityEngine;

[System.Serializable]
public class JumpActionConfig 
{

    [ColumnMapping(new []{"跳跃动作id"})]
    public int JumpId;   //跳跃动作id
    
    /// <summary>
    /// CarrType and JumpActionType start at 0 through their initializers; the other fields take
    /// their type defaults.
    /// </summary>
    [ColumnMapping(new []{"职业类型"})]
    public int CarrType = 0;   //职业

    [ColumnMapping(new []{"技能种类"})]
    public int JumpActionType = 0;  //技能类型(攻击/技能？）

    [ColumnMapping(new []{"可接下一个跳跃时间"})]
    public float AttachNextJumpTime;   //可以接下一个跳跃的时间

    [ColumnMapping(new []{"动画总时间"})]
    public float JumpActionTotalTime;   //动画时间

    [ColumnMapping(new []{"动作id"})]
    public int ActionID; //跳跃时播放的动画

    [ColumnMapping(new []{"下一个跳跃id"})]
    public int NextJumpActionid;  //可以接下一个跳跃的id

    [ColumnMapping(new []{"水平速度"})]
    public float HorizontalSpeed;  //水平速度（跳的时候冲刺的距离）

    [ColumnMapping(new []{"垂直位移"})]
    public float VerticleDis;     //垂直位移 （跳的时候落地的距离）

    [ColumnMapping(new []{"特效名称"})]
    public string effectname;  //跳跃动作伴随的特效

    [ColumnMapping(new []{"特效绑点"})]
    public string effectbindparent;  //特效绑点的挂载点

    [ColumnMapping(new []{"震动类型"})]
    public int shaketype;  //抖动控制表id
}
