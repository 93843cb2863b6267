/*
 * baseSkillInfo holds skid and sklvl and is shared by skillsInfo and by the two empty subclasses
 * for equipment and stone level bonuses. skillsInfo adds learning, book and display fields; its
 * strings start empty rather than null, and cd starts at -1.
 */
using Cross;
using XLua;

public class baseSkillInfo
{
    public uint skid;
    public uint sklvl;
}

public class skillsInfo : baseSkillInfo
{
    public int idx;
    public uint spt;
    public uint bkid;
    public uint bk_lvl;
    public uint edu_id;
    public bool islearn;
    public uint carr_lvl;
    public string mark = string.Empty;
    public int cd = -1;
    public bool can_up_lvl;
    public uint maxlvl;

    public int type;
    public string name = string.Empty;
    public string color = string.Empty;
    public string getskill = string.Empty;
    public int index;

    /// <summary>
    /// MemberwiseClone copies every field one by one; all fields here are value types or immutable
    /// strings, so the copy and the source share no mutable state.
    /// </summary>
    public skillsInfo Clone()
    {
        return this.MemberwiseClone() as skillsInfo;
    }
}
public class skillbooks
{
    public uint bkid;
    public uint bk_lvl;
    public bool islearn;
    public uint carr_lvl;
    public string mark = string.Empty;

}
public class skillInfoup
{
    public uint itpid;
    public uint end_tm;
}

public class eqp_add_skill_lvl : baseSkillInfo
{

}

public class stone_add_skill_lvl : baseSkillInfo
{

}
