/// <summary>
/// What a character in the scene is doing. Standing still is one state under three names: Idel
/// (as the controllers set it), Stand and Common_Stand (as the AI and the mount read it).
/// </summary>
public enum ObjectState
{
    Idel = 0,
    Stand = Idel,
    Common_Stand = Idel,
    Run,
    Attack,
    Jump,
    Death,
}
