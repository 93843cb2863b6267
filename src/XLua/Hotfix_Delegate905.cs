/*
 * Hotfix delegate taking an object and an open_window_type, and returning a GameObject.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate GameObject __Gen_Hotfix_Delegate905(object p0, open_window_type p1);

}
