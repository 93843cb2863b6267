/*
 * Declares an int-keyed serializable dictionary of cfg_general_clan values, with the same optional
 * static hotfix hook in its constructor.
 */
using System;
using XLua;

[System.Serializable]
public class cfg_general_clan_dict : SerializableDictionary<int, cfg_general_clan> {
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor;
    public cfg_general_clan_dict() {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor.Invoke(this);
        }
    }
}
