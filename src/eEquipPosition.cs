/// <summary>
/// The equip positions (an item's "pos") that the screens name: the mount is 10, the slot that
/// the bag's role page fills with the mount (坐骑).
/// </summary>
public enum eEquipPosition
{
	EP_Hores = 10
}
