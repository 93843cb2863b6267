/// <summary>
/// Whether a cutscene event switches its game objects on or off.
/// </summary>
public enum ActiveType
{
	enable,
	disable
}
