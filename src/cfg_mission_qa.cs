using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

/// <summary>
/// Quiz quest record, exposing its int fields, qamis and npc (where the goal is gone about), to scripts by key.
/// </summary>
[Serializable]
public class cfg_mission_qa : cfg_var_base
{
    public int qamis;
    public int npc;

    public cfg_mission_qa() : base()
    {
        // -22222 marks qamis as unset. ContainsKey hides the field while
        // cfg_root_base.ContainsValue rejects this value.
        this.qamis = -22222;
        this.npc = -22222;
    }


    /// <summary>
    /// Returns 0 for an unknown key and for an unset field alike.
    /// </summary>
    public override int GetInt( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
                case "qamis": return qamis;
                case "npc": return npc;
            }
        }
        
        return 0;
    }


    /// <summary>
    /// No string fields exist here, so this always returns string.Empty.
    /// </summary>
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


    /// <summary>
    /// No int-list fields exist here, so this always returns null.
    /// </summary>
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
        // Presence follows the stored value, not the key alone.
        case "qamis": if (cfg_root_base.ContainsValue(this.qamis)) return true; break;
        case "npc": if (cfg_root_base.ContainsValue(this.npc)) return true; break;
        }
        return false;
    }

    
    public override object GetObj( string key )
    {
        if (ContainsKey(key)) 
        {
            switch(key)
            {
                case "qamis": return this.qamis;
                case "npc": return this.npc;
            }
        }
        
        return null;
    }
    
    
    public override List<string> GetAllMemberNames()
    {
        List<string> ret = new List<string>();
        if (ContainsKey("qamis")) ret.Add("qamis");
        if (ContainsKey("npc")) ret.Add("npc");
        return ret;
    }


    /// <summary>
    /// The ints are boxed, so the returned list holds a snapshot of them.
    /// </summary>
    public override List<object> GetAllMemberObjs()
    {
        List<object> ret = new List<object>();
        if (ContainsKey("qamis")) ret.Add(this.qamis);
        if (ContainsKey("npc")) ret.Add(this.npc);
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
