/*
 * Void hotfix delegate taking two objects, two Vector3 values, an int, a float and an object.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate824(object p0, object p1, Vector3 p2, Vector3 p3, int p4, float p5, object p6);

}
