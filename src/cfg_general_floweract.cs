/*
 * Serializable record of the ints rnkvpt and id, with separate sendawd and recvawd lists that each
 * start empty.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class cfg_general_floweract
{
	public int rnkvpt;
	public int id;
	public List<cfg_general_sendawd> sendawd = new List<cfg_general_sendawd>();
	public List<cfg_general_recvawd> recvawd = new List<cfg_general_recvawd>();
}
