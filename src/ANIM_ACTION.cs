/// <summary>
/// Animation actions by id that the game plays by name.
/// </summary>
public enum ANIM_ACTION
{
    Boxdie = 43,
}
