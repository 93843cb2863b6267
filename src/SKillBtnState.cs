/// <summary>
/// A skill button's state: locked, ready to be unlocked (its unlock animation plays) or unlocked.
/// </summary>
public enum SKillBtnState
{
	Locked,
	ReadyToUnlock,
	Unlocked
}
