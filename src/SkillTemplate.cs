/// <summary>
/// A skill as the client plays it (the skill table by id): its button, target and range, the
/// action and its timing, cooldowns, combo, camera and death effects.
/// </summary>
public class SkillTemplate
{
    public int skillID;

    /// <summary>
    /// The skill bar button it goes on (0: none).
    /// </summary>
    public int skillPos;

    /// <summary>
    /// 0 any target, 1 an enemy, 2 and 3 a friend (2 with the caster itself).
    /// </summary>
    public int skillUseTarget;

    /// <summary>
    /// 0: hits at the target, 1: around the caster.
    /// </summary>
    public int rangeType;
    public float _attackRange;
    public float effectRadius;
    public float DartDis;
    public int mp;

    public int actionId;
    public string actionName;
    public int endActionId;
    public int nextSkillid;
    public float actionCd;
    public float ComboMaxEffectTime;
    public int cdgroup;
    public float SkillCooldown;
    public int resourceId;
    public int KillDieType;

    public int ShakeType;
    public int ShakeType1;
    public int ShakeType2;
    public int CameraMoveType;
    public int CameraCureveType;
}
