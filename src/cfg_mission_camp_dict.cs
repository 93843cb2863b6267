/*Config Data (Please do not editor. Because it will recovery when rebuild.)*/
using XLua;


[System.Serializable]
public class cfg_mission_camp_dict : SerializableDictionary<int, cfg_mission_camp>
{

    public cfg_mission_camp_dict() 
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
