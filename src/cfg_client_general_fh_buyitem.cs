/*
 * Holds a list of cfg_client_general_item entries that starts empty. The class has the same shape
 * as exp_pet_match.
 */
using System.Collections.Generic;
using System;


[Serializable]
public class cfg_client_general_fh_buyitem
{
    public List<cfg_client_general_item> item;
    public cfg_client_general_fh_buyitem()
    {
        item = new List<cfg_client_general_item>();
    }
}
