/*
 * Serializable record of two int fields, id and yb, defaulting to zero.
 */
using System;

[Serializable]
public class cfg_general_auc_add_price_value
{
	public int id;
	public int yb;
}
