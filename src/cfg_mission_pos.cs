/*Config Data (Please do not editor. Because it will recovery when rebuild.)*/
using XLua;



[System.Serializable]
public class cfg_mission_pos
{
    /// <summary>
    /// y 坐标
    /// </summary>
    public int y;
    /// <summary>
    /// x 坐标
    /// </summary>
    public int x;
    /// <summary>
    /// 为0采用x，y坐标。 点击坐标替换x,y。  不为0，为随机坐标组ID，服务器会随机根据怪物属性刷出移动侠,怪物属性中不为0c_moni_poison和c_moni_permedence，怪物通过对应属性值修改战斗力
    /// </summary>
    public int mpid;

    public cfg_mission_pos() 
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor(this);
        }

    }


    //------------------------------------------------------------------------------------
    //  hotfix: delegate
    static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;

}
