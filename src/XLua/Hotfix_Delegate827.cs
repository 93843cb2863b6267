/*
 * Void hotfix delegate taking an object, two Vector3 values, two floats, then an object.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate827(object p0, Vector3 p1, Vector3 p2, float p3, float p4, object p5);

}
