/// <summary>
/// The sub-types (subtp) of c2s_ply_msg's actions: 1 of the level time purchase sends the time
/// entry and the count.
/// </summary>
public enum ply_msg_subtype
{
	LEVELING_BUY_TIME_BEGIN = 1
}
