/// <summary>
/// The tower's floors that its screens single out: the 18th, the last of chapter 9.
/// </summary>
public enum copytower_level
{
	TOWER_LVL18 = 18
}
