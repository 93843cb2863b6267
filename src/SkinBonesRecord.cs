/*
 * Component that stores a list of bone names; its constructor calls a static XLua delegate when
 * one is set, otherwise it creates an empty list.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class SkinBonesRecord : MonoBehaviour {

    public List<string> BoneNames;
    public SkinBonesRecord () {
        if (_c__Hotfix0_ctor != null) {
            _c__Hotfix0_ctor(this);
            return;
        }
        this.BoneNames = new List<string>();
    }
    private static XLua.__Gen_Hotfix_Delegate0 _c__Hotfix0_ctor = null;
}
