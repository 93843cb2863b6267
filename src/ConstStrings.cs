/*
 * Named string keys shared by C# and Lua scripts: event names, client and server message names,
 * one tag and three forging result keys. Each is a static readonly string, so every reader gets
 * the same instance at runtime. The class holds no logic or state that changes.
 */
using UnityEngine;

/// <summary>
/// The xLua attributes expose the class to Lua. Because other code matches these values as plain
/// text, any change to a value must also be made wherever that name is sent or compared.
/// </summary>
[XLua.LuaCallCSharp]
[XLua.ReflectionUse]
[XLua.GCOptimize]
public class ConstStrings
{
    public static readonly string SgEvent_JoystickMove = "onJoystickMove";
    public static readonly string SgEvent_Idle = "onidle";
    public static readonly string SgEvent_Turn = "onturn";
    public static readonly string SgEvent_Step = "onstep";
    public static readonly string SgEvent_GoToSleep = "onsleep";
    public static readonly string SgEvent_Freeze = "onfreeze";
    public static readonly string SgEvent_Attacked = "onattacked";
    public static readonly string SgEvent_KnockDown = "onknockdown";
    public static readonly string SgEvevt_BeatBack = "onbeatback";
    public static readonly string SgEvent_HitAir = "onhitair";
    public static readonly string SgEvent_DoNormalAttack = "onnormalattack";
    public static readonly string SgEvent_DoAttack = "onattack";
    public static readonly string SgEvent_JumpAirAttack = "onjumpairattack";
    public static readonly string SgEvent_OnDeath = "ondeath";
    public static readonly string SgEvent_Locomote = "onlocomote";
    public static readonly string SgEvent_StopRun = "onstoprun";
    public static readonly string SgEvent_Stun = "onstun";
    public static readonly string SgEvent_Born = "onborn";
    public static readonly string SgEvent_Push = "onpush";
    public static readonly string SgEvent_TakeLift = "ontakelift";
    /// <summary>
    /// This entry is grouped with the event names but has no SgEvent_ prefix, and its value has no
    /// leading on.
    /// </summary>
    public static readonly string JumpUpAndGrabRope = "jumpupandgrabrope";
    public static readonly string SgEvent_Cosplay = "oncosplay";
    /// <summary>
    /// These seven values drop the on prefix that the other event names carry, so both forms occur.
    /// </summary>
    public static readonly string SgEvent_StateChange = "statechange";
    public static readonly string SgEvent_Rescue = "rescue";
    public static readonly string SgEvent_Victory = "victory";
    public static readonly string SgEvent_GetOnMount = "getonmount";
    public static readonly string SgEvent_GetDownMount = "getdownmount";
    public static readonly string SgEvent_ActionFailed = "actionfailed";
    public static readonly string SgEvent_ActionSuccess = "actionsuccess";
    public static readonly string SgEvent_TriggerEnter = "ontriggerenter";
    public static readonly string SgEvent_TriggerExit = "ontriggerexit";


    /// <summary>
    /// Values starting with cs go from client to server and those starting with sc go back.
    /// Skill-begin and transform-changed exist in both directions. SkillAttack sends
    /// csUseSkillDamage, so this field's name and its value differ.
    /// </summary>
    public static readonly string ClientToServerMsg_SkillBegin = "csUseSkillBegin";
    public static readonly string ClientToServerMsg_SkillAttack = "csUseSkillDamage";
    public static readonly string ClientToServerMsg_TransformChanged = "csTransformChanged";
    public static readonly string ServerToClientMsg_TransformChanged = "scTransformChanged";
    public static readonly string ClientToServerMsg_StateChange = "csStateChange";
    public static readonly string ClientToServerMsg_AnimatorStateChange = "csAnimatorChange";
    public static readonly string ClientToServerMsg_Move = "csMove";
    public static readonly string ServerToClientMsg_SkillBegin = "scUseSkillBegin";
    public static readonly string ClientToServerMsg_SendMonsterPos = "csSendMonsterPos";
    public static readonly string Et_Attackable = "attackable";
    public static readonly string FORGING_SUCCESS_1 = "forging_success_1";
    public static readonly string FORGING_FAIL_1 = "forging_fail_1";
    public static readonly string FORGING_ADD_1 = "forging_add_1";

}
