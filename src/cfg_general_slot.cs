/*
 * Serializable record of three int fields: need_line, id and stntp.
 */
using System;

[Serializable]
public class cfg_general_slot
{
	public int need_line;
	public int id;
	public int stntp;
}
