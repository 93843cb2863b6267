/*
 * Serializable record of four int fields: dailyrep, tp, buycnt and vipbuycnt.
 */
using System;

[Serializable]
public class cfg_general_level_share
{
	public int dailyrep;
	public int tp;
	public int buycnt;
	public int vipbuycnt;
}
