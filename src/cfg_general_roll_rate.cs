/*
 * Pairs an id with a rate, and is the element type of cfg_general_chess_game.roll_rate.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class cfg_general_roll_rate
{
	public int id;
	public int rate;
}
