/*
 * Serializable group of four int-keyed dictionaries, add_lvl, fh_lvl, slot and flvl, all holding
 * the same cfg_general_auc_add_price_value type and created at construction.
 */
using System;

[Serializable]
public class cfg_general_auc_add_price
{
	public cfg_general_auc_add_price_value_dict add_lvl = new cfg_general_auc_add_price_value_dict();
	public cfg_general_auc_add_price_value_dict fh_lvl = new cfg_general_auc_add_price_value_dict();
	public cfg_general_auc_add_price_value_dict slot = new cfg_general_auc_add_price_value_dict();
	public cfg_general_auc_add_price_value_dict flvl = new cfg_general_auc_add_price_value_dict();
}
