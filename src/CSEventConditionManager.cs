/*
 * Maps an EventType to a condition object, starts that condition with its parameters, and lets
 * callers poll it until it is satisfied. SetCondition replaces the stored condition and calls its
 * OnEnter. Check polls OnCheck and returns false while no condition is set. OnExit forwards to the
 * condition. A caller such as the cutscene pause event calls SetCondition once, then Check every
 * frame, then OnExit after Check returns true.
 */
using UnityEngine;

public class CSEventConditionManager
{
    /// <summary>
    /// Values start at 1 and are stored as integers in serialized cutscene items such as
    /// PauseResumeCutscene, so existing numbers keep their meaning only if they stay unchanged.
    /// </summary>
    public enum EventType
    {
        joystick = 1,//判断用户用摇杆移动了
        moveto = 2,//判断玩家移动到某点
        kill_all_monsters = 3,//杀怪
        pause_times = 4,//0.2秒卡一次
        clickskill = 5,//点击攻击按钮
        showui = 6,//判断当前界面显示
        SpawnMonster = 7, // 累计刷新一定数量的怪物
        bloodpercent = 8,//血量到达百分比

        cameraeffect = 9,//判断镜头特效播放结束

        kmTrigger = 10, // 触发机关

        aiMove = 11, // 控制角色移动

        isPlayMusicDone = 12, // 音效播放完毕
    }

    private CSEventCondition condition;

    public void SetCondition(EventType type, object[] param)
    {
        // A type that matches no case leaves the previous condition stored, and that earlier
        // condition is then entered again with the new parameters.
        switch (type)
        {
            case EventType.joystick:
                condition = new CSEventCondition_Joystick();// 判断用户用摇杆移动了
                break;
            case EventType.moveto:
                condition = new CSEventCondition_Moveto(); // 判断玩家移动到某点
                break;
            case EventType.kill_all_monsters:
                condition = new CSEventCondition_KillAllMonster(); // 杀怪
                break;
            case EventType.pause_times:
                condition = new CSEventCondition_PauseTimes(); // 0.2秒卡一次
                break;
            case EventType.clickskill:
                condition = new CSEventCondition_ClickSkillButton(); // 点击攻击按钮
                break;
            case EventType.showui:
                condition = new CSEventCondition_ShowUI(); // 判断当前界面显示
                break;
            case EventType.SpawnMonster:
                condition = new CSEventCondition_SpawnMonster(); // 累计刷新一定数量的怪物
                break;
            case EventType.bloodpercent:
                condition = new CSEventCondition_BloodPercent(); // 血量到达百分比
                break;
            case EventType.cameraeffect:
                condition = new CSEventCondition_CameraEffect(); // 判断镜头特效播放结束
                break;
            case EventType.kmTrigger:
                condition = new CSEventCondition_KmTrigger();//发送触发机关
                break;
            case EventType.aiMove:
                condition = new CSEventConditon_AiMoeveTo();//AI移动到目标点
                break;
            case EventType.isPlayMusicDone:
                condition = new CSEventConditon_isPlayMusicDone();//音效播放完毕
                break;
            default:
                break;
        }
        // This is null only when no call has ever matched a type; in that case nothing is entered.
        if (condition != null)
        {
            condition.OnEnter(param);
        }
    }

    public bool Check()
    {
        // No condition means not yet satisfied, so a caller polling each frame keeps waiting.
        if (condition == null)
            return false;
        return condition.OnCheck();
    }

    public void OnExit()
    {
        if (condition != null)
        {
            condition.OnExit();
        }
    }
}
