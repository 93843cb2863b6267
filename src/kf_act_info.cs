/*
 * Plain data holder for id, mode, type, a cangetcnt flag and loacl_act_id, with no logic beyond
 * its constructor hook.
 */
using BehaviorDesigner.Runtime;
using XLua;
using Cross;

public class kf_act_info {
    public int id;

    public int mode;

    public string type;

    public bool cangetcnt;

    public int loacl_act_id;



    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public kf_act_info() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }
    }
}
