using UnityEngine;

/// <summary>
/// Receives the events of a character model's animations; it knows which kind of character it
/// plays for.
/// </summary>
public class AnimEventsController : MonoBehaviour
{
    public ObjectType objectType;

    public void SetObjectType(ObjectType type)
    {
        objectType = type;
    }
}
