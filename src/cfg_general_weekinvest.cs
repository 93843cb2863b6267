/*
 * Serializable record of the ints retbndyb and costyb and a cfg_general_dayret list that starts
 * empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_weekinvest
{
	public int retbndyb;
	public int costyb;
	public List<cfg_general_dayret> dayret = new List<cfg_general_dayret>();
}
