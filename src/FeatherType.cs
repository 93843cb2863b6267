/// <summary>
/// The god-feather screen's pages (its toggle ids): the wing, the magic weapon and the guard.
/// </summary>
public enum FeatherType
{
	WingType = 1,
	MagicType = 2,
	GuardType = 3
}
