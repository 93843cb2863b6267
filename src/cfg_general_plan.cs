/*
 * Serializable record of two int fields, buycnt and costbndyb.
 */
using System;

[Serializable]
public class cfg_general_plan
{
	public int buycnt;
	public int costbndyb;
}
