/*
 * Holds twelve lists of cfg_mission_dmis_goal_sub entries, one per goal kind, and exposes them by
 * string key through the cfg_var_base accessors. ContainsKey decides for each key whether its list
 * counts by passing that list to cfg_root_base.ContainsValue. GetObj, GetAllMemberNames and
 * GetAllMemberObjs call ContainsKey before returning anything. Every field is a list, so the int,
 * string and int-list getters have no cases and always return their defaults. GetAtt and
 * GetItemAttchks always return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using UnityEngine.UI;

[Serializable]
public class cfg_mission_dmis_goal : cfg_var_base
{
    public List<cfg_mission_dmis_goal_sub> lvlent;
    public List<cfg_mission_dmis_goal_sub> lvlwin;
    public List<cfg_mission_dmis_goal_sub> finmistp;
    public List<cfg_mission_dmis_goal_sub> oltm;
    public List<cfg_mission_dmis_goal_sub> eqpfg;
    public List<cfg_mission_dmis_goal_sub> killmon;
    public List<cfg_mission_dmis_goal_sub> killbossmon;
    public List<cfg_mission_dmis_goal_sub> addyb;
    public List<cfg_mission_dmis_goal_sub> lvlfin;
    public List<cfg_mission_dmis_goal_sub> lvlkp;
    public List<cfg_mission_dmis_goal_sub> costbndyb;
    public List<cfg_mission_dmis_goal_sub> answer_question;

    /// <summary>
    /// Each list starts empty rather than null, so right after construction a caller can iterate
    /// any field without a null check. Whether an empty list still counts in ContainsKey is decided
    /// by cfg_root_base.ContainsValue.
    /// </summary>
    public cfg_mission_dmis_goal() : base()
    {
        this.lvlent = new List<cfg_mission_dmis_goal_sub>();
        this.lvlwin = new List<cfg_mission_dmis_goal_sub>();
        this.finmistp = new List<cfg_mission_dmis_goal_sub>();
        this.oltm = new List<cfg_mission_dmis_goal_sub>();
        this.eqpfg = new List<cfg_mission_dmis_goal_sub>();
        this.killmon = new List<cfg_mission_dmis_goal_sub>();
        this.killbossmon = new List<cfg_mission_dmis_goal_sub>();
        this.addyb = new List<cfg_mission_dmis_goal_sub>();
        this.lvlfin = new List<cfg_mission_dmis_goal_sub>();
        this.lvlkp = new List<cfg_mission_dmis_goal_sub>();
        this.costbndyb = new List<cfg_mission_dmis_goal_sub>();
        this.answer_question = new List<cfg_mission_dmis_goal_sub>();
    }


    /// <summary>
    /// No field is an int, so the switch has no cases and the result is 0 for every key, even one
    /// that ContainsKey accepts.
    /// </summary>
    public override int GetInt( string key )
    {
        if (ContainsKey(key))
        {
            switch (key)
            {
            }
        }
        return 0;
    }


    /// <summary>
    /// Returns string.Empty for every key, because no field is a string.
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
    /// Returns null for every key because the goal lists hold cfg_mission_dmis_goal_sub objects,
    /// not ints. Use GetObj to read them.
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
    
    
    /// <summary>
    /// A key is present only when it names one of the twelve lists and cfg_root_base.ContainsValue
    /// accepts that list. The string switch is case-sensitive, so unknown or differently cased
    /// names match no case and give false.
    /// </summary>
    public override bool ContainsKey( string key )
    {
        switch (key)
        {
        case "lvlent": if (cfg_root_base.ContainsValue(this.lvlent)) return true; break;
        case "lvlwin": if (cfg_root_base.ContainsValue(this.lvlwin)) return true; break;
        case "finmistp": if (cfg_root_base.ContainsValue(this.finmistp)) return true; break;
        case "oltm": if (cfg_root_base.ContainsValue(this.oltm)) return true; break;
        case "eqpfg": if (cfg_root_base.ContainsValue(this.eqpfg)) return true; break;
        case "killmon": if (cfg_root_base.ContainsValue(this.killmon)) return true; break;
        case "killbossmon": if (cfg_root_base.ContainsValue(this.killbossmon)) return true; break;
        case "addyb": if (cfg_root_base.ContainsValue(this.addyb)) return true; break;
        case "lvlfin": if (cfg_root_base.ContainsValue(this.lvlfin)) return true; break;
        case "lvlkp": if (cfg_root_base.ContainsValue(this.lvlkp)) return true; break;
        case "costbndyb": if (cfg_root_base.ContainsValue(this.costbndyb)) return true; break;
        case "answer_question": if (cfg_root_base.ContainsValue(this.answer_question)) return true; break;
        }
        return false;
    }

    
    /// <summary>
    /// Returns the field's own list reference, not a copy, so adding to or clearing the result
    /// changes this goal. An unknown or rejected key gives null.
    /// </summary>
    public override object GetObj( string key )
    {
        if (ContainsKey(key)) 
        {
            switch(key)
            {
                case "lvlent": return this.lvlent;
                case "lvlwin": return this.lvlwin;
                case "finmistp": return this.finmistp;
                case "oltm": return this.oltm;
                case "eqpfg": return this.eqpfg;
                case "killmon": return this.killmon;
                case "killbossmon": return this.killbossmon;
                case "addyb": return this.addyb;
                case "lvlfin": return this.lvlfin;
                case "lvlkp": return this.lvlkp;
                case "costbndyb": return this.costbndyb;
                case "answer_question": return this.answer_question;
            }
        }
        
        return null;
    }
    
    
    /// <summary>
    /// Names come out in field declaration order, and any key that ContainsKey rejects is skipped.
    /// If no list qualifies, the result is an empty list, not null.
    /// </summary>
    public override List<string> GetAllMemberNames()
    {
        List<string> ret = new List<string>();
        if (ContainsKey("lvlent")) ret.Add("lvlent");
        if (ContainsKey("lvlwin")) ret.Add("lvlwin");
        if (ContainsKey("finmistp")) ret.Add("finmistp");
        if (ContainsKey("oltm")) ret.Add("oltm");
        if (ContainsKey("eqpfg")) ret.Add("eqpfg");
        if (ContainsKey("killmon")) ret.Add("killmon");
        if (ContainsKey("killbossmon")) ret.Add("killbossmon");
        if (ContainsKey("addyb")) ret.Add("addyb");
        if (ContainsKey("lvlfin")) ret.Add("lvlfin");
        if (ContainsKey("lvlkp")) ret.Add("lvlkp");
        if (ContainsKey("costbndyb")) ret.Add("costbndyb");
        if (ContainsKey("answer_question")) ret.Add("answer_question");
        return ret;
    }


    /// <summary>
    /// Matches GetAllMemberNames index for index because both test the keys in the same order. The
    /// entries are the live list references, not copies.
    /// </summary>
    public override List<object> GetAllMemberObjs()
    {
        List<object> ret = new List<object>();
        if (ContainsKey("lvlent")) ret.Add(this.lvlent);
        if (ContainsKey("lvlwin")) ret.Add(this.lvlwin);
        if (ContainsKey("finmistp")) ret.Add(this.finmistp);
        if (ContainsKey("oltm")) ret.Add(this.oltm);
        if (ContainsKey("eqpfg")) ret.Add(this.eqpfg);
        if (ContainsKey("killmon")) ret.Add(this.killmon);
        if (ContainsKey("killbossmon")) ret.Add(this.killbossmon);
        if (ContainsKey("addyb")) ret.Add(this.addyb);
        if (ContainsKey("lvlfin")) ret.Add(this.lvlfin);
        if (ContainsKey("lvlkp")) ret.Add(this.lvlkp);
        if (ContainsKey("costbndyb")) ret.Add(this.costbndyb);
        if (ContainsKey("answer_question")) ret.Add(this.answer_question);
        return ret;
    }


    /// <summary>
    /// There are no attribute fields here, so the key is ignored and the result is always null.
    /// </summary>
    public override cfg_att_base GetAtt( string key )
    {
        return null;
    }


    public override List<cfg_item_attchk> GetItemAttchks( string key )
    {
        return null;
    }
}
