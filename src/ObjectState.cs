/// <summary>
/// What a character in the scene is doing.
/// </summary>
public enum ObjectState
{
    Idel,
    Stand,
    Common_Stand,
    Run,
    Attack,
    Jump,
    Death,
}
