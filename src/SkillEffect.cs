using UnityEngine;

/// <summary>
/// One effect of a skill: its particle and sounds, when it starts, how it moves (in place or as a
/// bullet) and where it binds on the caster and the target ("hit_01", "hit_02" name the hit
/// effects).
/// </summary>
public class SkillEffect
{
    public string name = string.Empty;
    public string particleName = string.Empty;
    public string audioName = string.Empty;
    public string hitAudio = string.Empty;
    public float startTime;
    public float audioStartTime;
    public Vector3 offset;
    public bool isWorld;
    public MoveType moveType;
    public TargetType targetType;
    public BindPointType srcCharacterPoint;
    public BindPointType targetCharacterPoint;
}
