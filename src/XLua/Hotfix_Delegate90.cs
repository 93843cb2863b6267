/*
 * Hotfix delegate that maps an object and a Vector3 to a Vector3.
 */
namespace XLua
{
    using UnityEngine;


    [HotfixDelegateAttribute]
    public delegate Vector3 __Gen_Hotfix_Delegate90(object p0, Vector3 p1);

}
