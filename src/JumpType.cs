/// <summary>
/// How a jump between two points goes: straight, up and down, or through a middle point.
/// </summary>
public enum JumpType
{
    Normal,
    UpDown,
    Middle,
}
