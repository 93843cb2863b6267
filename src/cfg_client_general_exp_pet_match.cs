/*
 * Holds a list of cfg_client_general_item entries that starts empty. The class has the same shape
 * as fh_buyitem.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_exp_pet_match
{
    public List<cfg_client_general_item> item;
    public cfg_client_general_exp_pet_match()
    {
        item = new List<cfg_client_general_item>();
    }
}
