/*
 * Hotfix-marked delegate taking an object and four Vector2 values, returning a bool.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate823(object p0, Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4);

}
