/*Config Data (Please do not editor. Because it will recovery when rebuild.)*/
using System.Collections.Generic;
using XLua;



[System.Serializable]
public class cfg_mission_accept : cfg_var_base
{
    /// <summary>
    /// npc
    /// </summary>
    public int npc;
    /// <summary>
    /// 前置 必须有的成就
    /// </summary>
    public int premis;
    /// <summary>
    /// 服饰
    /// </summary>
    public int gld;
    /// <summary>
    /// 增加属性
    /// </summary>
    public List<cfg_attchk_base> attchk;
    /// <summary>
    /// 技能经验
    /// </summary>
    public int skexp;
    /// <summary>
    /// 技能书
    /// </summary>
    public List<cfg_mission_skill_book_chk> skill_book_chk;

    public cfg_mission_accept()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }

        this.npc = -22222;
        this.premis = -22222;
        this.gld = -22222;
        this.attchk = new List<cfg_attchk_base>();
        this.skexp = -22222;
        this.skill_book_chk = new List<cfg_mission_skill_book_chk>();

	}
    public override int GetInt(string key)
    {
        if (null != __Hotfix0_GetInt)
            return __Hotfix0_GetInt(this,key);
        int val = 0;
		if (false == this.ContainsKey(key))
        	return val;
		
        switch(key)
        {
			case "npc":
				val =  this.npc;
				break;
			case "premis":
				val =  this.premis;
				break;
			case "gld":
				val =  this.gld;
				break;
			case "skexp":
				val =  this.skexp;
				break;
			default:
				break;
        }
        return val;
    }
	public override string GetStr(string key)
    {
        if (null != __Hotfix0_GetStr)
            return __Hotfix0_GetStr(this,key);
        if (false == this.ContainsKey(key))
        	return string.Empty;
		return string.Empty; 
        
    }
	public override List<int> GetIntList(string key)
    {
        if (null != __Hotfix0_GetIntList)
            return __Hotfix0_GetIntList(this,key);
        if (false == this.ContainsKey(key))
			return null;
        return null; 
    }
	public override bool ContainsKey(string key)
    {
        if (null != __Hotfix0_ContainsKey)
            return __Hotfix0_ContainsKey(this,key);
        switch(key)
        {
			case "npc": 
				if (cfg_root_base.ContainsValue(this.npc)) return true;
				break;
			case "premis": 
				if (cfg_root_base.ContainsValue(this.premis)) return true;
				break;
			case "gld": 
				if (cfg_root_base.ContainsValue(this.gld)) return true;
				break;
			case "attchk": 
				if (cfg_root_base.ContainsValue(this.attchk)) return true;
				break;
			case "skexp": 
				if (cfg_root_base.ContainsValue(this.skexp)) return true;
				break;
			case "skill_book_chk": 
				if (cfg_root_base.ContainsValue(this.skill_book_chk)) return true;
				break;
        }
        return false;
    }
    public override object GetObj(string key)
    {
        if (null != __Hotfix0_GetObj)
            return __Hotfix0_GetObj(this,key);
		if(false == this.ContainsKey(key))
        	return null;
        switch(key)
        {
			case "npc":
				return this.npc;
			case "premis":
				return this.premis;
			case "gld":
				return this.gld;
			case "attchk":
				return this.attchk;
			case "skexp":
				return this.skexp;
			case "skill_book_chk":
				return this.skill_book_chk;
        }
        return null;
    }
    public override List<string> GetAllMemberNames()
    {
        if (null != __Hotfix0_GetAllMemberNames)
            return __Hotfix0_GetAllMemberNames(this);
        List<string> list = new List<string>();
        if(this.ContainsKey("npc"))
            list.Add("npc");
        if(this.ContainsKey("premis"))
            list.Add("premis");
        if(this.ContainsKey("gld"))
            list.Add("gld");
        if(this.ContainsKey("attchk"))
            list.Add("attchk");
        if(this.ContainsKey("skexp"))
            list.Add("skexp");
        if(this.ContainsKey("skill_book_chk"))
            list.Add("skill_book_chk");
        return list;
    }
    public override List<object> GetAllMemberObjs()
    {
        if (null != __Hotfix0_GetAllMemberObjs)
            return __Hotfix0_GetAllMemberObjs(this);
        List<object> list = new List<object>();
        if(this.ContainsKey("npc"))
            list.Add(this.npc);
        if(this.ContainsKey("premis"))
            list.Add(this.premis);
        if(this.ContainsKey("gld"))
            list.Add(this.gld);
        if(this.ContainsKey("attchk"))
            list.Add(this.attchk);
        if(this.ContainsKey("skexp"))
            list.Add(this.skexp);
        if(this.ContainsKey("skill_book_chk"))
            list.Add(this.skill_book_chk);
        return list;
    }
	// class to another class
    public override cfg_att_base GetAtt(string key)
    {
        if (null != __Hotfix0_GetAtt)
            return __Hotfix0_GetAtt(this,key);
        return null;
    }
    // class to List<another class>
    public override List<cfg_item_attchk> GetItemAttchks(string key)
    {
        if (null != __Hotfix0_GetItemAttchks)
            return __Hotfix0_GetItemAttchks(this,key);
        return null;
    }


    //------------------------------------------------------------------------------------
    //  hotfix: delegate
    static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

    static XLua.__Gen_Hotfix_Delegate142 __Hotfix0_GetInt;
    static XLua.__Gen_Hotfix_Delegate71 __Hotfix0_GetStr;
    static XLua.__Gen_Hotfix_Delegate164 __Hotfix0_GetIntList;
    static XLua.__Gen_Hotfix_Delegate24 __Hotfix0_ContainsKey;
    static XLua.__Gen_Hotfix_Delegate476 __Hotfix0_GetObj;
    static XLua.__Gen_Hotfix_Delegate498 __Hotfix0_GetAllMemberNames;
    static XLua.__Gen_Hotfix_Delegate499 __Hotfix0_GetAllMemberObjs;
    static XLua.__Gen_Hotfix_Delegate500 __Hotfix0_GetAtt;
    static XLua.__Gen_Hotfix_Delegate501 __Hotfix0_GetItemAttchks;
}
