/// <summary>
/// How a cutscene event sets an object active: as given, toggled, or found by name or monster.
/// </summary>
public enum goType
{
    normal,
    toggle,
    findbyName,
    findByMid,
}
