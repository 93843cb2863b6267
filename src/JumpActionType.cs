/// <summary>
/// The action played for a part of a jump (the jump config names them).
/// </summary>
public enum JumpActionType
{
    normal,
    Up,
    down,
    fly,
    jumptomiddle,
    jumpfrommiddle,
}
