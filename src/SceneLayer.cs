/// <summary>
/// The scene's layers (the numbers of the engine's layers) that the game puts objects on.
/// </summary>
public enum SceneLayer
{
    Npc = 9,
}
