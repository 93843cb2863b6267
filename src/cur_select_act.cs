/*
 * Holds a selected entry's id, type, mode and server config; type ends construction as an empty
 * string rather than null.
 */
using BehaviorDesigner.Runtime;
using XLua;
using Cross;

public class cur_select_act {
    public uint id;

    public string type;

    public uint mode;

    public Cross.Variant svrConf;



    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cur_select_act() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }
        type = string.Empty;
    }
}
