/// <summary>
/// Entry type for msg_buy_state.state that pairs an id with a cnt.
/// </summary>
public class msg_buy_state_arr
{
	public uint id;
	public uint cnt;
}
