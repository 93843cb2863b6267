/// <summary>
/// The sub-types of the request that changes the player's own data.
/// </summary>
public enum ServerPlayerInfoOper
{
	splayer_msg_modify_name = 1
}
