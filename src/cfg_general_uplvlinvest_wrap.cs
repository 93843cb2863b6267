/*
 * Holds one serializable cfg_general_uplvlinvest block: two integer bounds named mincostyb and
 * maxcostyb, plus an int-keyed dictionary of cfg_general_lvlret records. Each of those is four
 * flat integers. Constructors call the optional hotfix hook, and the root then creates lvlret
 * empty.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_uplvlinvest {
    /// <summary>
    /// The two bounds are plain ints with no check in this class that mincostyb does not exceed
    /// maxcostyb; both are 0 on a new block.
    /// </summary>
    public int mincostyb;
    public int maxcostyb;
    public cfg_general_lvlret_dict lvlret;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_uplvlinvest() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
        // Created after the hook, so lvlret on a new block is an empty dictionary rather than
        // null.
        lvlret = new cfg_general_lvlret_dict();
    }
}
[System.Serializable]
public class cfg_general_lvlret_dict : SerializableDictionary<int, cfg_general_lvlret> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_lvlret_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
[System.Serializable]
public class cfg_general_lvlret {
    public int retper;
    public int id;
    public int level;
    public int carrlvl;
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_lvlret() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
