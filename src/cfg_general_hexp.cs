/*
 * Serializable record of four int fields: w_hexpt, ptmin, ptmax and val.
 */
using System;

[Serializable]
public class cfg_general_hexp
{
	public int w_hexpt;
	public int ptmin;
	public int ptmax;
	public int val;
}
