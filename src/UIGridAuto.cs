/// <summary>
/// A grid that the screens reposition after they switch its children on or off.
/// </summary>
public class UIGridAuto : UIGrid
{
}
