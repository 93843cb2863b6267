/// <summary>
/// The kind of a monster AI rule's condition (AiConditionInfo, monsterAI); the table gives it as a
/// number.
/// </summary>
public enum eAiConditionType
{
}
