/*
 * Exposes a single int field, lvl, through the string-keyed accessors of cfg_var_base. ContainsKey
 * gates every accessor: a key counts only when it is "lvl" and cfg_root_base.ContainsValue accepts
 * the field's current value. GetInt, GetObj and both member listings run that check before
 * returning anything. Keys that match no field fall through to 0, an empty string or null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_clan : cfg_var_base
{
    public int lvl;

    public cfg_mission_clan() : base()
    {
        // The field starts at -22222 rather than 0, so whether ContainsKey reports it before it is
        // assigned depends on what cfg_root_base.ContainsValue makes of that value.
        this.lvl = -22222;
    }


    public override int GetInt( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
                case "lvl": return lvl;
            }
        }
        
        // Unknown keys and a rejected lvl both end here, so a result of 0 cannot tell them apart
        // from a stored lvl of 0.
        return 0;
    }


    public override string GetStr( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
            }
        }
        
        return string.Empty;
    }


    public override List<int> GetIntList( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
            }
        }

        return null;
    }
    
    
    public override bool ContainsKey( string key )
    {
        switch (key)
        {
        case "lvl": if (cfg_root_base.ContainsValue(this.lvl)) return true; break;
        }
        return false;
    }

    
    public override object GetObj( string key )
    {
        if (ContainsKey(key)) 
        {
            switch(key)
            {
                case "lvl": return this.lvl;
            }
        }
        
        return null;
    }
    
    
    public override List<string> GetAllMemberNames()
    {
        List<string> ret = new List<string>();
        if (ContainsKey("lvl")) ret.Add("lvl");
        return ret;
    }


    public override List<object> GetAllMemberObjs()
    {
        List<object> ret = new List<object>();
        // lvl is boxed when it is added, so later changes to the field do not show in a list
        // returned earlier.
        if (ContainsKey("lvl")) ret.Add(this.lvl);
        return ret;
    }


    public override cfg_att_base GetAtt( string key )
    {
        return null;
    }


    public override List<cfg_item_attchk> GetItemAttchks( string key )
    {
        return null;
    }
}
