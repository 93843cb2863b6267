/// <summary>
/// The strengthen positions (msg_strengthen_lv.pos): the numbers of the language keys "pos" d1 to
/// d10 that name each slot.
/// </summary>
public enum msg_posdef
{
	spos_weapon = 1,
	spos_body = 2,
	spos_hand = 3,
	spos_hand2 = 4,
	spos_shoes = 5,
	spos_finger = 6,
	spos_finger2 = 7,
	spos_neck = 8,
	spos_ear = 9,
	spos_ear2 = 10
}
