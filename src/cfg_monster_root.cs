/*
 * Root holder for the monster records, which are kept in one cfg_monster_mon_dict. DeserializeAll
 * runs the dictionary step first and then the public-field step, which has no work in this class.
 */
using System;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_monster_root : cfg_root_base
{
    public cfg_monster_mon_dict monsters;
    
    
    public cfg_monster_root() : base() 
    {
        this.monsters = new cfg_monster_mon_dict();
    }
    
    
    //--------------------------method--------------------------
    
    public void DeserializeAll()
    {
        DeserializeAllDict();
        DeserializeAllPublic();
    }
    
    
    public void DeserializeAllDict()
    {
        // Invokes the monsters dictionary's own OnAfterDeserialize step. This is the only
        // dictionary the root holds, so it is the whole of the dictionary pass.
        monsters.OnAfterDeserialize();
    }
    
    
    public void DeserializeAllPublic()
    {
    }
}
