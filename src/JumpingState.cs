/// <summary>
/// Where a character is in a jump.
/// </summary>
public enum JumpingState
{
    None,
    JumpNormal,
    JumpUp,
    JumpMove,
    JumpDown,
    JumpToMiddle,
    JumpFromMiddle,
    jumpOver,
}
