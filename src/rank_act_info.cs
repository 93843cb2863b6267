/*
 * Holds is_get and can_get flags with rnk_begin and rnk_end bounds; only its constructor hook can
 * set values.
 */
using BehaviorDesigner.Runtime;
using XLua;
using Cross;

public class rank_act_info {
    public bool is_get;

    public bool can_get;

    public uint rnk_begin;

    public uint rnk_end;



    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public rank_act_info() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
        }
    }
}
