/*
 * Holds a day string and a can_get_lst list, both null by default.
 */
using System.Collections.Generic;


public class msg_data_lst
{
	public string day;
	public List<msg_can_get_lst> can_get_lst;
}
