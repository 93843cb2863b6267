/// <summary>
/// Where an education look (the client table's ava pos) is worn, as the item positions number
/// them: the clothes 3, the weapon 6, the mount 10, the wings 11 (the slot that the equip tip
/// shows turned like wings), the pet 13.
/// </summary>
public enum edu_pos
{
	model = 3,
	weapon = 6,
	vehicle = 10,
	wing = 11,
	pet = 13
}
