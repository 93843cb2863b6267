/*Config Data (Please do not editor. Because it will recovery when rebuild.)*/
using System.Collections.Generic;
using XLua;


[System.Serializable]
public class cfg_mission_camp : cfg_var_base, ICfgPublicBase
{
    public int awards_pid;
    /// <summary>
    /// 通用
    /// </summary>
    [System.NonSerialized] public cfg_mission_awards awards;
    /// <summary>
    /// 新手指引任务
    /// </summary>
    public int beginner_guide;
    /// <summary>
    /// 任务ID
    /// </summary>
    public int id;
    /// <summary>
    /// 阵营任务ID
    /// </summary>
    public int camp_id;
    /// <summary>
    /// 两倍绑元
    /// </summary>
    public int double_bndyb;
    /// <summary>
    /// 天数声望
    /// </summary>
    public int dalyrep;
    /// <summary>
    /// 任务线
    /// </summary>
    public int misline;
    /// <summary>
    /// 特殊任务
    /// </summary>
    public int spcmis;
    /// <summary>
    /// 声望
    /// </summary>
    public int rep;
    /// <summary>
    /// 元宝奖
    /// </summary>
    public int double_yb;
    /// <summary>
    /// 终结任务
    /// </summary>
    public int cant_abord;
    /// <summary>
    /// 接取条件
    /// </summary>
    public cfg_mission_accept accept;
    /// <summary>
    /// 处理完成
    /// </summary>
    public int complete_desc;
    /// <summary>
    /// 描述
    /// </summary>
    public int desc;
    public int autocomit_yb;
    /// <summary>
    /// 可重复接取
    /// </summary>
    public int rmis;
    /// <summary>
    /// 任务名
    /// </summary>
    public string name;
    /// <summary>
    /// may_abord：（0是不可以，1是可以）
    /// </summary>
    public int wm;
    /// <summary>
    /// 任务类型
    /// </summary>
    public int mistp;
    /// <summary>
    /// 2022/1/4 日志显示类型(1.判断任务是否可终结，显示不同的任务进度描述)
    /// </summary>
    public int Showtype;
    public cfg_mission_carr_goal_dict carr_goal;
    /// <summary>
    /// 任务线总目标
    /// </summary>
    public List<cfg_mission_goal> goal;

