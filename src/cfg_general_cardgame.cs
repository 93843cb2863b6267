/*
 * Serializable record of four lists: ybbuy and yball hold ints, award and card hold
 * cfg_general_award and cfg_general_card entries, and each starts empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_cardgame
{
	public List<cfg_general_award> award = new List<cfg_general_award>();
	public List<int> ybbuy = new List<int>();
	public List<int> yball = new List<int>();
	public List<cfg_general_card> card = new List<cfg_general_card>();
}
