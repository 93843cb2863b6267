/*
 * Holds an id and a state list of msg_buy_state_arr entries, null until assigned.
 */
using System.Collections.Generic;


public class msg_buy_state
{
	public uint id;
	public List<msg_buy_state_arr> state;
}
