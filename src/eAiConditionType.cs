/// <summary>
/// What a monster's AI condition watches.
/// </summary>
public enum eAiConditionType
{
}
