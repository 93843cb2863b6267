using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

/// <summary>
/// Quiz quest record, exposing one int field, qamis, to scripts by key.
/// </summary>
[Serializable]
public class cfg_mission_qa : cfg_var_base
{
    public int qamis;

    public cfg_mission_qa() : base()
    {
        // -22222 marks qamis as unset. ContainsKey hides the field while
        // cfg_root_base.ContainsValue rejects this value.
        this.qamis = -22222;
    }


    /// <summary>
    /// Returns 0 for an unknown key and for an unset qamis alike.
    /// </summary>
    public override int GetInt( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
                case "qamis": return qamis;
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
            }
        }
        
        return null;
    }
    
    
    public override List<string> GetAllMemberNames()
    {
        List<string> ret = new List<string>();
        if (ContainsKey("qamis")) ret.Add("qamis");
        return ret;
    }


    /// <summary>
    /// The int is boxed, so the returned list holds a snapshot of qamis.
    /// </summary>
    public override List<object> GetAllMemberObjs()
    {
        List<object> ret = new List<object>();
        if (ContainsKey("qamis")) ret.Add(this.qamis);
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
