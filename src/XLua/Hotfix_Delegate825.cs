/*
 * Void hotfix delegate taking two objects, two Vector3 values and an int.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate825(object p0, object p1, Vector3 p2, Vector3 p3, int p4);

}
