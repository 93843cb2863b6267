/*
 * Serializable record pairing an int npc with a list of cfg_mission_award entries; the constructor
 * starts the list empty.
 */
using System.Collections.Generic;
[System.Serializable]
public class cfg_mission_awards 
{
//auto_END
public cfg_mission_awards()
{
	//auto_call
	award = new List<cfg_mission_award>();
}
//auto_gen
	public int npc;

	public List<cfg_mission_award> award;

//auto_gen_end
}
