/*Config Data (Please do not editor. Because it will recovery when rebuild.)*/
using System.Collections.Generic;
using XLua;



[System.Serializable]
public class cfg_mission_kilmon
{
    /// <summary>
    /// 怪物ID
    /// </summary>
    public int monid;
    /// <summary>
    /// 数量
    /// </summary>
    public int cnt;
    /// <summary>
    /// 随机位置
    /// </summary>
    public List<cfg_mission_pos> pos;
    /// <summary>
    /// 不为0，是特殊战斗配置表怪物组ID（采用此怪物组的怪物，把pos配置表字段屏蔽掉）
    /// </summary>
    public int ltpid;
    /// <summary>
    /// 怪物名
    /// </summary>
    public string name;

    public cfg_mission_kilmon()
    {
        if (null != _c__Hotfix0_ctor)
        {
            _c__Hotfix0_ctor(this);
        }

        this.pos = new List<cfg_mission_pos>();
        this.name = string.Empty;

	}
	

    //------------------------------------------------------------------------------------
    //  hotfix: delegate
    static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

}