    public cfg_mission_camp()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }

        this.awards_pid = -22222;
        this.awards = new cfg_mission_awards();
        this.beginner_guide = -22222;
        this.id = -22222;
        this.camp_id = -22222;
        this.double_bndyb = -22222;
        this.dalyrep = -22222;
        this.misline = -22222;
        this.spcmis = -22222;
        this.rep = -22222;
        this.double_yb = -22222;
        this.cant_abord = -22222;
        this.accept = new cfg_mission_accept();
        this.complete_desc = -22222;
        this.desc = -22222;
        this.autocomit_yb = -22222;
        this.rmis = -22222;
        this.name = string.Empty;
        this.wm = -22222;
        this.mistp = -22222;
        this.Showtype = -22222;
        this.carr_goal = new cfg_mission_carr_goal_dict();
        this.goal = new List<cfg_mission_goal>();
	}
	
    public void OnBeforeSerialize(object rootObj)
    {
        if (null != __Hotfix0_OnBeforeSerialize)
        {
            __Hotfix0_OnBeforeSerialize(this,rootObj);
            return;
        }
        cfg_mission_root root_rootObj = rootObj as cfg_mission_root;
        if (null == root_rootObj)
            return;

        if (null != this.awards)
        {
            root_rootObj.public_awards.Add(this.awards);
            this.awards_pid = root_rootObj.public_awards.Count;
        }
    }
    public void OnAfterDeserialize(object rootObj)
    {
        if (null != __Hotfix0_OnAfterDeserialize)
        {
            __Hotfix0_OnAfterDeserialize(this,rootObj);
            return;
        }
        cfg_mission_root root_rootObj = rootObj as cfg_mission_root;
        if (null == root_rootObj)
            return;

        if (null != root_rootObj.public_awards)
        {
            int temp_index = this.awards_pid - 1;
            if (temp_index >= 0 && temp_index < root_rootObj.public_awards.Count)
                this.awards = root_rootObj.public_awards[temp_index];
        }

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
			case "awards_pid":
				val =  this.awards_pid;
				break;
			case "beginner_guide":
				val =  this.beginner_guide;
				break;
			case "id":
				val =  this.id;
				break;
			case "camp_id":
				val =  this.camp_id;
				break;
			case "double_bndyb":
				val =  this.double_bndyb;
				break;
			case "dalyrep":
				val =  this.dalyrep;
				break;
			case "misline":
				val =  this.misline;
				break;
			case "spcmis":
				val =  this.spcmis;
				break;
			case "rep":
				val =  this.rep;
				break;
			case "double_yb":
				val =  this.double_yb;
				break;
			case "cant_abord":
				val =  this.cant_abord;
				break;
			case "complete_desc":
				val =  this.complete_desc;
				break;
			case "desc":
				val =  this.desc;
				break;
			case "autocomit_yb":
				val =  this.autocomit_yb;
				break;
			case "rmis":
				val =  this.rmis;
				break;
			case "wm":
				val =  this.wm;
				break;
			case "mistp":
				val =  this.mistp;
				break;
			case "Showtype":
				val =  this.Showtype;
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
		switch(key)
        {
			case "name": 
				return this.name;
        }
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
			case "awards_pid": 
				if (cfg_root_base.ContainsValue(this.awards_pid)) return true;
				break;
			case "awards": 
				if (cfg_root_base.ContainsValue(this.awards)) return true;
				break;
			case "beginner_guide": 
				if (cfg_root_base.ContainsValue(this.beginner_guide)) return true;
				break;
			case "id": 
				if (cfg_root_base.ContainsValue(this.id)) return true;
				break;
			case "camp_id": 
				if (cfg_root_base.ContainsValue(this.camp_id)) return true;
				break;
			case "double_bndyb": 
				if (cfg_root_base.ContainsValue(this.double_bndyb)) return true;
				break;
			case "dalyrep": 
				if (cfg_root_base.ContainsValue(this.dalyrep)) return true;
				break;
			case "misline": 
				if (cfg_root_base.ContainsValue(this.misline)) return true;
				break;
			case "spcmis": 
				if (cfg_root_base.ContainsValue(this.spcmis)) return true;
				break;
			case "rep": 
				if (cfg_root_base.ContainsValue(this.rep)) return true;
				break;
			case "double_yb": 
				if (cfg_root_base.ContainsValue(this.double_yb)) return true;
				break;
			case "cant_abord": 
				if (cfg_root_base.ContainsValue(this.cant_abord)) return true;
				break;
			case "accept": 
				if (cfg_root_base.ContainsValue(this.accept)) return true;
				break;
			case "complete_desc": 
				if (cfg_root_base.ContainsValue(this.complete_desc)) return true;
				break;
			case "desc": 
				if (cfg_root_base.ContainsValue(this.desc)) return true;
				break;
			case "autocomit_yb": 
				if (cfg_root_base.ContainsValue(this.autocomit_yb)) return true;
				break;
			case "rmis": 
				if (cfg_root_base.ContainsValue(this.rmis)) return true;
				break;
			case "name": 
				if (cfg_root_base.ContainsValue(this.name)) return true;
				break;
			case "wm": 
				if (cfg_root_base.ContainsValue(this.wm)) return true;
				break;
			case "mistp": 
				if (cfg_root_base.ContainsValue(this.mistp)) return true;
				break;
			case "Showtype": 
				if (cfg_root_base.ContainsValue(this.Showtype)) return true;
				break;
			case "carr_goal": 
				if (cfg_root_base.ContainsValue(this.carr_goal)) return true;
				break;
			case "goal": 
				if (cfg_root_base.ContainsValue(this.goal)) return true;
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
			case "awards_pid":
				return this.awards_pid;
			case "awards":
				return this.awards;
			case "beginner_guide":
				return this.beginner_guide;
			case "id":
				return this.id;
			case "camp_id":
				return this.camp_id;
			case "double_bndyb":
				return this.double_bndyb;
			case "dalyrep":
				return this.dalyrep;
			case "misline":
				return this.misline;
			case "spcmis":
				return this.spcmis;
			case "rep":
				return this.rep;
			case "double_yb":
				return this.double_yb;
			case "cant_abord":
				return this.cant_abord;
			case "accept":
				return this.accept;
			case "complete_desc":
				return this.complete_desc;
			case "desc":
				return this.desc;
			case "autocomit_yb":
				return this.autocomit_yb;
			case "rmis":
				return this.rmis;
			case "name":
				return this.name;
			case "wm":
				return this.wm;
			case "mistp":
				return this.mistp;
			case "Showtype":
				return this.Showtype;
			case "carr_goal":
				return this.carr_goal;
			case "goal":
				return this.goal;
        }
        return null;
    }
    public override List<string> GetAllMemberNames()
    {
        if (null != __Hotfix0_GetAllMemberNames)
            return __Hotfix0_GetAllMemberNames(this);
        List<string> list = new List<string>();
        if(this.ContainsKey("awards_pid"))
            list.Add("awards_pid");
        if(this.ContainsKey("awards"))
            list.Add("awards");
        if(this.ContainsKey("beginner_guide"))
            list.Add("beginner_guide");
        if(this.ContainsKey("id"))
            list.Add("id");
        if(this.ContainsKey("camp_id"))
            list.Add("camp_id");
        if(this.ContainsKey("double_bndyb"))
            list.Add("double_bndyb");
        if(this.ContainsKey("dalyrep"))
            list.Add("dalyrep");
        if(this.ContainsKey("misline"))
            list.Add("misline");
        if(this.ContainsKey("spcmis"))
            list.Add("spcmis");
        if(this.ContainsKey("rep"))
            list.Add("rep");
        if(this.ContainsKey("double_yb"))
            list.Add("double_yb");
        if(this.ContainsKey("cant_abord"))
            list.Add("cant_abord");
        if(this.ContainsKey("accept"))
            list.Add("accept");
        if(this.ContainsKey("complete_desc"))
            list.Add("complete_desc");
        if(this.ContainsKey("desc"))
            list.Add("desc");
        if(this.ContainsKey("autocomit_yb"))
            list.Add("autocomit_yb");
        if(this.ContainsKey("rmis"))
            list.Add("rmis");
        if(this.ContainsKey("name"))
            list.Add("name");
        if(this.ContainsKey("wm"))
            list.Add("wm");
        if(this.ContainsKey("mistp"))
            list.Add("mistp");
        if(this.ContainsKey("Showtype"))
            list.Add("Showtype");
        if(this.ContainsKey("carr_goal"))
            list.Add("carr_goal");
        if(this.ContainsKey("goal"))
            list.Add("goal");
        return list;
    }
    public override List<object> GetAllMemberObjs()
    {
        if (null != __Hotfix0_GetAllMemberObjs)
            return __Hotfix0_GetAllMemberObjs(this);
        List<object> list = new List<object>();
        if(this.ContainsKey("awards_pid"))
            list.Add(this.awards_pid);
        if(this.ContainsKey("awards"))
            list.Add(this.awards);
        if(this.ContainsKey("beginner_guide"))
            list.Add(this.beginner_guide);
        if(this.ContainsKey("id"))
            list.Add(this.id);
        if(this.ContainsKey("camp_id"))
            list.Add(this.camp_id);
        if(this.ContainsKey("double_bndyb"))
            list.Add(this.double_bndyb);
        if(this.ContainsKey("dalyrep"))
            list.Add(this.dalyrep);
        if(this.ContainsKey("misline"))
            list.Add(this.misline);
        if(this.ContainsKey("spcmis"))
            list.Add(this.spcmis);
        if(this.ContainsKey("rep"))
            list.Add(this.rep);
        if(this.ContainsKey("double_yb"))
            list.Add(this.double_yb);
        if(this.ContainsKey("cant_abord"))
            list.Add(this.cant_abord);
        if(this.ContainsKey("accept"))
            list.Add(this.accept);
        if(this.ContainsKey("complete_desc"))
            list.Add(this.complete_desc);
        if(this.ContainsKey("desc"))
            list.Add(this.desc);
        if(this.ContainsKey("autocomit_yb"))
            list.Add(this.autocomit_yb);
        if(this.ContainsKey("rmis"))
            list.Add(this.rmis);
        if(this.ContainsKey("name"))
            list.Add(this.name);
        if(this.ContainsKey("wm"))
            list.Add(this.wm);
        if(this.ContainsKey("mistp"))
            list.Add(this.mistp);
        if(this.ContainsKey("Showtype"))
            list.Add(this.Showtype);
        if(this.ContainsKey("carr_goal"))
            list.Add(this.carr_goal);
        if(this.ContainsKey("goal"))
            list.Add(this.goal);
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

    static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_OnBeforeSerialize;
    static XLua.__Gen_Hotfix_Delegate3 __Hotfix0_OnAfterDeserialize;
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
