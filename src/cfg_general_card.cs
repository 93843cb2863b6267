/*
 * Serializable record of three int fields: ltpid, id and tp.
 */
using System;

[Serializable]
public class cfg_general_card
{
	public int ltpid;
	public int id;
	public int tp;
}
