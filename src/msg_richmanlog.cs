/*
 * gld, yb, crossawd and bndyb start at -9999999, while the itm and eqp lists stay null.
 */
using System.Collections.Generic;


public class msg_richmanlog
{
	public int gld = -9999999;
	public int yb = -9999999;
	public int crossawd = -9999999;
	public int bndyb = -9999999;
	public List<BaseItemInfo> itm;
	public List<EquipInfo> eqp;
}
