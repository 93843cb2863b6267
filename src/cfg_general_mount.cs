/*
 * Groups checks, a states dictionary, a level dictionary and a quality dictionary whose rows hold
 * their own level dictionaries.
 */
using System.Collections.Generic;

[System.Serializable]
public partial class cfg_general_mount {
	public List<cfg_attchk_base> attchk = new List<cfg_attchk_base>();
	public cfg_general_mount_states_dict mount_states = new cfg_general_mount_states_dict();
	public cfg_general_lvl_dict lvl = new cfg_general_lvl_dict();
	public int qual_section;
	public cfg_general_qual_dict qual = new cfg_general_qual_dict();
}
