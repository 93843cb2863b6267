/// <summary>
/// The characters' states under the names the camera reads (ObjectState).
/// </summary>
public static class GameObjectState
{
    public const ObjectState MOVE = ObjectState.Run;
}
