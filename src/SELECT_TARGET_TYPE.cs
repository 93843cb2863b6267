/// <summary>
/// The effects' target types as the particle code names them (TargetType).
/// </summary>
public static class SELECT_TARGET_TYPE
{
    public const TargetType NONE = TargetType.NONE;
}
