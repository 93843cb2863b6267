/*
 * Defines a per-id configuration record, kept in an int-keyed dictionary, that groups lists of
 * named attribute records, base attribute rows, born entries and a nested dictionary of carrlvl
 * rows. Nothing is computed here. Every list and dictionary has an initializer, so a freshly
 * constructed record has no null collections.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_carr_dict : SerializableDictionary<int, cfg_general_carr>
{
}

[System.Serializable]
public partial class cfg_general_carr {
	public List<cfg_general_att_def> att_def = new List<cfg_general_att_def>();
	public List<cfg_general_att_castspd> att_castspd = new List<cfg_general_att_castspd>();
	public List<cfg_general_att_atkrate> att_atkrate = new List<cfg_general_att_atkrate>();
	public List<cfg_general_baseatt> baseatt = new List<cfg_general_baseatt>();
	public int id;
	public List<cfg_general_att_misrate> att_misrate = new List<cfg_general_att_misrate>();
	public List<cfg_general_att_atkcdtm> att_atkcdtm = new List<cfg_general_att_atkcdtm>();
	public cfg_general_carrlvl_dict carrlvl = new cfg_general_carrlvl_dict();
	public int start_misid;
	public List<cfg_general_att_matk> att_matk = new List<cfg_general_att_matk>();
	public List<cfg_general_born> born = new List<cfg_general_born>();
	public int normal_skill;
	public List<cfg_general_att_pkatkrate> att_pkatkrate = new List<cfg_general_att_pkatkrate>();
	public List<cfg_general_att_pkmisrate> att_pkmisrate = new List<cfg_general_att_pkmisrate>();
	public List<cfg_general_att_atk> att_atk = new List<cfg_general_att_atk>();
}
