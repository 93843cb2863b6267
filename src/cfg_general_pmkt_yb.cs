/*
 * Serializable record of three int fields: tpid, price and yb.
 */
using System;

[Serializable]
public class cfg_general_pmkt_yb
{
	public int tpid;
	public int price;
	public int yb;
}
