/*
 * Void hotfix delegate taking an object, two ints and a Vector3.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate831(object p0, int p1, int p2, Vector3 p3);

}
